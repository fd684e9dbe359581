/*
 * A WinForms user control lists documents in a DevExpress grid, filtered by completed/uncompleted
 * flags and a date range, and opens a document when a row is double-clicked or its number is
 * scanned. The public constructor stores the flags and passes the control to a ClP_Document
 * presenter, which fills the grid through DocumentDataSource and the binding source. Refresh
 * detaches the grid, runs the presenter load inside a Cl_Loader, then reattaches and scrolls to
 * the focused row. The scan path keeps the found document in vrcLoadedDocument, which
 * SelectedDocument returns instead of the grid row until it is cleared.
 */
namespace IssueManagement.View
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using IssueManagement.DocumentList.Presenter;
    using IssueManagement.Interface;
    using IssueManagement.Panel.Enumeration;
    using IssueManagement.Properties;
    using IssueManagement.Utilities;
    using IssueManagementAPI.Components.DocumentsUtilities.Entity;
    using elmeTia.Controls;
    using elmeTia.Controls.KeyboardScanner.Utilities;
    using elmeTia.Controls.Loader.Utilities;
    using elmeTia.Controls.ModulesFormManager.BasePanel.Utilities.Menu;
    using elmeTia.Controls.ModulesFormManager.BasePanel.View;
    using elmeTia.Document.Utilities;
    using elmeTia.Utilities;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.Data;

    /// <summary>
    /// Represents a UC_Document.
    /// </summary>
    public class UC_Document : UC_BasePanel, I_Document, I_RefreshableList
    {
        /// <summary>
        /// Created only by the public constructor; the protected constructor builds the controls
        /// but leaves this null.
        /// </summary>
        private readonly ClP_Document vrcPresenter;

        /// <summary>
        /// The vrc completed.
        /// </summary>
        #region //Private fields
        protected bool vrcCompleted;

        /// <summary>
        /// The vrc uncompleted.
        /// </summary>
        protected bool vrcUncompleted;

        /// <summary>
        /// The vrc completing.
        /// </summary>
        protected bool vrcCompleting;

        /// <summary>
        /// The vrc loaded document.
        /// </summary>
        private ClE_Document vrcLoadedDocument;
        #endregion

        /// <summary>
        /// The components.
        /// </summary>
        #region //Components
        private IContainer components = null;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rpiCreateBy;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rpiStatus;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rpiCustomer;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit6;
        /// <summary>
        /// Bound to clEDocumentListBindingSource in InitializeComponent; Refresh sets its
        /// DataSource to null and back around each reload.
        /// </summary>
        private Cl_Grid grcDocuments;
        private DevExpress.XtraGrid.Views.Grid.GridView grvDocuments;
        /// <summary>
        /// At design time its DataSource is typeof(ClE_Document), which gives the grid its column
        /// schema; DocumentDataSource replaces it with a list at run time.
        /// </summary>
        private BindingSource clEDocumentListBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colId;
        private DevExpress.XtraGrid.Columns.GridColumn colNrFull;
        private DevExpress.XtraGrid.Columns.GridColumn colDateDraft;
        private DevExpress.XtraGrid.Columns.GridColumn colDrafted;
        private DevExpress.XtraGrid.Columns.GridColumn colValNet;
        private DevExpress.XtraGrid.Columns.GridColumn colValGross;
        private DevExpress.XtraGrid.Columns.GridColumn colType;
        private DevExpress.XtraGrid.Columns.GridColumn colTypeName;
        private DevExpress.XtraGrid.Columns.GridColumn colStatusName;
        private DevExpress.XtraGrid.Columns.GridColumn colStartDate;
        private DevExpress.XtraGrid.Columns.GridColumn colEndDate;
        private DevExpress.XtraGrid.Columns.GridColumn colUser;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraGrid.Columns.GridColumn colDocRelative;
        private DevExpress.XtraGrid.Columns.GridColumn colCompletionTime;
        private DevExpress.XtraGrid.Columns.GridColumn colNo;
        private DevExpress.XtraEditors.SimpleButton btnSearch;
        private DevExpress.XtraEditors.DateEdit frdatTo;
        private DevExpress.XtraEditors.LabelControl lblDateTo;
        private DevExpress.XtraEditors.DateEdit frdatFrom;
        private DevExpress.XtraEditors.LabelControl lblDateFrom;
        private DevExpress.XtraEditors.GroupControl grpLoadDocument;
        private DevExpress.XtraGrid.Columns.GridColumn colFlagText;
        private elmeTia.Controls.KeyboardScanner.View.Cl_KeyboardScanner frtxtDocumentNo;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerFullName;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerSymbol;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="UC_Document"/> class.
        /// </summary>
        protected UC_Document()
        {
            // Protected parameterless constructor: it sets up the controls and menus but no
            // presenter, flags, column visibility or date range.
            this.InitializeComponent();
            // Turns off the column header, footer and group panel context menus so users cannot
            // change the grid layout through them.
            this.grvDocuments.OptionsMenu.EnableColumnMenu =
                this.grvDocuments.OptionsMenu.EnableFooterMenu =
                this.grvDocuments.OptionsMenu.EnableGroupPanelMenu = false;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UC_Document"/> class.
        /// </summary>
        /// <param name="completedDocuments">if set to <c>true</c> [completed documents].</param>
        /// <param name="uncompletedDocuments">if set to <c>true</c> [uncompleted documents].</param>
        /// <param name="panelType">Type of the panel.</param>
        /// <param name="documentTypes">The document types.</param>
        public UC_Document(bool completedDocuments, bool uncompletedDocuments, E_PanelType panelType, params E_Type[] documentTypes)
        {   
            // Controls must exist before anything below touches columns or date editors.
            this.InitializeComponent();
            this.vrcPresenter = new ClP_Document(this, panelType, documentTypes);
            this.vrcCompleted = completedDocuments;
            this.vrcUncompleted = uncompletedDocuments;
            // Must run after vrcCompleted is assigned, because column visibility is read from it.
            this.SetColumns();
            // Fills the date filter defaults once; later refreshes keep whatever the user has
            // entered.
            this.SetDateControls();
            this.grvDocuments.OptionsMenu.EnableColumnMenu =
                this.grvDocuments.OptionsMenu.EnableFooterMenu =
                this.grvDocuments.OptionsMenu.EnableGroupPanelMenu = false;
        }
        #endregion

        /// <summary>
        /// Sets the columns.
        /// </summary>
        #region //Private methods
        private void SetColumns()
        {
            // The start date, end date, user and completion time columns are shown only in the
            // completed view.
            this.colStartDate.Visible = this.colEndDate.Visible =
            this.colUser.Visible = this.colCompletionTime.Visible =
                this.vrcCompleted;
            // Hiding them from the customization form too stops users from adding them back by
            // hand when they would be empty.
            this.colStartDate.OptionsColumn.ShowInCustomizationForm = this.colEndDate.OptionsColumn.ShowInCustomizationForm =
                this.colUser.OptionsColumn.ShowInCustomizationForm = this.colCompletionTime.OptionsColumn.ShowInCustomizationForm =
                    this.vrcCompleted;
        }

        /// <summary>
        /// Loads the data sources.
        /// </summary>
        private void LoadDataSources()
        {
            try
            {
                // Passes all three flags; the presenter is expected to assign the resulting list
                // through DocumentDataSource.
                this.vrcPresenter.LoadProductDataSource(this.vrcCompleted, this.vrcUncompleted,this.vrcCompleting);
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so Refresh still reattaches the grid to
                // whatever the binding source holds. Outer and inner messages are joined with a
                // space, e.g. "A B"; with no inner exception the text ends in a trailing space.
                Cl_Common.Log.HandleException(new InvalidOperationException(string.Format("{0} {1}", ex.Message, ex.InnerException != null ? ex.InnerException.Message : string.Empty)));
            }
        }

        /// <summary>
        /// Sets the date controls.
        /// </summary>
        private void SetDateControls()
        {
            // Read as an object, so the parameter can be any type Convert.ToUInt16 accepts; a null
            // value converts to 0, giving a range that starts today.
            object daysForward = Cl_Common.Parameters["pa_DaysForward"];
            // Example: pa_DaysForward = 7 puts the From date seven days before now, with the
            // current time of day; a negative or non-numeric value makes Convert throw.
            this.frdatFrom.EditValue = DateTime.Now.AddDays(-Convert.ToUInt16(daysForward));
            this.frdatTo.EditValue = DateTime.Now;
        }
        #endregion

        /// <summary>
        /// Refreshes the specified completed documents.
        /// </summary>
        /// <param name="completedDocuments">if set to <c>true</c> [completed documents].</param>
        /// <param name="uncompletedDocuments">if set to <c>true</c> [uncompleted documents].</param>
        public void Refresh(bool completedDocuments, bool uncompletedDocuments)
        {
            // Stored in the fields so that RefreshList, the search button and the scan path reuse
            // the same filter.
            this.vrcCompleted = completedDocuments;
            this.vrcUncompleted = uncompletedDocuments;
            this.SetColumns();
            // Clear old test product data source to avaid exception:  CurrencyManager cannot be changed when the position is > -1.
            this.grcDocuments.DataSource = null;
            //Fix exception: events is raised from another thread than the one it was constructed for.
            CurrencyDataController.DisableThreadingProblemsDetection = true;
            // The loader's own argument is ignored; the callback only calls LoadDataSources.
            var dataSourceLoader = new Cl_Loader(Cl_Common.Messages, loader => this.LoadDataSources());
            dataSourceLoader.Execute("Ładowanie dokumentów...");
            // Re-enabled as soon as the load returns, so the relaxed check covers only this load.
            CurrencyDataController.DisableThreadingProblemsDetection = false;
            // Set new product data source.
            this.grcDocuments.DataSource = this.clEDocumentListBindingSource;
            // Scrolls so the focused row stays in view after the rebuild.
            this.grvDocuments.MakeRowVisible(this.grvDocuments.FocusedRowHandle);
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Form.Load" /> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs" /> that contains the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            // Created before base.OnLoad raises the Load event, so it is attached to colNrFull
            // before UC_Document_Load runs; the instance is not kept in a field.
            new Cl_SortNumberColumn(this.grvDocuments, this.colNrFull, '/', true);
            base.OnLoad(e);
        }

        /// <summary>
        /// ucs the document_ load.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void UC_Document_Load(object sender, EventArgs e)
        {
            // GetOperationMenu and CreateMenu come from the base panel; the menu is built once per
            // Load.
            IEnumerable<I_PanelMenuGroup> operationMenu = this.GetOperationMenu();
            this.CreateMenu(operationMenu);
            // The grid is in view-control mode only when the program is not running as a desktop
            // application.
            this.grcDocuments.IsViewControl = !Cl_ProgramProperties.IsDesktopApplication;
            // Focusing the scanner box lets a scan be taken without clicking into it first.
            this.frtxtDocumentNo.Focus();
            this.frtxtDocumentNo.Prefix = Cl_Common.Parameters.Main.Prefix;
            var sufix = Cl_Common.Parameters.Main.Sufix;
            // Only an empty string is replaced; a null suffix is passed through unchanged. An
            // empty suffix becomes a carriage return, so a scanner that ends codes with Enter
            // still completes a code.
            if (sufix == string.Empty)
                sufix = "\r";
            this.frtxtDocumentNo.Suffix = sufix;           
        }

        /// <summary>
        /// grcs the documents_ mouse double click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void grcDocuments_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Only left double-clicks count; right and middle clicks are ignored.
            if (e.Button == MouseButtons.Left)
            {
                // The hit test is used only as a gate; the document acted on comes from
                // SelectedDocument, that is, the binding source's current row.
                int rowHandle = ((GridView)((GridControl)sender).MainView).CalcHitInfo(e.Location).RowHandle;
                // Negative handles belong to group rows, the auto-filter row or empty space, so
                // double-clicking those does nothing.
                if (rowHandle >= 0)
                {
                    if (this.SelectedDocument != null)
                    {
                        // In the uncompleted view a document with no StartDate is opened for work;
                        // one already started, or any document in the completed view, is only
                        // shown.
                        if (this.vrcUncompleted)
                        {
                            if (!this.SelectedDocument.StartDate.HasValue)
                                this.vrcPresenter.OpenCurrentDocument();
                            else
                                this.vrcPresenter.ShowCompletedDocument();
                        }
                        else
                            this.vrcPresenter.ShowCompletedDocument();
                    }
                }
            }
        }

        /// <summary>
        /// Called when [search document].
        /// </summary>
        /// <param name="code">The code.</param>
        private void OnSearchDocument(string code)
        {
            // Cleared first so that, while the presenter searches or if LoadDocument throws,
            // SelectedDocument falls back to the grid row.
            this.vrcLoadedDocument = null;
            this.vrcLoadedDocument = this.vrcPresenter.LoadDocument(code, this.vrcCompleted, this.vrcUncompleted);
        }       

        /// <summary>
        /// Handles the Click event of the btnSearch control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Reloads with the current flags; the date editors are read through DateFrom and
            // DateTo.
            this.Refresh(this.vrcCompleted, this.vrcUncompleted);
        }

        #region //Public properties
        /// <summary>
        /// Gets or sets the document data source.
        /// </summary>
        /// <value>The document data source.</value>
        public virtual List<ClE_Document> DocumentDataSource
        {
            get
            {
                // Casts to List<ClE_Document>, so it expects a list to have been assigned through
                // the setter.
                return ((List<ClE_Document>)this.clEDocumentListBindingSource.DataSource);
            }
            set
            {
                // Setting the binding source's DataSource refreshes any grid attached to it;
                // during Refresh the grid is detached until the load ends.
                this.clEDocumentListBindingSource.DataSource = value;
            }
        }

        /// <summary>
        /// Gets the selected document.
        /// </summary>
        /// <value>The selected document.</value>
        public ClE_Document SelectedDocument
        {
            get
            {
                // A scanned document takes precedence over the grid's current row.
                if (this.vrcLoadedDocument == null)
                {
                    if (this.clEDocumentListBindingSource.Current != null)
                    {
                        return (ClE_Document)this.clEDocumentListBindingSource.Current;
                    }
                }
                else
                    return this.vrcLoadedDocument;
                // Reached when nothing was scanned and the grid has no current row, e.g. an empty
                // list.
                return null;
            }
        }
        #endregion

        #region //Public methods
        /// <summary>
        /// Refreshes the list.
        /// </summary>
        public void RefreshList()
        {
            // Same reload as the search button, with the flags already stored.
            this.Refresh(this.vrcCompleted, this.vrcUncompleted);
        }

        /// <summary>
        /// Gets the documents grid.
        /// </summary>
        /// <value>The documents grid.</value>
        public GridControl DocumentsGrid
        {
            get { return this.grcDocuments; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is opened any document.
        /// </summary>
        /// <value><c>true</c> if this instance is opened any document; otherwise, <c>false</c>.</value>
        public bool IsOpenedAnyDocument
        {
            // Delegates to the presenter; this control keeps no track of open documents.
            get { return this.vrcPresenter.IsOpenedAnyDocument; }
        }

        /// <summary>
        /// Gets the date from.
        /// </summary>
        /// <value>The date from.</value>
        public DateTime DateFrom
        {
            // Only the date part is used. An empty editor yields DateTime.MinValue, which is
            // replaced by 1900-01-01 so the range has no practical lower bound.
            get { return this.frdatFrom.DateTime.Date != DateTime.MinValue ? this.frdatFrom.DateTime.Date : DateTime.Parse("1900-01-01"); }
        }

        /// <summary>
        /// Gets the date to.
        /// </summary>
        /// <value>The date to.</value>
        public DateTime DateTo
        {
            // The same rule for the upper bound: an empty editor becomes 2100-01-01, e.g. From
            // 2024-03-01 with an empty To covers everything from that day on.
            get { return this.frdatTo.DateTime.Date != DateTime.MinValue ? this.frdatTo.DateTime.Date : DateTime.Parse("2100-01-01"); }
        }	
        #endregion

        /// <summary>
        /// frts the txt document_ code scanned.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="elmeTia.Controls.KeyboardScanner.Utilities.Cl_ScannerEventArgs"/> instance containing the event data.</param>
        private void frtxtDocumentNo_CodeScanned(object sender, Cl_ScannerEventArgs e)
        {
            // The scanned code is captured in the closure; the search runs inside the loader with
            // its progress message.
            var loader = new Cl_Loader(Cl_Common.Messages, lodaer => this.OnSearchDocument(e.ScannedCode));
            loader.Execute("Wyszukiwanie dokumentu...");

            // Checked only after Execute returns, so the result OnSearchDocument stored is already
            // in place.
            if (this.vrcLoadedDocument != null)
            {
                // A not-yet-started document in the uncompleted view is opened with the scanned
                // entity itself; in the completed view it is shown instead.
                if (this.vrcUncompleted && !this.vrcLoadedDocument.StartDate.HasValue)
                    this.vrcPresenter.OpenDocument(this.vrcLoadedDocument);
                else if (this.vrcCompleted)
                    this.vrcPresenter.ShowCompletedDocument();
                else
                {
                    // Reached in the uncompleted-only view when the scanned document has already
                    // been started, so it gets the same "does not exist" message as a failed
                    // search.
                    using (Frm_MessageBox messageBox = new Frm_MessageBox(Resources.DokumentNieIstnieje, MessageBoxIcon.Exclamation))
                    {
                        messageBox.ShowDialog();
                    }
                }

                // Cleared only after the presenter call, so SelectedDocument still returns the
                // scanned document during it; afterwards double-clicks use the grid row again.
                this.vrcLoadedDocument = null;
            }
            else
            {
                // Shown when the search finds nothing or throws inside OnSearchDocument before
                // assigning.
                using (Frm_MessageBox messageBox = new Frm_MessageBox(Resources.DokumentNieIstnieje, MessageBoxIcon.Exclamation))
                {
                    messageBox.ShowDialog();
                }
            }
        }
        #region //I_Document
        /// <summary>
        /// Gets or sets a value indicating whether [warriantycards exists].
        /// </summary>
        /// <value><c>true</c> if [warriantycards exists]; otherwise, <c>false</c>.</value>
        public bool WarriantyCardsExists { get; set; }
        #endregion

        #region //Public properties
        /// <summary>
        /// Gets a value indicating whether this <see cref="I_Document"/> is completed.
        /// </summary>
        /// <value><c>true</c> if completed; otherwise, <c>false</c>.</value>
        public bool Completed
        {
            get
            {
                // Reflects the last value given to the constructor or Refresh.
                return this.vrcCompleted;
            }
        }
        /// <summary>
        /// Gets a value indicating whether this instance is completing.
        /// </summary>
        /// <value><c>true</c> if this instance is completing; otherwise, <c>false</c>.</value>
        public bool Completing
        {
            // Exposes vrcCompleting, the same flag passed to the presenter's load.
            get { return this.vrcCompleting; }
        }
        /// <summary>
        /// Gets a value indicating whether this <see cref="I_Document"/> is uncompleted.
        /// </summary>
        /// <value><c>true</c> if uncompleted; otherwise, <c>false</c>.</value>
        public bool Uncompleted
        {
            get
            {
                // Reflects the last value given to the constructor or Refresh.
                return this.vrcUncompleted;
            }
        }
        #endregion



        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing">
        /// <c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Only components owned by the container are disposed here; child controls are
            // released by base.Dispose.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This method is required for Windows Forms designer support. 
        ///     Do not change the method contents inside the source code editor. The Forms designer might 
        ///     not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.rpiCreateBy = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.rpiStatus = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.rpiCustomer = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemLookUpEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemLookUpEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemLookUpEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemLookUpEdit6 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.grcDocuments = new IssueManagement.Utilities.Cl_Grid();
            this.clEDocumentListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.grvDocuments = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNrFull = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDateDraft = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDrafted = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValNet = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValGross = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTypeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDocRelative = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatusName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStartDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEndDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCompletionTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUser = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFlagText = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerFullName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerSymbol = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.btnSearch = new DevExpress.XtraEditors.SimpleButton();
            this.frdatTo = new DevExpress.XtraEditors.DateEdit();
            this.lblDateTo = new DevExpress.XtraEditors.LabelControl();
            this.frdatFrom = new DevExpress.XtraEditors.DateEdit();
            this.lblDateFrom = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.grpLoadDocument = new DevExpress.XtraEditors.GroupControl();
            this.frtxtDocumentNo = new elmeTia.Controls.KeyboardScanner.View.Cl_KeyboardScanner();
            ((System.ComponentModel.ISupportInitialize)(this.rpiCreateBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiCustomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grcDocuments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clEDocumentListBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvDocuments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frdatTo.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frdatTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frdatFrom.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frdatFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpLoadDocument)).BeginInit();
            this.grpLoadDocument.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frtxtDocumentNo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // rpiCreateBy
            // 
            this.rpiCreateBy.AutoHeight = false;
            this.rpiCreateBy.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rpiCreateBy.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FullName", "Użytkownik", 56, DevExpress.Utils.FormatType.None, "Pole standardowe ustawione w parametrach nie istnieje w Subiekcie GT.", true, DevExpress.Utils.HorzAlignment.Center)});
            this.rpiCreateBy.DisplayMember = "FullName";
            this.rpiCreateBy.Name = "rpiCreateBy";
            this.rpiCreateBy.ValueMember = "Id";
            // 
            // rpiStatus
            // 
            this.rpiStatus.AutoHeight = false;
            this.rpiStatus.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rpiStatus.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("TypeName", "Status", 64, DevExpress.Utils.FormatType.None, "Pole standardowe ustawione w parametrach nie istnieje w Subiekcie GT.", true, DevExpress.Utils.HorzAlignment.Center)});
            this.rpiStatus.DisplayMember = "TypeName";
            this.rpiStatus.Name = "rpiStatus";
            this.rpiStatus.ValueMember = "TypeValue";
            // 
            // rpiCustomer
            // 
            this.rpiCustomer.AutoHeight = false;
            this.rpiCustomer.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rpiCustomer.DisplayMember = "Name";
            this.rpiCustomer.Name = "rpiCustomer";
            this.rpiCustomer.ValueMember = "Id";
            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.AutoHeight = false;
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FullName", "Użytkownik", 56, DevExpress.Utils.FormatType.None, "Pole standardowe ustawione w parametrach nie istnieje w Subiekcie GT.", true, DevExpress.Utils.HorzAlignment.Center)});
            this.repositoryItemLookUpEdit1.DisplayMember = "FullName";
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            this.repositoryItemLookUpEdit1.ValueMember = "Id";
            // 
            // repositoryItemLookUpEdit2
            // 
            this.repositoryItemLookUpEdit2.AutoHeight = false;
            this.repositoryItemLookUpEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit2.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("TypeName", "Status", 64, DevExpress.Utils.FormatType.None, "Pole standardowe ustawione w parametrach nie istnieje w Subiekcie GT.", true, DevExpress.Utils.HorzAlignment.Center)});
            this.repositoryItemLookUpEdit2.DisplayMember = "TypeName";
            this.repositoryItemLookUpEdit2.Name = "repositoryItemLookUpEdit2";
            this.repositoryItemLookUpEdit2.ValueMember = "TypeValue";
            // 
            // repositoryItemLookUpEdit3
            // 
            this.repositoryItemLookUpEdit3.AutoHeight = false;
            this.repositoryItemLookUpEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit3.DisplayMember = "Name";
            this.repositoryItemLookUpEdit3.Name = "repositoryItemLookUpEdit3";
            this.repositoryItemLookUpEdit3.ValueMember = "Id";
            // 
            // repositoryItemLookUpEdit4
            // 
            this.repositoryItemLookUpEdit4.AutoHeight = false;
            this.repositoryItemLookUpEdit4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit4.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FullName", "Użytkownik", 56, DevExpress.Utils.FormatType.None, "Pole standardowe ustawione w parametrach nie istnieje w Subiekcie GT.", true, DevExpress.Utils.HorzAlignment.Center)});
            this.repositoryItemLookUpEdit4.DisplayMember = "FullName";
            this.repositoryItemLookUpEdit4.Name = "repositoryItemLookUpEdit4";
            this.repositoryItemLookUpEdit4.ValueMember = "Id";
            // 
            // repositoryItemLookUpEdit5
            // 
            this.repositoryItemLookUpEdit5.AutoHeight = false;
            this.repositoryItemLookUpEdit5.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit5.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("TypeName", "Status", 64, DevExpress.Utils.FormatType.None, "Pole standardowe ustawione w parametrach nie istnieje w Subiekcie GT.", true, DevExpress.Utils.HorzAlignment.Center)});
            this.repositoryItemLookUpEdit5.DisplayMember = "TypeName";
            this.repositoryItemLookUpEdit5.Name = "repositoryItemLookUpEdit5";
            this.repositoryItemLookUpEdit5.ValueMember = "TypeValue";
            // 
            // repositoryItemLookUpEdit6
            // 
            this.repositoryItemLookUpEdit6.AutoHeight = false;
            this.repositoryItemLookUpEdit6.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit6.DisplayMember = "Name";
            this.repositoryItemLookUpEdit6.Name = "repositoryItemLookUpEdit6";
            this.repositoryItemLookUpEdit6.ValueMember = "Id";
            // 
            // grcDocuments
            // 
            this.grcDocuments.DataSource = this.clEDocumentListBindingSource;
            this.grcDocuments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grcDocuments.IsControlDisposed = false;
            this.grcDocuments.IsRestored = false;
            this.grcDocuments.IsViewControl = false;
            this.grcDocuments.Location = new System.Drawing.Point(0, 154);
            this.grcDocuments.MainView = this.grvDocuments;
            this.grcDocuments.Name = "grcDocuments";
            this.grcDocuments.ProgramId = 24;
            this.grcDocuments.SaveAs = false;
            this.grcDocuments.Size = new System.Drawing.Size(894, 273);
            this.grcDocuments.TabIndex = 0;
            this.grcDocuments.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvDocuments});
            this.grcDocuments.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.grcDocuments_MouseDoubleClick);
            // 
            // clEDocumentListBindingSource
            // 
            this.clEDocumentListBindingSource.DataSource = typeof(IssueManagementAPI.Components.DocumentsUtilities.Entity.ClE_Document);
            // 
            // grvDocuments
            // 
            this.grvDocuments.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colId,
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
            this.colCustomerFullName,
            this.colCustomerSymbol});
            this.grvDocuments.GridControl = this.grcDocuments;
            this.grvDocuments.GroupCount = 1;
            this.grvDocuments.Name = "grvDocuments";
            this.grvDocuments.OptionsBehavior.AutoExpandAllGroups = true;
            this.grvDocuments.OptionsBehavior.Editable = false;
            this.grvDocuments.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grvDocuments.OptionsView.ShowAutoFilterRow = true;
            this.grvDocuments.OptionsView.ShowGroupPanel = false;
            this.grvDocuments.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colTypeName, DevExpress.Data.ColumnSortOrder.Descending)});
            // 
            // colId
            // 
            this.colId.FieldName = "Id";
            this.colId.Name = "colId";
            this.colId.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colNo
            // 
            this.colNo.Caption = "Nr";
            this.colNo.FieldName = "Number";
            this.colNo.Name = "colNo";
            this.colNo.Visible = true;
            this.colNo.VisibleIndex = 0;
            this.colNo.Width = 41;
            // 
            // colNrFull
            // 
            this.colNrFull.Caption = "Nr pełny";
            this.colNrFull.FieldName = "FullNumber";
            this.colNrFull.Name = "colNrFull";
            this.colNrFull.Visible = true;
            this.colNrFull.VisibleIndex = 1;
            this.colNrFull.Width = 60;
            // 
            // colDateDraft
            // 
            this.colDateDraft.Caption = "Data wystawienia";
            this.colDateDraft.FieldName = "DraftDate";
            this.colDateDraft.Name = "colDateDraft";
            this.colDateDraft.Visible = true;
            this.colDateDraft.VisibleIndex = 2;
            this.colDateDraft.Width = 79;
            // 
            // colDrafted
            // 
            this.colDrafted.Caption = "Wystawił";
            this.colDrafted.FieldName = "Drafted";
            this.colDrafted.Name = "colDrafted";
            this.colDrafted.Visible = true;
            this.colDrafted.VisibleIndex = 3;
            this.colDrafted.Width = 79;
            // 
            // colValNet
            // 
            this.colValNet.Caption = "Wartość netto";
            this.colValNet.DisplayFormat.FormatString = "c";
            this.colValNet.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colValNet.FieldName = "ValueNet";
            this.colValNet.Name = "colValNet";
            this.colValNet.Visible = true;
            this.colValNet.VisibleIndex = 4;
            this.colValNet.Width = 79;
            // 
            // colValGross
            // 
            this.colValGross.Caption = "Wartość brutto";
            this.colValGross.DisplayFormat.FormatString = "c";
            this.colValGross.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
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
            this.colDocRelative.VisibleIndex = 5;
            this.colDocRelative.Width = 79;
            // 
            // colStatusName
            // 
            this.colStatusName.Caption = "Status";
            this.colStatusName.FieldName = "StatusName";
            this.colStatusName.Name = "colStatusName";
            this.colStatusName.Visible = true;
            this.colStatusName.VisibleIndex = 6;
            this.colStatusName.Width = 79;
            // 
            // colStartDate
            // 
            this.colStartDate.Caption = "Rozpoczęcie kompletacji";
            this.colStartDate.DisplayFormat.FormatString = "G";
            this.colStartDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colStartDate.FieldName = "StartDate";
            this.colStartDate.Name = "colStartDate";
            this.colStartDate.Visible = true;
            this.colStartDate.VisibleIndex = 7;
            this.colStartDate.Width = 88;
            // 
            // colEndDate
            // 
            this.colEndDate.Caption = "Zakończenie kompletacji";
            this.colEndDate.DisplayFormat.FormatString = "G";
            this.colEndDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colEndDate.FieldName = "EndDate";
            this.colEndDate.Name = "colEndDate";
            this.colEndDate.Visible = true;
            this.colEndDate.VisibleIndex = 8;
            this.colEndDate.Width = 88;
            // 
            // colCompletionTime
            // 
            this.colCompletionTime.Caption = "Czas";
            this.colCompletionTime.DisplayFormat.FormatString = "t";
            this.colCompletionTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colCompletionTime.FieldName = "CompletionTime";
            this.colCompletionTime.Name = "colCompletionTime";
            this.colCompletionTime.Visible = true;
            this.colCompletionTime.VisibleIndex = 9;
            this.colCompletionTime.Width = 42;
            // 
            // colUser
            // 
            this.colUser.Caption = "Skompletował";
            this.colUser.FieldName = "User";
            this.colUser.Name = "colUser";
            this.colUser.Visible = true;
            this.colUser.VisibleIndex = 11;
            this.colUser.Width = 93;
            // 
            // colFlagText
            // 
            this.colFlagText.Caption = "Flaga";
            this.colFlagText.FieldName = "FlagText";
            this.colFlagText.Name = "colFlagText";
            this.colFlagText.Visible = true;
            this.colFlagText.VisibleIndex = 10;
            this.colFlagText.Width = 69;
            // 
            // colCustomerFullName
            // 
            this.colCustomerFullName.Caption = "Kontrahent";
            this.colCustomerFullName.FieldName = "CustomerFullName";
            this.colCustomerFullName.Name = "colCustomerFullName";
            this.colCustomerFullName.Visible = true;
            this.colCustomerFullName.VisibleIndex = 12;
            // 
            // colCustomerSymbol
            // 
            this.colCustomerSymbol.Caption = "Symbol kontrahenta";
            this.colCustomerSymbol.FieldName = "CustomerSymbol";
            this.colCustomerSymbol.Name = "colCustomerSymbol";
            this.colCustomerSymbol.Visible = true;
            this.colCustomerSymbol.VisibleIndex = 13;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.btnSearch);
            this.groupControl1.Controls.Add(this.frdatTo);
            this.groupControl1.Controls.Add(this.lblDateTo);
            this.groupControl1.Controls.Add(this.frdatFrom);
            this.groupControl1.Controls.Add(this.lblDateFrom);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControl1.Location = new System.Drawing.Point(0, 24);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(894, 70);
            this.groupControl1.TabIndex = 6;
            this.groupControl1.Text = "Filtry";
            // 
            // btnSearch
            // 
            this.btnSearch.Image = global::IssueManagement.Properties.Resources.vista_general_zoom_24;
            this.btnSearch.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnSearch.Location = new System.Drawing.Point(376, 22);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(38, 38);
            this.btnSearch.TabIndex = 15;
            this.btnSearch.Text = "\r\n";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // frdatTo
            // 
            this.frdatTo.EditValue = null;
            this.frdatTo.Location = new System.Drawing.Point(246, 33);
            this.frdatTo.Name = "frdatTo";
            this.frdatTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.frdatTo.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.frdatTo.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.frdatTo.Size = new System.Drawing.Size(100, 20);
            this.frdatTo.TabIndex = 14;
            // 
            // lblDateTo
            // 
            this.lblDateTo.Location = new System.Drawing.Point(198, 36);
            this.lblDateTo.Name = "lblDateTo";
            this.lblDateTo.Size = new System.Drawing.Size(42, 13);
            this.lblDateTo.TabIndex = 13;
            this.lblDateTo.Text = "Data do:";
            // 
            // frdatFrom
            // 
            this.frdatFrom.EditValue = null;
            this.frdatFrom.Location = new System.Drawing.Point(68, 33);
            this.frdatFrom.Name = "frdatFrom";
            this.frdatFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.frdatFrom.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.frdatFrom.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.frdatFrom.Size = new System.Drawing.Size(100, 20);
            this.frdatFrom.TabIndex = 12;
            // 
            // lblDateFrom
            // 
            this.lblDateFrom.Location = new System.Drawing.Point(20, 36);
            this.lblDateFrom.Name = "lblDateFrom";
            this.lblDateFrom.Size = new System.Drawing.Size(42, 13);
            this.lblDateFrom.TabIndex = 11;
            this.lblDateFrom.Text = "Data od:";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(20, 30);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(91, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Numer dokumentu:";
            // 
            // grpLoadDocument
            // 
            this.grpLoadDocument.Controls.Add(this.frtxtDocumentNo);
            this.grpLoadDocument.Controls.Add(this.labelControl1);
            this.grpLoadDocument.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpLoadDocument.Location = new System.Drawing.Point(0, 94);
            this.grpLoadDocument.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.grpLoadDocument.Name = "grpLoadDocument";
            this.grpLoadDocument.Size = new System.Drawing.Size(894, 60);
            this.grpLoadDocument.TabIndex = 11;
            this.grpLoadDocument.Text = "Wczytaj dokument";
            // 
            // frtxtDocumentNo
            // 
            this.frtxtDocumentNo.Location = new System.Drawing.Point(117, 27);
            this.frtxtDocumentNo.Name = "frtxtDocumentNo";
            this.frtxtDocumentNo.Size = new System.Drawing.Size(100, 20);
            this.frtxtDocumentNo.TabIndex = 1;
            this.frtxtDocumentNo.CodeScanned += new elmeTia.Controls.KeyboardScanner.Interface.ScannerEventHandler(this.frtxtDocumentNo_CodeScanned);
            // 
            // UC_Document
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grcDocuments);
            this.Controls.Add(this.grpLoadDocument);
            this.Controls.Add(this.groupControl1);
            this.Name = "UC_Document";
            this.Size = new System.Drawing.Size(894, 427);
            this.Load += new System.EventHandler(this.UC_Document_Load);
            ((System.ComponentModel.ISupportInitialize)(this.rpiCreateBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiCustomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grcDocuments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clEDocumentListBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvDocuments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frdatTo.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frdatTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frdatFrom.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frdatFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpLoadDocument)).EndInit();
            this.grpLoadDocument.ResumeLayout(false);
            this.grpLoadDocument.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frtxtDocumentNo.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
