/*
 * Holds an optional print pattern number, its name and a quantity.
 */
namespace IssueManagement.DAL
{
    public class ClE_PrintPatternData
    {
        public int? PrintPattern { get; set; }
        public string PrintName { get; set; }
        public int? Quantity { get; set; }
    }
}
