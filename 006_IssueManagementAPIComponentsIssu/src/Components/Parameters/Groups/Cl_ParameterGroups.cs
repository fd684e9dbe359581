/*
 * Typed views over the string-keyed parameter object. Each property reads its pa_* value through
 * the indexer on every access, with no caching, and converts it with three helpers. Text gives an
 * invariant-culture string, Bool and Int parse it, and unparsable values read as false or null. A
 * few members write back through the same indexer, and the integration group also consults a
 * license delegate.
 */
using System;
using System.Globalization;
using System.Linq;
using elmeTia.Utilities;

namespace IssueManagementAPI.Components.Parameters.Groups
{
    /// <summary>
    /// Grupa parametrów: czyta i zapisuje wartości pa_* obiektu parametrów (tekst: True/False, liczby).
    /// </summary>
    public abstract class Cl_ParameterGroup
    {
        /// <summary>
        /// This is the shared store, so a value written through one group is seen by every group
        /// built on the same object.
        /// </summary>
        protected readonly I_IssueManagementParameters vrcParameters;

        protected Cl_ParameterGroup(I_IssueManagementParameters vrpParameters)
        {
            vrcParameters = vrpParameters;
        }

        /// <summary>
        /// Only text that bool.TryParse reads as true, such as "True" or "true", gives true. Values
        /// like "1" or empty text give false.
        /// </summary>
        protected bool Bool(string vrpName) => bool.TryParse(Text(vrpName), out var vrlValue) && vrlValue;

        /// <summary>
        /// Null, gdy parametr jest pusty albo 0 (nic nie wybrano).
        /// </summary>
        protected int? Int(string vrpName) => int.TryParse(Text(vrpName), NumberStyles.Integer, CultureInfo.InvariantCulture, out var vrlValue) && vrlValue != 0 ? vrlValue : (int?)null;

        /// <summary>
        /// A missing value becomes empty text, so Bool returns false and Int returns null instead
        /// of failing.
        /// </summary>
        protected string Text(string vrpName) => Convert.ToString(vrcParameters[vrpName], CultureInfo.InvariantCulture) ?? string.Empty;
    }

    public class Cl_MainParameters : Cl_ParameterGroup
    {
        public Cl_MainParameters(I_IssueManagementParameters vrpParameters) : base(vrpParameters) { }

        public bool AutoSave => Bool("pa_AutoSave");
        public string Prefix => Text("pa_Prefix");
        public string Sufix => Text("pa_Sufix");
        public bool ShowLineDescriptionDuringCompletion => Bool("pa_ShowLineDescriptionDuringCompletion");
        public bool AllowCompletionInRealNumbers => Bool("pa_AllowCompletionInRealNumbers");
        public bool SetAsProduct => Bool("pa_SetAsProduct");
        public bool GroupSameProducts => Bool("pa_GroupSameProducts");
        /// <summary>
        /// Null when unset or 0. Cl_LinesLoader then passes 0, which turns off its ignore filter.
        /// </summary>
        public int? ProductIgnoreAttribute => Int("pa_ProductIgnoreAttribute");
    }

    /// <summary>
    /// Integracje; programy dodatkowe są dostępne tylko, gdy obejmuje je licencja programu.
    /// </summary>
    public class Cl_IntegrationParameters : Cl_ParameterGroup
    {
        /// <summary>
        /// The delegate is invoked on each check, so every call sees the license it returns at that
        /// moment.
        /// </summary>
        private readonly Func<Cl_License> vrcLicense;

        public Cl_IntegrationParameters(I_IssueManagementParameters vrpParameters, Func<Cl_License> vrpLicense) : base(vrpParameters)
        {
            vrcLicense = vrpLicense;
        }

        public bool HandleWarrantyCards => Bool("pa_HandleWarrantyCards");
        public bool IsWarrantyCardProgramExists() => IsPurchased(E_AddOnProgram.WarrantyCards);
        public bool IsShipmentProgramExists() => IsPurchased(E_AddOnProgram.Shipments);
        public bool IsProductModulesProgramExists() => IsPurchased(E_AddOnProgram.ProductModules);

        /// <summary>
        /// A null license, or one without the program, gives false. The == true comparison turns
        /// the nullable result into a plain bool.
        /// </summary>
        private bool IsPurchased(E_AddOnProgram vrpProgram) => vrcLicense()?.AddOnPrograms.Contains(vrpProgram) == true;
    }

    public class Cl_DocumentsParameters : Cl_ParameterGroup
    {
        public Cl_DocumentsParameters(I_IssueManagementParameters vrpParameters) : base(vrpParameters) { }

        public bool ShowGoodIssueNote => Bool("pa_ShowGIN");
        /// <summary>
        /// Property names do not always match their keys. For example, ShowReceipt reads
        /// pa_ShowBillOfSale and ShowGoodIssueNote reads pa_ShowGIN.
        /// </summary>
        public bool ShowReceipt => Bool("pa_ShowBillOfSale");
        public bool ShowSalesInvoice => Bool("pa_ShowSalesInvoice");
        public bool ShowSalesOrder => Bool("pa_ShowSalesOrder");
        public bool ShowWarehouseShipment => Bool("pa_ShowWarehouseShipment");
        public bool ShowWarehouseTransfer => Bool("pa_ShowWT");
        public bool ShowAutomaticWarehouseShipment => Bool("pa_ShowAutomaticWarehouseShipment");
        public bool ShowRealizedSO => Bool("pa_ShowRealizedSO");
        public bool ShowAdvanceSalesOrder => Bool("pa_ShowAdvanceSalesOrder");
    }

    public class Cl_SerialNumbersParameters : Cl_ParameterGroup
    {
        public Cl_SerialNumbersParameters(I_IssueManagementParameters vrpParameters) : base(vrpParameters) { }

        public bool HandleSerialNumbers => Bool("pa_HandleSerialNumbers");
        public bool RepeatSerialNumbers => Bool("pa_RepeatSerialNumbers");
    }

    /// <summary>
    /// Flagi zamówień od klienta: do kompletacji i w kompletacji (null, gdy nie wybrano).
    /// </summary>
    public class Cl_AddionalParameters : Cl_ParameterGroup
    {
        public Cl_AddionalParameters(I_IssueManagementParameters vrpParameters) : base(vrpParameters) { }

        /// <summary>
        /// A stored 0 reads as null, meaning no flag was chosen.
        /// </summary>
        public int? SOToCompletionFlag => Int("pa_ToCompletionFlag");
        public int? SOCompletingFlag => Int("pa_CompletingFlag");
    }

    /// <summary>
    /// Wydruki: drukarka (domyślna systemu, wybrana albo wybrana dla tego stanowiska) i opcje wydruku.
    /// </summary>
    public class Cl_PrintParameters : Cl_ParameterGroup
    {
        public Cl_PrintParameters(I_IssueManagementParameters vrpParameters) : base(vrpParameters) { }

        public bool AutoPrintAfterCompletionEnded => Bool("pa_AutoPrintEndDocument");

        public bool AutoPrintAfterCompletionStarted
        {
            get => Bool("pa_AutoPrintAfterCompletionStarted");
            // This stores a bool object, not text. Text later converts it to "True" or "False",
            // which Bool parses back.
            set => vrcParameters["pa_AutoPrintAfterCompletionStarted"] = value;
        }

        /// <summary>
        /// 0: drukarka domyślna systemu, 1: drukarka z pa_DefaultPrinter.
        /// </summary>
        public int PrinterType => Int("pa_PrinterType") ?? 0;
        /// <summary>
        /// Used only when PrinterType is 1; see Cl_SettingsPrinterManager.
        /// </summary>
        public string DefaultPrinter => Text("pa_DefaultPrinter");
        /// <summary>
        /// When this is on and WorkstationPrinter is not empty, the workstation printer takes
        /// precedence over PrinterType.
        /// </summary>
        public bool IsPrinterWorkstation => Bool("pa_IsPrinterWorkstation");
        public string WorkstationPrinter => Text("pa_WorkstationPrinter");
        public bool PrintShowBarcode => Bool("pa_PrintShowBarcode");
        public bool PrintShowService => Bool("pa_PrintShowService");
        public bool PrintDescFromProduct => Bool("pa_PrintDescFromProduct");
    }

    /// <summary>
    /// Pola własne towaru, których wartości są dodatkowymi kodami kreskowymi (id pól po przecinku w pa_AnotherBarCode).
    /// </summary>
    public class Cl_AddionalBarcodes : Cl_ParameterGroup
    {
        public Cl_AddionalBarcodes(I_IssueManagementParameters vrpParameters) : base(vrpParameters) { }

        /// <summary>
        /// Exact string comparison against the split list; entries are not trimmed.
        /// </summary>
        public bool IsAddionalBarcodeFromOwnField(int vrpOwnFieldId) => Ids().Contains(vrpOwnFieldId.ToString());

        public void SetAddionalBarcodeToOwnField(int vrpOwnFieldId, bool vrpIsBarcode)
        {
            // Every existing copy of the id is removed first, so the id appears at most once
            // afterwards. For example, "3,5" with id 5 and false gives "3", and with id 8 and true
            // gives "3,5,8".
            var vrlIds = Ids().Where(i => i != vrpOwnFieldId.ToString()).ToList();
            if (vrpIsBarcode) vrlIds.Add(vrpOwnFieldId.ToString());
            vrcParameters["pa_AnotherBarCode"] = string.Join(",", vrlIds);
        }

        /// <summary>
        /// An empty parameter gives an empty array.
        /// </summary>
        private string[] Ids() => Text("pa_AnotherBarCode").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
    }
}
