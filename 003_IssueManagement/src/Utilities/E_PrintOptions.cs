namespace IssueManagement.Utilities
{
    /// <summary>
    /// Opcja wydruku
    /// </summary>
    public enum E_PrintOptions
    {
        /// <summary>
        /// pokaż podgląd wydruku
        /// </summary>
        ShowPrintPreview,
        /// <summary>
        /// drukuj automatycznie
        /// </summary>
        PrintAutomatically,
        /// <summary>
        /// drukuj i pokaż podgląd
        /// </summary>
        PrintAndShowPreview
    }
}
