namespace elmeTia.SystemInterfaces.ObjectField
{
    /// <summary>
    /// Pola obiektu systemu (dokumentu, szansy sprzedaży) dostępne poza jego opakowaniem.
    /// </summary>
    public interface I_ObjectField
    {
    }
}
