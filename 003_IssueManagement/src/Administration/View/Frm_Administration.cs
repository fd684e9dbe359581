/*
 * Holds the administration settings form built on Frm_BaseAdministration, which also serves as the
 * I_OwnField for the ClP_OwnField it creates. The constructor first calls the base, then builds
 * the designer controls, the helper objects and the initial locked state of several editors.
 * LoadFileTypeDataSource fills a binding source from dictionary values when a connection exists
 * and then unlocks one checkbox. BindToParameters runs the base binding and then writes into
 * Cl_Common.Parameters the checked state of every grid row, two radio-group values and a derived
 * auto-print flag. BindToControls adds nothing to the base, so nothing in this class loads those
 * values back into the grid or the radio groups.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using elmeTia.Controls.Administration.View;
using elmeTia.Controls.ModulesFormManager.ModulesLoader.Loader.DirectoryModulesLoader;
using elmeTia.Dictionary.Dictionary.Business;
using elmeTia.Dictionary.Dictionary.Entity;
using elmeTia.Dictionary.ExtendedOwnField.View;
using elmeTia.Dictionary.Flags.FlagsLookUp.View;
using elmeTia.Dictionary.UserGroup.View;
using elmeTia.Product.AttributeLookUpEdit.View;
using elmeTia.Utilities;
using IssueManagement.Controls.View;
using IssueManagement.Interface;
using IssueManagement.Presenter;
using IssueManagement.Print.PrintDocumentSettings.View;
using IssueManagement.Utilities;
using IssueManagementAPI.Components.OwnField.Entity;

namespace IssueManagement.Administration.View
{
	public partial class Frm_Administration : Frm_BaseAdministration, I_OwnField
	{
		/// <summary>
		/// Assigned once in the constructor with this form as its argument, which this form can
		/// supply because it implements I_OwnField.
		/// </summary>
		private ClP_OwnField vrcOwnField;

		/// <summary>
		/// Readonly, so it can only be assigned in the constructor. If anything before its
		/// assignment inside the try block throws, it stays null while the form closes.
		/// </summary>
		private readonly Cl_DatabaseManager vrcDatabaseManager;

		private bool vrcShipmentsExists;

		private bool vrcFashionExists;


		private XtraTabPage tabParameters;

		private XtraTabPage tabAddionalCodes;

		private GroupControl grpExtendedFields;

		private LabelControl labelControl3;

		private LabelControl lblPoleWlasne;

		private GroupControl grpTowarEdytowanyPokaz;

		/// <summary>
		/// A RadioGroup despite its prefix. BindToParameters stores the string form of its
		/// EditValue under "pa_SetAsProduct".
		/// </summary>
		private RadioGroup frbitSetAsProduct;

		private GroupControl grpDodanyTowarPokaz;

		private LabelControl lblShowDocuments2;

		private LabelControl lblShowDocuments;

		private CheckEdit frbitGroupSameProduct;

		private CheckEdit frbitBlock;

		private CheckEdit frbitBuffer;

		private CheckEdit frbitStorageEffect;

		private SpinEdit frtxtDaysFrward;

		private GroupControl groupControl2;

		private GridControl grcOwnField;

		/// <summary>
		/// BindToParameters treats every row of this view as a ClE_OwnField, so its data source
		/// must supply that type or the cast throws.
		/// </summary>
		private GridView grvOwnFileds;

		private GridColumn gridColumnCheck;

		private GridColumn gridColumnOwnField;

		private RepositoryItemCheckEdit repositoryItemCheckEdit1;

		private GridView gridView1;

		private GridColumn colId;

		private GridColumn colName;

		private GridColumn colChecked;

		private BackgroundWorker backgroundWorker1;

		private BindingSource bsFileColumn;

		private CheckEdit frbitMultiScanning;

		private CheckEdit frbitCheckScanningOrder;

		private XtraTabPage tabDocuments;

		private GroupControl groupControl3;

		private CheckEdit frbitShowSO;

		private CheckEdit frbitShowWS;

		private CheckEdit frbitShowSI;

		private GroupControl groupControl4;

		private LookUpEdit frintActionAfterSOCompletation;

		private LabelControl labelControl1;

		private BindingSource actionAfterCompletionSO;

		private BindingSource clEProductBindingSource;

		private XtraTabPage tabShipments;

		private GroupControl grpShipments;

		private CheckEdit frbitCreateShipments;

		private XtraTabPage tabPrint;

		private GroupControl groupControl6;

		private CheckEdit frbitPrintDescFromProduct;

		private CheckEdit frbitPrintShowLocalization;

		private CheckEdit frbitPrintShowBarcode;

		private CheckEdit frbitPrintShowService;

		private LabelControl labelControl2;

		private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errorProvider;

		private XtraTabPage tabAddional;

		private GroupControl groupControl7;

		private Cl_FlagsLookUpEdit frintSODoneFlag;

		private Cl_FlagsLookUpEdit frintSORejectedFlag;

		private Cl_FlagsLookUpEdit frintSOToCompletionFlag;

		private Cl_FlagsLookUpEdit frintSOCompletingFlag;

		private LabelControl labelControl7;

		private LabelControl labelControl6;

		private LabelControl labelControl5;

		private LabelControl labelControl4;

		private Cl_ProductAttributeLookUpEdit frintProductAttribute;

		private LabelControl labelControl8;

		/// <summary>
		/// LoadFileTypeDataSource calls BlockControl on this checkbox with false, the same second
		/// argument the constructor passes when the related checkbox is checked.
		/// </summary>
		private CheckEdit frbitNextProductFashion;

		private LabelControl labelControl10;

		/// <summary>
		/// The constructor calls the one-argument BlockControl overload on this editor, with no
		/// checkbox state involved.
		/// </summary>
		private LookUpEdit frintImageType;

		/// <summary>
		/// LoadFileTypeDataSource replaces this source's data with a fresh list of ClE_Value items,
		/// and only when a connection exists.
		/// </summary>
		private BindingSource clEValueBindingSource;

		private CheckEdit frbitChoosenProduct;

		private BindingSource bsShowImageOption;

		private LookUpEdit frintShowOptionImage;

		private LabelControl labelControl11;

		private CheckEdit frbitAutocompletationMode;

		private TextEdit frtxtSufix;

		private TextEdit frtxtPrefix;

		private LabelControl labelControl13;

		private LabelControl labelControl12;

		private XtraTabPage tabSerialNumbers;

		private GroupControl gpcSerialNumber;

		private CheckEdit frbitRepeatSerialNumbers;

		private LabelControl labelControl14;

		/// <summary>
		/// At construction its Checked state decides whether frintSerialNumberExtendedField and
		/// frbitRepeatSerialNumbers are locked.
		/// </summary>
		private CheckEdit frbitHandleSerialNumbers;

		private GroupControl groupControl11;

		private Cl_FlagsLookUpEdit frintWSDoneFlag;

		private Cl_FlagsLookUpEdit frintWSRejectedFlag;

		private Cl_FlagsLookUpEdit frintWSToCompletionFlag;

		private Cl_FlagsLookUpEdit frintWSCompletingFlag;

		private LabelControl labelControl19;

		private LabelControl labelControl20;

		private LabelControl labelControl21;

		private LabelControl labelControl22;

		private GroupControl groupControl10;

		private Cl_FlagsLookUpEdit frintSIDoneFlag;

		private Cl_FlagsLookUpEdit frintSIRejectedFlag;

		private Cl_FlagsLookUpEdit frintSIToCompletionFlag;

		private Cl_FlagsLookUpEdit frintSICompletingFlag;

		private LabelControl labelControl15;

		private LabelControl labelControl16;

		private LabelControl labelControl17;

		private LabelControl labelControl18;

		private GroupControl groupControl12;

		private CheckEdit frbitChangeFlagOnParentOrChildDocument;

		private GroupControl groupControl13;

		private CheckEdit frbitHandleVirtualProductSet;

		private LabelControl lblExtendFieldDataWZ;

		private LabelControl lblExtendFieldDataFS;

		private Cl_ExtendedOwnFieldLookUpEdit frintExtendedFieldFS;

		private Cl_ExtendedOwnFieldLookUpEdit frintExtendFieldDateWZ;

		private Cl_ExtendedOwnFieldLookUpEdit frintExtendFieldDateFS;

		private Cl_ExtendedOwnFieldLookUpEdit frintExtendedFieldWZ;

		private GroupControl groupControl14;

		/// <summary>
		/// At construction its Checked state decides whether
		/// frintExtendedFieldQuantityWarrantyCards is locked.
		/// </summary>
		private CheckEdit frbitHandleWarriantyCards;

		private GroupControl gpcAutomaticCompletation;

		private CheckEdit frbitSelectFullScreen;

		private Cl_UserGroupLookUpEdit frintUserGroup;

		private LabelControl labelControl9;

		private GroupControl groupControl15;

		private Cl_FlagsLookUpEdit frintBillOfSaleDoneFlag;

		private Cl_FlagsLookUpEdit frintBillOfSaleRejectedFlag;

		private Cl_FlagsLookUpEdit frintBillOfSaleToCompletionFlag;

		private Cl_FlagsLookUpEdit frintBillOfSaleCompletingFlag;

		private LabelControl labelControl23;

		private LabelControl labelControl24;

		private LabelControl labelControl25;

		private LabelControl labelControl26;

		private CheckEdit frbitShowBillOfSale;

		private Cl_ExtendedOwnFieldLookUpEdit frintExtendedFieldQuantityWarrantyCards;

		private Cl_ExtendedOwnFieldLookUpEdit frintSerialNumberExtendedField;

		private CheckEdit frbitShowAutoWS;

		private CheckEdit frbitShowWT;

		private CheckEdit frbitShowGIN;

		private GroupControl groupControl17;

		private Cl_FlagsLookUpEdit frintWTDoneFlag;

		private Cl_FlagsLookUpEdit frintWTRejectedFlag;

		private Cl_FlagsLookUpEdit frintWTCompletingFlag;

		private LabelControl labelControl31;

		private LabelControl labelControl32;

		private LabelControl labelControl33;

		private LabelControl labelControl34;

		private GroupControl groupControl16;

		private Cl_FlagsLookUpEdit frintGINDoneFlag;

		private Cl_FlagsLookUpEdit frintGINRejectedFlag;

		private Cl_FlagsLookUpEdit frintGINToCompletionFlag;

		private Cl_FlagsLookUpEdit frintGINCompletingFlag;

		private LabelControl labelControl27;

		private LabelControl labelControl28;

		private LabelControl labelControl29;

		private LabelControl labelControl30;

		private Cl_FlagsLookUpEdit frintWTToCompletionFlag;

		private LabelControl labelControl35;

		private GroupControl groupControl18;

		private Label label1;

		private Cl_ProductAttributeLookUpEdit frintProductIgnoreAttribute;

		private LabelControl labelControl36;

		private CheckEdit frbitShowRealizedSO;

		private Cl_OwnFieldLookUpEdit frintDocumentTypeOwnField;

		private GroupControl gpcCompletionWS;

		private CheckEdit frbitSaveIncompleteWS;

		private Cl_OwnFieldLookUpEdit frintGenerateDifferentialSalesOrderConditionFlag;

		private Cl_OwnFieldLookUpEdit frintSaveIncompleteSOConditionFlag;

		private RadioGroup frintGenerateDifferentialSalesOrderCondition;

		private CheckEdit frbitGenerateDifferentialSalesOrder;

		private RadioGroup frintSaveIncompleteConditionSO;

		private CheckEdit frbitSaveIncompleteSO;

		private CheckEdit frintCompleteDocumentOnlyWithFlag;

		private LabelControl lblCompleteDocumentType;

		private CheckEdit frbitUseCollector;

		private CheckEdit frbitShowLineDescriptionDuringCompletion;

		private CheckEdit frbitAllowCompletionInRealNumbers;

		private Cl_ExtendedOwnFieldLookUpEdit frintExtendedFieldZKDate;

		private LabelControl lblCompletationDate;

		private Cl_ExtendedOwnFieldLookUpEdit frintExtendedFieldZK;

		private LabelControl lblCompletingPerson;

		private GroupControl groupControl5;

		/// <summary>
		/// Its EditValue is used two ways: it is saved as a string parameter, and it is converted
		/// to an int and compared against E_PrintOptions values for the auto-print flag.
		/// </summary>
		private RadioGroup frintPrintAfterCompletionStartedOptions;

		private CheckEdit frbitPrintEndDocument;

		/// <summary>
		/// Checked together with frintPrintAfterCompletionStartedOptions to compute
		/// PrintParameters.AutoPrintAfterCompletionStarted.
		/// </summary>
		private CheckEdit frbitPrintAfterCompletionStarted;

		private UC_DocumentPrinter vruDefaultDocumentPrinter;

		private Cl_Info frinfoWarehouseMovement;

		private Cl_Info cl_InfoIcon7;

		private Cl_Info cl_Info7;

		private Cl_Info cl_InfoIcon9;

		private Cl_Info cl_InfoIcon12;

		private Cl_Info cl_InfoIcon35;

		private Cl_Info cl_Info3;

		private Cl_Info cl_InfoIcon10;

		private Cl_Info cl_Info2;

		private Cl_Info frinfoSerialNumberPlus;

		private Cl_Info frinfoSaveIncompleteWS;

		private Cl_Info frinfoGenerateDifferentialSalesOrder;

		private Cl_Info frinfoSaveIncompleteSOConditionFlag;

		private Cl_Info frinfoSaveIncompleteSO;

		private Cl_Info frinfoActionAfterCompletionPlus;

		private Cl_Info frinfoRealizedSalesOrderCompletation;

		private Cl_Info frinfoCompleteDocumentOnlyWithFlag;

		private Cl_Info frinfoWarrantyCardsPlus;

		private Cl_Info frinfoWarrantyCard;

		private Cl_Info frinfoProductModules;

		private Cl_Info frinfoShipments;

		private Cl_Info cl_Info1;

		private Cl_Info cl_InfoIcon31;

		private Cl_Info cl_InfoIcon32;

		private Cl_Info cl_InfoIcon33;

		private Cl_Info cl_InfoIcon34;

		private Cl_Info cl_InfoIcon27;

		private Cl_Info cl_InfoIcon28;

		private Cl_Info cl_Info34;

		private Cl_Info cl_InfoIcon30;

		private Cl_Info cl_InfoIcon23;

		private Cl_Info cl_InfoIcon24;

		private Cl_Info cl_InfoIcon25;

		private Cl_Info cl_InfoIcon26;

		private Cl_Info cl_InfoIcon22;

		private Cl_Info cl_InfoIcon18;

		private Cl_Info cl_InfoIcon19;

		private Cl_Info cl_InfoIcon20;

		private Cl_Info cl_InfoIcon21;

		private Cl_Info cl_InfoIcon14;

		private Cl_Info cl_InfoIcon15;

		private Cl_Info cl_InfoIcon16;

		private Cl_Info cl_InfoIcon17;

		private Cl_Info cl_InfoIcon6;

		private Cl_Info cl_InfoIcon5;

		private Cl_Info cl_InfoIcon4;

		private Cl_Info cl_InfoIcon3;

		private Cl_Info cl_InfoGroupSameProduct;

		private CheckEdit frbitShowAdvanceSalesOrder;

		private LabelControl lblSIdfPerson;

		private Cl_ExtendedOwnFieldLookUpEdit frintSIdfPerson;

		private Cl_ExtendedOwnFieldLookUpEdit frintSIdfDate;

		private LabelControl lblSIdfDate;

		private CheckEdit frbitSkipReservationsIfProductsLack;

		private Cl_Info cl_Info4;

		private CheckEdit frbitDontShowMessageAfterCompletation;

		private GroupControl grpBlockDocumentAfterCompletation;

		private Cl_Info cl_Info5;

		private CheckEdit frbitBlockDocumentAfterCompletation;

		/// <summary>
		/// The base receives Cl_Common.Common and a list with exactly one Cl_FoundModule. That
		/// module uses the process's current working directory from Directory.GetCurrentDirectory,
		/// which can differ from the executable's folder if the working directory was changed.
		/// </summary>
		public Frm_Administration() : base(Cl_Common.Common, new List<Cl_FoundModule<elmeTia.Controls.ModulesFormManager.ModulesForm.Presenter.I_MainProgram>>
		{
			new Cl_FoundModule<elmeTia.Controls.ModulesFormManager.ModulesForm.Presenter.I_MainProgram>(System.IO.Directory.GetCurrentDirectory(), new Cl_ProgramInformation())
		})
		{
			// Kept outside the try block, so a failure while building controls propagates to
			// whoever creates the form instead of being logged here.
			InitializeComponent();
			// All later setup depends on the controls that InitializeComponent created. Any
			// exception is logged through Cl_Common.Log and the form is closed, so a
			// half-initialised form is not left open.
			try
			{
				vrcOwnField = new ClP_OwnField(this);
				vrcDatabaseManager = new Cl_DatabaseManager();
				// Runs before the BlockControl calls, so those calls act on the controls as this
				// step leaves them.
				InitControlsBySystemType();
				BlockControl(frintImageType);
				// The second argument is the negated Checked state. For example, a checked
				// frbitHandleSerialNumbers passes false for this editor and for
				// frbitRepeatSerialNumbers on the next line. The state is read only once, right
				// after InitializeComponent.
				BlockControl(frintSerialNumberExtendedField, !frbitHandleSerialNumbers.Checked);
				BlockControl(frbitRepeatSerialNumbers, !frbitHandleSerialNumbers.Checked);
				BlockControl(frintExtendedFieldQuantityWarrantyCards, !frbitHandleWarriantyCards.Checked);
			}
			catch (Exception exception)
			{
				Cl_Common.Log.HandleException(exception);
				Close();
			}
		}

		public void LoadFileTypeDataSource()
		{
			// With no connection the method does nothing, so the binding source and
			// frbitNextProductFashion keep whatever state they already had.
			if (Cl_Connection.Connection != null)
			{
				// The dictionary is looked up with fixed arguments. Its Id then selects which
				// values the next call returns.
				ClE_Dictionary clE_Dictionary = ClM_Dictionary.GetDictionary(Cl_Connection.Connection, 0, elmeTia.Dictionary.Dictionary.Utilities.DictionaryType.File, 3004);
				List<ClE_Value> list = ClM_Value.GetValueList(Cl_Connection.Connection, clE_Dictionary.Id, false);
				// ToList creates a new List, so the binding source does not hold the same instance
				// that GetValueList returned.
				clEValueBindingSource.DataSource = list.ToList();
				BlockControl(frbitNextProductFashion, false);
			}
		}

		public override void BindToParameters()
		{
			// The base runs first, so any value it writes under a key that is also set below is
			// overwritten by this method.
			base.BindToParameters();
			// Each index from 0 to RowCount - 1 is passed to GetRow as a row handle. Every row's
			// Id is written with its Checked value, so unchecked rows are stored as well, not only
			// checked ones.
			for (int i = 0; i < grvOwnFileds.RowCount; i++)
			{
				ClE_OwnField clE_OwnField = (ClE_OwnField)grvOwnFileds.GetRow(i);
				Cl_Common.Parameters.AddionalBarcodes.SetAddionalBarcodeToOwnField(clE_OwnField.Id, clE_OwnField.Checked);
			}
			// Stored as the string form of EditValue. The statement that follows reads the same
			// EditValue again, this time converted to an int.
			Cl_Common.Parameters["pa_PrintAfterCompletionStartedOptions"] = frintPrintAfterCompletionStartedOptions.EditValue.ToString();
			Cl_Common.Parameters["pa_SetAsProduct"] = frbitSetAsProduct.EditValue.ToString();
			// Automatic printing after completion starts needs the checkbox checked and the option
			// PrintAutomatically or PrintAndShowPreview. Any other option value, such as
			// ShowPrintPreview, turns it off even when the box is checked. The && short-circuits, so
			// the option value is converted only when the box is checked.
			Cl_Common.Parameters.PrintParameters.AutoPrintAfterCompletionStarted = frbitPrintAfterCompletionStarted.Checked && (Convert.ToInt32(frintPrintAfterCompletionStartedOptions.EditValue) == (int)E_PrintOptions.PrintAutomatically || Convert.ToInt32(frintPrintAfterCompletionStartedOptions.EditValue) == (int)E_PrintOptions.PrintAndShowPreview);
		}

		/// <summary>
		/// Only calls the base. The grid checks and the radio-group values that BindToParameters
		/// writes are not read back into the controls by this class.
		/// </summary>
		public override void BindToControls()
		{
			base.BindToControls();
		}
	}
}
