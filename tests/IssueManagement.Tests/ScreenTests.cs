/*
 * Lets the screen tests drive WinForms and DevExpress panels without a visible desktop. Ensure
 * starts a private Xvfb server when DISPLAY is empty and points DISPLAY at it. Host shows a panel
 * in a form, after which Select, DoubleClickFocusedRow and ClickMenu act on it, each pumping
 * messages with Application.DoEvents so the effect has happened before the next assertion. Field
 * and Call reach non-public members by reflection, walking up the base types. CloseEachShown lets
 * an action that opens modal windows run to its end by closing those windows from a timer.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using elmeTia.Controls.ModulesFormManager.BasePanel.View;
using elmeTia.Utilities;
using elmeTia.Utilities.MultiSystem.Utilities;
using IssueManagementAPI;
using IssueManagementAPI.Components.DocumentsUtilities.Entity;

namespace IssueManagement.Tests
{
    /// <summary>
    /// What the screen tests share: a display (an Xvfb of their own when none is set), a window to
    /// host a panel, a scan typed into a panel's number field, a double-click on a row, a menu item.
    /// </summary>
    public static class Screen
    {
        private static Process vrsDisplay;

        public static void Ensure()
        {
            // A display that is already set is used as it is.
            if (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY"))) return;
            // Gives a number from 80 to 179; for example process id 4321 gives display :101.
            int vrlNumber = 80 + Process.GetCurrentProcess().Id % 100;
            // The display ends with the test process that started it.
            int vrlTests = Process.GetCurrentProcess().Id;
            // The shell detaches its input and output, starts Xvfb in the background at 1280x900
            // with 24-bit colour, no TCP listener and access control off, checks the test process
            // with kill -0 every second and kills Xvfb once that process is gone.
            vrsDisplay = Process.Start(new ProcessStartInfo("sh", $"-c \"exec >/dev/null 2>&1 </dev/null; Xvfb :{vrlNumber} -screen 0 1280x900x24 -nolisten tcp -ac & x=$!; while kill -0 {vrlTests} 2>/dev/null; do sleep 1; done; kill $x\"") { UseShellExecute = false });
            // Waits for the server's socket file for at most 100 × 50 ms = 5 s; DISPLAY is set
            // whether or not the file has appeared.
            for (int i = 0; i < 100 && !File.Exists($"/tmp/.X11-unix/X{vrlNumber}"); i++) System.Threading.Thread.Sleep(50);
            Environment.SetEnvironmentVariable("DISPLAY", $":{vrlNumber}");
        }

        public static Form Host(Control vrpPanel)
        {
            // Show and DoEvents create the handles and run layout before the caller looks at the
            // panel; the form stays open until it is closed, for example by CloseWindows.
            var vrlForm = new Form { Size = new Size(1200, 800) };
            vrpPanel.Dock = DockStyle.Fill;
            vrlForm.Controls.Add(vrpPanel);
            vrlForm.Show();
            Application.DoEvents();
            return vrlForm;
        }

        public static object Field(object vrpTarget, string vrpName)
        {
            // GetField does not return private fields declared on a base type, so each base type
            // is asked in turn and the most derived match wins.
            for (var vrlType = vrpTarget.GetType(); vrlType != null; vrlType = vrlType.BaseType)
            {
                var vrlField = vrlType.GetField(vrpName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (vrlField != null) return vrlField.GetValue(vrpTarget);
            }
            throw new MissingFieldException(vrpName);
        }

        public static void Call(object vrpTarget, string vrpName, params object[] vrpArgs)
        {
            for (var vrlType = vrpTarget.GetType(); vrlType != null; vrlType = vrlType.BaseType)
            {
                // DeclaredOnly limits each lookup to one type, so the most derived declaration is
                // invoked; a name overloaded within one type makes GetMethod throw
                // AmbiguousMatchException, and exceptions from the method arrive wrapped in
                // TargetInvocationException.
                var vrlMethod = vrlType.GetMethod(vrpName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (vrlMethod != null) { vrlMethod.Invoke(vrpTarget, vrpArgs); return; }
            }
            throw new MissingMethodException(vrpName);
        }

        public static GridView View(DevExpress.XtraGrid.GridControl vrpGrid) => (GridView)vrpGrid.MainView;

        public static void Select(DevExpress.XtraGrid.GridControl vrpGrid, Func<object, bool> vrpRow)
        {
            var vrlView = View(vrpGrid);
            // Row handles 0 to RowCount − 1 are tried in order; First throws when no row matches.
            vrlView.FocusedRowHandle = Enumerable.Range(0, vrlView.RowCount).First(h => vrpRow(vrlView.GetRow(h)));
            Application.DoEvents();
        }

        /// <summary>A left double-click in the middle of the grid's focused row.</summary>
        public static void DoubleClickFocusedRow(DevExpress.XtraGrid.GridControl vrpGrid)
        {
            int vrlRow = View(vrpGrid).FocusedRowHandle;
            // Aims at the centre of the focused row's cell in the first visible column and raises
            // the protected OnMouseDoubleClick through Call.
            var vrlColumn = vrpGrid.Columns.Cast<DataGridViewColumn>().First(c => c.Visible).Index;
            var vrlCell = vrpGrid.GetCellDisplayRectangle(vrlColumn, vrlRow, false);
            Call(vrpGrid, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, vrlCell.X + vrlCell.Width / 2, vrlCell.Y + vrlCell.Height / 2, 0));
            Application.DoEvents();
        }

        public static void ClickMenu(UC_BasePanel vrpPanel, string vrpCaption)
        {
            // Takes the first item in any group whose caption matches exactly and throws when
            // there is none.
            vrpPanel.GetOperationMenu().SelectMany(g => g.Items).First(i => i.Caption == vrpCaption).ClickAction();
            Application.DoEvents();
        }

        /// <summary>
        /// Runs an action during which windows open (modal ones run their own loop); each window that
        /// vrpWhich picks is handed once to vrpSeen and then closed, as a user would close it.
        /// </summary>
        public static void CloseEachShown(Func<Form, bool> vrpWhich, Action<Form> vrpSeen, Action vrpAction)
        {
            // Stops a window being handed over twice while it is still listed in OpenForms after
            // Close.
            var vrlHandled = new HashSet<Form>();
            using (var vrlTimer = new Timer { Interval = 100 })
            {
                // A WinForms Timer ticks on the UI thread's message loop, and a modal window's own
                // loop keeps dispatching those ticks while vrpAction waits in it; each tick
                // handles at most one window.
                vrlTimer.Tick += (s, e) =>
                {
                    var vrlWindow = Application.OpenForms.Cast<Form>().FirstOrDefault(f => vrpWhich(f) && !vrlHandled.Contains(f));
                    if (vrlWindow == null) return;
                    vrlHandled.Add(vrlWindow);
                    vrpSeen(vrlWindow);
                    vrlWindow.Close();
                };
                vrlTimer.Start();
                // Disposing the timer at the end of the using block stops it, so no tick outlives
                // the action.
                vrpAction();
            }
        }

        /// <summary>Runs an action that shows a modal print preview, presses its print button as a user would, and returns the pages printed.</summary>
        public static string[] PrintedFromPreview(Action vrpShow) =>
            DatabaseFixture.Printed(() => CloseEachShown(f => f.Text.StartsWith("Podgląd wydruku"),
                f => f.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().First(i => i.Text == "Drukuj").PerformClick(), vrpShow));

        public static IEnumerable<string> Numbers(List<ClE_Document> vrpDocuments) => vrpDocuments.Select(d => d.FullNumber);

        public static ClE_Document Load(string vrpNumber)
        {
            // Loads as user 2 and disposes the factory once the document is loaded.
            using (var vrlFactory = new Cl_IssueManagementFactory(Cl_Connection.ConnectionString, Cl_Common.Parameters, Cl_Common.Parameters, E_SystemType.Integration, 2))
                return vrlFactory.CreateDocumentsLoader().LoadDocument(vrpNumber);
        }

        /// <summary>
        /// The caller owns the returned factory and must dispose it.
        /// </summary>
        public static Cl_IssueManagementFactory Factory(int vrpUserId) =>
            new Cl_IssueManagementFactory(Cl_Connection.ConnectionString, Cl_Common.Parameters, Cl_Common.Parameters, E_SystemType.Integration, vrpUserId);

        public static void CloseWindows()
        {
            // Copied with ToList because each Close removes a form from OpenForms during the loop.
            foreach (var vrlForm in Application.OpenForms.Cast<Form>().ToList()) vrlForm.Close();
            Application.DoEvents();
        }
    }
}
