/*
 * One flag in a group with text, number and default marker.
 */
namespace IssueManagement.DAL
{
	public class ClE_FlagView
	{
		public int Id { get; set; }

		public int GroupId { get; set; }

		public string Text { get; set; }

		public int Number { get; set; }

		public bool IsDefault { get; set; }
	}
}
