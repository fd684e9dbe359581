/*
 * Runs completion-setting scenarios end to end against the shared test database. Each test writes
 * parameters into Cl_Common.Parameters, inserts its own document through Own, and opens a picking
 * with the presenter helpers. It then scans, saves or cancels, and checks rows with Query or
 * reports captured by DatabaseFixture.Printed. The Database collection keeps these tests from
 * running in parallel with others that share the fixture. Dispose closes leftover windows and
 * reloads the parameters after each test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using elmeTia.Utilities;
using elmeTia.Utilities.MultiSystem.Utilities;
using inWarrantyCard;
using IssueManagement.DocumentList.View;
using IssueManagement.SerialNumber.Scanner.View;
using IssueManagement.View;
using IssueManagementAPI.Components.DocumentsUtilities.Entity;
using Xunit;
using static IssueManagement.Tests.PickingTests;
using static IssueManagement.Tests.Screen;

namespace IssueManagement.Tests
{
    /// <summary>
    /// The settings the picking acts on, each through the picking presenter as the window joins
    /// it, on documents of the tests' own (dated before the panels' ranges).
    /// </summary>
    [Collection("Database")]
    public class CompletionSettingsTests : IDisposable
    {
        private readonly DatabaseFixture vrcDatabase;

        /// <summary>
        /// xUnit builds a new instance for every test, so Ensure and ModuleState.Set run again
        /// before each one.
        /// </summary>
        public CompletionSettingsTests(DatabaseFixture vrpDatabase)
        {
            vrcDatabase = vrpDatabase;
            Ensure();
            ModuleState.Set();
        }

        /// <summary>
        /// Windows are closed before the parameters are reloaded, so no open picking is left
        /// working with values from the test that opened it.
        /// </summary>
        public void Dispose()
        {
            CloseWindows();
            Cl_Common.Parameters.ReloadParameters();
        }

        /// <summary>A document with one line (its line id is the document id) of a product, loaded as the panels load it.</summary>
        private ClE_Document Own(int vrpId, int vrpType, string vrpNumber, int vrpProductId, decimal vrpQuantity, int? vrpParent = null, int vrpSubType = 0)
        {
            vrcDatabase.Sql("INSERT INTO dok_Dokument (dok_Id, dok_Typ, dok_Podtyp, dok_NrPelny, dok_DataWyst, dok_PlatnikId, dok_DoDokId) VALUES (@p0, @p1, @p2, @p3, '2025-01-02', 1, @p4)",
                vrpId, vrpType, vrpSubType, vrpNumber, vrpParent);
            vrcDatabase.Sql("INSERT INTO dok_Pozycja (ob_Id, ob_DokId, ob_TowId, ob_Ilosc, ob_Jm) VALUES (@p0, @p0, @p1, @p2, 'szt')", vrpId, vrpProductId, vrpQuantity);
            return Load(vrpNumber);
        }

        /// <summary>
        /// Gives null when the document has no flag row. The flag test compares the result against
        /// bare flag ids such as 22 and 23.
        /// </summary>
        private static int? FlagOf(int vrpDocumentId) => Query<int?>("SELECT flw_IdFlagi FROM flg_Wartosc WHERE flw_IdObiektu = @Id", new { Id = vrpDocumentId });

        [Fact]
        public void SavingSerialNumbersMakesTheWarrantyCardWithTheLinesOwnFieldQuantityAndItPrints()
        {
            // The order line asks for 2 pieces and two are scanned, but own field 2 holds 5. The
            // card line must take the 5, not the scanned count.
            var vrlOrder = Own(9101, 16, "ZK 91/2026", 1, 2);
            vrcDatabase.Sql("INSERT INTO pwd_WartoscPola (pwd_IdPola, pwd_IdObiektu, pwd_Wartosc) VALUES (2, 9101, '5')");   // pa_ExtendedFieldQuantityWarrantyCards
            var (vrlWindow, vrlPresenter) = Open(vrlOrder);
            // Each queued array answers one serial-number prompt in turn, so the first scan gets
            // WC-1 and the second WC-2, in the order the assertion expects.
            vrlWindow.SerialNumbers.Enqueue(new[] { "WC-1" });
            vrlWindow.SerialNumbers.Enqueue(new[] { "WC-2" });
            Scan(vrlPresenter, "TEL-01");
            Scan(vrlPresenter, "TEL-01");
            Assert.True(vrlPresenter.SaveCompletion(vrlOrder));

            // The card is read back through the warranty API by order id 9101. The two Single
            // calls require exactly one card with exactly one line.
            var vrlLine = new Cl_WarrantyCardAPI(Cl_ProgramProperties.User, Cl_Connection.ConnectionString).GetWarrantyList(9101).Single().WarrantyLineList.Single();
            Assert.Equal(5, vrlLine.Quantity);
            Assert.Equal(new[] { "WC-1", "WC-2" }, vrlLine.SerialNumberList.Select(s => s.SerialNumber));
            var vrlPanel = new UC_CompletedDocument();
            Host(vrlPanel);
            vrlPanel.DocumentDataSource = new List<ClE_Document> { Load("ZK 91/2026") };
            // Printed captures the reports sent during the menu click, and Assert.Single requires
            // that exactly one was printed.
            Assert.Contains("Rpt_WarrantyCard", Assert.Single(DatabaseFixture.Printed(() => ClickMenu(vrlPanel, "Drukuj karty gwarancyjne"))));
        }

        [Fact]
        public void TheCardOfAnOrderThatWentIntoAShipmentIsSavedUnderTheShipmentAndPrintsFromTheOrder()
        {
            Cl_Common.Parameters["pa_ActionAfterCompletionSO"] = "3";   // E_SalesOrderCompletedAction.GenerateWZ
            var vrlOrder = Own(9111, 16, "ZK 81/2026", 1, 1);
            var (vrlWindow, vrlPresenter) = Open(vrlOrder);
            vrlWindow.SerialNumbers.Enqueue(new[] { "WC-3" });
            Scan(vrlPresenter, "TEL-01");
            Assert.True(vrlPresenter.SaveCompletion(vrlOrder));

            // The reloaded order carries the generated shipment as its relative document. The
            // newest warranty row must point at that shipment's id and number, not at the order.
            var vrlSaved = Load("ZK 81/2026");
            Assert.Equal((vrlSaved.DocumentRelativeId, vrlSaved.DocumentRelative), Query<(int, string)>("SELECT wa_do_Id, wa_DocumentNumber FROM tb_war_Warranty WHERE wa_Id = (SELECT MAX(wa_Id) FROM tb_war_Warranty)", null));
            var vrlPanel = new UC_CompletedDocument();
            Host(vrlPanel);
            vrlPanel.DocumentDataSource = new List<ClE_Document> { vrlSaved };
            Assert.Contains("Rpt_WarrantyCard", Assert.Single(DatabaseFixture.Printed(() => ClickMenu(vrlPanel, "Drukuj karty gwarancyjne"))));
        }

        [Fact]
        public void ASerialNumberScannedWithTheScannersPrefixAndSuffixIsStoredWithoutThem()
        {
            // Both delimiters are set so that every scan typed below is wrapped as "[...]".
            Cl_Common.Parameters["pa_Prefix"] = "[";
            Cl_Common.Parameters["pa_Sufix"] = "]";
            // OpenDocument is invoked by name on the presenter of a new panel. DoEvents lets the
            // picking window show before it is looked up as the only open Frm_WithExceptionHandle.
            Call(new UC_UnCompletedDocument().Presenter, "OpenDocument", Own(900, 11, "WZ 82/2026", 1, 1));
            Application.DoEvents();
            var vrlWindow = Application.OpenForms.OfType<Frm_WithExceptionHandle>().Single();
            Action<object, string> vrlType = (c, t) =>   // as keys reach the box: a character not taken as the scan's end goes into its text
            {
                foreach (var vrlKey in t.Select(k => new KeyPressEventArgs(k)))
                {
                    Call(c, "OnKeyPress", vrlKey);
                    if (!vrlKey.Handled) ((Control)c).Text += vrlKey.KeyChar;
                }
            };
            // The first action handles each Frm_SerialNumberScanner that is shown by typing the
            // wrapped serial number into its barcode box. The last action types the wrapped
            // product barcode into the picking window.
            CloseEachShown(f => f is Frm_SerialNumberScanner, f => vrlType(Field(f, "frtxtBarcode"), "[SN-S-0001]"), () => vrlType(Field(vrlWindow, "frtxtBarcode"), "[TEL-01]"));
            ((Button)Field(vrlWindow, "btnSave")).PerformClick();
            Assert.Equal("SN-S-0001", Query<string>("SELECT SerialNumber FROM zzt_ism_SerialNumberLine WHERE SystemLineId = 900", null));
        }

        [Fact]
        public void StartingAPickingPrintsItsReportWithTheChosenOptions()
        {
            Cl_Common.Parameters["pa_PrintAfterCompletionStarted"] = "True";
            Cl_Common.Parameters["pa_PrintAfterCompletionStartedOptions"] = "1";   // E_PrintOptions.PrintAutomatically
            var vrlDocument = Own(9102, 11, "WZ 92/2026", 3, 1);
            // CancelCompletion runs inside the captured action, so the capture covers both opening
            // and cancelling the picking. Exactly one report must come of them, and the picking is
            // not left open.
            Assert.Contains("Rpt_DocumentReport", Assert.Single(DatabaseFixture.Printed(() => Open(vrlDocument).Presenter.CancelCompletion(null))));
        }

        [Fact]
        public void OnlyADocumentWithItsTypesToCompletionFlagOpens()
        {
            Cl_Common.Parameters["pa_CompleteDocumentOnlyWithFlag"] = "True";
            var vrlPanel = new UC_UnCompletedDocument();
            Host(vrlPanel);
            vrlPanel.DocumentDataSource = new List<ClE_Document> { Own(9103, 11, "WZ 93/2026", 3, 1, 101) };   // made for ZK 1, as the panel looks for a related document
            // With no flag row for 9103, the double click must refuse the document. The message is
            // recorded in ModuleState.Messages and no picking window opens.
            DoubleClickFocusedRow(vrlPanel.DocumentsGrid);
            Assert.Equal("Dokument nie jest przeznaczony do kompletacji.", ModuleState.Messages.Told);
            Assert.Empty(Application.OpenForms.OfType<Frm_WithExceptionHandle>());

            vrcDatabase.Sql("INSERT INTO flg_Wartosc (flw_IdGrupy, flw_IdObiektu, flw_IdFlagi) VALUES (4, 9103, 41)");   // pa_WSToCompletionFlag
            // The data source is set again with a freshly loaded document so the panel sees the
            // new flag. The same double click then opens one window.
            vrlPanel.DocumentDataSource = new List<ClE_Document> { Load("WZ 93/2026") };
            DoubleClickFocusedRow(vrlPanel.DocumentsGrid);
            Assert.Single(Application.OpenForms.OfType<Frm_WithExceptionHandle>());
        }

        [Fact]
        public void ASavedDocumentStaysLockedUntilUnlocked()
        {
            Cl_Common.Parameters["pa_BlockDocumentAfterCompletation"] = "True";
            var vrlDocument = Own(9104, 11, "WZ 94/2026", 3, 1);
            var (_, vrlPresenter) = Open(vrlDocument);
            Scan(vrlPresenter, "KAB-01");
            Assert.True(vrlPresenter.SaveCompletion(vrlDocument));
            vrlPresenter.UnblockCompletion();   // as the window does when it closes
            // The document is reloaded from the database, so the check reads the stored lock,
            // which must survive the unblock call.
            Assert.True(Load("WZ 94/2026").IsBlocked);
        }

        [Fact]
        public void ThePickingsFlagsGoToTheRelatedDocumentBothWays()
        {
            Cl_Common.Parameters["pa_ChangeFlagOnParentOrChildDocument"] = "True";
            // The order is created first so that the shipment can name it as its parent.
            Own(9105, 16, "ZK 95/2026", 3, 1);
            var vrlShipment = Own(9106, 11, "WZ 96/2026", 3, 1, 9105);
            var (_, vrlPresenter) = Open(vrlShipment);
            Assert.Equal(22, FlagOf(9105));   // the order's "being picked"
            Scan(vrlPresenter, "KAB-01");
            Assert.True(vrlPresenter.SaveCompletion(vrlShipment));
            // Saving the shipment moves the order's flag from 22 to 23. Below, opening the order
            // and cancelling it moves the shipment's flag from 42 to 43.
            Assert.Equal(23, FlagOf(9105));

            var (_, vrlOrderPicking) = Open(Load("ZK 95/2026"));
            Assert.Equal(42, FlagOf(9106));   // the shipment's "being picked"
            vrlOrderPicking.CancelCompletion(null);
            Assert.Equal(43, FlagOf(9106));
        }

        [Fact]
        public void AnIncompleteOrderSavesOnlyWithTheChosenOwnFieldSetUnlessAlways()
        {
            Cl_Common.Parameters["pa_SaveIncompleteSO"] = "True";
            Cl_Common.Parameters["pa_SaveIncompleteConditionSO"] = "1";
            Cl_Common.Parameters["pa_SaveIncompleteSOConditionFlag"] = "9";
            // The order asks for 5 and one scan leaves it incomplete, so whether it may be saved
            // rests only on the condition tied to own field 9.
            var (vrlWindow, vrlPresenter) = Open(Own(9107, 16, "ZK 97/2026", 3, 5));
            Scan(vrlPresenter, "KAB-01");
            Assert.False(vrlWindow.CanSaveValue);
            vrcDatabase.Sql("INSERT INTO pwd_WartoscPola (pwd_IdPola, pwd_IdObiektu, pwd_Wartosc) VALUES (9, 9107, 'Tak')");
            // The window's CanSaveValue is only checked after a scan. Each change to the data or
            // to the parameters is therefore followed by one more scan before the assertion.
            Scan(vrlPresenter, "KAB-01");
            Assert.True(vrlWindow.CanSaveValue);

            vrcDatabase.Sql("DELETE FROM pwd_WartoscPola WHERE pwd_IdObiektu = 9107");
            // Condition 0 lets the incomplete order be saved without the own field, whose row was
            // just deleted.
            Cl_Common.Parameters["pa_SaveIncompleteConditionSO"] = "0";
            Scan(vrlPresenter, "KAB-01");
            Assert.True(vrlWindow.CanSaveValue);
            // Cancelling releases the picking that this test left open.
            vrlPresenter.CancelCompletion(null);
        }

        [Fact]
        public void AFinalAdvanceInvoiceGetsThePickerInItsOwnField()
        {
            Cl_Common.Parameters["pa_SalesInvoiceDepositFinalOwnFieldPerson"] = "11";
            // Subtype 7 on a type-2 document is the case the test name describes. The parameter
            // set above names own field 11 as where the picker's name must be written.
            var vrlInvoice = Own(9108, 2, "FS 98/2026", 3, 1, vrpSubType: 7);
            var (_, vrlPresenter) = Open(vrlInvoice);
            Scan(vrlPresenter, "KAB-01");
            Assert.True(vrlPresenter.SaveCompletion(vrlInvoice));
            Assert.Equal("Anna Nowak", Query<string>("SELECT pwd_Wartosc FROM pwd_WartoscPola WHERE pwd_IdPola = 11 AND pwd_IdObiektu = 9108", null));
        }

        [Fact]
        public void AnIncompleteOrderGoesIntoAShipmentOfThePickedAndADifferentialOrderOfTheRestOnlyWithTheChosenOwnField()
        {
            Cl_Common.Parameters["pa_SaveIncompleteSO"] = "True";
            Cl_Common.Parameters["pa_ActionAfterCompletionSO"] = "3";   // E_SalesOrderCompletedAction.GenerateWZ
            Cl_Common.Parameters["pa_GenerateDifferentialSalesOrder"] = "True";
            Cl_Common.Parameters["pa_GenerateDifferentialSalesOrderCondition"] = "1";
            Cl_Common.Parameters["pa_GenerateDifferentialSalesOrderConditionFlag"] = "9";
            var vrlOrder = Own(9109, 16, "ZK 99/2026", 3, 5);
            for (int i = 0; i < 3; i++)   // without the own field, then on Sphere without Plus, then made
            {
                if (i == 1) vrcDatabase.Sql("INSERT INTO pwd_WartoscPola (pwd_IdPola, pwd_IdObiektu, pwd_Wartosc) VALUES (9, 9109, 'Tak')");
                Cl_Common.Common.CurrentLicense.System = i == 1 ? E_SystemType.Sphere : E_SystemType.Integration;
                var (_, vrlPresenter) = Open(vrlOrder);
                Scan(vrlPresenter, "KAB-01");
                Scan(vrlPresenter, "KAB-01");
                Assert.True(vrlPresenter.SaveCompletion(vrlOrder));
                // Each pass scans 2 of the 5 pieces and saves. Only the third pass, with the own
                // field present and E_SystemType.Integration, may link the order to a generated
                // shipment through dok_DoDokId.
                Assert.Equal(i == 2, Query<int?>("SELECT dok_DoDokId FROM dok_Dokument WHERE dok_Id = 9109", null).HasValue);
            }
            // The shipment holds the 2 picked pieces. The newest type-16 document, the
            // differential order, must hold the remaining 5 − 2 = 3 pieces of product 3.
            Assert.Equal(2m, Query<decimal>("SELECT ob_Ilosc FROM dok_Pozycja JOIN dok_Dokument ON dok_DoDokId = ob_DokId WHERE dok_Id = 9109", null));
            var vrlDifferential = Query<int>("SELECT MAX(dok_Id) FROM dok_Dokument WHERE dok_Typ = 16", null);
            Assert.Equal((3, 3m), Query<(int, decimal)>("SELECT ob_TowId, ob_Ilosc FROM dok_Pozycja WHERE ob_DokId = @Id", new { Id = vrlDifferential }));
            vrcDatabase.Sql("DELETE FROM dok_Dokument WHERE dok_Id = @p0", vrlDifferential);   // the ERP tests expect this year's next ZK number
        }
    }
}
