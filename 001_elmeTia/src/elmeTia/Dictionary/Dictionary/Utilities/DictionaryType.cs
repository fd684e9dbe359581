namespace elmeTia.Dictionary.Dictionary.Utilities
{
    /// <summary>
    /// Rodzaj słownika (kolumna di_Type).
    /// </summary>
    public enum DictionaryType
    {
        /// <summary>
        /// Słowniki plików (np. typy zdjęć).
        /// </summary>
        File = 1
    }
}
