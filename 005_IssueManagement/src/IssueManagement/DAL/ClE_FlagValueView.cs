/*
 * Links an object to a flag group; FlagId is null when no flag is set.
 */
namespace IssueManagement.DAL
{
	public class ClE_FlagValueView
	{
		public int ObjectId { get; set; }

		public int FlagGroupId { get; set; }

		public int? FlagId { get; set; }
	}
}
