/*
 * Plain data holder carrying a user's id, first and last name, and an optional us_idsys value.
 */
namespace IssueManagement.DAL
{
    public class ClE_ElmeTiaUserView
    {
        public int us_id { get; set; }
        public string us_firstname { get; set; }
        public string us_lastname { get; set; }
        public int? us_idsys { get; set; }
    }
}
