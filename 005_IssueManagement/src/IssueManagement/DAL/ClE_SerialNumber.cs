/*
 * Associates a serial number with a product's name and symbol and with the document, document line
 * and optional main document it appears on.
 */
namespace IssueManagement.DAL
{
    public class ClE_SerialNumber
    {
        public string SerialNumber { get; set; }
        public string ProductName { get; set; }
        public string ProductSymbol { get; set; }
        public string DocumentNumber { get; set; }
        public int DocumentId { get; set; }
        public int? MainDocumentId { get; set; }
        public int DocumentLineId { get; set; }
    }
}
