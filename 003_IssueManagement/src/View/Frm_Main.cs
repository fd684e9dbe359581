using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using elmeTia.Document.Utilities;
using IssueManagement.Administration.View;
using IssueManagement.DocumentList.View;
using IssueManagement.Panel.Enumeration;
using IssueManagement.SerialNumber.Viewer.View;

namespace IssueManagement.View
{
    /// <summary>
    /// The main window: the shell's part for this module, its panels on tabs (each with its operation
    /// menu), the export of a panel's list and the settings. Without a licence the panels stay
    /// uninitialised and settings close.
    /// </summary>
    public class Frm_Main : Form
    {
        private readonly TabControl vrcPanels = new TabControl { Dock = DockStyle.Fill };
        private readonly MenuStrip vrcMenu = new MenuStrip();

        public Frm_Main()
        {
            Text = "Kompletacja";
            Size = new Size(1200, 800);
            Controls.Add(vrcPanels);
            Controls.Add(vrcMenu);
            MainMenuStrip = vrcMenu;

            var vrlProgram = new ToolStripMenuItem("Program");
            vrlProgram.DropDownItems.Add("Ustawienia", null, (s, e) => ShowSettings());
            vrlProgram.DropDownItems.Add("Zamknij", null, (s, e) => Close());
            vrcMenu.Items.Add(vrlProgram);
            // The shell's export: a print preview of the list on the selected panel.
            vrcMenu.Items.Add("Eksportuj", null, (s, e) => (vrcPanels.SelectedTab?.Controls[0] as UC_DocumentBase)?.Export());

            int? vrlToCompletionFlag = Cl_Common.Common.CurrentLicense == null ? null : Cl_Common.Parameters.AddionalParameters.SOToCompletionFlag;
            AddPanel("Wszystkie dokumenty", new UC_BothDocument());
            AddPanel("Do kompletacji", new UC_UnCompletedDocument());
            AddPanel("W trakcie kompletacji", new UC_CompletingDocuments(false, false, true, E_PanelType.CompletingDocuments));
            AddPanel("Skompletowane", new UC_CompletedDocument());
            AddPanel("Zamówienia z flagą", new UC_DocumentsFlag(false, true, false, E_PanelType.DocumentsAcceptedToCompletion, E_Type.SalesOrder)
            {
                Flag = vrlToCompletionFlag.HasValue ? new[] { vrlToCompletionFlag.Value } : new int[0]
            });
            AddPanel("Numery seryjne", new UC_SerialNumberViewerPanel());
            AddPanel("Autokompletacja", new UC_AutoCompletion());
        }

        public TabControl Panels => vrcPanels;

        private void AddPanel(string vrpTitle, Control vrpPanel)
        {
            var vrlPage = new TabPage(vrpTitle);
            vrpPanel.Dock = DockStyle.Fill;
            vrlPage.Controls.Add(vrpPanel);
            vrcPanels.TabPages.Add(vrlPage);
        }

        /// <summary>
        /// The settings form closes itself when it cannot be set up (e.g. without a licence).
        /// </summary>
        public void ShowSettings()
        {
            using (var vrlSettings = new Frm_Administration())
            {
                if (!vrlSettings.IsDisposed)
                    vrlSettings.ShowDialog(this);
            }
        }
    }
}
