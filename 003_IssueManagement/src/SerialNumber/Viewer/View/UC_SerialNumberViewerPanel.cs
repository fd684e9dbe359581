/*
 * Builds the serial-number search panel in code: a top strip with a label, a filter box and a
 * search button, plus a read-only four-column grid that fills the rest. Outside the designer, and
 * only when a current licence exists, it creates the viewer presenter, builds the operation menu,
 * and wires the button and the Enter key to RefreshDataSource. It then loads once. Filter,
 * SerialNumbersDataSource and SelectedSerialNumberLine expose the panel's state through the panel
 * interface.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using elmeTia.Controls.ModulesFormManager.BasePanel.View;
using elmeTia.Controls.Utilities;
using IssueManagement.SerialNumber.Viewer.Inteface;
using IssueManagement.SerialNumber.Viewer.Presenter;
using IssueManagement.SerialNumber.Viewer.Utilities;

namespace IssueManagement.SerialNumber.Viewer.View
{
    /// <summary>
    /// Panel numerów seryjnych: pole wyszukiwania (Enter lub "Szukaj"), lista zapisanych numerów
    /// z towarem i dokumentem oraz menu operacji prezentera. Bez licencji panel nie jest inicjowany.
    /// </summary>
    public class UC_SerialNumberViewerPanel : UC_BasePanel, I_SerialNumberPanel
    {
        private readonly TextEdit frtxtFilter = new TextEdit { Location = new Point(60, 10), Width = 260 };
        private readonly SimpleButton btnSearch = new SimpleButton { Text = "Szukaj", Location = new Point(330, 8), Size = new Size(80, 24) };
        private readonly GridControl grcSerialNumbers = new GridControl { Dock = DockStyle.Fill };
        private readonly GridView grvSerialNumbers = new GridView();

        public UC_SerialNumberViewerPanel()
        {
            // The top strip is 42 pixels high and docked to the top; its children use fixed
            // positions rather than docking.
            var vrlTop = new System.Windows.Forms.Panel { Dock = DockStyle.Top, Height = 42 };
            vrlTop.Controls.AddRange(new Control[] { new Label { Text = "Numer:", Location = new Point(8, 13), AutoSize = true }, frtxtFilter, btnSearch });
            grcSerialNumbers.MainView = grvSerialNumbers;
            grvSerialNumbers.GridControl = grcSerialNumbers;
            grvSerialNumbers.OptionsBehavior.Editable = false;
            AddColumn("SerialNumber", "Numer seryjny");
            AddColumn("ProductSymbol", "Symbol");
            AddColumn("ProductName", "Nazwa towaru");
            AddColumn("DocumentNumber", "Dokument");
            Controls.Add(grcSerialNumbers);
            Controls.Add(vrlTop);
            // The grid is added before the strip, and WinForms docks controls in reverse z-order.
            // Bringing the grid to the front makes it dock last, so it fills the space left below
            // the strip instead of sitting under it.
            grcSerialNumbers.BringToFront();
            Dock = DockStyle.Fill;

            // When this condition is false, vrcPresenter is never assigned, so Presenter is null,
            // no menu is created and neither search handler is attached.
            if (!Cl_Utilities.IsInDesignMode() && Cl_Common.Common.CurrentLicense != null)
            {
                vrcPresenter = new ClP_SerialNumberViewerPanel(this);
                CreateMenu(GetOperationMenu());
                btnSearch.Click += (s, e) => RefreshDataSource();
                frtxtFilter.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) RefreshDataSource(); };
                RefreshDataSource();
            }
        }

        private void AddColumn(string vrpField, string vrpCaption)
        {
            // VisibleIndex takes the column count before the add, so columns are shown in call
            // order: SerialNumber at 0 through DocumentNumber at 3.
            grvSerialNumbers.Columns.Add(new GridColumn { FieldName = vrpField, Caption = vrpCaption, Visible = true, VisibleIndex = grvSerialNumbers.Columns.Count });
        }

        /// <summary>
        /// Hides the base Presenter and casts the stored presenter; the result is null when no
        /// viewer presenter was created.
        /// </summary>
        public new ClP_SerialNumberViewerPanel Presenter => vrcPresenter as ClP_SerialNumberViewerPanel;

        public IEnumerable<Cl_SerialNumberLineViewModel> SerialNumbersDataSource
        {
            // The getter yields null if the grid's data source is anything other than an
            // enumerable of these lines.
            get => grcSerialNumbers.DataSource as IEnumerable<Cl_SerialNumberLineViewModel>;
            set => grcSerialNumbers.DataSource = value;
        }

        public string Filter => frtxtFilter.Text;

        /// <summary>
        /// The as cast yields null whenever the focused row is not a serial-number line.
        /// </summary>
        public Cl_SerialNumberLineViewModel SelectedSerialNumberLine => grvSerialNumbers.GetRow(grvSerialNumbers.FocusedRowHandle) as Cl_SerialNumberLineViewModel;

        public void RefreshDataSource()
        {
            Presenter.LoadDataSource();
        }
    }
}
