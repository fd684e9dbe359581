/*
 * Pairs an int id with a name; no interfaces.
 */
namespace IssueManagement.DAL
{
	public class ClE_ExtendedOwnField
	{
		public int Id { get; set; }

		public string Name { get; set; }
	}
}
