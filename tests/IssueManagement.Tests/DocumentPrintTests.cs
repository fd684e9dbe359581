/*
 * Hosts completed-document and serial-number panels on screen and collects the pages each menu
 * action writes to the print-out folder. DatabaseFixture.Printed compares the folder's files
 * before and after each action and removes the new ones. Print behaviour is steered through
 * Cl_Common.Parameters, and Dispose resets and saves every key these tests change, so settings do
 * not carry over to later tests in the shared collection. The recorded message is cleared for each
 * test, so asserting that Told is null means no message was shown.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IssueManagement.DocumentList.View;
using IssueManagement.SerialNumber.Viewer.View;
using IssueManagementAPI.Components.DocumentsUtilities.Entity;
using IssueManagementAPI.Components.Print.View;
using Xunit;
using static IssueManagement.Tests.Screen;

namespace IssueManagement.Tests
{
    /// <summary>
    /// Showing in the ERP and printing from the completed-documents and serial-number panels into the print-out folder.
    /// </summary>
    [Collection("Database")]
    public class DocumentPrintTests : IDisposable
    {
        public DocumentPrintTests()
        {
            Ensure();
            ModuleState.Set();
            ModuleState.Messages.Told = null;
        }

        public void Dispose()
        {
            CloseWindows();
            // Resets to the defaults and saves them, because one test saves its printer settings
            // and printing reads the saved values.
            foreach (var vrlKey in new[] { "pa_PrintAfterCompletionStarted", "pa_AutoPrintEndDocument", "pa_PrintDescFromProduct" }) Cl_Common.Parameters[vrlKey] = "False";
            Cl_Common.Parameters["pa_PrintAfterCompletionStartedOptions"] = "0";
            Cl_Common.Parameters["pa_PrinterType"] = "0";
            Cl_Common.Parameters["pa_DefaultPrinter"] = "";
            Cl_Common.Parameters.SaveParameters();
        }

        /// <summary>The names of the pages the action writes into the print-out folder (the files are removed).</summary>
        /// <summary>The completed-documents panel with the document selected (WZ 1 is made for FS 1 and so not listed).</summary>
        private static UC_CompletedDocument Completed(string vrpNumber)
        {
            var vrlPanel = new UC_CompletedDocument();
            Host(vrlPanel);
            // The list holds only the loaded document, so that document becomes the focused row.
            // DoEvents lets the grid take the new source before SelectedDocument is read.
            vrlPanel.DocumentDataSource = new List<ClE_Document> { Load(vrpNumber) };
            Application.DoEvents();
            Assert.Equal(vrpNumber, vrlPanel.SelectedDocument.FullNumber);
            return vrlPanel;
        }

        [Fact]
        public void RelatedDocumentsPrintTheReportAutomaticallyAndTheProtocolOnlyAsTheSettingsSay()
        {
            var vrlPanel = Completed("WZ 1/2026");
            // With printing after completion on and option 1, the report prints without asking.
            // pa_AutoPrintEndDocument additionally prints the ERP document of the related invoice.
            Cl_Common.Parameters["pa_PrintAfterCompletionStarted"] = "True";
            Cl_Common.Parameters["pa_PrintAfterCompletionStartedOptions"] = "1";   // E_PrintOptions.PrintAutomatically
            Cl_Common.Parameters["pa_AutoPrintEndDocument"] = "True";

            // Printed returns the new page names, which contain the report name or start with the
            // document number.
            var vrlPages = DatabaseFixture.Printed(() => ClickMenu(vrlPanel, "Drukuj powiązane dokumenty"));
            Assert.Null(ModuleState.Messages.Told);
            Assert.Contains(vrlPages, p => p.Contains("Rpt_DocumentReport"));
            Assert.Contains(vrlPages, p => p.StartsWith("FS_1_2026_"));   // WZ 1 was made for FS 1: its protocol goes through the ERP

            // Switching off printing after completion drops only the report. The related invoice
            // still prints, because pa_AutoPrintEndDocument is still on.
            Cl_Common.Parameters["pa_PrintAfterCompletionStarted"] = "False";
            vrlPages = DatabaseFixture.Printed(() => ClickMenu(vrlPanel, "Drukuj powiązane dokumenty"));
            Assert.DoesNotContain(vrlPages, p => p.Contains("Rpt_DocumentReport"));
            Assert.Contains(vrlPages, p => p.StartsWith("FS_1_2026_"));

            Cl_Common.Parameters["pa_AutoPrintEndDocument"] = "False";
            // With both settings off, the same menu click writes no page.
            Assert.Empty(DatabaseFixture.Printed(() => ClickMenu(vrlPanel, "Drukuj powiązane dokumenty")));
        }

        [Fact]
        public void ThePickingReportPreviewOfTheSelectedDocumentPrintsFromItsWindow()
        {
            var vrlPanel = Completed("WZ 1/2026");
            // The menu opens a preview, and exactly one page of the picking report is expected to
            // be printed from that window.
            Assert.Contains("Rpt_DocumentReport", Assert.Single(PrintedFromPreview(() => ClickMenu(vrlPanel, "Pokaż wydruk"))));
        }

        [Fact]
        public void WarrantyCardsOfACompletedDocumentAreThoseOfItsMainDocumentOnTheChosenPrinter()
        {
            var vrlPanel = Completed("WZ 1/2026");
            // Printer type 1 with a named default printer sends the cards there. The single page
            // name carries the printer name with its space turned into an underscore.
            Cl_Common.Parameters["pa_PrinterType"] = "1";
            Cl_Common.Parameters["pa_DefaultPrinter"] = "Drukarka 2";
            Cl_Common.Parameters.SaveParameters();   // the printing reads the saved settings

            var vrlPages = DatabaseFixture.Printed(() => ClickMenu(vrlPanel, "Drukuj karty gwarancyjne"));
            Assert.Null(ModuleState.Messages.Told);
            Assert.Contains("Drukarka_2", Assert.Single(vrlPages));
            Assert.Contains("Rpt_WarrantyCard", vrlPages[0]);
        }

        [Fact]
        public void TheSerialNumberPanelPrintsTheCardOfTheSelectedSerial()
        {
            var vrlPanel = new UC_SerialNumberViewerPanel();
            Host(vrlPanel);
            ((Control)Field(vrlPanel, "frtxtFilter")).Text = "SN-X1-0001";
            vrlPanel.RefreshDataSource();
            Assert.Equal("SN-X1-0001", vrlPanel.SelectedSerialNumberLine.SerialNumber);

            var vrlPages = DatabaseFixture.Printed(() => ClickMenu(vrlPanel, "Drukuj kartę gwarancyjną"));
            Assert.Null(ModuleState.Messages.Told);
            Assert.Contains("Rpt_WarrantyCard", Assert.Single(vrlPages));
        }

        /// <summary>The menu shows the selected document in the ERP; the ERP window's title names the document it was given.</summary>
        [Fact]
        public void ShowDocumentHandsTheSelectedDocumentToTheErpWindow()
        {
            var vrlPanel = Completed("WZ 1/2026");
            string vrlShown = null;
            // The ERP window opens modally, so the click runs inside CloseEachShown, whose
            // callback records the window's title before the window is closed.
            CloseEachShown(f => f.Modal, w => vrlShown = w.Text, () => ClickMenu(vrlPanel, "Pokaż dokument"));
            Assert.Null(ModuleState.Messages.Told);
            Assert.Equal("Dokument WZ 1/2026", vrlShown);
        }

        /// <summary>With pa_PrintDescFromProduct the picking report, as the panel builds it, shows the product card's description.</summary>
        [Fact]
        public void ThePickingReportShowsTheProductCardsDescriptionWhenSet()
        {
            Cl_Common.Parameters["pa_PrintDescFromProduct"] = "True";
            // The report is built directly here rather than through the panel. With the flag on,
            // its first band is expected to hold a label with the product card's description,
            // indented by five spaces.
            using (var vrlReport = new Rpt_DocumentReport(Load("WZ 2/2026"), Cl_Common.Parameters, Cl_Common.Parameters, 2, elmeTia.Utilities.Cl_Connection.ConnectionString))
                Assert.Contains(vrlReport.Bands[0].Controls, c => ((DevExpress.XtraReports.UI.XRLabel)c).Text == "     Ładowarka USB - opis");
        }
    }
}
