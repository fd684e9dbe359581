/*
 * Runs the real forms and panels on screen against the shared test database. It checks what the
 * main window assembles, how lists filter and sort, what double-clicks, scans and menus do, the
 * settings form, and the automatic picking view. Each test resets ModuleState and the recorded
 * message, and Dispose closes leftover windows and resets the licence, because several tests
 * change it. Tests that edit shared rows or parameters restore them in finally blocks so later
 * tests see the sample data unchanged. Listed applies a constant date range and refreshes, and
 * every list assertion depends on it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using elmeTia.Controls.ModulesFormManager.BasePanel.View;
using IssueManagement.Administration.View;
using IssueManagement.DocumentList.View;
using IssueManagement.SerialNumber.Viewer.View;
using IssueManagement.View;
using IssueManagementAPI.Components.DocumentsUtilities.Entity;
using Xunit;
using static IssueManagement.Tests.Screen;

namespace IssueManagement.Tests
{
    /// <summary>
    /// The program's screens as the main window joins them, behind the licence a test assigns.
    /// </summary>
    [Collection("Database")]
    public class PanelJobTests : IDisposable
    {
        /// <summary>
        /// The range Listed applies to a panel; documents dated outside it never reach a list.
        /// </summary>
        private static readonly DateTime vrsFrom = new DateTime(2026, 11, 1), vrsTo = new DateTime(2026, 12, 31);

        /// <summary>
        /// Kept for the raw SQL that moves a document's date for a test and moves it back
        /// afterwards.
        /// </summary>
        private readonly DatabaseFixture vrcDatabase;

        public PanelJobTests(DatabaseFixture vrpDatabase)
        {
            vrcDatabase = vrpDatabase;
            Ensure();
            ModuleState.Set();
            ModuleState.Messages.Told = null;
        }

        public void Dispose()
        {
            CloseWindows();
            // Calling Set again creates a new licence and user, undoing a test that cleared the
            // licence or switched its system.
            ModuleState.Set();
        }

        /// <summary>
        /// Sets both date editors to the class range and refreshes. It returns the same panel so a
        /// test can list and host it in one expression.
        /// </summary>
        private static T Listed<T>(T vrpPanel) where T : UC_DocumentBase
        {
            vrpPanel.frdatFrom.EditValue = vrsFrom;
            vrpPanel.frdatTo.EditValue = vrsTo;
            vrpPanel.RefreshList();
            return vrpPanel;
        }

        [Fact]
        public void TheMainWindowJoinsEveryPanelWithItsMenuAndTheSettingsButNotWithoutALicence()
        {
            using (var vrlMain = new Frm_Main())
            {
                // Each tab holds one panel as its first control, and the test asserts the seven
                // panel types in exact order.
                var vrlPanels = vrlMain.Panels.TabPages.Cast<TabPage>().Select(p => p.Controls[0]).ToList();
                Assert.Equal(new[] { typeof(UC_BothDocument), typeof(UC_UnCompletedDocument), typeof(UC_CompletingDocuments), typeof(UC_CompletedDocument),
                    typeof(UC_DocumentsFlag), typeof(UC_SerialNumberViewerPanel), typeof(UC_AutoCompletion) }, vrlPanels.Select(p => p.GetType()));
                // With a licence, every base panel has a non-empty operation menu, and the
                // settings form stays open.
                Assert.All(vrlPanels.OfType<UC_BasePanel>(), p => Assert.NotEmpty(p.GetOperationMenu()));
                using (var vrlSettings = new Frm_Administration()) Assert.False(vrlSettings.IsDisposed);
            }

            // Without a licence, every panel's presenter stays null and the settings form is
            // already disposed right after construction.
            Cl_Common.Common.CurrentLicense = null;
            using (var vrlMain = new Frm_Main())
            {
                Assert.All(vrlMain.Panels.TabPages.Cast<TabPage>().Select(p => p.Controls[0]).OfType<UC_BasePanel>(), p => Assert.Null(p.Presenter));
                // The auto-completion view is checked by its index, 6, in the panel order asserted
                // above.
                Assert.Null(((UC_AutoCompletion)vrlMain.Panels.TabPages[6].Controls[0]).Presenter);
            }
            using (var vrlSettings = new Frm_Administration()) Assert.True(vrlSettings.IsDisposed);
        }

        [Fact]
        public void TheUncompletedPanelListsItsKindsInTheDateRangeAndSortsByNumber()
        {
            var vrlPanel = new UC_UnCompletedDocument();
            using (Host(vrlPanel))
            {
                // ZK 1 and WZ 5 are in range, while the receipt and the realized order are kept
                // out by the reasons noted below.
                var vrlListed = Numbers(Listed(vrlPanel).DocumentDataSource).ToList();
                Assert.Contains("ZK 1/2026", vrlListed);
                Assert.Contains("WZ 5/2026", vrlListed);
                Assert.DoesNotContain("PA 1/2026", vrlListed);   // receipts are not shown (pa_ShowBillOfSale)
                Assert.DoesNotContain("ZK 3/2026", vrlListed);   // realized order

                // Moving the end of the range earlier keeps ZK 1. The test expects ZK 2 to be
                // dated after the new end, so it drops out.
                vrlPanel.frdatTo.EditValue = new DateTime(2026, 12, 1);
                vrlPanel.RefreshList();
                Assert.Contains("ZK 1/2026", Numbers(vrlPanel.DocumentDataSource));
                Assert.DoesNotContain("ZK 2/2026", Numbers(vrlPanel.DocumentDataSource));

                // A hand-made list shows how the grid sorts numbers. Ascending by FullNumber gives
                // 9 before 10 and next year's 1 last, whereas plain text order would put ZK 1/2027
                // first and ZK 9/2026 last.
                vrlPanel.DocumentDataSource = new List<ClE_Document>
                {
                    new ClE_Document { Id = 1, Type = 16, FullNumber = "ZK 10/2026" },
                    new ClE_Document { Id = 2, Type = 16, FullNumber = "ZK 1/2027" },
                    new ClE_Document { Id = 3, Type = 16, FullNumber = "ZK 9/2026" }
                };
                var vrlView = Screen.View(vrlPanel.DocumentsGrid);
                vrlView.SortInfo.Add(new GridColumnSortInfo(vrlView.Columns.First(c => c.FieldName == "FullNumber"), DevExpress.Data.ColumnSortOrder.Ascending));
                Assert.Equal(new[] { "ZK 9/2026", "ZK 10/2026", "ZK 1/2027" },
                    Enumerable.Range(0, vrlView.RowCount).Select(h => ((ClE_Document)vrlView.GetRow(h)).FullNumber));
            }

            using (var vrlMain = new Frm_Main())   // the main window's export previews the selected panel's list
            {
                vrlMain.Show();
                // Index 1 is the uncompleted panel in the order asserted above. Its list must be
                // loaded before the export runs, and the exported page name contains the grid's
                // name.
                vrlMain.Panels.SelectedIndex = 1;
                Listed((UC_DocumentBase)vrlMain.Panels.SelectedTab.Controls[0]);
                Assert.Contains("grcDocuments", Assert.Single(PrintedFromPreview(() => vrlMain.MainMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Text == "Eksportuj").PerformClick())));
            }
        }

        [Fact]
        public void ADoubleClickRefusesLockedAndRetailInvoiceDocumentsAndOpensACollectiveInvoiceOneWithItsMessage()
        {
            var vrlPanel = new UC_UnCompletedDocument();
            using (Host(Listed(vrlPanel)))
            {
                // The block on 305 is made through a factory disposed at once. The finally removes
                // the block even when the assertion fails, because later tests also use WZ 5.
                using (var vrlFactory = Factory(1)) vrlFactory.CreateCompletionBlocker().BlockCompletion(305);
                try
                {
                    vrlPanel.DocumentDataSource = new List<ClE_Document> { Load("WZ 5/2026") };
                    DoubleClickFocusedRow(vrlPanel.DocumentsGrid);
                    Assert.Equal("Wybrany dokument jest zablokowany", ModuleState.Messages.Told);
                }
                finally
                {
                    using (var vrlFactory = Factory(1)) vrlFactory.CreateCompletionBlocker().UnblockCompletion(305);
                }

                // WZ 2 has a retail invoice, so the double-click only shows the message and opens
                // no picking window.
                vrlPanel.DocumentDataSource = new List<ClE_Document> { Load("WZ 2/2026") };
                DoubleClickFocusedRow(vrlPanel.DocumentsGrid);
                Assert.StartsWith("Do dokumentu wystawiono fakturę detaliczną", ModuleState.Messages.Told);
                Assert.Empty(Application.OpenForms.OfType<Frm_WithExceptionHandle>());

                // WZ 3's message names WZ 4, and a picking window opens. WZ 5, which has no
                // related document, then opens a second window alongside the first.
                vrlPanel.DocumentDataSource = new List<ClE_Document> { Load("WZ 3/2026") };
                DoubleClickFocusedRow(vrlPanel.DocumentsGrid);
                Assert.Contains("WZ 4/2026", ModuleState.Messages.Told);
                Assert.Single(Application.OpenForms.OfType<Frm_WithExceptionHandle>());

                vrlPanel.DocumentDataSource = new List<ClE_Document> { Load("WZ 5/2026") };   // no related document
                DoubleClickFocusedRow(vrlPanel.DocumentsGrid);
                Assert.Equal(2, Application.OpenForms.OfType<Frm_WithExceptionHandle>().Count());
            }
        }

        [Fact]
        public void TheFlaggedOrdersTabListsByItsDatesWhenShown()
        {
            // Moves ZK 1 back 31 days, one day before the tab's default start of 30 days back, so
            // the first load misses it. The finally puts back the sample date.
            vrcDatabase.Sql("UPDATE dok_Dokument SET dok_DataWyst = @p0 WHERE dok_Id = 101", DateTime.Today.AddDays(-31));   // ZK 1/2026, "Do kompletacji"
            try
            {
                using (var vrlMain = new Frm_Main())
                {
                    vrlMain.Show();
                    // Index 4 is the flagged-documents tab, and DoEvents lets it load once it is
                    // shown.
                    vrlMain.Panels.SelectedIndex = 4;
                    Application.DoEvents();
                    var vrlFlagged = (UC_DocumentsFlag)vrlMain.Panels.SelectedTab.Controls[0];
                    Assert.Empty(Numbers(vrlFlagged.DocumentDataSource));   // before its "Data od", 30 days back (pa_DaysForward)

                    // Moving the start back to the document's date makes ZK 1 the only flagged
                    // order listed.
                    vrlFlagged.frdatFrom.EditValue = DateTime.Today.AddDays(-31);
                    vrlFlagged.RefreshList();
                    Assert.Equal(new[] { "ZK 1/2026" }, Numbers(vrlFlagged.DocumentDataSource));
                }
            }
            finally
            {
                vrcDatabase.Sql("UPDATE dok_Dokument SET dok_DataWyst = @p0 WHERE dok_Id = 101", new DateTime(2026, 12, 1));
            }
        }

        [Fact]
        public void AScannedNumberOpensItsDocumentOnceAndAnUnknownOneIsReported()
        {
            var vrlPanel = new UC_UnCompletedDocument();
            using (Host(Listed(vrlPanel)))
            {
                string vrlShown = null;   // the unknown number's modal Frm_MessageBox, closed as a user would
                var vrlNumber = (elmeTia.Controls.KeyboardScanner.View.Cl_KeyboardScanner)Field(vrlPanel, "frtxtDocumentNo");
                // Imitates a scanner by typing prefix, number and suffix as a first key press,
                // then the text without its last character, then the last key that ends the code.
                // Any modal box shown meanwhile is closed, and its label texts are recorded joined
                // by a bar.
                Action<string> vrlScan = n => CloseEachShown(f => f.Modal, w => vrlShown = string.Join("|", w.Controls.OfType<Label>().Select(l => l.Text)), () =>
                {
                    string vrlCode = vrlNumber.Prefix + n + vrlNumber.Suffix;
                    Call(vrlNumber, "OnKeyPress", new KeyPressEventArgs(vrlCode[0]));   // the first key after a scan starts a new code
                    vrlNumber.Text = vrlCode.Substring(0, vrlCode.Length - 1);
                    Call(vrlNumber, "OnKeyPress", new KeyPressEventArgs(vrlCode[vrlCode.Length - 1]));
                    Application.DoEvents();
                });

                // The first scan opens one picking window. Scanning the same number again only
                // gives a message, shows no modal box and keeps the count at one.
                vrlScan("ZK 1/2026");
                Assert.Single(Application.OpenForms.OfType<Frm_WithExceptionHandle>());
                vrlScan("ZK 1/2026");
                Assert.Equal("Okno kompletacji tego dokumentu jest już otwarte.", ModuleState.Messages.Told);
                Assert.Null(vrlShown);

                // An unknown number shows a modal box with the not-found text and opens no further
                // window.
                vrlScan("ZK 99/2026");
                Assert.Equal("Dokument o podanym numerze nie istnieje.", vrlShown);
                Assert.Single(Application.OpenForms.OfType<Frm_WithExceptionHandle>());
            }
        }

        [Fact]
        public void TheMenusUnlockIgnoreAndRestoreADocument()
        {
            var vrlPanel = new UC_UnCompletedDocument();
            var vrlCompleted = new UC_CompletedDocument();
            using (Host(Listed(vrlPanel)))
            using (Host(vrlCompleted))
            {
                // After the menu unblocks 305, a second factory confirms the document is no longer
                // blocked.
                using (var vrlFactory = Factory(1)) vrlFactory.CreateCompletionBlocker().BlockCompletion(305);
                Select(vrlPanel.DocumentsGrid, d => ((ClE_Document)d).FullNumber == "WZ 5/2026");
                ClickMenu(vrlPanel, "Odblokuj dokument");
                Assert.Equal("Poprawnie odblokowano dokument.", ModuleState.Messages.Told);
                using (var vrlFactory = Factory(2)) Assert.False(vrlFactory.CreateCompletionBlockadeChecker().IsCompletionBlocked(305).IsBlocked);

                Select(vrlPanel.DocumentsGrid, d => ((ClE_Document)d).FullNumber == "ZK 2/2026");
                // Ignoring ZK 2 removes it from the uncompleted list after a refresh.
                ClickMenu(vrlPanel, "Ignoruj dokument");
                vrlPanel.RefreshList();
                Assert.DoesNotContain("ZK 2/2026", Numbers(vrlPanel.DocumentDataSource));

                // The completed panel is listed only after the ignore, so its list holds ZK 2 for
                // the restore menu to act on.
                Listed(vrlCompleted);
                Select(vrlCompleted.DocumentsGrid, d => ((ClE_Document)d).FullNumber == "ZK 2/2026");
                ClickMenu(vrlCompleted, "Przywróć ignorowany dokument");
                vrlPanel.RefreshList();
                Assert.Contains("ZK 2/2026", Numbers(vrlPanel.DocumentDataSource));
            }
        }
        [Fact]
        public void SettingsLoadTheParametersRefuseAFlagConditionWithoutAFieldAndSave()
        {
            var vrlSettings = new Frm_Administration();
            try
            {
                vrlSettings.Show();
                Application.DoEvents();
                var vrlTabs = (TabControl)Field(vrlSettings, "tabSettings");   // each tab shown once, each stored value shows in its field, uncovered
                foreach (TabPage vrlTab in vrlTabs.TabPages) { vrlTabs.SelectedTab = vrlTab; Application.DoEvents(); }
                // Returns a field's shown value only when the control found just inside its left
                // edge is the field itself, and null otherwise. Look-ups give their display text;
                // other editors give their value as a string.
                Func<string, string> vrlShown = n =>
                {
                    var vrlField = (DevExpress.XtraEditors.BaseEdit)Field(vrlSettings, n);
                    return vrlField.Parent.GetChildAtPoint(new System.Drawing.Point(vrlField.Left + 8, vrlField.Top + vrlField.Height / 2)) != vrlField ? null
                        : vrlField is DevExpress.XtraEditors.LookUpEdit ? vrlField.Text : Convert.ToString(vrlField.EditValue);
                };
                // Expected values line up with the field names by position: 30 days, the chosen
                // extended fields and the four flag names.
                Assert.Equal(new[] { "30", "Data kompletacji", "Data kompletacji", "Skompletował", "Skompletował", "Ilość kart gwarancyjnych", "Do kompletacji", "W kompletacji", "Odrzucone", "Skompletowane" },
                    new[] { "frtxtDaysFrward", "frintExtendFieldDateFS", "frintExtendFieldDateWZ", "frintExtendedFieldZK", "frintSIdfPerson", "frintExtendedFieldQuantityWarrantyCards",
                        "frintSOToCompletionFlag", "frintSOCompletingFlag", "frintSORejectedFlag", "frintBillOfSaleDoneFlag" }.Select(vrlShown));
                var vrlSaveIncomplete = (DevExpress.XtraEditors.CheckEdit)Field(vrlSettings, "frbitSaveIncompleteSO");
                var vrlCondition = (DevExpress.XtraEditors.RadioGroup)Field(vrlSettings, "frintSaveIncompleteConditionSO");
                var vrlFlag = (DevExpress.XtraEditors.LookUpEdit)Field(vrlSettings, "frintSaveIncompleteSOConditionFlag");
                // The condition radio group is enabled only once saving incomplete orders is
                // ticked, and the flag look-up only for condition 1.
                Assert.False(vrlCondition.Enabled);
                vrlSaveIncomplete.Checked = true;
                Assert.True(vrlCondition.Enabled);
                vrlCondition.EditValue = 1;
                Assert.True(vrlFlag.Enabled);
                // Condition 1 with no flag makes the save refuse: the dialog result is not OK, and
                // a fresh parameters object still reads pa_SaveIncompleteSO as False.
                vrlFlag.EditValue = null;

                var vrlSave = (Button)Field(vrlSettings, "btnSave");
                vrlSave.PerformClick();
                Assert.NotEqual(DialogResult.OK, vrlSettings.DialogResult);
                Assert.Equal("False", Convert.ToString(new Utilities.Parameter.Cl_IssueManagementDesktopParameters()["pa_SaveIncompleteSO"]));

                // With flag 22 chosen, the save succeeds and stores True. The finally resets both
                // keys and saves them, since saved parameters outlive the test.
                vrlFlag.EditValue = 22;
                vrlSave.PerformClick();
                Assert.Equal(DialogResult.OK, vrlSettings.DialogResult);
                Assert.Equal("True", Convert.ToString(new Utilities.Parameter.Cl_IssueManagementDesktopParameters()["pa_SaveIncompleteSO"]));
            }
            finally
            {
                vrlSettings.Dispose();
                Cl_Common.Parameters["pa_SaveIncompleteSO"] = "False";
                Cl_Common.Parameters["pa_SaveIncompleteConditionSO"] = "0";
                Cl_Common.Parameters.SaveParameters();
            }
        }
        [Fact]
        public void OnSphereWithoutPlusTheSettingsUntickAndSaveTheWarrantyCardsOff()
        {
            // Switches the current licence to the Sphere system, where the warranty-card box shows
            // unticked and saving stores False. The finally restores the two warranty settings,
            // and Dispose replaces the licence.
            Cl_Common.Common.CurrentLicense.System = elmeTia.Utilities.MultiSystem.Utilities.E_SystemType.Sphere;
            var vrlSettings = new Frm_Administration();
            try
            {
                vrlSettings.Show();
                Application.DoEvents();
                Assert.False(((DevExpress.XtraEditors.CheckEdit)Field(vrlSettings, "frbitHandleWarriantyCards")).Checked);
                ((Button)Field(vrlSettings, "btnSave")).PerformClick();
                Assert.Equal("False", Convert.ToString(new Utilities.Parameter.Cl_IssueManagementDesktopParameters()["pa_HandleWarrantyCards"]));
            }
            finally
            {
                vrlSettings.Dispose();
                Cl_Common.Parameters["pa_HandleWarrantyCards"] = "True";
                Cl_Common.Parameters["pa_ExtendedFieldQuantityWarrantyCards"] = "2";
                Cl_Common.Parameters.SaveParameters();
            }
        }
        [Fact]
        public void TheSerialNumberPanelFiltersAndDeletesANumberWithItsWarrantyCardLine()
        {
            // One command with a single @Serial parameter inserts the panel's serial row and the
            // warranty-card row for the same number.
            using (var vrlConnection = new System.Data.SqlClient.SqlConnection(elmeTia.Utilities.Cl_Connection.ConnectionString))
            using (var vrlCommand = new System.Data.SqlClient.SqlCommand("INSERT INTO zzt_ism_SerialNumberLine (SystemLineId, SerialNumber, UserIdInsert, UserNameInsert, DateInsert, Timestamp) VALUES (1014, @Serial, 2, N'Anna Nowak', GETDATE(), GETDATE()); INSERT INTO tb_war_SerialNumber (wsn_wl_Id, wsn_SerialNumber, wsn_Order) VALUES (1, @Serial, 2)", vrlConnection))
            {
                vrlCommand.Parameters.AddWithValue("@Serial", "SN-J10-0001");
                vrlConnection.Open();
                vrlCommand.ExecuteNonQuery();
            }
            var vrlPanel = new UC_SerialNumberViewerPanel();
            using (Host(vrlPanel))
            {
                ((Control)Field(vrlPanel, "frtxtFilter")).Text = "J10";
                vrlPanel.RefreshDataSource();
                Assert.Equal("SN-J10-0001", Assert.Single(vrlPanel.SerialNumbersDataSource).SerialNumber);
                Assert.Equal("SN-J10-0001", vrlPanel.SelectedSerialNumberLine.SerialNumber);

                ClickMenu(vrlPanel, "Usuń numer seryjny");
                Assert.Empty(vrlPanel.SerialNumbersDataSource);   // the warranty side refuses a number its card lacks, so the card line is made above
            }
        }
        [Fact]
        public void InListModeTheAutomaticPickingOpensTheFlaggedOrderAsCompletingAndStopsWhenCancelled()
        {
            // Dating ZK 1 today puts it in the automatic picking's list. The finally restores the
            // sample date and sets the flag row back to 21, in case the run left it changed.
            vrcDatabase.Sql("UPDATE dok_Dokument SET dok_DataWyst = @p0 WHERE dok_Id = 101", DateTime.Today);   // ZK 1/2026, flagged "Do kompletacji"
            try
            {
                var vrlView = new UC_AutoCompletion();
                string vrlOpened = null;   // the picking window opens modally; the user closes it without saving
                // The picking window opens modally, so hosting runs inside CloseEachShown. When
                // that window appears, its document number and the order's flag text at that
                // moment are recorded, and the window is then closed without saving.
                CloseEachShown(f => f is Frm_WithExceptionHandle, w => vrlOpened = ((ClE_Document)Field(w, "vrcDocument")).FullNumber + " " + Load("ZK 1/2026").FlagText, () =>
                {
                    using (Host(vrlView))
                    {
                        // Waits up to 50 rounds of 20 ms, about one second, pumping messages until
                        // the window has been seen.
                        for (int i = 0; i < 50 && vrlOpened == null; i++) { System.Threading.Thread.Sleep(20); Application.DoEvents(); }
                        Application.DoEvents();
                        Assert.Equal("ZK 1/2026 W kompletacji", vrlOpened);
                        Assert.Equal("Anulowano kompletację", ((Label)Field(vrlView, "lblTitle")).Text);
                        Assert.Equal("Do kompletacji", Load("ZK 1/2026").FlagText);   // a cancelled picking gives the order back to the queue
                    }
                });
            }
            finally
            {
                vrcDatabase.Sql("UPDATE dok_Dokument SET dok_DataWyst = @p0 WHERE dok_Id = 101", new DateTime(2026, 12, 1));
                vrcDatabase.Sql("UPDATE flg_Wartosc SET flw_IdFlagi = 21 WHERE flw_IdObiektu = 101 AND flw_IdGrupy = 2");
            }
        }

        [Fact]
        public void InScanModeTheAutomaticPickingRefusesAnOrderWithoutTheToCompletionFlag()
        {
            // Scan mode is switched on for this test only and switched off again in the finally.
            Cl_Common.Parameters["pa_AutoCompletionMode"] = "True";
            try
            {
                var vrlView = new UC_AutoCompletion();
                using (Host(vrlView))
                {
                    Application.DoEvents();
                    Assert.Equal("Zeskanuj dokument do kompletacji", ((Label)Field(vrlView, "lblTitle")).Text);
                    var vrlNumber = (Control)Field(vrlView, "frtxtDocumentNo");
                    // Enter submits the typed number. The order is refused with a message, and no
                    // picking window opens.
                    vrlNumber.Text = "ZK 2/2026";   // flagged "W kompletacji", not "Do kompletacji"
                    Call(vrlNumber, "OnKeyPress", new KeyPressEventArgs('\r'));
                    Assert.Equal("Dokument nie jest przeznaczony do kompletacji.", ModuleState.Messages.Told);
                    Assert.Empty(Application.OpenForms.OfType<Frm_WithExceptionHandle>());
                }
            }
            finally
            {
                Cl_Common.Parameters["pa_AutoCompletionMode"] = "False";
            }
        }
    }
}
