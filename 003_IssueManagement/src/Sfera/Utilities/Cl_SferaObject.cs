using elmeTia.Document.Wrapper.Document;

namespace IssueManagement.Sfera.Utilities
{
    /// <summary>
    /// Shows a document in the ERP (through Sfera).
    /// </summary>
    public class Cl_SferaObject
    {
        public void ShowDocument(int vrpDocumentId)
        {
            using (var vrlFactory = new Cl_SferaDocumentFactory()) vrlFactory.ShowDocument(vrpDocumentId, true);
        }
    }
}
