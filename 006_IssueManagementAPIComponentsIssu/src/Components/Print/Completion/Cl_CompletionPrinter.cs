/*
 * Prints one document by id: a Sfera factory loads the document and prints it with false as the
 * second argument, and the factory is disposed afterwards.
 */
using elmeTia.Document.Wrapper.Document;
using IssueManagementAPI.Components.Print.Completion.Interface;

namespace IssueManagementAPI.Components.Print.Completion
{
    /// <summary>
    /// Drukuje dokumenty przez Sferę.
    /// </summary>
    public class Cl_CompletionPrinter : I_CompletionPrinter
    {
        public void PrintDocument(int vrpDocumentId)
        {
            using (var vrlFactory = new Cl_SferaDocumentFactory()) vrlFactory.PrintDocument(vrlFactory.LoadDocument(vrpDocumentId), false);
        }
    }
}
