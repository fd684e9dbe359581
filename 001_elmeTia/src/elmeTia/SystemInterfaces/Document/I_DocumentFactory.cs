namespace elmeTia.SystemInterfaces.Document
{
    /// <summary>
    /// Tworzy, wczytuje i pokazuje dokumenty systemu sprzedaży.
    /// </summary>
    public interface I_DocumentFactory
    {
        /// <summary>
        /// Pokazuje dokument o podanym Id w oknie systemu (tylko do podglądu, gdy vrpShowOnly).
        /// </summary>
        void ShowDocument(int vrpDocumentId, bool vrpShowOnly = true);
    }
}
