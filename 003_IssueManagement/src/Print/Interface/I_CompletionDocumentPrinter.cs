using IssueManagementAPI.Components.DocumentsUtilities.Entity;

namespace IssueManagement.Print.Interface
{
    /// <summary>
    /// Prints a generated completion document; the method works with the GUI, so call it from the
    /// UI side.
    /// </summary>
    public interface I_CompletionDocumentPrinter
    {
        /// <summary>
        /// <b>service method: work with gui</b>
        /// <para />
        /// Drukuj wygenerowany dokument uzupełnienia.
        /// </summary>
        /// <param name="vrpDocument">
        /// Dokument do wydruku.
        /// </param>
        void PrintGeneratedDocument(ClE_Document vrpDocument);
    }
}
