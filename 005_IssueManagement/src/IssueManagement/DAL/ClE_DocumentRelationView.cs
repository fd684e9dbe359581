/*
 * Same shape as ClE_DocumentHistory, but keyed by dok_Id with nullable parent ids.
 */
namespace IssueManagement.DAL
{
	public class ClE_DocumentRelationView
	{
		public int dok_Id { get; set; }

		public int? Parent { get; set; }

		public int? ParentOfParent { get; set; }

		public long? RowNumber { get; set; }

		public int RetailInvoice { get; set; }

		public int? ParOfParOfPar { get; set; }
	}
}
