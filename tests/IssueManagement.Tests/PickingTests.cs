/*
 * Drives the standard scanner presenter through picking scenarios against the shared test
 * database. Each test loads a sample document by number, opens a presenter over the Cl_Window
 * double, feeds codes as scanner events, and then checks both what the double received and what
 * Dapper queries find in the tables. Open calls OnStartCompleting before returning, so a test's
 * first assertion already sees the document locked. Tests that change Cl_Common.Parameters put
 * them back in finally blocks, because those values are shared by every test in the Database
 * collection. The last test instead drives the real window through the Screen helper and WinForms
 * message pumping.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using Dapper;
using elmeTia.Utilities;
using elmeTia.Utilities.MultiSystem.Utilities;
using IssueManagement.DAL.UnitOfWork;
using IssueManagement.DocumentList.View;
using IssueManagement.Interface;
using IssueManagement.Presenter;
using IssueManagement.Utilities.Scanner.Events;
using IssueManagement.View;
using IssueManagementAPI;
using IssueManagementAPI.Components.DocumentsUtilities.Entity;
using IssueManagementAPI.Components.DocumentsUtilities.LinesLoader.Entity;
using IssueManagementAPI.Components.IssueManagement.BufferManager.Utilities;
using IssueManagementAPI.Components.IssueManagement.SerialNumbersDuplicationChecker;
using Xunit;

namespace IssueManagement.Tests
{
    /// <summary>
    /// Picking through the picking window's presenter on the sample documents, each test on its
    /// own document; the window is a small double that keeps what the presenter shows it.
    /// </summary>
    [Collection("Database")]
    public class PickingTests
    {
        /// <summary>
        /// xUnit creates a fresh instance for each test method, so ModuleState.Set runs before
        /// every test.
        /// </summary>
        public PickingTests()
        {
            ModuleState.Set();
        }

        /// <summary>
        /// Loads a document by its full number through a factory for the integration system type;
        /// the factory is disposed right after the load, while the returned document stays in use.
        /// </summary>
        private static ClE_Document Document(string vrpNumber)
        {
            using (var vrlFactory = new Cl_IssueManagementFactory(Cl_Connection.ConnectionString, Cl_Common.Parameters, Cl_Common.Parameters, E_SystemType.Integration, 2))
                return vrlFactory.CreateDocumentsLoader().LoadDocument(vrpNumber);
        }

        /// <summary>
        /// Returns the double with the presenter so a test can scan through one and inspect the
        /// other; the presenter gets its own unit of work on the test connection string.
        /// </summary>
        internal static (Cl_Window Window, ClP_StandardScanner Presenter) Open(ClE_Document vrpDocument)
        {
            var vrlWindow = new Cl_Window();
            var vrlPresenter = new ClP_StandardScanner(vrlWindow, vrpDocument, new Cl_IssueManagementUnitOfWork(Cl_Connection.ConnectionString));
            vrlPresenter.OnStartCompleting(vrpDocument);
            return (vrlWindow, vrlPresenter);
        }

        /// <summary>
        /// Hands the code to the presenter's barcode handler as a scanner event; works for any
        /// ClP_BaseScanner.
        /// </summary>
        internal static void Scan(ClP_BaseScanner vrpPresenter, string vrpCode) => vrpPresenter.OnBarcodeScanned(new Cl_ScannerEventArgs(vrpCode));

        /// <summary>
        /// Opens a new connection per call and returns the first row's value mapped to T, or
        /// default(T) when no row comes back, so a missing row reads as 0 for int and null for
        /// string.
        /// </summary>
        internal static T Query<T>(string vrpSql, object vrpParameters)
        {
            using (var vrlConnection = new SqlConnection(Cl_Connection.ConnectionString)) return vrlConnection.Query<T>(vrpSql, vrpParameters).FirstOrDefault();
        }

        /// <summary>
        /// A document counts as locked while any blockade row carries its id as ObjectId.
        /// </summary>
        private static bool IsLocked(int vrpDocumentId) => Query<int>("SELECT COUNT(*) FROM zzt_ism_Blockade WHERE ObjectId = @Id", new { Id = vrpDocumentId }) > 0;

        [Fact]
        public void ScanningAShipmentToTheEndAndSavingWritesHistoryFlagAndOwnFieldsAndUnlocks()
        {
            var vrlDocument = Document("WZ 2/2026");
            var (vrlWindow, vrlPresenter) = Open(vrlDocument);
            Assert.True(IsLocked(302));
            Assert.Equal(42, Query<int>("SELECT flw_IdFlagi FROM flg_Wartosc WHERE flw_IdObiektu = 302 AND flw_IdGrupy = 4", null));
            // Saving stays off until everything is scanned.
            Assert.False(vrlWindow.CanSaveValue);

            // The charger's second barcode from the product card.
            Scan(vrlPresenter, "2000000000015");
            // The one scan completes the only line, so Percent reaches 100 and saving becomes
            // possible.
            Assert.Equal(1, vrlWindow.ProductDataSource.Single().Scanned);
            Assert.Equal(100, vrlWindow.Percent);
            Assert.True(vrlWindow.CanSaveValue);

            // Saving writes a history row, moves the group 4 flag from 42 to 43, fills own field
            // 7, releases the lock and empties the buffer for this document.
            Assert.True(vrlPresenter.SaveCompletion(vrlDocument));
            Assert.Equal(1, Query<int>("SELECT StatusId FROM zzt_ism_History WHERE DocumentId = 302", null));
            Assert.Equal(43, Query<int>("SELECT flw_IdFlagi FROM flg_Wartosc WHERE flw_IdObiektu = 302 AND flw_IdGrupy = 4", null));
            Assert.Equal("Anna Nowak", Query<string>("SELECT pwd_Wartosc FROM pwd_WartoscPola WHERE pwd_IdPola = 7 AND pwd_IdObiektu = 302", null));
            Assert.False(IsLocked(302));
            Assert.Equal(0, Query<int>("SELECT COUNT(*) FROM zzt_ism_Buffer WHERE SystemDocumentId = 302", null));
        }

        [Fact]
        public void AnOverScanIsRefusedWhenBlocked()
        {
            // Set as a bool; the finally block resets it even when an assertion fails.
            Cl_Common.Parameters["pa_BlockCrossScan"] = true;
            try
            {
                var (vrlWindow, vrlPresenter) = Open(Document("ZK 4/2026"));
                Scan(vrlPresenter, "KAB-01");
                Scan(vrlPresenter, "KAB-01");
                // The second scan would exceed the line's quantity, so it is refused with a
                // message and Scanned stays at 1.
                Assert.Equal(1, vrlWindow.ProductDataSource.Single().Scanned);
                Assert.StartsWith("Przekroczono ilość towaru KAB-01", ModuleState.Messages.Told);
                // The buffer is cleared before cancelling so these scans don't come back when the
                // same document is opened again.
                vrlPresenter.ClearCompletionBuffer();
                vrlPresenter.CancelCompletion(null);
            }
            finally
            {
                Cl_Common.Parameters["pa_BlockCrossScan"] = false;
            }
        }

        [Fact]
        public void AnUnknownCodeIsReportedAndNotCounted()
        {
            var (vrlWindow, vrlPresenter) = Open(Document("WZ 3/2026"));
            Scan(vrlPresenter, "5909999999999");
            Assert.Contains("5909999999999", ModuleState.Messages.Told);
            // The code matches no product, so the message names it, Percent stays 0 and there is
            // nothing to undo.
            Assert.Equal(0, vrlWindow.Percent);
            Assert.False(vrlWindow.CanUndoValue);

            // Cancelled: unlocked, and the shipment (no flag before) loses its "being picked" flag.
            vrlPresenter.CancelCompletion(null);
            Assert.False(IsLocked(303));
            // Zero rows means the flag row was removed, not just changed.
            Assert.Equal(0, Query<int>("SELECT COUNT(*) FROM flg_Wartosc WHERE flw_IdObiektu = 303", null));
        }

        [Fact]
        public void AnUndoneScanIsGoneAndTheRestOfTheBufferComesBackAfterCancelAndReopen()
        {
            var vrlDocument = Document("ZK 2/2026");
            var (vrlWindow, vrlPresenter) = Open(vrlDocument);
            // The starter set is a virtual set split into its components (pa_SetAsProduct False).
            Assert.Equal(new[] { "SLU-01", "KAB-01", "TEL-01", "LAD-01", "KAB-01" }, vrlWindow.ProductDataSource.Select(p => p.Symbol));
            // The order's cable line by its own field's additional barcode, then by symbol.
            Scan(vrlPresenter, "2000000000022");
            // The lower-case symbol still matches; undoing it leaves the one cable counted from
            // the barcode scan.
            Scan(vrlPresenter, "kab-01");
            vrlPresenter.UndoLastAction();
            Assert.Equal(1, vrlWindow.ProductDataSource.First(p => p.Symbol == "KAB-01").Scanned);
            Assert.Single(vrlWindow.History);

            // Cancelling with the document keeps the buffer, unlike ClearCompletionBuffer; the
            // first presenter is disposed before a second one opens the same document.
            vrlPresenter.CancelCompletion(vrlDocument);
            vrlPresenter.Dispose();
            Assert.False(IsLocked(102));

            // Reopening restores the buffered scan, so the cable count is 1 again and undo is
            // available.
            var (vrlReopened, vrlPresenter2) = Open(vrlDocument);
            Assert.Equal(1, vrlReopened.ProductDataSource.First(p => p.Symbol == "KAB-01").Scanned);
            Assert.True(vrlReopened.CanUndoValue);
            // Cleared here so the buffer doesn't carry into later tests.
            vrlPresenter2.ClearCompletionBuffer();
            vrlPresenter2.CancelCompletion(vrlDocument);
        }

        [Fact]
        public void SerialNumbersAreAskedForASerialNumberedProductAndADuplicateIsRefused()
        {
            var vrlDocument = Document("WZ 4/2026");
            var (vrlWindow, vrlPresenter) = Open(vrlDocument);

            // SN-X1-0001 was saved with WZ 1.
            vrlWindow.SerialNumbers.Enqueue(new[] { "SN-X1-0001" });
            Scan(vrlPresenter, "5901234123488");
            // The duplicate is refused: the double was asked once, nothing was counted, and the
            // message names the serial number.
            Assert.Equal(1, vrlWindow.SerialNumbersAsked);
            Assert.Equal(0, vrlWindow.ProductDataSource.Single().Scanned);
            Assert.Contains("SN-X1-0001", ModuleState.Messages.Told);

            // Each request dequeues one batch, so the next answer must be queued before the next
            // scan.
            vrlWindow.SerialNumbers.Enqueue(new[] { "SN-BT-0001" });
            Scan(vrlPresenter, "5901234123488");
            Assert.Equal(1, vrlWindow.ProductDataSource.Single().Scanned);
            Assert.Equal("SN-BT-0001", vrlWindow.History.Single().SerialNumber);

            Assert.True(vrlPresenter.SaveCompletion(vrlDocument));
            Assert.Equal(1018, Query<int>("SELECT SystemLineId FROM zzt_ism_SerialNumberLine WHERE SerialNumber = 'SN-BT-0001'", null));
        }

        [Fact]
        public void AVirtualSetStaysOneLineWhenVirtualSetsAreNotHandled()
        {
            // Set as a string here, unlike pa_BlockCrossScan, which is set as a bool.
            Cl_Common.Parameters["pa_HandleVirtualProductSet"] = "False";
            try
            {
                var (vrlWindow, vrlPresenter) = Open(Document("ZK 2/2026"));
                // With handling off, the set stays as one ZEST-01 line instead of the components
                // seen in the other test on the same order.
                Assert.Equal(new[] { "SLU-01", "KAB-01", "ZEST-01" }, vrlWindow.ProductDataSource.Select(p => p.Symbol));
                vrlPresenter.CancelCompletion(null);
            }
            finally
            {
                Cl_Common.Parameters["pa_HandleVirtualProductSet"] = "True";
            }
        }

        [Fact]
        public void ACompletedSalesOrderGoesIntoTheShipmentSetToBeMadeWhichIsPrinted()
        {
            // Adds an order with one line of 2 of product 3 at 15 net, so the generated shipment
            // should total 30 net.
            using (var vrlConnection = new SqlConnection(Cl_Connection.ConnectionString))
                vrlConnection.Execute(@"INSERT INTO dok_Dokument (dok_Id, dok_Typ, dok_Podtyp, dok_NrPelny, dok_DataWyst, dok_MagId, dok_PlatnikId, dok_Status) VALUES (99001, 16, 0, N'ZK 99001', '2031-07-01', 1, 2, 7);
                    INSERT INTO dok_Pozycja (ob_Id, ob_DokId, ob_TowId, ob_Ilosc, ob_Jm, ob_CenaNetto, ob_VatId) VALUES (990011, 99001, 3, 2, N'szt', 15, 1)");
            Cl_Common.Parameters["pa_ActionAfterCompletionSO"] = "3";   // E_SalesOrderCompletedAction.GenerateWZ
            Cl_Common.Parameters["pa_AutoPrintEndDocument"] = "True";
            try
            {
                var vrlDocument = Document("ZK 99001");
                var (vrlWindow, vrlPresenter) = Open(vrlDocument);
                Scan(vrlPresenter, "KAB-01");
                Scan(vrlPresenter, "KAB-01");
                // The save runs inside DatabaseFixture.Printed, which returns the pages captured
                // meanwhile.
                var vrlPages = DatabaseFixture.Printed(() => Assert.True(vrlPresenter.SaveCompletion(vrlDocument)));

                // The order is loaded again so its DocumentRelative reflects the save; that number
                // leads to the new shipment.
                var vrlShipment = Document(Document("ZK 99001").DocumentRelative);   // the order went into it
                Assert.Matches(@"^WZ \d+/" + System.DateTime.Today.Year + "$", vrlShipment.FullNumber);
                // Net 30 comes from 2 × 15; the customer is the order's payer 2.
                Assert.Equal(new object[] { 11, 2, 30m, 36.9m, 1 }, new object[] { vrlShipment.Type, vrlShipment.CustomerId, vrlShipment.ValueNet, vrlShipment.ValueGross,
                    Query<int>("SELECT dok_MagId FROM dok_Dokument WHERE dok_Id = @Id", new { vrlShipment.Id }) });   // in the order's warehouse
                // Page names begin with the full number with spaces and slashes turned into
                // underscores, e.g. "WZ 5/X" gives the prefix "WZ_5_X_".
                Assert.Contains(vrlPages, p => p.StartsWith(vrlShipment.FullNumber.Replace(' ', '_').Replace('/', '_') + "_"));
            }
            finally
            {
                Cl_Common.Parameters["pa_ActionAfterCompletionSO"] = "0";
                Cl_Common.Parameters["pa_AutoPrintEndDocument"] = "False";
            }
        }

        [Fact]
        public void InTheWindowADoubleClickConfirmsTheWholeRowAndAnUndoLeavesTheRightHistoryRows()
        {
            Screen.Ensure();
            // Multiscanning is on for this test only and is turned off in the finally block.
            Cl_Common.Parameters["pa_Multiscanning"] = "True";
            try
            {
                // Opened as the panels open a document (a double-click or a scanned number).
                Screen.Call(new UC_UnCompletedDocument().Presenter, "OpenDocument", Document("ZK 1/2026"));
                // Pumping messages lets the window opened by the presenter appear in OpenForms.
                Application.DoEvents();
                var vrlWindow = Application.OpenForms.OfType<Frm_WithExceptionHandle>().Single();
                // Controls are looked up by field name, so renaming a designer field breaks this
                // test.
                var vrlProducts = (GridControl)Screen.Field(vrlWindow, "grcProduct");
                var vrlHistory = (GridControl)Screen.Field(vrlWindow, "grcHistory");
                Action<string> vrlClick = b => { ((Button)Screen.Field(vrlWindow, b)).PerformClick(); Application.DoEvents(); };

                // The program's own question box, answered "Tak" as a user would; the charger row (2 missing) is confirmed.
                Cl_Common.Messages = new Cl_Message("Kompletacja");
                Screen.Select(vrlProducts, p => ((ClE_Product)p).Symbol == "LAD-01");
                vrlProducts.Focus();
                // The double-click handler is called directly, and CloseEachShown answers each
                // modal box with Yes while it runs.
                Screen.CloseEachShown(f => f.Modal, f => f.DialogResult = DialogResult.Yes, () => Screen.Call(vrlProducts, "OnDoubleClick", EventArgs.Empty));
                // ModuleState.Set runs again because Cl_Common.Messages was swapped for a real
                // message box above.
                ModuleState.Set();
                Application.DoEvents();
                // The row was 2 short, so confirming it sets Scanned to 2.
                Assert.Equal(2, vrlWindow.ProductDataSource.Single(p => p.Symbol == "LAD-01").Scanned);

                ((Control)Screen.Field(vrlWindow, "frtxtBarcode")).Text = "LAD-01";
                // Accept scans LAD-01 once more and the first undo removes that scan, leaving only
                // the confirmation row with quantity 2 in the history grid.
                vrlClick("btnAccept");
                vrlClick("btnUndo");
                Assert.Equal(new object[] { "2.0000" }, vrlHistory.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["gridColumn5"].Value));
                // A second undo takes back the confirmation as well.
                vrlClick("btnUndo");
            }
            finally
            {
                // Parameter, module state and open windows are restored even after a failed
                // assertion.
                Cl_Common.Parameters["pa_Multiscanning"] = "False";
                ModuleState.Set();
                Screen.CloseWindows();
            }
        }

        /// <summary>
        /// Keeps only what the tests assert on; setters nothing checks are empty, and
        /// SelectedProduct is always null.
        /// </summary>
        internal class Cl_Window : I_StandardScanner, I_SerialNumbersScanning
        {
            /// <summary>
            /// Each entry answers one serial-number request in order; if the queue is empty,
            /// Dequeue throws.
            /// </summary>
            public Queue<IEnumerable<string>> SerialNumbers { get; } = new Queue<IEnumerable<string>>();
            public int SerialNumbersAsked { get; private set; }
            public List<Cl_History> History { get; private set; }
            public bool CanSaveValue { get; private set; }
            public bool CanUndoValue { get; private set; }
            public decimal Percent { get; private set; }

            public IEnumerable<ClE_Product> ProductDataSource { get; set; }
            /// <summary>
            /// Copied into a list, so History keeps the rows as they were when the presenter set
            /// them.
            /// </summary>
            public IEnumerable<Cl_History> HistoryDataSource { set => History = value.ToList(); }
            public bool CanSave { set => CanSaveValue = value; }
            public bool CanUndo { set => CanUndoValue = value; }
            public bool AutoSaveCompletion { set { } }
            public decimal PercentScanned { set => Percent = value; }
            public bool GroupByTypeName { set { } }
            public ClE_Product ActualProduct { set { } }
            public ClE_Product NextProduct { set { } }
            public ClE_Product SelectedProduct => null;
            public Image NextProductImage { set { } }
            public bool ShowNextProductPicture { set { } }
            public string TextAboveImage { set { } }
            public void RefreshDataSources() { }
            public void Close() { }

            /// <summary>
            /// Counts the request and returns the next queued answer, ignoring the product, the
            /// count and the checker, so refusing a duplicate happens outside this double.
            /// </summary>
            public IEnumerable<string> ScanSerialNumbers(ClE_Product vrpProduct, decimal vrpCount, I_SerialNumberDuplicationChecker vrpDuplicationChecker)
            {
                SerialNumbersAsked++;
                return SerialNumbers.Dequeue();
            }
        }
    }
}
