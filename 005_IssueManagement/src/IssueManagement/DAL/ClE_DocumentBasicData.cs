/*
 * Smallest document record: id, full number, type, subtype, status and optional extra status.
 */
namespace IssueManagement.DAL
{
	public class ClE_DocumentBasicData
	{
		public int Id { get; set; }

		public string FullNumber { get; set; }

		public int Type { get; set; }

		public int Subtype { get; set; }

		public int Status { get; set; }

		public int? StatusEx { get; set; }
	}
}
