/*
 * A read-only, single-column grid of scanned serial numbers that implements the base list
 * interface so a list presenter can drive it. The constructor builds the grid and then creates the
 * presenter with this control. When LoadDataSource is true (the default), OnLoad asks the
 * presenter to Refresh. Otherwise rows arrive only through the DataSource setter, which keeps the
 * backing list and the grid's data source in step.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using elmeTia.Controls.BaseForms.Interface;
using IssueManagement.SerialNumber.Scanner.Presenter;
using IssueManagement.SerialNumber.Scanner.Utilities;

namespace IssueManagement.SerialNumber.Scanner.View
{
    /// <summary>
    /// Lista zeskanowanych numerów seryjnych (jedna kolumna). Z LoadDataSource prezenter listy wczytuje
    /// ją przy otwarciu; bez niego wiersze ustawia właściciel przez DataSource.
    /// </summary>
    public class UC_SerialNumberScannerList : UserControl, I_BaseList<Cl_SerialNumberViewModel>
    {
        private readonly GridControl grcSerialNumbers = new GridControl();
        private readonly GridView grvSerialNumbers = new GridView();
        private readonly ClP_SerialNumberList vrcPresenter;
        /// <summary>
        /// The list starts empty, so DataSource returns an empty list rather than null until
        /// something is assigned.
        /// </summary>
        private List<Cl_SerialNumberViewModel> vrcDataSource = new List<Cl_SerialNumberViewModel>();

        public UC_SerialNumberScannerList()
        {
            grvSerialNumbers.Columns.Add(new GridColumn { Caption = "Numer seryjny", FieldName = nameof(Cl_SerialNumberViewModel.SerialNumber), Visible = true, Width = 300 });
            grvSerialNumbers.OptionsBehavior.Editable = false;
            grvSerialNumbers.OptionsView.ShowGroupPanel = false;
            grcSerialNumbers.MainView = grvSerialNumbers;
            grcSerialNumbers.Dock = DockStyle.Fill;
            Controls.Add(grcSerialNumbers);
            // The presenter is created only after the grid is configured, and nothing is loaded
            // yet; loading waits for OnLoad.
            vrcPresenter = new ClP_SerialNumberList(this);
        }

        /// <summary>
        /// Siatka zajmuje całą kontrolkę (bez marginesu).
        /// </summary>
        public bool FullGrid
        {
            // FullGrid is derived from Padding: setting true clears the padding, and setting false
            // applies 3 pixels on every side, so the getter reads false whenever any padding is
            // present.
            get => Padding == Padding.Empty;
            set => Padding = value ? Padding.Empty : new Padding(3);
        }

        public bool LoadDataSource { get; set; } = true;

        public List<Cl_SerialNumberViewModel> DataSource
        {
            get => vrcDataSource;
            set
            {
                // Both the field and the grid get the same list, so the getter returns exactly
                // what the grid is showing.
                vrcDataSource = value;
                grcSerialNumbers.DataSource = value;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (LoadDataSource) vrcPresenter.Refresh();
        }
    }
}
