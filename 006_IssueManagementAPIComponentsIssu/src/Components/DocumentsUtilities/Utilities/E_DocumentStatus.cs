namespace IssueManagementAPI.Components.DocumentsUtilities.Utilities
{
    /// <summary>
    /// Stan kompletacji dokumentu: z ostatniego wpisu historii, a bez zakończonej kompletacji z blokady.
    /// </summary>
    public enum E_DocumentStatus
    {
        Uncompleted,
        Completing,
        Completed,
        Ignored
    }
}
