namespace IssueManagement.SerialNumber.Viewer.Utilities
{
    /// <summary>
    /// A saved serial number with its product and the document line it was picked on; MainDocumentId is
    /// the document that line's document went into (null when none).
    /// </summary>
    public class Cl_SerialNumberLineViewModel
    {
        public string SerialNumber { get; set; }

        public string ProductSymbol { get; set; }

        public string ProductName { get; set; }

        public string DocumentNumber { get; set; }

        public int DocumentId { get; set; }

        public int? MainDocumentId { get; set; }

        public int DocumentLineId { get; set; }
    }
}
