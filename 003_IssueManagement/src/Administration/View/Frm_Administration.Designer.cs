using DevExpress.XtraEditors;

namespace IssueManagement.Administration.View
{
    partial class Frm_Administration
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code
        /// <summary>
        /// Metoda nie jest edytowana w kodzie żródłowym.
        /// Umożliwia przygotowanie prawidłowego zestawu kontrolek.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_Administration));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions4 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject13 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject14 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject15 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject16 = new DevExpress.Utils.SerializableAppearanceObject();
            this.tabParameters = new DevExpress.XtraTab.XtraTabPage();
            this.gpcAutomaticCompletation = new DevExpress.XtraEditors.GroupControl();
            this.cl_InfoIcon7 = new IssueManagement.Controls.View.Cl_Info();
            this.frbitSelectFullScreen = new DevExpress.XtraEditors.CheckEdit();
            this.frintUserGroup = new elmeTia.Dictionary.UserGroup.View.Cl_UserGroupLookUpEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.grpExtendedFields = new DevExpress.XtraEditors.GroupControl();
            this.frintSIdfDate = new elmeTia.Dictionary.ExtendedOwnField.View.Cl_ExtendedOwnFieldLookUpEdit();
            this.lblSIdfDate = new DevExpress.XtraEditors.LabelControl();
            this.lblSIdfPerson = new DevExpress.XtraEditors.LabelControl();
            this.frintSIdfPerson = new elmeTia.Dictionary.ExtendedOwnField.View.Cl_ExtendedOwnFieldLookUpEdit();
            this.frintExtendedFieldZKDate = new elmeTia.Dictionary.ExtendedOwnField.View.Cl_ExtendedOwnFieldLookUpEdit();
            this.lblCompletationDate = new DevExpress.XtraEditors.LabelControl();
            this.frintExtendedFieldZK = new elmeTia.Dictionary.ExtendedOwnField.View.Cl_ExtendedOwnFieldLookUpEdit();
            this.lblCompletingPerson = new DevExpress.XtraEditors.LabelControl();
            this.frintExtendFieldDateWZ = new elmeTia.Dictionary.ExtendedOwnField.View.Cl_ExtendedOwnFieldLookUpEdit();
            this.frintExtendFieldDateFS = new elmeTia.Dictionary.ExtendedOwnField.View.Cl_ExtendedOwnFieldLookUpEdit();
            this.frintExtendedFieldWZ = new elmeTia.Dictionary.ExtendedOwnField.View.Cl_ExtendedOwnFieldLookUpEdit();
            this.frintExtendedFieldFS = new elmeTia.Dictionary.ExtendedOwnField.View.Cl_ExtendedOwnFieldLookUpEdit();
            this.lblExtendFieldDataWZ = new DevExpress.XtraEditors.LabelControl();
            this.lblExtendFieldDataFS = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lblPoleWlasne = new DevExpress.XtraEditors.LabelControl();
            this.grpTowarEdytowanyPokaz = new DevExpress.XtraEditors.GroupControl();
            this.frbitSetAsProduct = new DevExpress.XtraEditors.RadioGroup();
            this.grpDodanyTowarPokaz = new DevExpress.XtraEditors.GroupControl();
            this.cl_Info4 = new IssueManagement.Controls.View.Cl_Info();
            this.frbitDontShowMessageAfterCompletation = new DevExpress.XtraEditors.CheckEdit();
            this.frbitSkipReservationsIfProductsLack = new DevExpress.XtraEditors.CheckEdit();
            this.cl_InfoGroupSameProduct = new IssueManagement.Controls.View.Cl_Info();
            this.cl_Info7 = new IssueManagement.Controls.View.Cl_Info();
            this.cl_InfoIcon9 = new IssueManagement.Controls.View.Cl_Info();
            this.cl_InfoIcon12 = new IssueManagement.Controls.View.Cl_Info();
            this.cl_InfoIcon35 = new IssueManagement.Controls.View.Cl_Info();
            this.cl_Info3 = new IssueManagement.Controls.View.Cl_Info();
            this.cl_InfoIcon10 = new IssueManagement.Controls.View.Cl_Info();
            this.cl_Info2 = new IssueManagement.Controls.View.Cl_Info();
            this.frinfoWarehouseMovement = new IssueManagement.Controls.View.Cl_Info();
            this.frbitAllowCompletionInRealNumbers = new DevExpress.XtraEditors.CheckEdit();
            this.frbitShowLineDescriptionDuringCompletion = new DevExpress.XtraEditors.CheckEdit();
            this.frbitUseCollector = new DevExpress.XtraEditors.CheckEdit();
            this.frintProductIgnoreAttribute = new elmeTia.Product.AttributeLookUpEdit.View.Cl_ProductAttributeLookUpEdit();
            this.labelControl36 = new DevExpress.XtraEditors.LabelControl();
            this.frtxtSufix = new DevExpress.XtraEditors.TextEdit();
            this.frtxtPrefix = new DevExpress.XtraEditors.TextEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.frbitAutocompletationMode = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.frintShowOptionImage = new DevExpress.XtraEditors.LookUpEdit();
            this.bsShowImageOption = new System.Windows.Forms.BindingSource(this.components);
            this.frbitChoosenProduct = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.frintImageType = new DevExpress.XtraEditors.LookUpEdit();
            this.clEValueBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.frbitNextProductFashion = new DevExpress.XtraEditors.CheckEdit();
            this.frintProductAttribute = new elmeTia.Product.AttributeLookUpEdit.View.Cl_ProductAttributeLookUpEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.frbitCheckScanningOrder = new DevExpress.XtraEditors.CheckEdit();
            this.frbitMultiScanning = new DevExpress.XtraEditors.CheckEdit();
            this.lblShowDocuments2 = new DevExpress.XtraEditors.LabelControl();
            this.lblShowDocuments = new DevExpress.XtraEditors.LabelControl();
            this.frbitGroupSameProduct = new DevExpress.XtraEditors.CheckEdit();
            this.frbitBlock = new DevExpress.XtraEditors.CheckEdit();
            this.frbitBuffer = new DevExpress.XtraEditors.CheckEdit();
            this.frbitStorageEffect = new DevExpress.XtraEditors.CheckEdit();
            this.frtxtDaysFrward = new DevExpress.XtraEditors.SpinEdit();
            this.tabAddionalCodes = new DevExpress.XtraTab.XtraTabPage();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.grcOwnField = new DevExpress.XtraGrid.GridControl();
            this.bsFileColumn = new System.Windows.Forms.BindingSource(this.components);
            this.grvOwnFileds = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnCheck = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnOwnField = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colChecked = new DevExpress.XtraGrid.Columns.GridColumn();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.tabDocuments = new DevExpress.XtraTab.XtraTabPage();
            this.gpcCompletionWS = new DevExpress.XtraEditors.GroupControl();
            this.frinfoSaveIncompleteWS = new IssueManagement.Controls.View.Cl_Info();
            this.frbitSaveIncompleteWS = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl5 = new DevExpress.XtraEditors.GroupControl();
            this.frintPrintAfterCompletionStartedOptions = new DevExpress.XtraEditors.RadioGroup();
            this.frbitPrintEndDocument = new DevExpress.XtraEditors.CheckEdit();
            this.frbitPrintAfterCompletionStarted = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.frinfoGenerateDifferentialSalesOrder = new IssueManagement.Controls.View.Cl_Info();
            this.frinfoSaveIncompleteSOConditionFlag = new IssueManagement.Controls.View.Cl_Info();
            this.frinfoSaveIncompleteSO = new IssueManagement.Controls.View.Cl_Info();
            this.frinfoActionAfterCompletionPlus = new IssueManagement.Controls.View.Cl_Info();
            this.frintGenerateDifferentialSalesOrderConditionFlag = new IssueManagement.Controls.View.Cl_OwnFieldLookUpEdit();
            this.frintSaveIncompleteSOConditionFlag = new IssueManagement.Controls.View.Cl_OwnFieldLookUpEdit();
            this.frintGenerateDifferentialSalesOrderCondition = new DevExpress.XtraEditors.RadioGroup();
            this.frbitGenerateDifferentialSalesOrder = new DevExpress.XtraEditors.CheckEdit();
            this.frintSaveIncompleteConditionSO = new DevExpress.XtraEditors.RadioGroup();
            this.frintDocumentTypeOwnField = new IssueManagement.Controls.View.Cl_OwnFieldLookUpEdit();
            this.frbitSaveIncompleteSO = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.frintActionAfterSOCompletation = new DevExpress.XtraEditors.LookUpEdit();
            this.actionAfterCompletionSO = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.frbitShowAdvanceSalesOrder = new DevExpress.XtraEditors.CheckEdit();
            this.frinfoRealizedSalesOrderCompletation = new IssueManagement.Controls.View.Cl_Info();
            this.frinfoCompleteDocumentOnlyWithFlag = new IssueManagement.Controls.View.Cl_Info();
            this.lblCompleteDocumentType = new DevExpress.XtraEditors.LabelControl();        
            this.frintCompleteDocumentOnlyWithFlag = new DevExpress.XtraEditors.CheckEdit();            
            this.frbitShowRealizedSO = new DevExpress.XtraEditors.CheckEdit();
            this.frbitShowWT = new DevExpress.XtraEditors.CheckEdit();
            this.frbitShowGIN = new DevExpress.XtraEditors.CheckEdit();
            this.frbitShowAutoWS = new DevExpress.XtraEditors.CheckEdit();
            this.frbitShowBillOfSale = new DevExpress.XtraEditors.CheckEdit();
            this.frbitShowSO = new DevExpress.XtraEditors.CheckEdit();
            this.frbitShowWS = new DevExpress.XtraEditors.CheckEdit();
            this.frbitShowSI = new DevExpress.XtraEditors.CheckEdit();
            this.clEProductBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tabShipments = new DevExpress.XtraTab.XtraTabPage();
            this.groupControl14 = new DevExpress.XtraEditors.GroupControl();
            this.frinfoWarrantyCardsPlus = new IssueManagement.Controls.View.Cl_Info();
            this.frinfoWarrantyCard = new IssueManagement.Controls.View.Cl_Info();
            this.labelControl35 = new DevExpress.XtraEditors.LabelControl();
            this.frintExtendedFieldQuantityWarrantyCards = new elmeTia.Dictionary.ExtendedOwnField.View.Cl_ExtendedOwnFieldLookUpEdit();
            this.frbitHandleWarriantyCards = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl13 = new DevExpress.XtraEditors.GroupControl();
            this.frinfoProductModules = new IssueManagement.Controls.View.Cl_Info();
            this.frbitHandleVirtualProductSet = new DevExpress.XtraEditors.CheckEdit();
            this.grpShipments = new DevExpress.XtraEditors.GroupControl();
            this.frinfoShipments = new IssueManagement.Controls.View.Cl_Info();
            this.frbitCreateShipments = new DevExpress.XtraEditors.CheckEdit();
            this.tabPrint = new DevExpress.XtraTab.XtraTabPage();
            this.vruDefaultDocumentPrinter = new IssueManagement.Print.PrintDocumentSettings.View.UC_DocumentPrinter();
            this.groupControl6 = new DevExpress.XtraEditors.GroupControl();
            this.cl_Info1 = new IssueManagement.Controls.View.Cl_Info();
            this.frbitPrintDescFromProduct = new DevExpress.XtraEditors.CheckEdit();
            this.frbitPrintShowLocalization = new DevExpress.XtraEditors.CheckEdit();
            this.frbitPrintShowBarcode = new DevExpress.XtraEditors.CheckEdit();
            this.frbitPrintShowService = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl18 = new DevExpress.XtraEditors.GroupControl();
            this.errorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.tabAddional = new DevExpress.XtraTab.XtraTabPage();
            this.grpBlockDocumentAfterCompletation = new DevExpress.XtraEditors.GroupControl();
            this.cl_Info5 = new IssueManagement.Controls.View.Cl_Info();
            this.frbitBlockDocumentAfterCompletation = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl17 = new DevExpress.XtraEditors.GroupControl();
            this.cl_InfoIcon31 = new IssueManagement.Controls.View.Cl_Info();
            this.cl_InfoIcon32 = new IssueManagement.Controls.View.Cl_Info();
            this.cl_InfoIcon33 = new IssueManagement.Controls.View.Cl_Info();
            this.cl_InfoIcon34 = new IssueManagement.Controls.View.Cl_Info();
            this.frintWTDoneFlag = new elmeTia.Dictionary.Flags.FlagsLookUp.View.Cl_FlagsLookUpEdit();
            this.frintWTRejectedFlag = new elmeTia.Dictionary.Flags.FlagsLookUp.View.Cl_FlagsLookUpEdit();
            this.frintWTToCompletionFlag = new elmeTia.Dictionary.Flags.FlagsLookUp.View.Cl_FlagsLookUpEdit();
            this.frintWTCompletingFlag = new elmeTia.Dictionary.Flags.FlagsLookUp.View.Cl_FlagsLookUpEdit();
            this.labelControl31 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl32 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl33 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl34 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl16 = new DevExpress.XtraEditors.GroupControl();
            this.cl_InfoIcon27 = new IssueManagement.Controls.View.Cl_Info();
            this.cl_InfoIcon28 = new IssueManagement.Controls.View.Cl_Info();
            this.cl_Info34 = new IssueManagement.Controls.View.Cl_Info();
            this.cl_InfoIcon30 = new IssueManagement.Controls.View.Cl_Info();
            this.frintGINDoneFlag = new elmeTia.Dictionary.Flags.FlagsLookUp.View.Cl_FlagsLookUpEdit();
            this.frintGINRejectedFlag = new elmeTia.Dictionary.Flags.FlagsLookUp.View.Cl_FlagsLookUpEdit();
            this.frintGINToCompletionFlag = new elmeTia.Dictionary.Flags.FlagsLookUp.View.Cl_FlagsLookUpEdit();
            this.frintGINCompletingFlag = new elmeTia.Dictionary.Flags.FlagsLookUp.View.Cl_FlagsLookUpEdit();
            this.labelControl27 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl28 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl29 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl30 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl15 = new DevExpress.XtraEditors.GroupControl();
            this.cl_InfoIcon23 = new IssueManagement.Controls.View.Cl_Info();
            this.cl_InfoIcon24 = new IssueManagement.Controls.View.Cl_Info();
            this.cl_InfoIcon25 = new IssueManagement.Controls.View.Cl_Info();
            this.cl_InfoIcon26 = new IssueManagement.Controls.View.Cl_Info();
            this.frintBillOfSaleDoneFlag = new elmeTia.Dictionary.Flags.FlagsLookUp.View.Cl_FlagsLookUpEdit();
            this.frintBillOfSaleRejectedFlag = new elmeTia.Dictionary.Flags.FlagsLookUp.View.Cl_FlagsLookUpEdit();
            this.frintBillOfSaleToCompletionFlag = new elmeTia.Dictionary.Flags.FlagsLookUp.View.Cl_FlagsLookUpEdit();
            this.frintBillOfSaleCompletingFlag = new elmeTia.Dictionary.Flags.FlagsLookUp.View.Cl_FlagsLookUpEdit();
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl25 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl26 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl12 = new DevExpress.XtraEditors.GroupControl();
            this.cl_InfoIcon22 = new IssueManagement.Controls.View.Cl_Info();
            this.frbitChangeFlagOnParentOrChildDocument = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl11 = new DevExpress.XtraEditors.GroupControl();
            this.cl_InfoIcon18 = new IssueManagement.Controls.View.Cl_Info();
            this.cl_InfoIcon19 = new IssueManagement.Controls.View.Cl_Info();
            this.cl_InfoIcon20 = new IssueManagement.Controls.View.Cl_Info();
            this.cl_InfoIcon21 = new IssueManagement.Controls.View.Cl_Info();
            this.frintWSDoneFlag = new elmeTia.Dictionary.Flags.FlagsLookUp.View.Cl_FlagsLookUpEdit();
            this.frintWSRejectedFlag = new elmeTia.Dictionary.Flags.FlagsLookUp.View.Cl_FlagsLookUpEdit();
            this.frintWSToCompletionFlag = new elmeTia.Dictionary.Flags.FlagsLookUp.View.Cl_FlagsLookUpEdit();
            this.frintWSCompletingFlag = new elmeTia.Dictionary.Flags.FlagsLookUp.View.Cl_FlagsLookUpEdit();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl10 = new DevExpress.XtraEditors.GroupControl();
            this.cl_InfoIcon14 = new IssueManagement.Controls.View.Cl_Info();
            this.cl_InfoIcon15 = new IssueManagement.Controls.View.Cl_Info();
            this.cl_InfoIcon16 = new IssueManagement.Controls.View.Cl_Info();
            this.cl_InfoIcon17 = new IssueManagement.Controls.View.Cl_Info();
            this.frintSIDoneFlag = new elmeTia.Dictionary.Flags.FlagsLookUp.View.Cl_FlagsLookUpEdit();
            this.frintSIRejectedFlag = new elmeTia.Dictionary.Flags.FlagsLookUp.View.Cl_FlagsLookUpEdit();
            this.frintSIToCompletionFlag = new elmeTia.Dictionary.Flags.FlagsLookUp.View.Cl_FlagsLookUpEdit();
            this.frintSICompletingFlag = new elmeTia.Dictionary.Flags.FlagsLookUp.View.Cl_FlagsLookUpEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl7 = new DevExpress.XtraEditors.GroupControl();
            this.cl_InfoIcon6 = new IssueManagement.Controls.View.Cl_Info();
            this.cl_InfoIcon5 = new IssueManagement.Controls.View.Cl_Info();
            this.cl_InfoIcon4 = new IssueManagement.Controls.View.Cl_Info();
            this.cl_InfoIcon3 = new IssueManagement.Controls.View.Cl_Info();
            this.frintSODoneFlag = new elmeTia.Dictionary.Flags.FlagsLookUp.View.Cl_FlagsLookUpEdit();
            this.frintSORejectedFlag = new elmeTia.Dictionary.Flags.FlagsLookUp.View.Cl_FlagsLookUpEdit();
            this.frintSOToCompletionFlag = new elmeTia.Dictionary.Flags.FlagsLookUp.View.Cl_FlagsLookUpEdit();
            this.frintSOCompletingFlag = new elmeTia.Dictionary.Flags.FlagsLookUp.View.Cl_FlagsLookUpEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.tabSerialNumbers = new DevExpress.XtraTab.XtraTabPage();
            this.gpcSerialNumber = new DevExpress.XtraEditors.GroupControl();
            this.frinfoSerialNumberPlus = new IssueManagement.Controls.View.Cl_Info();
            this.frintSerialNumberExtendedField = new elmeTia.Dictionary.ExtendedOwnField.View.Cl_ExtendedOwnFieldLookUpEdit();
            this.frbitRepeatSerialNumbers = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.frbitHandleSerialNumbers = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.tabSettings)).BeginInit();
            this.tabSettings.SuspendLayout();
            this.tabParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gpcAutomaticCompletation)).BeginInit();
            this.gpcAutomaticCompletation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frbitSelectFullScreen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frintUserGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpExtendedFields)).BeginInit();
            this.grpExtendedFields.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frintSIdfDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frintSIdfPerson.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frintExtendedFieldZKDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frintExtendedFieldZK.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frintExtendFieldDateWZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frintExtendFieldDateFS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frintExtendedFieldWZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frintExtendedFieldFS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTowarEdytowanyPokaz)).BeginInit();
            this.grpTowarEdytowanyPokaz.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frbitSetAsProduct.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpDodanyTowarPokaz)).BeginInit();
            this.grpDodanyTowarPokaz.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frbitDontShowMessageAfterCompletation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frbitSkipReservationsIfProductsLack.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frbitAllowCompletionInRealNumbers.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frbitShowLineDescriptionDuringCompletion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frbitUseCollector.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frintProductIgnoreAttribute.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frtxtSufix.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frtxtPrefix.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frbitAutocompletationMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frintShowOptionImage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsShowImageOption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frbitChoosenProduct.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frintImageType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clEValueBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frbitNextProductFashion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frintProductAttribute.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frbitCheckScanningOrder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frbitMultiScanning.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frbitGroupSameProduct.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frbitBlock.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frbitBuffer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frbitStorageEffect.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frtxtDaysFrward.Properties)).BeginInit();
            this.tabAddionalCodes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grcOwnField)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsFileColumn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvOwnFileds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.tabDocuments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gpcCompletionWS)).BeginInit();
            this.gpcCompletionWS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frbitSaveIncompleteWS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
            this.groupControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frintPrintAfterCompletionStartedOptions.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frbitPrintEndDocument.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frbitPrintAfterCompletionStarted.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frintGenerateDifferentialSalesOrderConditionFlag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frintSaveIncompleteSOConditionFlag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frintGenerateDifferentialSalesOrderCondition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frbitGenerateDifferentialSalesOrder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frintSaveIncompleteConditionSO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frintDocumentTypeOwnField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frbitSaveIncompleteSO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frintActionAfterSOCompletation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionAfterCompletionSO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frbitShowAdvanceSalesOrder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frintCompleteDocumentOnlyWithFlag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frbitShowRealizedSO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frbitShowWT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frbitShowGIN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frbitShowAutoWS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frbitShowBillOfSale.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frbitShowSO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frbitShowWS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frbitShowSI.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clEProductBindingSource)).BeginInit();
            this.tabShipments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl14)).BeginInit();
            this.groupControl14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frintExtendedFieldQuantityWarrantyCards.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frbitHandleWarriantyCards.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl13)).BeginInit();
            this.groupControl13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frbitHandleVirtualProductSet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpShipments)).BeginInit();
            this.grpShipments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frbitCreateShipments.Properties)).BeginInit();
            this.tabPrint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl6)).BeginInit();
            this.groupControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frbitPrintDescFromProduct.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frbitPrintShowLocalization.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frbitPrintShowBarcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frbitPrintShowService.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tabAddional.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpBlockDocumentAfterCompletation)).BeginInit();
            this.grpBlockDocumentAfterCompletation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frbitBlockDocumentAfterCompletation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl17)).BeginInit();
            this.groupControl17.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frintWTDoneFlag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frintWTRejectedFlag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frintWTToCompletionFlag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frintWTCompletingFlag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl16)).BeginInit();
            this.groupControl16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frintGINDoneFlag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frintGINRejectedFlag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frintGINToCompletionFlag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frintGINCompletingFlag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl15)).BeginInit();
            this.groupControl15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frintBillOfSaleDoneFlag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frintBillOfSaleRejectedFlag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frintBillOfSaleToCompletionFlag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frintBillOfSaleCompletingFlag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl12)).BeginInit();
            this.groupControl12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frbitChangeFlagOnParentOrChildDocument.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl11)).BeginInit();
            this.groupControl11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frintWSDoneFlag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frintWSRejectedFlag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frintWSToCompletionFlag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frintWSCompletingFlag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl10)).BeginInit();
            this.groupControl10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frintSIDoneFlag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frintSIRejectedFlag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frintSIToCompletionFlag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frintSICompletingFlag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl7)).BeginInit();
            this.groupControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frintSODoneFlag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frintSORejectedFlag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frintSOToCompletionFlag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frintSOCompletingFlag.Properties)).BeginInit();
            this.tabSerialNumbers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gpcSerialNumber)).BeginInit();
            this.gpcSerialNumber.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frintSerialNumberExtendedField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frbitRepeatSerialNumbers.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frbitHandleSerialNumbers.Properties)).BeginInit();
            this.SuspendLayout();
            this.tabSettings.SelectedTabPage = this.tabParameters;
            this.tabSettings.Size = new System.Drawing.Size(747, 746);
            this.tabSettings.TabIndex = 0;
            this.tabSettings.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabParameters,
            this.tabSerialNumbers,
            this.tabDocuments,
            this.tabAddionalCodes,
            this.tabShipments,
            this.tabPrint,
            this.tabAddional});
            // 
            // btnSave
            // 
            this.btnSave.Appearance.BackColor = System.Drawing.Color.White;
            this.btnSave.Appearance.BorderColor = System.Drawing.Color.FromArgb(178, 178, 178);
            this.btnSave.Appearance.Options.UseBackColor = true;
            this.btnSave.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.btnSave.Location = new System.Drawing.Point(594, 756);
            this.btnSave.Margin = new System.Windows.Forms.Padding(3, 15, 3, 5);
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.BackColor = System.Drawing.Color.White;
            this.btnCancel.Appearance.BorderColor = System.Drawing.Color.FromArgb(178, 178, 178);
            this.btnCancel.Appearance.Options.UseBackColor = true;
            this.btnCancel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.btnCancel.Location = new System.Drawing.Point(675, 756);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 15, 3, 5);
            // 
            // tabParameters
            // 
            this.tabParameters.Controls.Add(this.gpcAutomaticCompletation);
            this.tabParameters.Controls.Add(this.grpExtendedFields);
            this.tabParameters.Controls.Add(this.grpTowarEdytowanyPokaz);
            this.tabParameters.Controls.Add(this.grpDodanyTowarPokaz);
            this.tabParameters.Margin = new System.Windows.Forms.Padding(0);
            this.tabParameters.Name = "tabParameters";
            this.tabParameters.Padding = new System.Windows.Forms.Padding(4);
            this.tabParameters.Size = new System.Drawing.Size(745, 721);
            this.tabParameters.Text = "Parametry";
            // 
            // gpcAutomaticCompletation
            // 
            this.gpcAutomaticCompletation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gpcAutomaticCompletation.Controls.Add(this.cl_InfoIcon7);
            this.gpcAutomaticCompletation.Controls.Add(this.frbitSelectFullScreen);
            this.gpcAutomaticCompletation.Controls.Add(this.frintUserGroup);
            this.gpcAutomaticCompletation.Controls.Add(this.labelControl9);
            this.gpcAutomaticCompletation.Location = new System.Drawing.Point(4, 622);
            this.gpcAutomaticCompletation.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.gpcAutomaticCompletation.Name = "gpcAutomaticCompletation";
            this.gpcAutomaticCompletation.Size = new System.Drawing.Size(737, 91);
            this.gpcAutomaticCompletation.TabIndex = 3;
            this.gpcAutomaticCompletation.Text = "Automatyczne okno kompletacji";
            // 
            // cl_InfoIcon7
            // 
            this.cl_InfoIcon7.BackColor = System.Drawing.Color.Transparent;
            this.cl_InfoIcon7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cl_InfoIcon7.BackgroundImage")));
            this.cl_InfoIcon7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cl_InfoIcon7.InfoText = "Określa grupę użytkowników, dla których po uruchomieniu Navireo automatycznie pokaż" +
    "e się okno kompletacji.";
            this.cl_InfoIcon7.InfoTitle = "";
            this.cl_InfoIcon7.Location = new System.Drawing.Point(379, 32);
            this.cl_InfoIcon7.Name = "cl_InfoIcon7";
            this.cl_InfoIcon7.Size = new System.Drawing.Size(18, 16);
            this.cl_InfoIcon7.TabIndex = 43;
            // 
            // frbitSelectFullScreen
            // 
            this.frbitSelectFullScreen.EditValue = true;
            this.frbitSelectFullScreen.Location = new System.Drawing.Point(17, 61);
            this.frbitSelectFullScreen.Name = "frbitSelectFullScreen";
            this.frbitSelectFullScreen.Properties.Caption = "Uruchom autokompletację w pełnym oknie";
            this.frbitSelectFullScreen.Size = new System.Drawing.Size(227, 20);
            this.frbitSelectFullScreen.TabIndex = 3;
            // 
            // frintUserGroup
            // 
            this.frintUserGroup.Location = new System.Drawing.Point(151, 30);
            this.frintUserGroup.Name = "frintUserGroup";
            this.frintUserGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "Usun", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.frintUserGroup.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Nazwa", 37, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.frintUserGroup.Properties.DisplayMember = "Name";
            this.frintUserGroup.Properties.NullText = "Wybierz grupę użytkownika";
            this.frintUserGroup.Properties.ValueMember = "Id";
            this.frintUserGroup.Size = new System.Drawing.Size(221, 20);
            this.frintUserGroup.TabIndex = 1;
            this.frintUserGroup.ToolTip = "Nazwa";
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(17, 33);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(128, 13);
            this.labelControl9.TabIndex = 0;
            this.labelControl9.Text = "Grupa uż. kompletujących:";
            // 
            // grpExtendedFields
            // 
            this.grpExtendedFields.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpExtendedFields.Controls.Add(this.frintSIdfDate);
            this.grpExtendedFields.Controls.Add(this.lblSIdfDate);
            this.grpExtendedFields.Controls.Add(this.lblSIdfPerson);
            this.grpExtendedFields.Controls.Add(this.frintSIdfPerson);
            this.grpExtendedFields.Controls.Add(this.frintExtendedFieldZKDate);
            this.grpExtendedFields.Controls.Add(this.lblCompletationDate);
            this.grpExtendedFields.Controls.Add(this.frintExtendedFieldZK);
            this.grpExtendedFields.Controls.Add(this.lblCompletingPerson);
            this.grpExtendedFields.Controls.Add(this.frintExtendFieldDateWZ);
            this.grpExtendedFields.Controls.Add(this.frintExtendFieldDateFS);
            this.grpExtendedFields.Controls.Add(this.frintExtendedFieldWZ);
            this.grpExtendedFields.Controls.Add(this.frintExtendedFieldFS);
            this.grpExtendedFields.Controls.Add(this.lblExtendFieldDataWZ);
            this.grpExtendedFields.Controls.Add(this.lblExtendFieldDataFS);
            this.grpExtendedFields.Controls.Add(this.labelControl3);
            this.grpExtendedFields.Controls.Add(this.lblPoleWlasne);
            this.grpExtendedFields.Location = new System.Drawing.Point(4, 466);
            this.grpExtendedFields.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.grpExtendedFields.Name = "grpExtendedFields";
            this.grpExtendedFields.Size = new System.Drawing.Size(737, 150);
            this.grpExtendedFields.TabIndex = 2;
            this.grpExtendedFields.Text = "Pola rozszerzone dokumentu";
            // 
            // frintSIdfDate
            // 
            this.frintSIdfDate.FieldType = elmeTia.Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldType.Date;
            this.frintSIdfDate.Location = new System.Drawing.Point(502, 60);
            this.frintSIdfDate.Margin = new System.Windows.Forms.Padding(3, 3, 20, 3);
            this.frintSIdfDate.Name = "frintSIdfDate";
            this.frintSIdfDate.ObjectType = elmeTia.Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.WarehouseDocumentFS;
            this.frintSIdfDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "Usun", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.frintSIdfDate.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Nazwa pola", 37, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.frintSIdfDate.Properties.DisplayMember = "Name";
            this.frintSIdfDate.Properties.NullText = "Wybierz pole rozszerzone";
            this.frintSIdfDate.Properties.ValueMember = "Id";
            this.frintSIdfDate.Size = new System.Drawing.Size(143, 20);
            this.frintSIdfDate.TabIndex = 23;
            this.frintSIdfDate.ToolTip = "Nazwa pola";
            // 
            // lblSIdfDate
            // 
            this.lblSIdfDate.Location = new System.Drawing.Point(383, 63);
            this.lblSIdfDate.Margin = new System.Windows.Forms.Padding(30, 3, 3, 3);
            this.lblSIdfDate.Name = "lblSIdfDate";
            this.lblSIdfDate.Size = new System.Drawing.Size(113, 13);
            this.lblSIdfDate.TabIndex = 22;
            this.lblSIdfDate.Text = "Data zakończenia FSzk:";
            // 
            // lblSIdfPerson
            // 
            this.lblSIdfPerson.Location = new System.Drawing.Point(17, 63);
            this.lblSIdfPerson.Name = "lblSIdfPerson";
            this.lblSIdfPerson.Size = new System.Drawing.Size(126, 13);
            this.lblSIdfPerson.TabIndex = 21;
            this.lblSIdfPerson.Text = "Osoba kompletująca FSzk:";
            // 
            // frintSIdfPerson
            // 
            this.frintSIdfPerson.FieldType = elmeTia.Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldType.String;
            this.frintSIdfPerson.Location = new System.Drawing.Point(149, 60);
            this.frintSIdfPerson.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.frintSIdfPerson.Name = "frintSIdfPerson";
            this.frintSIdfPerson.ObjectType = elmeTia.Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.WarehouseDocumentFS;
            this.frintSIdfPerson.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "Usun", -1, true, true, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.frintSIdfPerson.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Nazwa pola", 37, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.frintSIdfPerson.Properties.DisplayMember = "Name";
            this.frintSIdfPerson.Properties.NullText = "Wybierz pole rozszerzone";
            this.frintSIdfPerson.Properties.ValueMember = "Id";
            this.frintSIdfPerson.Size = new System.Drawing.Size(143, 20);
            this.frintSIdfPerson.TabIndex = 20;
            this.frintSIdfPerson.ToolTip = "Nazwa pola";
            // 
            // frintExtendedFieldZKDate
            // 
            this.frintExtendedFieldZKDate.FieldType = elmeTia.Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldType.Date;
            this.frintExtendedFieldZKDate.Location = new System.Drawing.Point(502, 120);
            this.frintExtendedFieldZKDate.Margin = new System.Windows.Forms.Padding(3, 3, 20, 3);
            this.frintExtendedFieldZKDate.Name = "frintExtendedFieldZKDate";
            this.frintExtendedFieldZKDate.ObjectType = elmeTia.Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.WarehouseDocumentZK;
            this.frintExtendedFieldZKDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "Usun", -1, true, true, false, editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.frintExtendedFieldZKDate.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Nazwa pola", 37, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.frintExtendedFieldZKDate.Properties.DisplayMember = "Name";
            this.frintExtendedFieldZKDate.Properties.NullText = "Wybierz pole rozszerzone";
            this.frintExtendedFieldZKDate.Properties.ValueMember = "Id";
            this.frintExtendedFieldZKDate.Size = new System.Drawing.Size(143, 20);
            this.frintExtendedFieldZKDate.TabIndex = 19;
            this.frintExtendedFieldZKDate.ToolTip = "Nazwa pola";
            // 
            // lblCompletationDate
            // 
            this.lblCompletationDate.Location = new System.Drawing.Point(383, 123);
            this.lblCompletationDate.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.lblCompletationDate.Name = "lblCompletationDate";
            this.lblCompletationDate.Size = new System.Drawing.Size(106, 13);
            this.lblCompletationDate.TabIndex = 18;
            this.lblCompletationDate.Text = "Data zakończenia ZK: ";
            // 
            // frintExtendedFieldZK
            // 
            this.frintExtendedFieldZK.FieldType = elmeTia.Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldType.String;
this.frintExtendedFieldZK.Location = new System.Drawing.Point(149, 120);
            this.frintExtendedFieldZK.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.frintExtendedFieldZK.Name = "frintExtendedFieldZK";
            this.frintExtendedFieldZK.ObjectType = elmeTia.Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.WarehouseDocumentZK;
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
            InitializeComponentPart6();
        }
        #endregion
    }
}
