namespace IssueManagement.Interface
{
    /// <summary>
    /// The automatic-picking view: its mode, title and whether the refresh/next button shows.
    /// </summary>
    public interface I_AutoCompletion
    {
        bool AutoCompletationMode { set; }

        bool RefreshVisible { set; }

        string Title { set; }
    }
}
