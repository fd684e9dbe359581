using System.Collections.Generic;
using System.Linq;
using IssueManagement.DAL.UnitOfWork;
using IssueManagementAPI.Components.DocumentsUtilities;
using IssueManagementAPI.Components.DocumentsUtilities.Entity;

namespace IssueManagementAPI.Components.IssueManagement.DocumentOperations
{
    /// <summary>
    /// Dokumenty powiązane z dokumentem: ten, do którego trafił, i te, które do niego trafiły.
    /// </summary>
    public interface I_DocumentFinder
    {
        IEnumerable<ClE_Document> GetChildDocuments(ClE_Document vrpDocument);

        /// <summary>
        /// Dokument, do którego trafił dokument; sam dokument, gdy nie trafił do żadnego.
        /// </summary>
        ClE_Document GetRelatedDocument(ClE_Document vrpDocument);
    }

    public class Cl_DocumentFinder : I_DocumentFinder
    {
        private readonly I_IssueManagementUnitOfWork vrcUnitOfWork;
        private readonly I_DocumentsLoader vrcDocumentsLoader;

        public Cl_DocumentFinder(I_IssueManagementUnitOfWork vrpUnitOfWork, I_DocumentsLoader vrpDocumentsLoader)
        {
            vrcUnitOfWork = vrpUnitOfWork;
            vrcDocumentsLoader = vrpDocumentsLoader;
        }

        public IEnumerable<ClE_Document> GetChildDocuments(ClE_Document vrpDocument)
        {
            int vrlId = vrpDocument.Id;
            return vrcDocumentsLoader.LoadDocuments(vrcUnitOfWork.DocumentRepository.Find(d => d.RelativeDocumentId == vrlId).Select(d => d.Id).ToList());
        }

        public ClE_Document GetRelatedDocument(ClE_Document vrpDocument)
        {
            return vrpDocument.DocumentRelativeId == 0 ? vrpDocument : vrcDocumentsLoader.LoadDocuments(new[] { vrpDocument.DocumentRelativeId }).FirstOrDefault();
        }
    }

    /// <summary>
    /// Przepisuje pola własne dokumentów po kompletacji.
    /// </summary>
    public interface I_DocumentOwnFieldRewriter
    {
    }

    public class Cl_DocumentOwnFieldRewriter : I_DocumentOwnFieldRewriter
    {
    }
}
