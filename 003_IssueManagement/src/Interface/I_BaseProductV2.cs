namespace IssueManagement.Interface
{
    /// <summary>
    /// The picking window as its presenter sees it.
    /// </summary>
    public interface I_BaseProductV2
    {
        void Close();
    }
}
