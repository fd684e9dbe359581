/*
 * Document id with three parent-level ids, all non-nullable, plus retail-invoice value and
 * optional row number.
 */
namespace IssueManagement.DAL
{
	public class ClE_DocumentHistory
	{
		public int DocId { get; set; }

		public int ParentDocumentId { get; set; }

		public int ParentOfParentDocumentId { get; set; }

		public int ParentOfParentOfParentId { get; set; }

		public int RetailInvoice { get; set; }

		public long? RowNumber { get; set; }
	}
}
