namespace elmeTia.Dictionary.ExtendedOwnField.Utilities
{
    /// <summary>
    /// Typ danych pola własnego (kolumna pwp_Typ); Standard i All wybierają pola każdego typu.
    /// </summary>
    public enum E_ExtendedOwnFieldType
    {
        Standard = 0,
        All = 0,
        String = 1,
        Int32 = 2,
        Date = 3
    }
}
