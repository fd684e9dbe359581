namespace IssueManagementAPI.Components.Print.Completion.Interface
{
    public interface I_CompletionPrinter
    {
        /// <summary>
        /// Drukuje dokument systemu (bez okna) na drukarce z jego ustawień wydruku.
        /// </summary>
        void PrintDocument(int vrpDocumentId);
    }
}
