using System;
using elmeTia.Customer;
using elmeTia.Document.Utilities;

namespace elmeTia.Document.Interface
{
    /// <summary>
    /// Interface uniwersalny dla dokumentów (wszystkich, które są obsługiwane)
    /// </summary>
    public interface I_EntityDocument
    {
        #region Properties
        /// <summary>
        /// Identyfikator dokumentu
        /// </summary>
        int Id { get; set; }

        /// <summary>
        /// Typ dokumentu
        /// </summary>
        int Type { get; set; }

        /// <summary>
        /// Podtyp dokumentu
        /// </summary>
        int Subtype { get; set; }

        /// <summary>
        /// Id magazynu
        /// </summary>
        int WarehouseId { get; set; }

        /// <summary>
        /// Numer dokumentu
        /// </summary>
        int Number { get; set; }

        /// <summary>
        /// Numer dokumentu
        /// </summary>
        string FullNumber { get; set; }

        /// <summary>
        /// Id dokumentu powiązanego
        /// </summary>
        int RelatedDocumentId { get; set; }

        /// <summary>
        /// Numer dokumentu powiązanego
        /// </summary>
        string RelatedDocumentFullNumber { get; set; }

        /// <summary>
        /// Identyfikator płatnika
        /// </summary>
        int PayerId { get; set; }

        /// <summary>
        /// Identyfikator odbiorcy
        /// </summary>
        int RecipientId { get; set; }

        /// <summary>
        /// Identyfikator obiektu historii klienta
        /// </summary>
        int AddressHistoryId { get; set; }

        /// <summary>
        /// Osoba wystawiająca dokument
        /// </summary>
        string Issued { get; set; }

        /// <summary>
        /// Osoba odbirająca dokument
        /// </summary>
        string Received { get; set; }

        /// <summary>
        /// Wartość wg cen magazynowych
        /// </summary>
        decimal WarehouseValue { get; set; }

        /// <summary>
        /// Wartość netto dokumentu
        /// </summary>
        decimal NetValue { get; set; }

        /// <summary>
        /// Wartość VAT dokumentu
        /// </summary>
        decimal VATValue { get; set; }

        /// <summary>
        /// Wartość brutto dokumentu
        /// </summary>
        decimal GrossValue { get; set; }

        /// <summary>
        /// Waluta dokumentu
        /// </summary>
        string Currency { get; set; }

        /// <summary>
        /// Notatki(uwagi) do dokumentu
        /// </summary>
        string Notes { get; set; }

        /// <summary>
        /// Przeznaczenie
        /// </summary>
        string Title { get; set; }

        /// <summary>
        /// Status dokumentu
        /// </summary>
        int Status { get; set; }

        /// <summary>
        /// Miejscowość
        /// </summary>
        string City { get; set; }

        /// <summary>
        /// Data dokumentu
        /// </summary>
        DateTime Date { get; set; }

        /// <summary>
        /// Opis typu dokumentu
        /// </summary>
        string TypeName { get; }

        /// <summary>
        /// Opis podtypu dokumentu 
        /// </summary>
        string SubTypeName { get; }

        /// <summary>
        /// Typ dokumentu
        /// </summary>
        E_Type TypeEnum { get; }

        /// <summary>
        /// Uzupełnienie do typu dokumentu
        /// </summary>
        E_SubType SubtypeEnum { get; }

        /// <summary>
        /// Magazyn
        /// </summary>
        elmeTia.Warehouse.Entity.ClE_Warehouse Warehouse { get; set; }

        /// <summary>
        /// Płatnik
        /// </summary>
        elmeTia.Customer.Entity.ClE_Customer Payer { get; set; }

        /// <summary>
        /// Odbiorca
        /// </summary>
        elmeTia.Customer.Entity.ClE_Customer Recipient { get; set; }

        /// <summary>
        /// Dostawa
        /// </summary>
        elmeTia.Customer.Entity.ClE_AddresHistory Client { get; set; }

        /// <summary>
        /// status dokumentu
        /// </summary>
        E_Status StatusEnum { get; }
        #endregion
    }
}
