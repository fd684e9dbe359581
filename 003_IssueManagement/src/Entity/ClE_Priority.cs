/*
 * Priority record: a numeric id paired with its display name.
 */
namespace IssueManagement.Entity
{
    public class ClE_Priority
    {
        public int Id { get; set; }
        public string PriorityName { get; set; }
    }
}
