/*
 * Shape pairing an int id with a symbol string, with no interfaces.
 */
namespace IssueManagement.DAL
{
	public class ClE_CustomerView
	{
		public int Id { get; set ; }

		public string Symbol { get; set; }
	}
}
