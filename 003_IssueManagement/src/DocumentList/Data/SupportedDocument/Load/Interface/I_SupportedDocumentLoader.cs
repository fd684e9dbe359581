using System.Collections.Generic;
using elmeTia.Document.Utilities;

namespace IssueManagement.DocumentList.Data.SupportedDocument.Load.Interface
{
    /// <summary>
    /// The document kinds the panels may list.
    /// </summary>
    public interface I_SupportedDocumentLoader
    {
        IEnumerable<E_Type> GetDocumentToDisplay();
    }
}
