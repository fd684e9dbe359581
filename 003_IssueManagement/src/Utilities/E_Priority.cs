/*
 * Numbering starts at 1, so the default value 0 matches no member.
 */
namespace IssueManagement.Utilities
{
    public enum E_Priority
    {
        Low = 1
        , Medium = 2
        , High = 3
    }
}
