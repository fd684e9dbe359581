using IssueManagementAPI.Components.DocumentsUtilities.Entity;
using IssueManagement.Utilities;

namespace IssueManagement.Print.Interface
{
    /// <summary>
    /// Two printing paths: PrintDocument needs a print option and a printer name, while PrintReport
    /// takes only the document and builds a completion report from it.
    /// </summary>
    public interface I_CompletionReportPrinter
    {
        /// <summary>
        /// wydrukuj dokument
        /// </summary>
        /// <param name="vrpDocument">dok do wydruku</param>
        /// <param name="vrpPrintOptions">opcja wydruku</param>
        /// <param name="vrpPrinterName">nazwa drukarki</param>
        void PrintDocument(ClE_Document vrpDocument, E_PrintOptions vrpPrintOptions, string vrpPrinterName);

        /// <summary>
        /// Drukuj sprawozdanie z procesu komletacji.
        /// </summary>
        /// <param name="vrpDocument">
        /// Obiekt dokumentu, dla którego należy utworzyć sprawozdanie.
        /// </param>
        void PrintReport(ClE_Document vrpDocument);
    }
}
