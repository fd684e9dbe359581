/*
 * Byte-backed statuses numbered 0 to 3, with NotCompleted as the default.
 */
namespace IssueManagement.Utilities
{
    public enum E_HistoryStatus : byte
    {
        NotCompleted,
        Completed,
        CompletedQuanTooMuch,
        Ignored
    }
}
