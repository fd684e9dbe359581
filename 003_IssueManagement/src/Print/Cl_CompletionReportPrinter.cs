/*
 * Builds a DevExpress document report and either prints it or opens a preview of it. PrintDocument
 * reports on the document related to the one passed in, sends it to the given printer name and
 * picks the action from E_PrintOptions. PrintReport reports on the passed document itself. It
 * resolves the printer name from I_SettingsPrinterManager in a lifetime scope of the
 * issue-management container and always shows the preview. Both pass the shared
 * Cl_Common.Parameters twice, the current user's id and the connection string to the report.
 */
using Autofac;
using IssueManagement.InversionOfControl;
using IssueManagementAPI.Components.Parameters;
using IssueManagementAPI.Components.PrintSettings.Interface;
using IssueManagementAPI.Components.IssueManagement.DocumentOperations;
using DevExpress.XtraReports.UI;
using IssueManagement.Print.Interface;
using IssueManagement.Utilities;

namespace IssueManagement.Print
{

    public class Cl_CompletionReportPrinter : I_CompletionReportPrinter
    {
        #region Constructors

        public Cl_CompletionReportPrinter(I_DocumentFinder vrpDocumentFinder)
        {
            vrcDocumentFinder = vrpDocumentFinder;
        }

        #endregion Constructors

        #region Method
        public void PrintDocument(IssueManagementAPI.Components.DocumentsUtilities.Entity.ClE_Document vrpDocument, E_PrintOptions vrpPrintOptions, string vrpPrinterName)
        {
            // The report source is the related document from vrcDocumentFinder, not vrpDocument
            // itself. The report and print tool are disposed when the using blocks end, which
            // happens after printing or after the preview dialog closes.
            using (var lcReport = new IssueManagementAPI.Components.Print.View.Rpt_DocumentReport(vrcDocumentFinder.GetRelatedDocument(vrpDocument), Cl_Common.Parameters, Cl_Common.Parameters, elmeTia.Utilities.Cl_ProgramProperties.User.Id, elmeTia.Utilities.Cl_Connection.ConnectionString, true))
            using (var lcPrintTool = new ReportPrintTool(lcReport))
            {
                lcReport.PrinterName = vrpPrinterName;

                // A value that matches no case leaves the report neither printed nor shown. It is
                // only disposed.
                switch (vrpPrintOptions)
                {
                    case E_PrintOptions.PrintAutomatically:
                        lcPrintTool.Print();
                        break;
                    case E_PrintOptions.ShowPrintPreview:
                        lcPrintTool.ShowPreviewDialog();
                        break;

                    // PrintAndShowPreview takes the same call as ShowPreviewDialog, so only the
                    // preview dialog opens here.
                    case E_PrintOptions.PrintAndShowPreview:
                        lcPrintTool.ShowPreviewDialog();
                        break;
                }

            }
        }
        
        /// <summary>
        /// metoda drukuje protokół robocy
        /// </summary>
        public void PrintReport(IssueManagementAPI.Components.DocumentsUtilities.Entity.ClE_Document vrpDocument)
        {
            // The scope wraps the report, so the resolved settings manager lives only while the
            // report is built and previewed.
            using (var lcScope = Cl_IssueManagementContainerBuilder.GetContainer().BeginLifetimeScope())
            {
                using (var lcReport = new IssueManagementAPI.Components.Print.View.Rpt_DocumentReport(vrpDocument, Cl_Common.Parameters, Cl_Common.Parameters, elmeTia.Utilities.Cl_ProgramProperties.User.Id, elmeTia.Utilities.Cl_Connection.ConnectionString, true))
                using (var lcPrintTool = new ReportPrintTool(lcReport))
                {
                    var lcSettingsPrinterManager = lcScope.Resolve<I_SettingsPrinterManager>();

                    // The printer name is set before the preview opens so that printing from the
                    // dialog goes to this printer.
                    lcReport.PrinterName = lcSettingsPrinterManager.GetPrinterName();
                    lcPrintTool.ShowPreviewDialog();

                }
            }

        }

        #endregion Method
        #region Fields

        private I_DocumentFinder vrcDocumentFinder;
        #endregion Fields
    }
}
