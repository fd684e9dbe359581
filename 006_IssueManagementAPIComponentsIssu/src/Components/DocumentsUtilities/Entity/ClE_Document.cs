using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using elmeTia.Document.Utilities;
using IssueManagementAPI.Components.DocumentsUtilities.Utilities;

namespace IssueManagementAPI.Components.DocumentsUtilities.Entity
{
    /// <summary>
    /// Dokument do kompletacji: nagłówek z systemu, kontrahent, flaga, blokada i przebieg kompletacji
    /// (z historii); pola listy dokumentów i okna kompletacji.
    /// </summary>
    public class ClE_Document
    {
        public int Id { get; set; }

        public int? Number { get; set; }

        public string FullNumber { get; set; }

        public string OriginalNumber { get; set; }

        /// <summary>
        /// Kod typu dokumentu w systemie (E_Type), np. 16 dla zamówienia od klienta.
        /// </summary>
        public int Type { get; set; }

        public E_Type TypeEnum => (E_Type)Type;

        public int SubType { get; set; }

        /// <summary>
        /// Opis typu (atrybut Description wartości E_Type), np. "Zamówienie od klienta (ZK)".
        /// </summary>
        public string TypeName => typeof(E_Type).GetFields(BindingFlags.Public | BindingFlags.Static)
            .Where(f => (int)f.GetValue(null) == Type).Select(f => f.GetCustomAttribute<DescriptionAttribute>()?.Description)
            .FirstOrDefault(d => d != null);

        /// <summary>
        /// Dokument, do którego ten dokument trafił lub dla którego go wystawiono; 0, gdy brak.
        /// </summary>
        public int DocumentRelativeId { get; set; }

        public string DocumentRelative { get; set; }

        public DateTime DraftDate { get; set; }

        public string Drafted { get; set; }

        public decimal ValueNet { get; set; }

        public decimal ValueGross { get; set; }

        public string Remarks { get; set; }

        public DateTime? DateEndDelivery { get; set; }

        public int? CustomerId { get; set; }

        public string CustomerFullName { get; set; }

        public string CustomerSymbol { get; set; }

        public int? FlagId { get; set; }

        public string FlagText { get; set; }

        public int? PriorityId { get; set; }

        public string ShipmentTemplate { get; set; }

        public string TrVat { get; set; }

        /// <summary>
        /// Dokument ma blokadę kompletacji (kompletuje go ktoś teraz).
        /// </summary>
        public bool IsBlocked { get; set; }

        public E_DocumentStatus StatusEnum { get; set; }

        public string StatusName => new[] { "Nieskompletowany", "Kompletowany", "Skompletowany", "Zignorowany" }[(int)StatusEnum];

        /// <summary>
        /// Początek i koniec ostatniej zapisanej kompletacji; bez historii puste.
        /// </summary>
        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public TimeSpan? CompletionTime => EndDate - StartDate;

        /// <summary>
        /// Kto kompletował (imię i nazwisko z ostatniej historii).
        /// </summary>
        public string User { get; set; }
    }
}
