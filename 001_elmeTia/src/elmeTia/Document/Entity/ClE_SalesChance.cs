using System;

namespace elmeTia.Document.Entity
{
    /// <summary>
    /// Encja szansy sprzedaży
    /// </summary>
    public class ClE_SalesChance
    {
        /// <summary>
        /// Id.
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// Id transakcji.
        /// </summary>
        public int TransactionId { get; set; }
        /// <summary>
        /// Nazwa.
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Id klienta.
        /// </summary>
        public int CustomerId { get; set; }
        /// <summary>
        /// Stan szansy sprzedaży.
        /// </summary>
        public int State { get; set; }
        /// <summary>
        /// Status szansy sprzedaży.
        /// </summary>
        public int Status { get; set; }
        /// <summary>
        /// Opis statusu.
        /// </summary>
        public string StatusDescription { get; set; }
        /// <summary>
        /// Id scenariusza.
        /// </summary>
        public int Scenario { get; set; }
        /// <summary>
        /// Id etapu.
        /// </summary>
        public int Stage { get; set; }
        /// <summary>
        /// Id statusu pozyskania.
        /// </summary>
        public int Acquired { get; set; }
        /// <summary>
        /// Data otwarcia.
        /// </summary>
        public DateTime OpenData { get; set; }
        /// <summary>
        /// Planowana data zamknięcia.
        /// </summary>
        public DateTime PlannedCloseDate { get; set; }
        /// <summary>
        /// Data utworzenia.
        /// </summary>
        public DateTime CreateDate { get; set; }
        /// <summary>
        /// Id użytkownika tworzącego.
        /// </summary>
        public int CreateUserId { get; set; }
        /// <summary>
        /// Data modyfikacji.
        /// </summary>
        public DateTime ModificationDate { get; set; }
        /// <summary>
        /// Id użytkownika modyfikującego.
        /// </summary>
        public int ModificationUserId { get; set; }
        /// <summary>
        /// Data zmiany stanu na Zakończona.
        /// </summary>
        public DateTime CloseDate { get; set; }
        /// <summary>
        /// Id użytkownika zakańczającego szansę sprzedaży.
        /// </summary>
        public int CloseUserId { get; set; }
        /// <summary>
        /// Id opiekuna.
        /// </summary>
        public int Attendant { get; set; }
        /// <summary>
        /// Id opiekuna klienta.
        /// </summary>
        public int CustomerSideAttendant { get; set; }
        /// <summary>
        /// Id oferty.
        /// </summary>
        public int OfferId { get; set; }
        /// <summary>
        /// Wartość netto.
        /// </summary>
        public decimal NetValue { get; set; }
        /// <summary>
        /// Wartość brutto.
        /// </summary>
        public decimal GrossValue { get; set; }
        /// <summary>
        /// Wartość VAT.
        /// </summary>
        public decimal VATValue { get; set; }
        /// <summary>
        /// Waluta.
        /// </summary>
        public string Currency { get; set; }
        /// <summary>
        /// Typ zamówienia.
        /// </summary>
        public int OrderType { get; set; }
        /// <summary>
        /// Docelowy dokument.
        /// </summary>
        public int EndDocument { get; set; }
        /// <summary>
        /// Id zamówienia.
        /// </summary>
        public int OrderId { get; set; }
        /// <summary>
        /// Id docelowego dokumentu.
        /// </summary>
        public int EndDocumentId { get; set; }
        /// <summary>
        /// Symbol zamówienia.
        /// </summary>
        public string OrderSymbol { get; set; }
        /// <summary>
        /// Symbol docelowego dokumentu.
        /// </summary>
        public string EndDocumentSymbol { get; set; }
        /// <summary>
        /// Id grupy.
        /// </summary>
        public int GroupId { get; set; }
        /// <summary>
        /// Id stanu szansy sprzedaży na niepowodzenie.
        /// </summary>
        public int TransactionFailedId { get; set; }
        /// <summary>
        /// Czy szansa sprzedaży ma mieć wartość wyliczaną na podstawie pozycji (jeżeli jest false).
        /// </summary>
        public bool CustomValue { get; set; }
        /// <summary>
        /// Wartość kursu (jeżeli walut jest inna niż PLN).
        /// </summary>
        public decimal CurrencyExchange { get; set; }
        /// <summary>
        /// Warunki dostawy.
        /// </summary>
        public string DeliveryConditions { get; set; }
        /// <summary>
        /// Warunki płatności.
        /// </summary>
        public string PaymentConditions { get; set; }
        /// <summary>
        /// Uwagi do szansy sprzedaży.
        /// </summary>
        public string DocumentNotes { get; set; }
        /// <summary>
        /// Data realizacji.
        /// </summary>
        public string RealisationDate { get; set; }
        /// <summary>
        /// Czy szansa sprzedaży ma być wyświetlana na kalendarzu zdarzeń.
        /// </summary>
        public bool ShowInCalendar { get; set; }
        /// <summary>
        /// Kolor znacznika na kalendarzu zdarzeń.
        /// </summary>
        public string Color { get; set; }
        /// <summary>
        /// Czas wykonania szansy sprzedaży (w minutach).
        /// </summary>
        public int PlannedCloseTime { get; set; }
    }
}
