using System;
using System.Collections.Generic;

namespace elmeTia.Document.Utilities
{
    /// <summary>
    /// Warunki wczytania listy dokumentów. Domyślnie bez zawężenia: typ NoType (0) i magazyn 0
    /// oznaczają dla procedur wszystkie typy i wszystkie magazyny, a puste Id i daty - brak warunku.
    /// </summary>
    public class Cl_DocumentFilter
    {
        public int? DocumentId { get; set; }

        public DateTime? DateFrom { get; set; }

        public DateTime? DateTo { get; set; }

        public IEnumerable<E_Type> Type { get; set; } = new[] { E_Type.NoType };

        public IEnumerable<int> Warehouse { get; set; } = new[] { 0 };
    }
}
