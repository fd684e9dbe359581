/*
 * Connects the settings form's controls to the application's parameters, checks the entered
 * values, and adapts the controls to the licence and to the integration programs that are present.
 * Bind first loads a few values into controls directly through Init, then chains one binding per
 * control to a parameter name, and finally hands the binder to the printer control.
 * CreateValidation registers error rules as lambdas. Each lambda returns true when the current
 * control values are in an invalid combination. The load handler fills the lookup lists and then
 * enables or locks options. EnableWarrantyCards reads IsPlusGT, which only
 * InitControlsBySystemType assigns, so the Plus check has to run before it for its result to be
 * used.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using elmeTia.Controls.Administration.PropertyBinder;
using elmeTia.Controls.BaseForms.Utilities.ErrorProvider;
using IssueManagement.Interface;
using IssueManagement.Utilities;
using IssueManagementAPI.Components.OwnField.Entity;
using IssueManagementAPI.Components.Parameters.Groups;
using IssueManagementAPI.Constants;
using elmeTia.Utilities.MultiSystem.Utilities;
using elmeTia.Utilities.Sphere;
using elmeTia.Utilities.Sphere.Utilities;
#endregion

namespace IssueManagement.Administration.View
{
    public partial class Frm_Administration : elmeTia.Controls.Administration.View.Frm_BaseAdministration, I_OwnField
    {
        /// <summary>
        ///     Bind all controls
        /// </summary>
        public override I_Bindable<Control> Bind()
        {
            // Init writes values that need conversion or mapping (image type, the set-as-product
            // radio index, the print-after-start option) straight into controls, so it runs before
            // the binder chain is built.
            Init();
            // Each Bind call pairs one control with one parameter key and returns the same binder,
            // so the chain builds a single binder covering every listed setting. A control with no
            // Bind entry here is not saved through this binder.
            I_Bindable<Control> vrlBinder =
                new Cl_ParameterBinder(Cl_Common.Parameters).Bind(frbitStorageEffect, "pa_CallStorageEffect")
                    .Bind(frbitSkipReservationsIfProductsLack, "pa_SkipReservationsIfProductsLack")
                    .Bind(frbitBuffer, "pa_AutoSave")
                    .Bind(frbitBlock, "pa_BlockCrossScan")
                    .Bind(frbitGroupSameProduct, "pa_GroupSameProducts")
                    .Bind(frtxtDaysFrward, "pa_DaysForward")
                    .Bind(frbitSaveIncompleteWS, "pa_SaveIncompleteCompletion")
                    .Bind(frbitCheckScanningOrder, "pa_CheckScanningOrder")
                    .Bind(frbitShowSI, "pa_ShowSalesInvoice")
                    .Bind(frbitShowSO, "pa_ShowSalesOrder")
                    .Bind(frbitShowWS, "pa_ShowWarehouseShipment")
                    .Bind(frbitShowAutoWS, "pa_ShowAutomaticWarehouseShipment")
                    .Bind(frbitShowBillOfSale, "pa_ShowBillOfSale")
                    .Bind(frbitShowWT, "pa_ShowWT")
                    .Bind(frbitShowGIN, "pa_ShowGIN")
                    .Bind(frbitShowRealizedSO, "pa_ShowRealizedSO")
                    .Bind(frbitShowAdvanceSalesOrder, "pa_ShowAdvanceSalesOrder")
                    .Bind(frintExtendedFieldZK, "pa_CompletedExtendedFieldsZK")
                    .Bind(frintExtendedFieldZKDate, "pa_CompletedDateExtendedFieldsZK")
                    .Bind(frintSIdfPerson, "pa_SalesInvoiceDepositFinalOwnFieldPerson")
                    .Bind(frintSIdfDate, "pa_SalesInvoiceDepositFinalOwnFieldDate")
                    .Bind(frintActionAfterSOCompletation, "pa_ActionAfterCompletionSO")
                    .Bind(frbitCreateShipments, "pa_CreateShipment")
                    .Bind(frbitHandleVirtualProductSet, "pa_HandleVirtualProductSet")
                    .Bind(frbitHandleWarriantyCards, "pa_HandleWarrantyCards")
                    .Bind(frbitPrintAfterCompletionStarted, "pa_PrintAfterCompletionStarted")
                    .Bind(frbitPrintDescFromProduct, "pa_PrintDescFromProduct")
                    .Bind(frbitPrintShowBarcode, "pa_PrintShowBarcode")
                    .Bind(frbitPrintShowLocalization, "pa_PrintShowLocalization")
                    .Bind(frbitPrintShowService, "pa_PrintShowService")
                    .Bind(frbitAutocompletationMode, "pa_AutoCompletionMode")
                    .Bind(frbitDontShowMessageAfterCompletation, "pa_DontShowMessageAfterCompletation")
                    .Bind(frtxtPrefix, "pa_Prefix")
                    .Bind(frtxtSufix, "pa_Sufix")
                    .Bind(frintSOToCompletionFlag, "pa_ToCompletionFlag")
                    .Bind(frintSOCompletingFlag, "pa_CompletingFlag")
                    .Bind(frintSORejectedFlag, "pa_RejectedFlag")
                    .Bind(frintSODoneFlag, "pa_FinishedFlag")
                    .Bind(frintSIToCompletionFlag, "pa_SIToCompletionFlag")
                    .Bind(frintSICompletingFlag, "pa_SICompletingFlag")
                    .Bind(frintSIRejectedFlag, "pa_SIRejectedFlag")
                    .Bind(frintSIDoneFlag, "pa_SIFinishedFlag")
                    .Bind(frintWSToCompletionFlag, "pa_WSToCompletionFlag")
                    .Bind(frintWSCompletingFlag, "pa_WSCompletingFlag")
                    .Bind(frintWSRejectedFlag, "pa_WSRejectedFlag")
                    .Bind(frintWSDoneFlag, "pa_WSFinishedFlag")
                    .Bind(frintBillOfSaleToCompletionFlag, "pa_BillOfSaleToCompletionFlag")
                    .Bind(frintBillOfSaleCompletingFlag, "pa_BillOfSaleCompletingFlag")
                    .Bind(frintBillOfSaleRejectedFlag, "pa_BillOfSaleRejectedFlag")
                    .Bind(frintBillOfSaleDoneFlag, "pa_BillOfSaleFinishedFlag")
                    .Bind(frintGINToCompletionFlag, "pa_GINToCompletionFlag")
                    .Bind(frintGINCompletingFlag, "pa_GINCompletingFlag")
                    .Bind(frintGINRejectedFlag, "pa_GINRejectedFlag")
                    .Bind(frintGINDoneFlag, "pa_GINFinishedFlag")
                    .Bind(frintWTToCompletionFlag, "pa_WTToCompletionFlag")
                    .Bind(frintWTCompletingFlag, "pa_WTCompletingFlag")
                    .Bind(frintWTRejectedFlag, "pa_WTRejectedFlag")
                    .Bind(frintWTDoneFlag, "pa_WTFinishedFlag")
                    .Bind(frbitChangeFlagOnParentOrChildDocument, "pa_ChangeFlagOnParentOrChildDocument")
                    .Bind(frintShowOptionImage, "pa_ShowOptionImages")
                    .Bind(frintDocumentTypeOwnField, "pa_CreateDocumentOwnField")
                    .Bind(frintUserGroup, "pa_UserGroupAutoCompletion")
                    .Bind(frbitPrintEndDocument, "pa_AutoPrintEndDocument")
                    .Bind(frintProductAttribute, "pa_ProductAttribute")
                    .Bind(frintExtendedFieldFS, "pa_CompletedExtendedFieldFS")
                    .Bind(frintExtendedFieldWZ, "pa_CompletedExtendedFieldWT")
                    .Bind(frintExtendFieldDateFS, "pa_CompletedDateExtendedFieldFS")
                    .Bind(frintExtendFieldDateWZ, "pa_CompletedDateExtendedFieldWZ")
                    .Bind(frbitNextProductFashion, "pa_ShowNextProductFashionPicture")
                    .Bind(frintImageType, "pa_NextProductFashionPictureType")
                    .Bind(frbitSelectFullScreen, "pa_AutoCompletatinFullScreen")
                    .Bind(frbitChoosenProduct, "pa_ShowChoosenProduct")
                    .Bind(frbitMultiScanning, "pa_Multiscanning")
                    .Bind(frbitHandleSerialNumbers, "pa_HandleSerialNumbers")
                    .Bind(frintSerialNumberExtendedField, "pa_ProductSerialNumberExtendedField")
                    .Bind(frbitRepeatSerialNumbers, "pa_RepeatSerialNumbers")
                    .Bind(frintExtendedFieldQuantityWarrantyCards, "pa_ExtendedFieldQuantityWarrantyCards")
                    .Bind(frintProductIgnoreAttribute, "pa_ProductIgnoreAttribute")
                    .Bind(frbitSaveIncompleteSO, "pa_SaveIncompleteSO")
                    .Bind(frintSaveIncompleteConditionSO, "pa_SaveIncompleteConditionSO")
                    .Bind(frintSaveIncompleteSOConditionFlag, "pa_SaveIncompleteSOConditionFlag")
                    .Bind(frbitGenerateDifferentialSalesOrder, "pa_GenerateDifferentialSalesOrder")
                    .Bind(frintGenerateDifferentialSalesOrderCondition, "pa_GenerateDifferentialSalesOrderCondition")
                    .Bind(frintGenerateDifferentialSalesOrderConditionFlag, "pa_GenerateDifferentialSalesOrderConditionFlag")
                    .Bind(frintCompleteDocumentOnlyWithFlag, "pa_CompleteDocumentOnlyWithFlag")
                    .Bind(frbitUseCollector, "pa_UseCollector")
                    .Bind(frbitShowLineDescriptionDuringCompletion, "pa_ShowLineDescriptionDuringCompletion")
                    .Bind(frbitAllowCompletionInRealNumbers, "pa_AllowCompletionInRealNumbers")
                    .Bind(frbitUseCollector, "pa_UseCollector")
                    .Bind(frbitBlockDocumentAfterCompletation, "pa_BlockDocumentAfterCompletation");

            // The printer control is given the finished binder and the parameter set so it can add
            // its own printer settings. It relies on the parameter names that
            // SetDocumentPrinterParameters assigned during OnLoad.
            vruDefaultDocumentPrinter.SetDefaultPrinterParameter(vrlBinder, Cl_Common.Parameters);

            return vrlBinder;
        }

        protected override void OnLoad(EventArgs e)
        {
            // The printer parameter names are assigned before base.OnLoad runs, so they are
            // already set when the base form's load logic reaches the printer control.
            SetDocumentPrinterParameters();

            base.OnLoad(e);
        }

        protected override void Save()
        {
            base.Save();
        }

        protected override I_BaseErrorProvider<Control> CreateValidation()
        {
            // The provider collects rules that each pair a control with a predicate, a message and
            // a severity. A rule reports its error when its predicate returns true.
            Cl_ErrorProvider vrlProvider = new Cl_ErrorProvider();
            // The lambdas are evaluated when validation runs, not here, so they read the controls'
            // current values. Convert.ToInt32 turns a null EditValue into 0. For example, if the
            // action after completion is the own-field document option and no document-type field
            // is chosen, the first rule marks frintDocumentTypeOwnField as an error.
            vrlProvider
                .AddValidation(frintDocumentTypeOwnField, () => Convert.ToInt32(frintActionAfterSOCompletation.EditValue) == (int)E_SalesOrderCompletedAction.GenerateDocumentBasedOnOwnField && frintDocumentTypeOwnField.EditValue == null, "Wybierz pole", E_ErrorType.Error)
                    .AddValidation(frintImageType, () => frintImageType.EditValue == null && frbitNextProductFashion.Checked, "Wybierz typ zdjęcia produktu", E_ErrorType.Error)
                    .AddValidation(frintSerialNumberExtendedField, () => frbitHandleSerialNumbers.Checked && frintSerialNumberExtendedField.EditValue == null, "Wybierz numer seryjny", E_ErrorType.Error)
                    .AddValidation(frintExtendFieldDateFS, () => ValidateCompletationOwnField(frintExtendedFieldFS, frintExtendFieldDateFS), "Wybrane pole własne musi być inne niż pole własne określające osobę kompletującą dokument", E_ErrorType.Error)
                    .AddValidation(frintExtendFieldDateWZ, () => ValidateCompletationOwnField(frintExtendedFieldWZ, frintExtendFieldDateWZ), "Wybrane pole własne musi być inne niż pole własne określające osobę kompletującą dokument", E_ErrorType.Error)
                    .AddValidation(frintSIdfDate, () => ValidateCompletationOwnField(frintSIdfPerson, frintSIdfDate), "Wybrane pole własne musi być inne niż pole własne określające osobę kompletującą dokument", E_ErrorType.Error)
                    .AddValidation(frintSaveIncompleteSOConditionFlag, () => ValidateSelectedOwnFieldFlagForIncompleteSO(), "Nie wybrano pola własnego", E_ErrorType.Error)
                    .AddValidation(frintGenerateDifferentialSalesOrderConditionFlag, () => ValidateSelectedOwnFieldFlagForDifferentialSalesOrder(), "Nie wybrano pola własnego", E_ErrorType.Error);

            // The printer control adds its own error checks to the same provider, so one provider
            // covers both the form's rules and the printer settings.
            vruDefaultDocumentPrinter.CheckPrinterError(vrlProvider);

            return vrlProvider;
        }

        private void InitControlsBySystemType()
        {
            // The method only changes controls when the licence system is Sphere. For any other
            // system, every control keeps its designer state and IsPlusGT is not assigned.
            if (Cl_Common.Common.CurrentLicense.System == E_SystemType.Sphere)
            {
                frbitStorageEffect.Text += " (wymaga Sfery)";
                grpExtendedFields.Text += " (wymagają Sfery oraz Plusa)";
                frinfoWarehouseMovement.Location = new System.Drawing.Point(frinfoWarehouseMovement.Location.X + 75, frinfoWarehouseMovement.Location.Y);
                tabAddional.PageVisible = false;
                frintCompleteDocumentOnlyWithFlag.Enabled = false;
                gpcAutomaticCompletation.Visible = false;
                frbitNextProductFashion.Enabled = false;
                frbitPrintShowLocalization.Enabled = false;
                ShowSubjectInfoIcons(true);

                var isRedPlus = false;
                var isGreenPlus = false;
                var isBluePlus = false;

                // If opening the Sphere connection or checking for Plus throws, the exception is
                // logged and all three flags stay false. The form is then set up exactly as if no
                // Plus were installed.
                try
                {
                    using (var vrlSubiektSphere = new Cl_Sphere(E_InsertSystem.OsirisSphera))
                    {
                        Cl_SubiektPlusChecker vrlPlusChecker = new Cl_SubiektPlusChecker(vrlSubiektSphere);
                        isGreenPlus = vrlPlusChecker.HasGreenPlus();
                        isBluePlus = vrlPlusChecker.HasBluePlus();
                        isRedPlus = vrlPlusChecker.HasRedPlus();
                    }
                }
                catch (Exception vrlException)
                {
                    Cl_Common.Log.HandleException(vrlException);
                }

                // Any one of the three Plus variants counts as Plus. IsPlusGT records the result
                // for EnableWarrantyCards, which combines it with the presence of the
                // warranty-card program.
                if (isRedPlus || isGreenPlus || isBluePlus)
                {
                    IsPlusGT = true;
                    frbitHandleSerialNumbers.Enabled = true;
                    frintActionAfterSOCompletation.Enabled = true;
                    frintDocumentTypeOwnField.Enabled = true;
                    frbitHandleWarriantyCards.Enabled = true;
                    frintSerialNumberExtendedField.Enabled = true;
                    frbitRepeatSerialNumbers.Visible = true;
                    frintExtendedFieldQuantityWarrantyCards.Enabled = true;
                    frinfoSaveIncompleteSOConditionFlag.Visible = false;
                }
                else
                {
                    // Without Plus, the serial-number, warranty-card, action-after-completion and
                    // extended-field controls are disabled. The Plus info icons are shown, and the
                    // differential-order hint gets an extra note.
                    IsPlusGT = false;
                    frbitHandleSerialNumbers.Enabled = false;
                    frintActionAfterSOCompletation.Enabled = false;
                    frintDocumentTypeOwnField.Enabled = false;
                    frbitHandleWarriantyCards.Enabled = false;
                    frintSerialNumberExtendedField.Enabled = false;
                    frbitRepeatSerialNumbers.Visible = false;
                    frintExtendedFieldQuantityWarrantyCards.Enabled = false;
                    // The chained assignment sets all three info icons' Visible property to true.
                    frinfoSerialNumberPlus.Visible = frinfoWarrantyCardsPlus.Visible = frinfoActionAfterCompletionPlus.Visible = true;
                    frintExtendedFieldFS.Enabled = frintExtendedFieldWZ.Enabled = frintExtendedFieldZK.Enabled = frintExtendFieldDateFS.Enabled = frintExtendFieldDateWZ.Enabled = frintExtendedFieldZKDate.Enabled = false;
                    // Only the second entry, at index 1, of the save-incomplete condition list is
                    // disabled. The remaining entries stay selectable.
                    frintSaveIncompleteConditionSO.Properties.Items[1].Enabled = false;
                    frintSaveIncompleteSOConditionFlag.Enabled = false;
                    frinfoGenerateDifferentialSalesOrder.InfoText += ". Opcja generacji zamówień różnicowych wymaga Plusa";
                }
            }
        }

        private void SetDocumentPrinterParameters()
        {
            vruDefaultDocumentPrinter.PrinterTypeParameter = "pa_PrinterType";
            vruDefaultDocumentPrinter.PrinterParameter = "pa_DefaultPrinter";
            vruDefaultDocumentPrinter.IsPrinterWorkstationParameter = "pa_IsPrinterWorkstation";
            vruDefaultDocumentPrinter.PrinterWorkstationParameter = "pa_WorkstationPrinter";
        }

        private void grcOwnField_Load(object sender, EventArgs e)
        {
            // For each grid row, the check column is set to whether that own field's Id is
            // registered as a source of additional barcodes. With zero rows the loop does nothing,
            // and RefreshData still runs.
            for (var vrlIndex = 0; vrlIndex < grvOwnFileds.RowCount; vrlIndex++)
            {
                ClE_OwnField vrlOwnField = (ClE_OwnField)grvOwnFileds.GetRow(vrlIndex);
                grvOwnFileds.SetRowCellValue(vrlIndex, gridColumnCheck, Cl_Common.Parameters.AddionalBarcodes.IsAddionalBarcodeFromOwnField(vrlOwnField.Id));
            }

            grvOwnFileds.RefreshData();
        }

        private void EnableShipments()
        {
            // The result is kept in the vrcShipmentsExists field, so other code in the class can
            // read it after load.
            vrcShipmentsExists = Cl_Common.Parameters.IntegrationParameters.IsShipmentProgramExists();

            // When the shipment program is missing, the checkbox is blocked and the info icon is
            // shown. An option that was already checked is then cleared so it cannot stay on
            // without the program.
            BlockControl(frbitCreateShipments, !vrcShipmentsExists);
            frinfoShipments.Visible = !vrcShipmentsExists;

            if (frbitCreateShipments.Checked && !vrcShipmentsExists)
            {
                frbitCreateShipments.Checked = false;
            }
        }

        private void EnableProductModules()
        {
            // Unlike the shipment and warranty-card methods, this method does not change the
            // checkbox's Checked state. It only blocks the control and shows the info icon when
            // the product-modules program is missing.
            var isProductModuleExists = Cl_Common.Parameters.IntegrationParameters.IsProductModulesProgramExists();

            BlockControl(frbitHandleVirtualProductSet, !isProductModuleExists);
            frinfoProductModules.Visible = !isProductModuleExists;
        }

        private void EnableWarrantyCards()
        {
            var isWarrantyCardsExists = Cl_Common.Parameters.IntegrationParameters.IsWarrantyCardProgramExists();
            // On Sphere, the option needs both the program and Plus. On other systems, the program
            // alone is enough. For example, on Sphere with the program installed but no Plus,
            // willItBeEnable is false.
            var willItBeEnable = Cl_Common.Common.CurrentLicense.System == E_SystemType.Sphere ? (isWarrantyCardsExists && IsPlusGT) : isWarrantyCardsExists;

            BlockControl(frbitHandleWarriantyCards, !willItBeEnable);
            // The info icon depends only on whether the program exists, not on Plus. In the
            // Sphere-without-Plus case, the control is blocked but this icon stays hidden.
            frinfoWarrantyCard.Visible = !isWarrantyCardsExists;

            // A blocked option is also unchecked, so a saved true value cannot remain active while
            // the control is locked.
            if (!willItBeEnable)
            {
               frbitHandleWarriantyCards.Checked = false; 
            }

        }

        private void frbitHandleWarriantyCards_EditValueChanged(object sender, EventArgs e)
        {
            // The quantity extended field can only be edited while warranty cards are handled.
            // Unchecking the option locks the field.
            BlockControl(frintExtendedFieldQuantityWarrantyCards, !frbitHandleWarriantyCards.Checked);

            if (!frbitHandleWarriantyCards.Checked)
            {
                // Clearing the value when the option is unchecked stops a stale field selection
                // from staying bound to pa_ExtendedFieldQuantityWarrantyCards.
                frintExtendedFieldQuantityWarrantyCards.EditValue = null;
            }
        }

        private void LoadOwnFields()
        {
            vrcOwnField.LoadOwnFields();
        }

        private void Init()
        {
            // The image type is only assigned when the parameter exists. A stored value that is
            // not numeric would make Convert.ToInt32 throw.
            if (Cl_Common.Parameters["pa_NextProductFashionPictureType"] != null)
            {
                frintImageType.EditValue = Convert.ToInt32(Cl_Common.Parameters["pa_NextProductFashionPictureType"]);
            }

            // True maps to radio index 0 and false to index 1. A null value converts to false,
            // which selects index 1.
            if (Convert.ToBoolean(Cl_Common.Parameters.Main.SetAsProduct))
            {
                frbitSetAsProduct.SelectedIndex = 0;
            }
            else
            {
                frbitSetAsProduct.SelectedIndex = 1;
            }

            // A missing parameter converts to 0, and only values greater than 0 are written. So a
            // missing, zero or negative value leaves the control's current value unchanged.
            object vrlPrintAfterCompletationStartedOptionValue = Cl_Common.Parameters["pa_PrintAfterCompletionStartedOptions"];
            if (Convert.ToInt32(vrlPrintAfterCompletationStartedOptionValue) > 0)
            {
                frintPrintAfterCompletionStartedOptions.EditValue = Convert.ToInt32(vrlPrintAfterCompletationStartedOptionValue);
            }
        }

        public List<ClE_OwnField> DataSourceOwnFieldList
        {
            get
            {
                // The getter casts the binding source's DataSource directly. It returns null when
                // nothing is assigned and throws if the source holds anything other than a List of
                // ClE_OwnField.
                return (List<ClE_OwnField>)bsFileColumn.DataSource;
            }

            set
            {
                bsFileColumn.DataSource = value;
            }
        }

        private IList<KeyValuePair<int, string>> CreateActionAfterCompletionSO()
        {
            // The keys are enum members that are cast to int at the end. Those ints become the
            // stored pa_ActionAfterCompletionSO values that CreateValidation compares against
            // GenerateDocumentBasedOnOwnField.
            Dictionary<E_SalesOrderCompletedAction, string> vrlActionAfterCompletionSO =
                new Dictionary<E_SalesOrderCompletedAction, string>
                {
                    {
                        E_SalesOrderCompletedAction.Save,
                        "Zapisz kompletację"
                    },
                    {
                        E_SalesOrderCompletedAction.GenerateFW,
                        "Zapisz kompletację i wygeneruj PA"
                    },
                    {
                        E_SalesOrderCompletedAction.GenerateFSA,
                        "Zapisz kompletację i wygeneruj FS"
                    },
                    {
                        E_SalesOrderCompletedAction.GenerateWZ,
                        "Zapisz kompletację i wygeneruj WZ"
                    },
                };
            // The Ask entry is only offered while the collector option is unchecked. The list
            // therefore has five entries with the collector on and six with it off.
            // Frm_Ustawienia_Load builds this list once, when the form loads.
            if (!frbitUseCollector.Checked)
            {
                vrlActionAfterCompletionSO.Add(E_SalesOrderCompletedAction.Ask,
                    "Zapisz kompletację i zadaj pytanie");
            }
            vrlActionAfterCompletionSO.Add(E_SalesOrderCompletedAction.GenerateDocumentBasedOnOwnField,
                "Zapisz kompletację i wygeneruj dokument zapisany w polu własnym");
            // The enum keys are converted to int so the lookup can bind to the integer parameter
            // value. The dictionary is then turned into a list of key/value pairs for the data
            // source.
            return vrlActionAfterCompletionSO.ToDictionary(o => (int)o.Key, o => o.Value).ToList();
        }

        private IList<KeyValuePair<int, string>> CreateShowOptionImage()
        {
            // This holds three options, keyed by E_ShowOptionImage. Their int values are what
            // pa_ShowOptionImages stores through frintShowOptionImage.
            Dictionary<E_ShowOptionImage, string> vrlShowImageOption =
                new Dictionary<E_ShowOptionImage, string>
                {
                    {
                        E_ShowOptionImage.Empty,
                        "Nie wyświetlaj"
                    },
                    {
                        E_ShowOptionImage.GetNextImage,
                        "Kolejnego towaru"
                    },
                    {
                        E_ShowOptionImage.GetBeforeImage,
                        "Ostatnio zeskanowanego towaru"
                    }
                };
            return vrlShowImageOption.ToDictionary(o => (int)o.Key, o => o.Value).ToList();
        }

        private bool ValidateCompletationOwnField(elmeTia.Dictionary.ExtendedOwnField.View.Cl_ExtendedOwnFieldLookUpEdit vrlPersonControl, elmeTia.Dictionary.ExtendedOwnField.View.Cl_ExtendedOwnFieldLookUpEdit vrlDateControl)
        {
            // Returns true, meaning an error, only when both fields are chosen and point to the
            // same own field. For example, person 5 and date 5 give true, while person 5 with date
            // 7, or either one empty, give false.
            return vrlPersonControl.EditValue != null
                   && vrlDateControl.EditValue != null
                   && Convert.ToInt32(vrlPersonControl.EditValue) == Convert.ToInt32(vrlDateControl.EditValue);
        }

        private bool ValidateSelectedOwnFieldFlagForIncompleteSO()
        {
            // Reports an error only when saving incomplete orders is on, the condition value is 1,
            // and no flag field is chosen. A null condition converts to 0, so it never triggers
            // this rule.
            return frbitSaveIncompleteSO.Checked
                && Convert.ToInt32(frintSaveIncompleteConditionSO.EditValue) == 1
                && frintSaveIncompleteSOConditionFlag.EditValue == null;
        }

        private bool ValidateSelectedOwnFieldFlagForDifferentialSalesOrder()
        {
            // This also requires saving incomplete orders to be on. With frbitSaveIncompleteSO
            // unchecked, no differential-order flag is demanded, even when the differential option
            // itself is checked.
            return frbitSaveIncompleteSO.Checked
                && frbitGenerateDifferentialSalesOrder.Checked
                && Convert.ToInt32(frintGenerateDifferentialSalesOrderCondition.EditValue) == 1
                && frintGenerateDifferentialSalesOrderConditionFlag.EditValue == null;
        }

        private void Frm_Ustawienia_Load(object sender, EventArgs e)
        {
            // Own fields are loaded first, and then the lookup sources are filled. After that, the
            // Enable methods lock options depending on which external programs are present.
            LoadOwnFields();
            actionAfterCompletionSO.DataSource = CreateActionAfterCompletionSO();
            bsShowImageOption.DataSource = CreateShowOptionImage();
            EnableShipments();
            EnableProductModules();
            EnableWarrantyCards();

            // The result is kept in vrcFashionExists. File types are only loaded when the
            // tb_var_Model table exists in the database.
            vrcFashionExists = vrcDatabaseManager.IsTableExists("tb_var_Model");
            if (vrcFashionExists)
            {
                LoadFileTypeDataSource();
            }
        }
    }
}
