/*
 * Shows documents in a read-only DevExpress grid, grouped by type name and filtered by a date
 * range and by flags for completed, uncompleted and completing documents. Init stores the flags
 * and document types, creates the presenter from them, builds the operation menu and colours the
 * controls. Refresh stores new flags, adjusts the columns, detaches the grid, loads the data
 * through the presenter inside a progress loader, then rebinds the grid. A double-click on a row,
 * or a scanned document number, either opens the document or shows its completed view, depending
 * on the flags and on whether the document has a start date. OnLoad and Refresh do nothing until
 * Init has created the presenter, and Init does nothing while no license is loaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using elmeTia.Controls.BaseForms.View;
using elmeTia.Controls.ModulesFormManager.BasePanel.View;
using elmeTia.Controls.ModulesFormManager.ModulesForm.Utilities.MainMenuBuilder.CrmMainMenuBuilder.ColorSetter;
using elmeTia.Controls.Utilities;
using elmeTia.Document.Utilities;
using IssueManagement.DocumentList.Presenter;
using IssueManagement.Interface;
using IssueManagement.Panel.Enumeration;
using IssueManagement.Utilities.Cl_Common;
using IssueManagementAPI.Components.DocumentsUtilities.Entity;
using IssueManagement.View;
using elmeTia.Controls.Loader.Utilities;
using IssueManagement.Utilities;
using IssueManagement.Controls.View;
using elmeTia.Controls.ModulesFormManager.BasePanel.Utilities.Menu;
using elmeTia.Controls.KeyboardScanner.View;

namespace IssueManagement.DocumentList.View
{
    public class UC_DocumentBase 
        : UC_BasePanel
        , I_Document
        , I_RefreshableList
        , I_ColorizableControl
    {
        /// <summary>
        /// Casts the base presenter field, so this is null until Init has run CreatePresenter.
        /// </summary>
        public new ClP_Document Presenter => vrcPresenter as ClP_Document;

        protected E_PanelType vrcPanelType;
        protected Boolean vrcCompleted;
        protected Boolean vrcUncompleted;
        /// <summary>
        /// Passed to the presenter's load as the third flag; Completing exposes it.
        /// </summary>
        protected Boolean vrcCompletingDocument;
        protected E_Type[] vrcDocumentTypes;
        /// <summary>
        /// Set by a scan lookup and cleared after the scan is handled; while set, SelectedDocument
        /// returns it instead of the grid's focused row.
        /// </summary>
        ClE_Document vrcLoadedDocument;

        /// <summary>
        /// Reads vrcPanelType and vrcDocumentTypes when called, so both must be assigned first;
        /// Init sets the types just before calling it.
        /// </summary>
        protected override elmeTia.Controls.ModulesFormManager.BasePanel.Presenter.ClP_BasePanel CreatePresenter()
        {
            return new ClP_Document(this, vrcPanelType, vrcDocumentTypes);
        }

        public UC_DocumentBase()
        {
            InitializeComponent();
            // The default control lists all documents, with every flag on, for sales orders and
            // service notes; in the designer or without a license nothing is initialised and the
            // presenter stays null.
            vrcPanelType = E_PanelType.AllDocuments;
            if (!Cl_Utilities.IsInDesignMode() && Cl_Common.Common.CurrentLicense != null)
            {
                this.Init(true, true, true, new E_Type[] { E_Type.SalesOrder, E_Type.ServiceNote });
            }
        }
        public UC_DocumentBase(
            Boolean vrpCompletedDocuments,
            Boolean vrpUncompletedDocuments,
            Boolean vrpCompletingDocument,
            E_PanelType vrpPanelType,
            params E_Type[] vrpDocumentTypes)
        {
            InitializeComponent();
            this.vrcPanelType = vrpPanelType;
            // Unlike the default constructor there is no design-mode check here; Init still skips
            // everything when no license is loaded.
            this.Init(vrpCompletedDocuments, vrpUncompletedDocuments, vrpCompletingDocument, vrpDocumentTypes);
        }

        public void Init(
            Boolean vrpCompletedDocuments,
            Boolean vrpUncompletedDocuments,
            Boolean vrpCompletingDocument,
            params E_Type[] vrpDocumentTypes)
        { 
            // Without a license the whole setup is skipped, vrcPresenter stays null, and OnLoad,
            // Refresh and the other entry points that check it do nothing.
            if (Cl_Common.Common.CurrentLicense != null)
            {
                grvDocuments.OptionsMenu.EnableFooterMenu = grvDocuments.OptionsMenu.EnableGroupPanelMenu =
                    grvDocuments.OptionsMenu.EnableColumnMenu = false;

                this.vrcDocumentTypes = vrpDocumentTypes;
                this.vrcCompleted = vrpCompletedDocuments;
                this.vrcUncompleted = vrpUncompletedDocuments;
                this.vrcCompletingDocument = vrpCompletingDocument;
                // The flags and types must be stored before this line, because CreatePresenter
                // passes them on.
                this.vrcPresenter = this.CreatePresenter();

                // Needs vrcDocumentTypes to be non-null; calling with no types gives an empty
                // array, which leaves every column visible.
                this.HideColumns();

                // Replaces the program id set in the designer with the one from the current
                // license.
                this.grcDocuments.ProgramId = Cl_Common.Common.CurrentLicense.ProgramId;
                this.grcDocuments.IsViewControl = true;

                IEnumerable<I_PanelMenuGroup> vrlGroups = base.GetOperationMenu();
                base.CreateMenu(vrlGroups);

                this.ColorizeControls(Cl_Utilities.ControlColors);
            }
        }

        /// <summary>
        /// Start, end, completion time and user columns are shown, and offered in the customization
        /// form, only in completed mode; for example Refresh(false, true, false) hides all four.
        /// Reads CurrentLicense, which is only reached once Init has run with a license.
        /// </summary>
        public virtual void SetColumns()
        {          
            Boolean vrlVisible = vrcCompleted;

            colStartDate.Visible = colEndDate.Visible = colUser.Visible = colCompletionTime.Visible = vrlVisible;

            colStartDate.OptionsColumn.ShowInCustomizationForm = colEndDate.OptionsColumn.ShowInCustomizationForm = colUser.OptionsColumn.ShowInCustomizationForm = colCompletionTime.OptionsColumn.ShowInCustomizationForm = vrlVisible;

            // The flag column is shown only when the licensed system is WMS.
            colFlagText.Visible = (Cl_Common.Common.CurrentLicense.System == elmeTia.Utilities.MultiSystem.Utilities.E_SystemType.WMS);
        }

        private void HideColumns()
        {
            // Applies only to a single invoice type; for example {SalesInvoice} hides the delivery
            // end date, but {SalesInvoice, Invoice} keeps it.
            if (vrcDocumentTypes.Length == 1 && (vrcDocumentTypes[0] == E_Type.SalesInvoice || vrcDocumentTypes[0] == E_Type.Invoice ||
                vrcDocumentTypes[0] == E_Type.RetailInvoice))
            {
                colDocumentEndDate.Visible = false;
            }
        }

        /// <summary>
        /// Exceptions are logged and not rethrown, so Refresh still rebinds the grid to whatever
        /// the binding source holds.
        /// </summary>
        private void LoadDataSources()
        {
            try
            {
                Presenter.LoadProductDataSource(vrcCompleted, vrcUncompleted, vrcCompletingDocument);
            }
            catch (Exception ex)
            {
                Cl_Common.Log.HandleException(ex);
            }
        }

        #region METHODS

        private void SetDateControls()
        {
            // The start date is the current time minus pa_DaysForward days; for example, 14 starts
            // the range two weeks back. A value that does not fit an unsigned 16-bit number
            // throws. DateFrom later drops the time part.
            frdatFrom.EditValue = System.DateTime.Now.AddDays(-(Convert.ToUInt16(Cl_Common.Parameters["pa_DaysForward"])));
            frdatTo.EditValue = System.DateTime.Now;
        }

        public void Refresh(Boolean vrpCompletedDocuments, Boolean vrpUncompletedDocuments, Boolean vrpCompletingDocuments)
        {
            if (!Cl_Utilities.IsInDesignMode() && vrcPresenter != null)
            {
                vrcCompleted = vrpCompletedDocuments;
                vrcUncompleted = vrpUncompletedDocuments;
                vrcCompletingDocument = vrpCompletingDocuments;

                SetColumns();

                // The grid is unbound while loading so it does not react to changes in the list
                // during the load.
                this.grcDocuments.DataSource = null;

                // This DevExpress switch turns off its cross-thread access check while the loader
                // runs the load, and is turned back on after Execute returns.
                DevExpress.Data.CurrencyDataController.DisableThreadingProblemsDetection = true;
                Cl_Loader vrlLoader = new Cl_Loader(Cl_Common.Messages, (loader) =>
                {
                    LoadDataSources();
                });
                vrlLoader.Execute("Ładowanie dokumentów...");
                DevExpress.Data.CurrencyDataController.DisableThreadingProblemsDetection = false;

                grcDocuments.DataSource = clEDocumentListBindingSource;
                // Scrolls the focused row into view after rebinding.
                grvDocuments.MakeRowVisible(grvDocuments.FocusedRowHandle);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            if (!Cl_Utilities.IsInDesignMode() && vrcPresenter != null)
            {
                SetDateControls();
                SetColumns();
                // The sort helper object is not kept; grvDocuments_StartSorting creates a new one
                // whenever colNrFull's sort mode is no longer Custom.
                new Cl_SortNumberColumn(grvDocuments, colNrFull, '/', true);
                frtxtDocumentNo.Focus();

                frtxtDocumentNo.Prefix = Cl_Common.Parameters.Main.Prefix;

                String vrlSuffix = Cl_Common.Parameters.Main.Sufix;
                // An empty configured suffix falls back to a carriage return, so a code ends when
                // Enter arrives.
                if (String.IsNullOrEmpty(vrlSuffix))
                {
                    vrlSuffix = "\r";
                }

                frtxtDocumentNo.Suffix = vrlSuffix;
            }
        }

        private void OnSearchDocument()
        {
            vrcLoadedDocument = null;

            // The lookup uses the typed number and the completed and uncompleted flags; null means
            // no match.
            vrcLoadedDocument = Presenter.LoadDocument(frtxtDocumentNo.Text, vrcCompleted, vrcUncompleted);
        }

        #endregion METHODS

        #region EVENTS
        private void btnSearch_Click(object sender, EventArgs e)
        {
            this.Refresh(vrcCompleted, vrcUncompleted, vrcCompletingDocument);
        }
        #endregion EVENTS

        #region FIELDS

        public virtual List<ClE_Document> DocumentDataSource
        {
            // Returns null while the data source is anything else, such as the type object the
            // designer assigns, until a list is set.
            get { return clEDocumentListBindingSource.DataSource as List<ClE_Document>; }
            set { clEDocumentListBindingSource.DataSource = value; }
        }

        public ClE_Document SelectedDocument
        {
            get
            {
                // A scanned document takes precedence over the focused grid row, so presenter
                // calls made during scan handling see the scanned document.
                if (vrcLoadedDocument != null)
                    return vrcLoadedDocument;

                return clEDocumentListBindingSource.Current as ClE_Document;
            }
        }

        public void RefreshList()
        {
            this.Refresh(vrcCompleted, vrcUncompleted, vrcCompletingDocument);
        }

        public GridControl DocumentsGrid => this.grcDocuments;

        public Boolean IsOpenedAnyDocument => Presenter.IsOpenedAnyDocument;

        public DateTime DateFrom
        {
            get
            {
                // A date equal to DateTime.MinValue, such as an empty editor, becomes 1900-01-01,
                // so the range has no lower bound; the time of day is dropped.
                return (this.frdatFrom.DateTime.Date == DateTime.MinValue ? DateTime.Parse("1900-01-01") : this.frdatFrom.DateTime.Date); ;
            }
        }

        public DateTime DateTo
        {
            get
            {
                // A date equal to DateTime.MinValue becomes 2100-01-01; any other value is
                // truncated to midnight of the chosen day.
                return (this.frdatTo.DateTime.Date == DateTime.MinValue ? DateTime.Parse("2100-01-01") : this.frdatTo.DateTime.Date); ;
            }
        }

        public bool WarriantyCardsExists { get; set; }

        /// <summary>
        /// Read-only views of the current flags, which Refresh replaces on each reload.
        /// </summary>
        public bool Completed => this.vrcCompleted;   

        public bool Completing => this.vrcCompletingDocument;

        public bool Uncompleted => this.vrcUncompleted;
        
        #endregion FIELDS

        public void Export()
        {
            grcDocuments.ShowPrintPreview();
        }

        public void RefreshPanel()
        {
            // Reloads with the current flags, without changing the mode.
            RefreshList();
        }

        #region POST OPERATION
        private void grcDocuments_MouseDoubleClick_1(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    // Only non-negative handles are data rows; group rows and empty space are
                    // ignored.
                    Int32 rowHandle = ((sender as GridControl).MainView as GridView).CalcHitInfo(e.Location).RowHandle;
                    if (rowHandle >= 0 && SelectedDocument != null)
                    {
                        // An uncompleted, not yet started document goes through the open checks; a
                        // started document, or any row in a panel without the uncompleted flag,
                        // gets the completed view.
                        if (vrcUncompleted && (!SelectedDocument.StartDate.HasValue))
                        {
                            if (!Presenter.IsDocumentBlocked())
                            {
                                // Sprawdzanie czy do dokumentu wystawiany jest ZK lub FSD
                                if (!Presenter.CheckIfDocumentConnectedWithRetailInvoice())
                                {
                                    // The collective invoice message only informs; the document is
                                    // still opened afterwards.
                                    if(Presenter.CheckIfDocumentConnectedWithCollectiveInvoice())
                                    {
                                        Presenter.ShowCollectiveInvoiceMessage();
                                    }

                                    Presenter.OpenCurrentDocument();
                                }
                                else
                                {
                                    Cl_Common.Messages.Warning("Do dokumentu wystawiono fakturę detaliczną. Należy przeprowadzić kompletacje na dokumencie ZK lub FSd.");
                                }
                            }
                            else
                            {
                                Cl_Common.Messages.Warning("Wybrany dokument jest zablokowany");
                            }
                        }
                        else
                        {
                            Presenter.ShowCompletedDocument();   
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the checks or the open is logged, so the panel stays usable.
                Cl_Common.Log.HandleException(ex);
            }
        }
        private void btnSearch_Click_1(object sender, EventArgs e)
        {
            this.Refresh(vrcCompleted, vrcUncompleted, vrcCompletingDocument);
        }

        private void frtxtDocumentNo_CodeScanned(object sender, elmeTia.Controls.KeyboardScanner.Utilities.Cl_ScannerEventArgs e)
        {
            Cl_Loader vrlLoader = new Cl_Loader(Cl_Common.Messages, (loader) =>
            {
                OnSearchDocument();
            });
            vrlLoader.Execute("Wyszukiwanie dokumentu...");

            OnSearchDocument();

            // Decides from the lookup result: no match gives a "does not exist" message; an
            // uncompleted, not started document is opened; otherwise the completed view is shown
            // in completed mode, and the "does not exist" message is shown in any other mode.
            if (vrcLoadedDocument == null)
            {
                using (Frm_MessageBox vrlFrmMessageBox = new Frm_MessageBox(Properties.Resources.DokumentNieIstnieje, MessageBoxIcon.Exclamation))
                {
                    vrlFrmMessageBox.ShowDialog();
                }
            }
            else 
            { 
                if (vrcUncompleted && !vrcLoadedDocument.StartDate.HasValue)
                {
                    Presenter.OpenDocument(vrcLoadedDocument);
                }
                else
                {
                    if (vrcCompleted)
                    {
                        Presenter.ShowCompletedDocument();
                    }
                    else
                    {
                        using (Frm_MessageBox vrlFrmMessageBox = new Frm_MessageBox(Properties.Resources.DokumentNieIstnieje, MessageBoxIcon.Exclamation))
                        {
                            vrlFrmMessageBox.ShowDialog();
                        }
                    }
                }
                // Cleared so SelectedDocument falls back to the grid's focused row.
                vrcLoadedDocument = null;
            }

        }


        #endregion POST OPERATION
        private void grvDocuments_StartSorting(object sender, EventArgs e)
        {
            // Restores the custom number sort on colNrFull before sorting if its sort mode has
            // been changed.
            if (colNrFull.SortMode != ColumnSortMode.Custom)
            {
                new Cl_SortNumberColumn(grvDocuments, colNrFull, '/', true);
            }
        }

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);

            // The presenter is disposed after the base control, and only if Init created one.
            if (vrcPresenter != null)
            {
                this.Presenter.Dispose();
            }
        }
        #endregion

        #region Component Designer generated code

        private IContainer components;
        private GridColumn colValGross;
        private GridColumn colType;
        private GridColumn colTypeName;
        /// <summary>
        /// Starts bound to the ClE_Document type; DocumentDataSource and Refresh replace and rebind
        /// its contents.
        /// </summary>
        private BindingSource clEDocumentListBindingSource;
        protected Cl_Grid grcDocuments;
        protected GridView grvDocuments;
        protected GridColumn colNo;
        protected GridColumn colNrFull;
        protected GridColumn colDateDraft;
        protected GridColumn colDrafted;
        protected GridColumn colValNet;
        protected GridColumn colDocRelative;
        protected GridColumn colStatusName;
        protected GridColumn colStartDate;
        protected GridColumn colEndDate;
        protected GridColumn colCompletionTime;
        protected GridColumn colUser;
        protected GridColumn colFlagText;
        protected GridColumn colIsBlocked;
        protected GridColumn gridColumn1;
        protected GridColumn gridColumn2;
        protected GridColumn colDocumentEndDate;
        private LabelControl labelControl1;
        /// <summary>
        /// Raises CodeScanned, which frtxtDocumentNo_CodeScanned handles; OnLoad sets its prefix
        /// and suffix.
        /// </summary>
        private Cl_KeyboardScanner frtxtDocumentNo;
        public GroupControl grpLoadDocument;
        public GroupControl groupControl1;
        public DateEdit frdatTo;
        public LabelControl lblDateTo;
        public DateEdit frdatFrom;
        public LabelControl lblDateFrom;
        private GridColumn colRemarks;
        protected Cl_Button btnSearch;
        private GridColumn colOriginalNumber;
        private GridColumn colVATTransaction;
        private GridColumn colShipmentTemplate;

        /// <summary>
        /// The grid is grouped by colTypeName, sorted ascending, with groups auto-expanded, editing
        /// off and an auto-filter row. The gross value, type and type name columns start hidden,
        /// and the search button is wired to btnSearch_Click_1.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.grcDocuments = new Cl_Grid();
            this.grvDocuments = new GridView();
            this.colShipmentTemplate = new GridColumn();
            this.colVATTransaction = new GridColumn();
            this.colOriginalNumber = new GridColumn();
            this.colNo = new GridColumn();
            this.colNrFull = new GridColumn();
            this.colDateDraft = new GridColumn();
            this.colDrafted = new GridColumn();
            this.colValNet = new GridColumn();
            this.colValGross = new GridColumn();
            this.colType = new GridColumn();
            this.colTypeName = new GridColumn();
            this.colDocRelative = new GridColumn();
            this.colStatusName = new GridColumn();
            this.colStartDate = new GridColumn();
            this.colEndDate = new GridColumn();
            this.colCompletionTime = new GridColumn();
            this.colUser = new GridColumn();
            this.colFlagText = new GridColumn();
            this.colIsBlocked = new GridColumn();
            this.gridColumn1 = new GridColumn();
            this.gridColumn2 = new GridColumn();
            this.colDocumentEndDate = new GridColumn();
            this.colRemarks = new GridColumn();
            this.grpLoadDocument = new GroupControl();
            this.frtxtDocumentNo = new Cl_KeyboardScanner();
            this.labelControl1 = new LabelControl();
            this.groupControl1 = new GroupControl();
            this.btnSearch = new Cl_Button();
            this.frdatTo = new DateEdit();
            this.lblDateTo = new LabelControl();
            this.frdatFrom = new DateEdit();
            this.lblDateFrom = new LabelControl();
            this.clEDocumentListBindingSource = new BindingSource(this.components);
            ((ISupportInitialize)(this.grcDocuments)).BeginInit();
            ((ISupportInitialize)(this.grvDocuments)).BeginInit();
            ((ISupportInitialize)(this.grpLoadDocument)).BeginInit();
            this.grpLoadDocument.SuspendLayout();
            ((ISupportInitialize)(this.frtxtDocumentNo.Properties)).BeginInit();
            ((ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((ISupportInitialize)(this.frdatTo.Properties.CalendarTimeProperties)).BeginInit();
            ((ISupportInitialize)(this.frdatTo.Properties)).BeginInit();
            ((ISupportInitialize)(this.frdatFrom.Properties.CalendarTimeProperties)).BeginInit();
            ((ISupportInitialize)(this.frdatFrom.Properties)).BeginInit();
            ((ISupportInitialize)(this.clEDocumentListBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // vruOperationMenu
            // 
            this.vruOperationMenu.Margin = new Padding(3, 2, 3, 2);
            this.vruOperationMenu.Size = new Size(146, 399);
            // 
            // grcDocuments
            // 
            this.grcDocuments.Dock = DockStyle.Fill;
            this.grcDocuments.IsControlDisposed = false;
            this.grcDocuments.IsRestored = false;
            this.grcDocuments.Location = new Point(146, 130);
            this.grcDocuments.MainView = this.grvDocuments;
            this.grcDocuments.Name = "grcDocuments";
            this.grcDocuments.ProgramId = 24;
            this.grcDocuments.SaveAs = false;
            this.grcDocuments.Size = new Size(736, 269);
            this.grcDocuments.TabIndex = 12;
            this.grcDocuments.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvDocuments});
            this.grcDocuments.MouseDoubleClick += new MouseEventHandler(this.grcDocuments_MouseDoubleClick_1);
            // 
            // grvDocuments
            // 
            this.grvDocuments.Columns.AddRange(new GridColumn[] {
            this.colShipmentTemplate,
            this.colVATTransaction,
            this.colOriginalNumber,
            this.colNo,
            this.colNrFull,
            this.colDateDraft,
            this.colDrafted,
            this.colValNet,
            this.colValGross,
            this.colType,
            this.colTypeName,
            this.colDocRelative,
            this.colStatusName,
            this.colStartDate,
            this.colEndDate,
            this.colCompletionTime,
            this.colUser,
            this.colFlagText,
            this.colIsBlocked,
            this.gridColumn1,
            this.gridColumn2,
            this.colDocumentEndDate,
            this.colRemarks});
            this.grvDocuments.GridControl = this.grcDocuments;
            this.grvDocuments.GroupCount = 1;
            this.grvDocuments.Name = "grvDocuments";
            this.grvDocuments.OptionsBehavior.AutoExpandAllGroups = true;
            this.grvDocuments.OptionsBehavior.Editable = false;
            this.grvDocuments.OptionsMenu.EnableColumnMenu = false;
            this.grvDocuments.OptionsMenu.EnableFooterMenu = false;
            this.grvDocuments.OptionsMenu.EnableGroupPanelMenu = false;
            this.grvDocuments.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grvDocuments.OptionsView.ShowAutoFilterRow = true;
            this.grvDocuments.OptionsView.ShowGroupPanel = false;
            this.grvDocuments.SortInfo.AddRange(new GridColumnSortInfo[] {
            new GridColumnSortInfo(this.colTypeName, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.grvDocuments.StartSorting += new EventHandler(this.grvDocuments_StartSorting);
            // 
            // colShipmentTemplate
            // 
            this.colShipmentTemplate.Caption = "Szablon przesyłki";
            this.colShipmentTemplate.FieldName = "ShipmentTemplate";
            this.colShipmentTemplate.Name = "colShipmentTemplate";
            this.colShipmentTemplate.Visible = true;
            this.colShipmentTemplate.VisibleIndex = 0;
            // 
            // colVATTransaction
            // 
            this.colVATTransaction.Caption = "Tr.Vat";
            this.colVATTransaction.FieldName = "TrVat";
            this.colVATTransaction.Name = "colVATTransaction";
            this.colVATTransaction.Visible = true;
            this.colVATTransaction.VisibleIndex = 1;
            // 
            // colOriginalNumber
            // 
            this.colOriginalNumber.Caption = "Numer oryginału";
            this.colOriginalNumber.FieldName = "OriginalNumber";
            this.colOriginalNumber.Name = "colOriginalNumber";
            this.colOriginalNumber.Visible = true;
            this.colOriginalNumber.VisibleIndex = 2;
            // 
            // colNo
            // 
            this.colNo.Caption = "Nr";
            this.colNo.FieldName = "Number";
            this.colNo.Name = "colNo";
            this.colNo.Visible = true;
            this.colNo.VisibleIndex = 3;
            this.colNo.Width = 41;
            // 
            // colNrFull
            // 
            this.colNrFull.Caption = "Nr pełny";
            this.colNrFull.FieldName = "FullNumber";
            this.colNrFull.Name = "colNrFull";
            this.colNrFull.Visible = true;
            this.colNrFull.VisibleIndex = 4;
            this.colNrFull.Width = 52;
            // 
            // colDateDraft
            // 
            this.colDateDraft.Caption = "Data wystawienia";
            this.colDateDraft.FieldName = "DraftDate";
            this.colDateDraft.Name = "colDateDraft";
            this.colDateDraft.Visible = true;
            this.colDateDraft.VisibleIndex = 5;
            this.colDateDraft.Width = 56;
            // 
            // colDrafted
            // 
            this.colDrafted.Caption = "Wystawił";
            this.colDrafted.FieldName = "Drafted";
            this.colDrafted.Name = "colDrafted";
            this.colDrafted.Visible = true;
            this.colDrafted.VisibleIndex = 6;
            this.colDrafted.Width = 56;
            // 
            // colValNet
            // 
            this.colValNet.Caption = "Wartość netto";
            this.colValNet.DisplayFormat.FormatString = "c";
            this.colValNet.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colValNet.FieldName = "ValueNet";
            this.colValNet.Name = "colValNet";
            this.colValNet.Visible = true;
            this.colValNet.VisibleIndex = 7;
            this.colValNet.Width = 56;
            // 
            // colValGross
            // 
            this.colValGross.Caption = "Wartość brutto";
            this.colValGross.DisplayFormat.FormatString = "c";
            this.colValGross.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colValGross.FieldName = "ValueGross";
            this.colValGross.Name = "colValGross";
            // 
            // colType
            // 
            this.colType.FieldName = "Type";
            this.colType.Name = "colType";
            this.colType.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colTypeName
            // 
            this.colTypeName.Caption = "Typ";
            this.colTypeName.FieldName = "TypeName";
            this.colTypeName.Name = "colTypeName";
            this.colTypeName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colDocRelative
            // 
            this.colDocRelative.Caption = "Dok. powiązany";
            this.colDocRelative.FieldName = "DocumentRelative";
            this.colDocRelative.Name = "colDocRelative";
            this.colDocRelative.Visible = true;
            this.colDocRelative.VisibleIndex = 8;
            this.colDocRelative.Width = 56;
            // 
            // colStatusName
            // 
            this.colStatusName.Caption = "Status";
            this.colStatusName.FieldName = "StatusName";
            this.colStatusName.Name = "colStatusName";
            this.colStatusName.Visible = true;
            this.colStatusName.VisibleIndex = 9;
            this.colStatusName.Width = 56;
            // 
            // colStartDate
            // 
            this.colStartDate.Caption = "Rozpoczęcie kompletacji";
            this.colStartDate.DisplayFormat.FormatString = "G";
            this.colStartDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colStartDate.FieldName = "StartDate";
            this.colStartDate.Name = "colStartDate";
            this.colStartDate.Visible = true;
            this.colStartDate.VisibleIndex = 10;
            this.colStartDate.Width = 62;
            // 
            // colEndDate
            // 
            this.colEndDate.Caption = "Zakończenie kompletacji";
            this.colEndDate.DisplayFormat.FormatString = "G";
            this.colEndDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colEndDate.FieldName = "EndDate";
            this.colEndDate.Name = "colEndDate";
            this.colEndDate.Visible = true;
            this.colEndDate.VisibleIndex = 11;
            this.colEndDate.Width = 62;
            // 
            // colCompletionTime
            // 
            this.colCompletionTime.Caption = "Czas";
            this.colCompletionTime.DisplayFormat.FormatString = "t";
            this.colCompletionTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colCompletionTime.FieldName = "CompletionTime";
            this.colCompletionTime.Name = "colCompletionTime";
            this.colCompletionTime.Visible = true;
            this.colCompletionTime.VisibleIndex = 12;
            this.colCompletionTime.Width = 28;
            // 
            // colUser
            // 
            this.colUser.Caption = "Skompletował";
            this.colUser.FieldName = "User";
            this.colUser.Name = "colUser";
            this.colUser.Visible = true;
            this.colUser.VisibleIndex = 14;
            this.colUser.Width = 67;
            // 
            // colFlagText
            // 
            this.colFlagText.Caption = "Flaga";
            this.colFlagText.FieldName = "FlagText";
            this.colFlagText.Name = "colFlagText";
            this.colFlagText.Visible = true;
            this.colFlagText.VisibleIndex = 13;
            this.colFlagText.Width = 48;
            // 
            // colIsBlocked
            // 
            this.colIsBlocked.Caption = "Zablokowany";
            this.colIsBlocked.FieldName = "IsBlocked";
            this.colIsBlocked.Name = "colIsBlocked";
            this.colIsBlocked.Visible = true;
            this.colIsBlocked.VisibleIndex = 15;
            this.colIsBlocked.Width = 53;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Kontrahent";
            this.gridColumn1.FieldName = "CustomerFullName";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 16;
            this.gridColumn1.Width = 53;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Symbol kontrahenta";
            this.gridColumn2.FieldName = "CustomerSymbol";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 17;
            this.gridColumn2.Width = 53;
            // 
            // colDocumentEndDate
            // 
            this.colDocumentEndDate.Caption = "Data zakończenia dostawy";
            this.colDocumentEndDate.FieldName = "DateEndDelivery";
            this.colDocumentEndDate.Name = "colDocumentEndDate";
            this.colDocumentEndDate.Visible = true;
            this.colDocumentEndDate.VisibleIndex = 18;
            this.colDocumentEndDate.Width = 65;
            // 
            // colRemarks
            // 
            this.colRemarks.Caption = "Uwagi";
            this.colRemarks.FieldName = "Remarks";
            this.colRemarks.Name = "colRemarks";
            this.colRemarks.OptionsColumn.AllowEdit = false;
            this.colRemarks.OptionsColumn.ReadOnly = true;
            this.colRemarks.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
            this.colRemarks.Visible = true;
            this.colRemarks.VisibleIndex = 19;
            // 
            // grpLoadDocument
            // 
            this.grpLoadDocument.Controls.Add(this.frtxtDocumentNo);
            this.grpLoadDocument.Controls.Add(this.labelControl1);
            this.grpLoadDocument.Dock = DockStyle.Top;
            this.grpLoadDocument.Location = new Point(146, 70);
            this.grpLoadDocument.Margin = new Padding(0, 0, 0, 3);
            this.grpLoadDocument.Name = "grpLoadDocument";
            this.grpLoadDocument.Size = new Size(736, 60);
            this.grpLoadDocument.TabIndex = 14;
            this.grpLoadDocument.Text = "Wczytaj dokument";
            // 
            // frtxtDocumentNo
            // 
            this.frtxtDocumentNo.Location = new Point(117, 27);
            this.frtxtDocumentNo.Name = "frtxtDocumentNo";
            this.frtxtDocumentNo.Size = new Size(100, 20);
            this.frtxtDocumentNo.TabIndex = 2;
            this.frtxtDocumentNo.CodeScanned += new elmeTia.Controls.KeyboardScanner.Interface.ScannerEventHandler(this.frtxtDocumentNo_CodeScanned);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new Point(20, 30);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(91, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Numer dokumentu:";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.btnSearch);
            this.groupControl1.Controls.Add(this.frdatTo);
            this.groupControl1.Controls.Add(this.lblDateTo);
            this.groupControl1.Controls.Add(this.frdatFrom);
            this.groupControl1.Controls.Add(this.lblDateFrom);
            this.groupControl1.Dock = DockStyle.Top;
            this.groupControl1.Location = new Point(146, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new Size(736, 70);
            this.groupControl1.TabIndex = 13;
            this.groupControl1.Text = "Filtry";
            // 
            // btnSearch
            // 
            this.btnSearch.Appearance.BackColor = Color.White;
            this.btnSearch.Appearance.BorderColor = Color.FromArgb(178, 178, 178);
            this.btnSearch.Appearance.Options.UseBackColor = true;
            this.btnSearch.Appearance.Options.UseBorderColor = true;
            this.btnSearch.DropDownArrowStyle = DropDownArrowStyle.Hide;
            this.btnSearch.ImageOptions.Image = Properties.Resources.zoom;
            this.btnSearch.ImageOptions.Location = ImageLocation.MiddleCenter;
            this.btnSearch.Location = new Point(360, 27);
            this.btnSearch.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.btnSearch.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnSearch.Margin = new Padding(3, 2, 3, 2);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(33, 31);
            this.btnSearch.TabIndex = 16;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click_1);
            // 
            // frdatTo
            // 
            this.frdatTo.EditValue = null;
            this.frdatTo.Location = new Point(246, 33);
            this.frdatTo.Name = "frdatTo";
            this.frdatTo.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.frdatTo.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
            this.frdatTo.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.frdatTo.Size = new Size(100, 20);
            this.frdatTo.TabIndex = 14;
            // 
            // lblDateTo
            // 
            this.lblDateTo.Location = new Point(198, 36);
            this.lblDateTo.Name = "lblDateTo";
            this.lblDateTo.Size = new Size(42, 13);
            this.lblDateTo.TabIndex = 13;
            this.lblDateTo.Text = "Data do:";
            // 
            // frdatFrom
            // 
            this.frdatFrom.EditValue = null;
            this.frdatFrom.Location = new Point(68, 33);
            this.frdatFrom.Name = "frdatFrom";
            this.frdatFrom.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.frdatFrom.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
            this.frdatFrom.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.frdatFrom.Size = new Size(100, 20);
            this.frdatFrom.TabIndex = 12;
            // 
            // lblDateFrom
            // 
            this.lblDateFrom.Location = new Point(20, 36);
            this.lblDateFrom.Name = "lblDateFrom";
            this.lblDateFrom.Size = new Size(42, 13);
            this.lblDateFrom.TabIndex = 11;
            this.lblDateFrom.Text = "Data od:";
            // 
            // clEDocumentListBindingSource
            // 
            this.clEDocumentListBindingSource.DataSource = typeof(ClE_Document);
            // 
            // UC_DocumentBase
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.grcDocuments);
            this.Controls.Add(this.grpLoadDocument);
            this.Controls.Add(this.groupControl1);
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "UC_DocumentBase";
            this.Size = new Size(882, 399);
            this.Controls.SetChildIndex(this.vruOperationMenu, 0);
            this.Controls.SetChildIndex(this.groupControl1, 0);
            this.Controls.SetChildIndex(this.grpLoadDocument, 0);
            this.Controls.SetChildIndex(this.grcDocuments, 0);
            ((ISupportInitialize)(this.grcDocuments)).EndInit();
            ((ISupportInitialize)(this.grvDocuments)).EndInit();
            ((ISupportInitialize)(this.grpLoadDocument)).EndInit();
            this.grpLoadDocument.ResumeLayout(false);
            this.grpLoadDocument.PerformLayout();
            ((ISupportInitialize)(this.frtxtDocumentNo.Properties)).EndInit();
            ((ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((ISupportInitialize)(this.frdatTo.Properties.CalendarTimeProperties)).EndInit();
            ((ISupportInitialize)(this.frdatTo.Properties)).EndInit();
            ((ISupportInitialize)(this.frdatFrom.Properties.CalendarTimeProperties)).EndInit();
            ((ISupportInitialize)(this.frdatFrom.Properties)).EndInit();
            ((ISupportInitialize)(this.clEDocumentListBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
