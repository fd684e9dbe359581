/*
 * Product row with id, symbol, name, numeric kind and a flag marking it blocked.
 */
namespace IssueManagement.DAL
{
    public class ClE_ProductView
    {
        public int Id { get; set; }
        public string Symbol { get; set; }
        public string Name { get; set; }
        public int Kind { get; set; }
        public bool IsBlocked { get; set; }
    }
}
