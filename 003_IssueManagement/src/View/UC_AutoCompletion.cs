using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using elmeTia.Controls.KeyboardScanner.View;
using elmeTia.Controls.Utilities;
using IssueManagement.Interface;
using IssueManagement.Presenter;

namespace IssueManagement.View
{
    /// <summary>
    /// Okno automatycznej kompletacji: tytuł z komunikatem prezentera; w trybie skanowania pole numeru
    /// dokumentu (skan lub Enter otwiera kompletację), w trybie listy kolejne zamówienia z flagą
    /// "Do kompletacji" otwierają się po pokazaniu widoku. Przycisk: kompletuj wpisany numer albo
    /// wczytaj listę ponownie. Bez licencji widok nie jest inicjowany.
    /// </summary>
    public class UC_AutoCompletion : XtraUserControl, I_AutoCompletion
    {
        private readonly Label lblTitle = new Label { Dock = DockStyle.Top, Height = 60, TextAlign = ContentAlignment.MiddleCenter };
        private readonly Cl_KeyboardScanner frtxtDocumentNo = new Cl_KeyboardScanner { Location = new Point(20, 80), Width = 300 };
        private readonly SimpleButton btnRefresh = new SimpleButton { Location = new Point(330, 78), Size = new Size(110, 24), Visible = false };
        private ClP_AutoCompletion vrcPresenter;
        private bool vrcStarted;

        public UC_AutoCompletion()
        {
            lblTitle.Font = new Font(Font.FontFamily, 16, FontStyle.Bold);
            Controls.AddRange(new Control[] { lblTitle, frtxtDocumentNo, btnRefresh });
            Dock = DockStyle.Fill;
            if (!Cl_Utilities.IsInDesignMode() && Cl_Common.Common.CurrentLicense != null)
            {
                vrcPresenter = new ClP_AutoCompletion(this);
                frtxtDocumentNo.Prefix = Cl_Common.Parameters.Main.Prefix ?? string.Empty;
                frtxtDocumentNo.Suffix = string.IsNullOrEmpty(Cl_Common.Parameters.Main.Sufix) ? "\r" : Cl_Common.Parameters.Main.Sufix;
                frtxtDocumentNo.CodeScanned += (s, e) => Run(() => vrcPresenter.ShowDocument(e.ScannedCode));
                btnRefresh.Click += (s, e) => Run(() => vrcPresenter.RefreshClicked(frtxtDocumentNo.Text));
            }
        }

        public ClP_AutoCompletion Presenter => vrcPresenter;

        public bool AutoCompletationMode
        {
            set
            {
                frtxtDocumentNo.Visible = value;
                btnRefresh.Text = value ? "Kompletuj" : "Odśwież";
            }
        }

        public bool RefreshVisible
        {
            set => btnRefresh.Visible = value;
        }

        public string Title
        {
            set
            {
                lblTitle.Text = value;
                lblTitle.Refresh();
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            Start();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Start();
        }

        /// <summary>
        /// Start przy pierwszym pokazaniu: tryb i pierwszy dokument (w trybie listy) po wyświetleniu widoku.
        /// </summary>
        private void Start()
        {
            if (Visible && IsHandleCreated && vrcPresenter != null && !vrcStarted)
            {
                vrcStarted = true;
                BeginInvoke(new Action(() => Run(() => vrcPresenter.CheckMode(frtxtDocumentNo.Text))));
            }
        }

        /// <summary>
        /// Odmowa prezentera (brak dokumentu, już skompletowany, bez flagi, bez pozycji) jest ostrzeżeniem.
        /// </summary>
        private void Run(Action vrpAction)
        {
            try
            {
                vrpAction();
            }
            catch (InvalidOperationException vrlException)
            {
                Cl_Common.Messages.Warning(vrlException.Message);
            }
            catch (Exception vrlException)
            {
                Cl_Common.Log.HandleException(vrlException);
            }
            frtxtDocumentNo.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) vrcPresenter?.Dispose();
            base.Dispose(disposing);
        }
    }
}
