/*
 * Finds the protocol document that belongs to a generated document and sends that protocol's id to
 * the completion printer. For a goods issue extended document the first child document is tried
 * first. If that gives nothing, or the type differs, the related document is used when
 * DocumentRelativeId is non-zero. When neither lookup gives a document, nothing is printed.
 */
using System.Linq;
using IssueManagementAPI.Components.IssueManagement.DocumentOperations;
using IssueManagementAPI.Components.Print.Completion.Interface;

namespace IssueManagement.Print
{
    public class Cl_CompletionDocumentPrinter : Interface.I_CompletionDocumentPrinter
    {
        #region Constructors

        public Cl_CompletionDocumentPrinter(I_DocumentFinder vrpDocumentFinder, I_CompletionPrinter vrpCompletionPrinter)
        {
            vrcDocumentFinder = vrpDocumentFinder;
            vrcCompletionPrinter = vrpCompletionPrinter;
        }

        #endregion Constructors

        public void PrintGeneratedDocument(IssueManagementAPI.Components.DocumentsUtilities.Entity.ClE_Document vrpDocument)
        {
            IssueManagementAPI.Components.DocumentsUtilities.Entity.ClE_Document lcProtocolDocument = null;
            //IS w GŁÓWNYM
            if (vrpDocument.TypeEnum == elmeTia.Document.Utilities.E_Type.GoodsIssueExtendedDocument)
            {
                lcProtocolDocument = vrcDocumentFinder.GetChildDocuments(vrpDocument).FirstOrDefault();
            }
            //IS w powiązanym lub IO
            if (lcProtocolDocument == null && vrpDocument.DocumentRelativeId != 0)
            {
                // This is also reached for a goods issue extended document that has no children,
                // because lcProtocolDocument is still null at this point.
                lcProtocolDocument = vrcDocumentFinder.GetRelatedDocument(vrpDocument);
            }

            if (lcProtocolDocument != null)
            {
                 // Only the id is passed on, so the completion printer loads the protocol by
                 // itself.
                 vrcCompletionPrinter.PrintDocument(lcProtocolDocument.Id);
            }
            
        }

        #region Fields
        
        private I_DocumentFinder vrcDocumentFinder;
        private I_CompletionPrinter vrcCompletionPrinter;

        #endregion Fields
    }
}
