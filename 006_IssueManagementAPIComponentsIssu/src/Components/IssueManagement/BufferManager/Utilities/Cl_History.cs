using IssueManagementAPI.Components.DocumentsUtilities.LinesLoader.Entity;

namespace IssueManagementAPI.Components.IssueManagement.BufferManager.Utilities
{
    /// <summary>
    /// Wiersz historii skanowania w oknie kompletacji: zeskanowana pozycja (towar) z numerem dokumentu,
    /// numerem seryjnym i ilościami.
    /// </summary>
    public class Cl_History : ClE_Product
    {
        /// <summary>
        /// Numer dokumentu, na którym zeskanowano pozycję.
        /// </summary>
        public string Number { get; set; }

        public int SystemLineNumber { get; set; }

        public string SerialNumber { get; set; }

        public decimal QuantityDocument { get; set; }

        public decimal QuantityScanned { get; set; }

        public decimal QuantityLeft { get; set; }
    }
}
