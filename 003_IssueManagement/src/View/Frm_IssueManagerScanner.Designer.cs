namespace IssueManagement.View
{
    partial class Frm_IssueManagerScanner
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_IssueManagerScanner));
            this.icStatusImagesGrid = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.grcProduct = new IssueManagement.Utilities.Cl_Grid();
            this.clEProductBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.grvProduct = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSymbol = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBarcode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuantityScanned = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuantityLack = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUoM = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValueNet = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValueGross = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTypeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLineDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.groupProduct = new DevExpress.XtraEditors.GroupControl();
            this.frtxtBarcode = new elmeTia.Controls.KeyboardScanner.View.Cl_KeyboardScanner();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.mmiShowPicture = new DevExpress.XtraBars.BarButtonItem();
            this.mmiRemoveBufferLine = new DevExpress.XtraBars.BarButtonItem();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.frintProgress = new DevExpress.XtraEditors.ProgressBarControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblPercent = new DevExpress.XtraEditors.LabelControl();
            this.btnUndo = new DevExpress.XtraEditors.SimpleButton();
            this.btnAccept = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeleteBuffer = new DevExpress.XtraEditors.SimpleButton();
            this.btnSaveBuffer = new DevExpress.XtraEditors.SimpleButton();
            this.lblNextProductSymbol = new DevExpress.XtraEditors.LabelControl();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.grcHistory = new IssueManagement.Utilities.Cl_Grid();
            this.clEHistoryBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.grvHistory = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHisLp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHisName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSerialNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHisQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHisQuantityLack = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHisUoM = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLineDescriptionHistory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.lblCus = new DevExpress.XtraEditors.LabelControl();
            this.lblDocumentNo = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.bsOwnFieldSource = new System.Windows.Forms.BindingSource(this.components);
            this.fullPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.frimgNextImage = new elmeTia.Controls.Image.ImageControl.View.Cl_PictureEnlargeEdit();
            this.groupNextProductPicture = new DevExpress.XtraEditors.GroupControl();
            this.groupNextProduct = new DevExpress.XtraEditors.GroupControl();
            this.lblNextProductName = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.icStatusImagesGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grcProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clEProductBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupProduct)).BeginInit();
            this.groupProduct.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frtxtBarcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frintProgress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grcHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clEHistoryBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsOwnFieldSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fullPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frimgNextImage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupNextProductPicture)).BeginInit();
            this.groupNextProductPicture.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupNextProduct)).BeginInit();
            this.groupNextProduct.SuspendLayout();
            this.SuspendLayout();
            // 
            // icStatusImagesGrid
            // 
            resources.ApplyResources(this.icStatusImagesGrid, "icStatusImagesGrid");
            this.icStatusImagesGrid.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("icStatusImagesGrid.Buttons"))))});
            this.icStatusImagesGrid.Name = "icStatusImagesGrid";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.grcProduct);
            this.groupControl1.Name = "groupControl1";
            // 
            // grcProduct
            // 
            resources.ApplyResources(this.grcProduct, "grcProduct");
            this.grcProduct.DataSource = this.clEProductBindingSource;
            this.grcProduct.IsControlDisposed = false;
            this.grcProduct.IsRestored = false;
            this.grcProduct.IsViewControl = false;
            this.grcProduct.MainView = this.grvProduct;
            this.grcProduct.Name = "grcProduct";
            this.grcProduct.ProgramId = 24;
            this.grcProduct.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.icStatusImagesGrid});
            this.grcProduct.SaveAs = false;
            this.grcProduct.ToolTipController = this.toolTipController;
            this.grcProduct.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvProduct});
            this.grcProduct.DoubleClick += new System.EventHandler(this.grcProduct_DoubleClick);
            this.grcProduct.MouseClick += new System.Windows.Forms.MouseEventHandler(this.grcGridControl_MouseClick);
            // 
            // clEProductBindingSource
            // 
            this.clEProductBindingSource.DataSource = typeof(IssueManagementAPI.Components.DocumentsUtilities.LinesLoader.Entity.ClE_Product);
            // 
            // grvProduct
            // 
            this.grvProduct.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colId,
            this.colLp,
            this.colSymbol,
            this.colName,
            this.colBarcode,
            this.colQuantity,
            this.colQuantityScanned,
            this.colQuantityLack,
            this.colUoM,
            this.colValueNet,
            this.colStatus,
            this.colValueGross,
            this.colTypeName,
            this.colLineDescription});
            this.grvProduct.GridControl = this.grcProduct;
            this.grvProduct.Name = "grvProduct";
            this.grvProduct.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.grvProduct.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.grvProduct.OptionsBehavior.AutoExpandAllGroups = true;
            this.grvProduct.OptionsBehavior.Editable = false;
            this.grvProduct.OptionsCustomization.AllowFilter = false;
            this.grvProduct.OptionsCustomization.AllowGroup = false;
            this.grvProduct.OptionsCustomization.AllowQuickHideColumns = false;
            this.grvProduct.OptionsMenu.EnableColumnMenu = false;
            this.grvProduct.OptionsMenu.EnableFooterMenu = false;
            this.grvProduct.OptionsMenu.EnableGroupPanelMenu = false;
            this.grvProduct.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grvProduct.OptionsView.ShowAutoFilterRow = true;
            this.grvProduct.OptionsView.ShowGroupPanel = false;
            // 
            // colId
            // 
            this.colId.FieldName = "Id";
            this.colId.Name = "colId";
            this.colId.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colLp
            // 
            resources.ApplyResources(this.colLp, "colLp");
            this.colLp.FieldName = "Lp";
            this.colLp.Name = "colLp";
            // 
            // colSymbol
            // 
            this.colSymbol.FieldName = "Symbol";
            this.colSymbol.Name = "colSymbol";
            resources.ApplyResources(this.colSymbol, "colSymbol");
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            // 
            // colBarcode
            // 
            resources.ApplyResources(this.colBarcode, "colBarcode");
            this.colBarcode.FieldName = "Barcode";
            this.colBarcode.Name = "colBarcode";
            // 
            // colQuantity
            // 
            resources.ApplyResources(this.colQuantity, "colQuantity");
            this.colQuantity.FieldName = "Quantity";
            this.colQuantity.Name = "colQuantity";
            // 
            // colQuantityScanned
            // 
            resources.ApplyResources(this.colQuantityScanned, "colQuantityScanned");
            this.colQuantityScanned.FieldName = "Scanned";
            this.colQuantityScanned.Name = "colQuantityScanned";
            // 
            // colQuantityLack
            // 
            resources.ApplyResources(this.colQuantityLack, "colQuantityLack");
            this.colQuantityLack.FieldName = "QuantityLack";
            this.colQuantityLack.Name = "colQuantityLack";
            // 
            // colUoM
            // 
            resources.ApplyResources(this.colUoM, "colUoM");
            this.colUoM.FieldName = "UoM";
            this.colUoM.Name = "colUoM";
            // 
            // colValueNet
            // 
            resources.ApplyResources(this.colValueNet, "colValueNet");
            this.colValueNet.DisplayFormat.FormatString = "c";
            this.colValueNet.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colValueNet.FieldName = "ValueNet";
            this.colValueNet.Name = "colValueNet";
            // 
            // colStatus
            // 
            resources.ApplyResources(this.colStatus, "colStatus");
            this.colStatus.ColumnEdit = this.icStatusImagesGrid;
            this.colStatus.FieldName = "Status";
            this.colStatus.Name = "colStatus";
            // 
            // colValueGross
            // 
            resources.ApplyResources(this.colValueGross, "colValueGross");
            this.colValueGross.DisplayFormat.FormatString = "c";
            this.colValueGross.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colValueGross.FieldName = "ValueGross";
            this.colValueGross.Name = "colValueGross";
            // 
            // colTypeName
            // 
            resources.ApplyResources(this.colTypeName, "colTypeName");
            this.colTypeName.FieldName = "TypeName";
            this.colTypeName.Name = "colTypeName";
            // 
            // colLineDescription
            // 
            resources.ApplyResources(this.colLineDescription, "colLineDescription");
            this.colLineDescription.FieldName = "LineDescription";
            this.colLineDescription.Name = "colLineDescription";
            this.colLineDescription.OptionsColumn.AllowEdit = false;
            this.colLineDescription.OptionsColumn.ReadOnly = true;
            this.colLineDescription.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            // 
            // toolTipController
            // 
            this.toolTipController.InitialDelay = 1;
            this.toolTipController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController_GetActiveObjectInfo);
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // groupProduct
            // 
            resources.ApplyResources(this.groupProduct, "groupProduct");
            this.groupProduct.Controls.Add(this.frtxtBarcode);
            this.groupProduct.Controls.Add(this.frintProgress);
            this.groupProduct.Controls.Add(this.labelControl1);
            this.groupProduct.Controls.Add(this.lblPercent);
            this.groupProduct.Controls.Add(this.btnUndo);
            this.groupProduct.Controls.Add(this.btnAccept);
            this.groupProduct.Controls.Add(this.labelControl5);
            this.groupProduct.Name = "groupProduct";
            // 
            // frtxtBarcode
            // 
            resources.ApplyResources(this.frtxtBarcode, "frtxtBarcode");
            this.frtxtBarcode.MenuManager = this.barManager1;
            this.frtxtBarcode.Name = "frtxtBarcode";
            this.frtxtBarcode.CodeScanned += new elmeTia.Controls.KeyboardScanner.Interface.ScannerEventHandler(this.frtxtBarcode_CodeScanned);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.mmiShowPicture,
            this.mmiRemoveBufferLine});
            this.barManager1.MaxItemId = 13;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1});
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Manager = this.barManager1;
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Manager = this.barManager1;
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Manager = this.barManager1;
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Manager = this.barManager1;
            // 
            // mmiShowPicture
            // 
            resources.ApplyResources(this.mmiShowPicture, "mmiShowPicture");
            this.mmiShowPicture.Id = 0;
            this.mmiShowPicture.Name = "mmiShowPicture";
            this.mmiShowPicture.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mmiShowPicture_ItemClick);
            // 
            // mmiRemoveBufferLine
            // 
            resources.ApplyResources(this.mmiRemoveBufferLine, "mmiRemoveBufferLine");
            this.mmiRemoveBufferLine.Id = 12;
            this.mmiRemoveBufferLine.Name = "mmiRemoveBufferLine";
            this.mmiRemoveBufferLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mmiRemoveBufferLine_ItemClick);
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // frintProgress
            // 
            resources.ApplyResources(this.frintProgress, "frintProgress");
            this.frintProgress.Name = "frintProgress";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // lblPercent
            // 
            this.lblPercent.Appearance.Options.UseTextOptions = true;
            this.lblPercent.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.lblPercent, "lblPercent");
            this.lblPercent.Name = "lblPercent";
            // 
            // btnUndo
            // 
            resources.ApplyResources(this.btnUndo, "btnUndo");
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
            // 
            // btnAccept
            // 
            resources.ApplyResources(this.btnAccept, "btnAccept");
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // btnDeleteBuffer
            // 
            resources.ApplyResources(this.btnDeleteBuffer, "btnDeleteBuffer");
            this.btnDeleteBuffer.Name = "btnDeleteBuffer";
            this.btnDeleteBuffer.Click += new System.EventHandler(this.btnDeleteBuffer_Click);
            // 
            // btnSaveBuffer
            // 
            resources.ApplyResources(this.btnSaveBuffer, "btnSaveBuffer");
            this.btnSaveBuffer.Name = "btnSaveBuffer";
            this.btnSaveBuffer.Click += new System.EventHandler(this.btnSaveBuffer_Click);
            // 
            // lblNextProductSymbol
            // 
            resources.ApplyResources(this.lblNextProductSymbol, "lblNextProductSymbol");
            this.lblNextProductSymbol.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblNextProductSymbol.Appearance.Font")));
            this.lblNextProductSymbol.Appearance.ForeColor = System.Drawing.Color.Maroon;
            this.lblNextProductSymbol.Appearance.Options.UseFont = true;
            this.lblNextProductSymbol.Appearance.Options.UseForeColor = true;
            this.lblNextProductSymbol.Appearance.Options.UseTextOptions = true;
            this.lblNextProductSymbol.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.lblNextProductSymbol.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.lblNextProductSymbol.Name = "lblNextProductSymbol";
            // 
            // groupControl3
            // 
            resources.ApplyResources(this.groupControl3, "groupControl3");
            this.groupControl3.Controls.Add(this.grcHistory);
            this.groupControl3.Name = "groupControl3";
            // 
            // grcHistory
            // 
            resources.ApplyResources(this.grcHistory, "grcHistory");
            this.grcHistory.DataSource = this.clEHistoryBindingSource;
            this.grcHistory.IsControlDisposed = false;
            this.grcHistory.IsRestored = false;
            this.grcHistory.IsViewControl = false;
            this.grcHistory.MainView = this.grvHistory;
            this.grcHistory.Name = "grcHistory";
            this.grcHistory.ProgramId = 24;
            this.grcHistory.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemImageComboBox1});
            this.grcHistory.SaveAs = false;
            this.grcHistory.ToolTipController = this.toolTipController;
            this.grcHistory.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvHistory});
            this.grcHistory.MouseClick += new System.Windows.Forms.MouseEventHandler(this.grcGridControl_MouseClick);
            // 
            // clEHistoryBindingSource
            // 
            this.clEHistoryBindingSource.DataSource = typeof(IssueManagementAPI.Components.IssueManagement.BufferManager.Utilities.Cl_History);
            // 
            // grvHistory
            // 
            this.grvHistory.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.colHisLp,
            this.gridColumn2,
            this.colHisName,
            this.colSerialNumber,
            this.gridColumn4,
            this.colHisQuantity,
            this.gridColumn5,
            this.colHisQuantityLack,
            this.colHisUoM,
            this.gridColumn7,
            this.gridColumn9,
            this.gridColumn10,
            this.colLineDescriptionHistory});
            this.grvHistory.GridControl = this.grcHistory;
            this.grvHistory.Name = "grvHistory";
            this.grvHistory.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.grvHistory.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.grvHistory.OptionsBehavior.AutoExpandAllGroups = true;
            this.grvHistory.OptionsBehavior.Editable = false;
            this.grvHistory.OptionsCustomization.AllowFilter = false;
            this.grvHistory.OptionsCustomization.AllowGroup = false;
            this.grvHistory.OptionsCustomization.AllowQuickHideColumns = false;
            this.grvHistory.OptionsMenu.EnableColumnMenu = false;
            this.grvHistory.OptionsMenu.EnableFooterMenu = false;
            this.grvHistory.OptionsMenu.EnableGroupPanelMenu = false;
            this.grvHistory.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grvHistory.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.grvHistory.OptionsView.ShowAutoFilterRow = true;
            this.grvHistory.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            this.gridColumn1.FieldName = "Number";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // colHisLp
            // 
            resources.ApplyResources(this.colHisLp, "colHisLp");
            this.colHisLp.FieldName = "SystemLineNumber";
            this.colHisLp.Name = "colHisLp";
            // 
            // gridColumn2
            // 
            this.gridColumn2.FieldName = "Symbol";
            this.gridColumn2.Name = "gridColumn2";
            resources.ApplyResources(this.gridColumn2, "gridColumn2");
            // 
            // colHisName
            // 
            resources.ApplyResources(this.colHisName, "colHisName");
            this.colHisName.FieldName = "Name";
            this.colHisName.Name = "colHisName";
            // 
            // colSerialNumber
            // 
            resources.ApplyResources(this.colSerialNumber, "colSerialNumber");
            this.colSerialNumber.FieldName = "SerialNumber";
            this.colSerialNumber.Name = "colSerialNumber";
            this.colSerialNumber.OptionsColumn.ShowInCustomizationForm = false;
            this.colSerialNumber.OptionsColumn.ShowInExpressionEditor = false;
            // 
            // gridColumn4
            // 
            resources.ApplyResources(this.gridColumn4, "gridColumn4");
            this.gridColumn4.FieldName = "Barcode";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.ShowInCustomizationForm = false;
            this.gridColumn4.OptionsColumn.ShowInExpressionEditor = false;
            // 
            // colHisQuantity
            // 
            resources.ApplyResources(this.colHisQuantity, "colHisQuantity");
            this.colHisQuantity.FieldName = "QuantityDocument";
            this.colHisQuantity.Name = "colHisQuantity";
            // 
            // gridColumn5
            // 
            resources.ApplyResources(this.gridColumn5, "gridColumn5");
            this.gridColumn5.FieldName = "QuantityScanned";
            this.gridColumn5.Name = "gridColumn5";
            // 
            // colHisQuantityLack
            // 
            resources.ApplyResources(this.colHisQuantityLack, "colHisQuantityLack");
            this.colHisQuantityLack.FieldName = "QuantityLeft";
            this.colHisQuantityLack.Name = "colHisQuantityLack";
            // 
            // colHisUoM
            // 
            resources.ApplyResources(this.colHisUoM, "colHisUoM");
            this.colHisUoM.FieldName = "UoM";
            this.colHisUoM.Name = "colHisUoM";
            // 
            // gridColumn7
            // 
            resources.ApplyResources(this.gridColumn7, "gridColumn7");
            this.gridColumn7.DisplayFormat.FormatString = "c";
            this.gridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gridColumn7.FieldName = "ValueNet";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.ShowInCustomizationForm = false;
            this.gridColumn7.OptionsColumn.ShowInExpressionEditor = false;
            // 
            // gridColumn9
            // 
            this.gridColumn9.DisplayFormat.FormatString = "c";
            this.gridColumn9.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gridColumn9.FieldName = "ValueGross";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.OptionsColumn.ShowInCustomizationForm = false;
            this.gridColumn9.OptionsColumn.ShowInExpressionEditor = false;
            // 
            // gridColumn10
            // 
            resources.ApplyResources(this.gridColumn10, "gridColumn10");
            this.gridColumn10.FieldName = "TypeName";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.OptionsColumn.ShowInCustomizationForm = false;
            this.gridColumn10.OptionsColumn.ShowInExpressionEditor = false;
            // 
            // colLineDescriptionHistory
            // 
            resources.ApplyResources(this.colLineDescriptionHistory, "colLineDescriptionHistory");
            this.colLineDescriptionHistory.FieldName = "LineDescription";
            this.colLineDescriptionHistory.Name = "colLineDescriptionHistory";
            this.colLineDescriptionHistory.OptionsColumn.AllowEdit = false;
            this.colLineDescriptionHistory.OptionsColumn.ReadOnly = true;
            this.colLineDescriptionHistory.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            // 
            // repositoryItemImageComboBox1
            // 
            resources.ApplyResources(this.repositoryItemImageComboBox1, "repositoryItemImageComboBox1");
            this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageComboBox1.Buttons"))))});
            this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            // 
            // groupControl4
            // 
            this.groupControl4.Controls.Add(this.btnPrint);
            this.groupControl4.Controls.Add(this.lblCus);
            this.groupControl4.Controls.Add(this.lblDocumentNo);
            this.groupControl4.Controls.Add(this.labelControl3);
            this.groupControl4.Controls.Add(this.labelControl4);
            resources.ApplyResources(this.groupControl4, "groupControl4");
            this.groupControl4.Name = "groupControl4";
            // 
            // btnPrint
            // 
            resources.ApplyResources(this.btnPrint, "btnPrint");
            this.btnPrint.ImageOptions.Image = global::IssueManagement.Properties.Resources.print_16;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // lblCus
            // 
            resources.ApplyResources(this.lblCus, "lblCus");
            this.lblCus.Name = "lblCus";
            // 
            // lblDocumentNo
            // 
            resources.ApplyResources(this.lblDocumentNo, "lblDocumentNo");
            this.lblDocumentNo.Name = "lblDocumentNo";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // bsOwnFieldSource
            // 
            this.bsOwnFieldSource.DataSource = typeof(IssueManagementAPI.Components.OwnField.Entity.ClE_OwnField);
            // 
            // fullPopupMenu
            // 
            this.fullPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mmiShowPicture),
            new DevExpress.XtraBars.LinkPersistInfo(this.mmiRemoveBufferLine, true)});
            this.fullPopupMenu.Manager = this.barManager1;
            this.fullPopupMenu.Name = "fullPopupMenu";
            // 
            // frimgNextImage
            // 
            this.frimgNextImage.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.frimgNextImage, "frimgNextImage");
            this.frimgNextImage.MenuManager = this.barManager1;
            this.frimgNextImage.Name = "frimgNextImage";
            this.frimgNextImage.Properties.NullText = resources.GetString("frimgNextImage.Properties.NullText");
            this.frimgNextImage.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // groupNextProductPicture
            // 
            resources.ApplyResources(this.groupNextProductPicture, "groupNextProductPicture");
            this.groupNextProductPicture.Controls.Add(this.frimgNextImage);
            this.groupNextProductPicture.Name = "groupNextProductPicture";
            // 
            // groupNextProduct
            // 
            resources.ApplyResources(this.groupNextProduct, "groupNextProduct");
            this.groupNextProduct.Controls.Add(this.lblNextProductName);
            this.groupNextProduct.Controls.Add(this.labelControl7);
            this.groupNextProduct.Controls.Add(this.labelControl6);
            this.groupNextProduct.Controls.Add(this.lblNextProductSymbol);
            this.groupNextProduct.Name = "groupNextProduct";
            // 
            // lblNextProductName
            // 
            resources.ApplyResources(this.lblNextProductName, "lblNextProductName");
            this.lblNextProductName.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblNextProductName.Appearance.Font")));
            this.lblNextProductName.Appearance.ForeColor = System.Drawing.Color.Maroon;
            this.lblNextProductName.Appearance.Options.UseFont = true;
            this.lblNextProductName.Appearance.Options.UseForeColor = true;
            this.lblNextProductName.Appearance.Options.UseTextOptions = true;
            this.lblNextProductName.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.lblNextProductName.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblNextProductName.Name = "lblNextProductName";
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // Frm_IssueManagerScanner
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.groupNextProductPicture);
            this.Controls.Add(this.btnDeleteBuffer);
            this.Controls.Add(this.btnSaveBuffer);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.groupNextProduct);
            this.Controls.Add(this.groupControl4);
            this.Controls.Add(this.groupControl3);
            this.Controls.Add(this.groupProduct);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("Frm_IssueManagerScanner.IconOptions.Icon")));
            this.KeyPreview = true;
            this.Name = "Frm_IssueManagerScanner";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm_Product_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Frm_ProductV2_FormClosed);
            this.Load += new System.EventHandler(this.Frm_Product_Load);
            this.Shown += new System.EventHandler(this.Frm_Product_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Frm_ProductV2_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.icStatusImagesGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grcProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clEProductBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupProduct)).EndInit();
            this.groupProduct.ResumeLayout(false);
            this.groupProduct.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frtxtBarcode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frintProgress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grcHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clEHistoryBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            this.groupControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsOwnFieldSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fullPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frimgNextImage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupNextProductPicture)).EndInit();
            this.groupNextProductPicture.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupNextProduct)).EndInit();
            this.groupNextProduct.ResumeLayout(false);
            this.groupNextProduct.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private IssueManagement.Utilities.Cl_Grid grcProduct;
        private DevExpress.XtraGrid.Views.Grid.GridView grvProduct;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox icStatusImagesGrid;
        private System.Windows.Forms.BindingSource clEProductBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colId;
        private DevExpress.XtraGrid.Columns.GridColumn colSymbol;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colBarcode;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn colValueNet;
        private DevExpress.XtraGrid.Columns.GridColumn colValueGross;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantityScanned;
        private DevExpress.XtraGrid.Columns.GridColumn colStatus;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraGrid.Columns.GridColumn colTypeName;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.GroupControl groupProduct;
        private DevExpress.Utils.ToolTipController toolTipController;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private IssueManagement.Utilities.Cl_Grid grcHistory;
        private DevExpress.XtraGrid.Views.Grid.GridView grvHistory;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn colHisName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn colHisQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private System.Windows.Forms.BindingSource clEHistoryBindingSource;
        private DevExpress.XtraEditors.SimpleButton btnUndo;
        private DevExpress.XtraEditors.SimpleButton btnAccept;
        private DevExpress.XtraEditors.LabelControl lblPercent;
        private DevExpress.XtraEditors.ProgressBarControl frintProgress;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton btnSaveBuffer;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantityLack;
        private DevExpress.XtraGrid.Columns.GridColumn colHisQuantityLack;
        private DevExpress.XtraGrid.Columns.GridColumn colLp;
        private DevExpress.XtraGrid.Columns.GridColumn colHisLp;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraEditors.LabelControl lblDocumentNo;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl lblCus;
        private System.Windows.Forms.BindingSource bsOwnFieldSource;
        private DevExpress.XtraEditors.LabelControl lblNextProductSymbol;
        private DevExpress.XtraBars.PopupMenu fullPopupMenu;
        private DevExpress.XtraBars.BarButtonItem mmiShowPicture;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.GroupControl groupNextProduct;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.GroupControl groupNextProductPicture;
        private elmeTia.Controls.Image.ImageControl.View.Cl_PictureEnlargeEdit frimgNextImage;
        private DevExpress.XtraEditors.LabelControl lblNextProductName;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private elmeTia.Controls.KeyboardScanner.View.Cl_KeyboardScanner frtxtBarcode;
        private DevExpress.XtraGrid.Columns.GridColumn colSerialNumber;
        private DevExpress.XtraBars.BarButtonItem mmiRemoveBufferLine;
        private DevExpress.XtraEditors.SimpleButton btnDeleteBuffer;
        private DevExpress.XtraGrid.Columns.GridColumn colUoM;
        private DevExpress.XtraGrid.Columns.GridColumn colHisUoM;
        private DevExpress.XtraGrid.Columns.GridColumn colLineDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colLineDescriptionHistory;
    }
}
