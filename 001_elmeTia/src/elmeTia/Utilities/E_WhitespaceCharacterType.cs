namespace elmeTia.Utilities
{
    /// <summary>
    /// How a message's white space is treated before it is shown.
    /// </summary>
    public enum E_WhitespaceCharacterType
    {
        /// <summary>The text is shown as given.</summary>
        None,
        /// <summary>Runs of white space (e.g. from a padded document number) shrink to one space.</summary>
        TryRemoveLargerPreset
    }
}
