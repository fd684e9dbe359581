/*
 * Runs a scanner-window completion of one or more documents, from blocking and flagging them,
 * through counting scans, to saving the result. OnStartCompleting blocks a document, remembers its
 * flag, loads its lines into vrcProducts and replays its stored buffer rows. Each scan then raises
 * a line's Scanned and is tracked in vrcHistory (newest first) and in vrcEntries. SaveBuffer
 * stores unsaved scans and drops undone ones. SaveCompletion or CancelCompletion ends the run:
 * saving writes history, serial numbers, own fields and flags and may generate follow-up
 * documents, while cancelling only restores flags and unblocks. Behaviour is switched by named
 * parameters read through Flag and Number.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using Autofac;
using Dapper;
using DevExpress.XtraReports.UI;
using elmeTia.Dictionary.Flags.Business;
using elmeTia.Document.Utilities;
using elmeTia.Document.Wrapper.Document;
using elmeTia.Product.Business;
using elmeTia.Utilities;
using inWarrantyCard.Container;
using IssueManagement.DAL;
using IssueManagement.DAL.UnitOfWork;
using IssueManagement.Interface;
using IssueManagement.InversionOfControl;
using IssueManagement.Print;
using IssueManagement.Utilities;
using IssueManagement.Utilities.Scanner.Events;
using elmeTia.Utilities.MultiSystem.Utilities;
using elmeTia.Utilities.Sphere;
using IssueManagementAPI;
using IssueManagementAPI.Components.DocumentsUtilities;
using IssueManagementAPI.Components.DocumentsUtilities.Blockers;
using IssueManagementAPI.Components.DocumentsUtilities.Blockers.CompletionBlocker;
using IssueManagementAPI.Components.DocumentsUtilities.Entity;
using IssueManagementAPI.Components.DocumentsUtilities.LinesLoader;
using IssueManagementAPI.Components.DocumentsUtilities.LinesLoader.Entity;
using IssueManagementAPI.Components.DocumentsUtilities.LinesLoader.Utilities;
using IssueManagementAPI.Components.IssueManagement.BufferManager.Utilities;
using IssueManagementAPI.Components.IssueManagement.CompletionManagers.EndManager.EndCompletionDatabaseActions.WarriantyCards;
using IssueManagementAPI.Components.IssueManagement.SerialNumbersDuplicationChecker;
using IssueManagementAPI.Components.Print.View;
using IssueManagementAPI.Components.PrintSettings;
using IssueManagementAPI.Constants;
using ProductSet.API;

namespace IssueManagement.Presenter
{
    /// <summary>
    /// Kompletacja dokumentów w oknie skanera: blokada i flaga "kompletowany" na czas kompletacji,
    /// pozycje z ilościami zeskanowanymi, bufor (każde skanowanie jest wierszem bufora z jego numerami
    /// seryjnymi, więc przerwana kompletacja wraca po ponownym otwarciu), cofanie, zapis z historią,
    /// numerami seryjnymi, polami własnymi i flagą "gotowy".
    /// </summary>
    public abstract class ClP_BaseScanner : IDisposable
    {
        /// <summary>
        /// Część nazw parametrów flag wg typu dokumentu (pa_{0}CompletingFlag, pa_{0}FinishedFlag).
        /// </summary>
        private static readonly Dictionary<int, string> vrsFlagParameters = new Dictionary<int, string>
        {
            { (int)E_Type.SalesOrder, "" }, { (int)E_Type.SalesInvoice, "SI" }, { (int)E_Type.WarehouseShipment, "WS" }, { (int)E_Type.Receipt, "BillOfSale" }, { (int)E_Type.WarehouseTransfer, "WT" }, { (int)E_Type.GoodIssueNote, "GIN" }
        };

        /// <summary>
        /// Pola własne osoby i daty zakończenia kompletacji wg typu dokumentu (ZK, FS, WZ).
        /// </summary>
        private static readonly Dictionary<int, string[]> vrsCompletedFields = new Dictionary<int, string[]>
        {
            { (int)E_Type.SalesOrder, new[] { "pa_CompletedExtendedFieldsZK", "pa_CompletedDateExtendedFieldsZK" } },
            { (int)E_Type.SalesInvoice, new[] { "pa_CompletedExtendedFieldFS", "pa_CompletedDateExtendedFieldFS" } },
            { (int)E_Type.WarehouseShipment, new[] { "pa_CompletedExtendedFieldWT", "pa_CompletedDateExtendedFieldWZ" } }
        };

        /// <summary>
        /// The window this presenter drives; when serial numbers are handled it must also implement
        /// I_SerialNumbersScanning, because OnConcreteProductScanned casts it to that interface.
        /// </summary>
        protected readonly I_BaseProductV2 vrcView;
        /// <summary>
        /// The document the window was opened for; further documents started in the same window are
        /// tracked only in vrcDocuments.
        /// </summary>
        protected readonly ClE_Document vrcDocument;
        /// <summary>
        /// Shared by the blocker, the duplication checker and all buffer and history writes;
        /// Dispose disposes it, so the presenter owns it from construction on.
        /// </summary>
        protected readonly I_IssueManagementUnitOfWork vrcUnitOfWork;
        /// <summary>
        /// Scan rows for the view, newest first because AddEntry inserts at index 0; UndoLastAction
        /// relies on this order.
        /// </summary>
        protected readonly List<Cl_History> vrcHistory = new List<Cl_History>();
        /// <summary>
        /// Every document started in this window, in start order; saving, cancelling, unblocking
        /// and clearing the buffer act on all of them.
        /// </summary>
        private readonly List<ClE_Document> vrcDocuments = new List<ClE_Document>();
        /// <summary>
        /// Lines of all started documents; set components and services included; the view gets this
        /// same list as its data source.
        /// </summary>
        private readonly List<ClE_Product> vrcProducts = new List<ClE_Product>();
        /// <summary>
        /// Links each history row to the scan behind it (line, quantity, serial numbers and the
        /// buffer row once saved), so undo and removal can reverse exactly that scan.
        /// </summary>
        private readonly Dictionary<Cl_History, Cl_ScanEntry> vrcEntries = new Dictionary<Cl_History, Cl_ScanEntry>();
        /// <summary>
        /// Buffer rows already stored whose scans were undone; the next SaveBuffer, SaveCompletion
        /// or ClearCompletionBuffer deletes them from the database.
        /// </summary>
        private readonly List<ClE_Buffer> vrcRemovedBuffers = new List<ClE_Buffer>();
        /// <summary>
        /// Completion start time per document id, used as StartDate of the history row written on
        /// save.
        /// </summary>
        private readonly Dictionary<int, DateTime> vrcStartDates = new Dictionary<int, DateTime>();
        /// <summary>
        /// Flag each document had before completion (null for none), keyed by document id; an entry
        /// exists only until RestoreFlag consumes it, so flags are remembered once and restored
        /// once.
        /// </summary>
        private readonly Dictionary<int, int?> vrcPreviousFlags = new Dictionary<int, int?>();
        /// <summary>
        /// Extra codes per product id, from barcode records and the own fields named in
        /// pa_AnotherBarCode, matched by OnBarcodeScanned besides the line barcode and symbol.
        /// </summary>
        private readonly Dictionary<int, List<string>> vrcAdditionalBarcodes = new Dictionary<int, List<string>>();
        /// <summary>
        /// Product ids whose serial-number own field is set; only their scans ask for serial
        /// numbers.
        /// </summary>
        private readonly HashSet<int> vrcSerialNumberProducts = new HashSet<int>();
        /// <summary>
        /// Product ids with the multi-piece attribute; one scan of such a product counts its whole
        /// missing quantity.
        /// </summary>
        private readonly HashSet<int> vrcMultiPieceProducts = new HashSet<int>();
        private readonly I_CompletionBlocker vrcBlocker;
        private readonly I_SerialNumberDuplicationChecker vrcDuplicationChecker;
        /// <summary>
        /// Set once the documents are unblocked, or deliberately left blocked after saving, so
        /// UnblockCompletion runs at most once.
        /// </summary>
        private bool vrcUnblocked;

        protected ClP_BaseScanner(I_BaseProductV2 vrpView, ClE_Document vrpDocument, I_IssueManagementUnitOfWork vrpUnitOfWork)
        {
            vrcView = vrpView;
            vrcDocument = vrpDocument;
            vrcUnitOfWork = vrpUnitOfWork;
            // One object blocker serves both roles the completion blocker takes, so both work
            // through the same unit of work.
            var vrlObjectBlocker = new Cl_ObjectBlocker(vrpUnitOfWork);
            vrcBlocker = new Cl_CompletionBlocker(vrlObjectBlocker, vrlObjectBlocker, UserId);
            vrcDuplicationChecker = new Cl_SerialNumberDuplicationChecker(vrpUnitOfWork, Parameters);
        }

        /// <summary>
        /// Shorthand for the shared parameter set; Flag and Number read entries from it by name.
        /// </summary>
        protected static Utilities.Parameter.Cl_IssueManagementDesktopParameters Parameters => Cl_Common.Parameters;

        private static int UserId => Cl_ProgramProperties.User.Id;

        /// <summary>
        /// True only when the parameter's text parses as a boolean "true" (any letter case); a
        /// missing or non-boolean value reads as false.
        /// </summary>
        private static bool Flag(string vrpName) => bool.TryParse(Convert.ToString(Parameters[vrpName]), out var vrlValue) && vrlValue;

        /// <summary>
        /// A missing or non-numeric parameter reads as 0, which the rest of the class treats as
        /// "not configured", for example skipping a flag or own field.
        /// </summary>
        private static int Number(string vrpName) => int.TryParse(Convert.ToString(Parameters[vrpName]), out var vrlValue) ? vrlValue : 0;

        private bool AutoSave => Parameters.Main.AutoSave;

        #region Start

        /// <summary>
        /// Blokuje dokument dla tego użytkownika, ustawia mu flagę "kompletowany", wczytuje pozycje
        /// (usługi od razu jako skompletowane) i bufor poprzedniej, przerwanej kompletacji; przy
        /// pa_PrintAfterCompletionStarted drukuje go z opcjami pa_PrintAfterCompletionStartedOptions.
        /// </summary>
        public void OnStartCompleting(ClE_Document vrpDocument)
        {
            // The block is taken before anything else is loaded, and it is released only by
            // UnblockCompletion.
            vrcBlocker.BlockCompletion(vrpDocument.Id);
            vrcDocuments.Add(vrpDocument);
            // Overwritten if the same document is started again, so history then records the later
            // start.
            vrcStartDates[vrpDocument.Id] = DateTime.Now;
            // A document that is already in vrcPreviousFlags (for example a parent shared by two
            // started documents) keeps its first remembered flag and is not flagged again.
            foreach (var vrlDocument in WithRelated(vrpDocument).Where(d => !vrcPreviousFlags.ContainsKey(d.Id)).ToList())
            {
                vrcPreviousFlags[vrlDocument.Id] = vrlDocument.FlagId;
                ChangeFlag(vrlDocument, "CompletingFlag");
            }

            // Lines are read from the document as stored, before any set is split into components.
            var vrlLines = new Cl_LinesLoader(Parameters).LoadExistedLinesFromDocument(vrpDocument).ToList();
            // Set splitting needs all three conditions: pa_HandleVirtualProductSet, the
            // product-modules program being present, and SetAsProduct being off; SplitSet still
            // keeps a set whole unless its container asks for decompletion.
            if (Flag("pa_HandleVirtualProductSet") && Parameters.IntegrationParameters.IsProductModulesProgramExists() && !Parameters.Main.SetAsProduct) vrlLines = vrlLines.SelectMany(SplitSet).ToList();
            // Services cannot be scanned (OnBarcodeScanned and GetNextProduct skip them), so they
            // start as fully scanned and never hold back IsComplete.
            foreach (var vrlLine in vrlLines.Where(l => l.IsService)) vrlLine.Scanned = vrlLine.Quantity;
            vrcProducts.AddRange(vrlLines);
            // Only lines with a product id can have extra barcodes, serial numbers or the
            // multi-piece attribute, and each product is looked up once even when it occurs on
            // several lines.
            LoadProductData(vrlLines.Where(l => l.ProductId.HasValue).Select(l => l.ProductId.Value).Distinct().ToList());
            // Runs after the lines are in vrcProducts, because replayed buffer rows raise Scanned
            // on these same line objects.
            LoadBuffer(vrpDocument, vrlLines);

            vrcView.ProductDataSource = vrcProducts;
            // Grouping is turned on only when lines carry more than one type name, for example
            // goods and services together.
            vrcView.GroupByTypeName = vrcProducts.Select(p => p.TypeName).Distinct().Count() > 1;
            vrcView.AutoSaveCompletion = AutoSave;
            // Only once: hiding the picture widens the window's groups each time it is set.
            if (vrcDocuments.Count == 1) vrcView.ShowNextProductPicture = Flag("pa_ShowNextProductPicture") || Flag("pa_ShowChoosenProduct");
            // Passing null refreshes totals and buttons without changing the view's current
            // product.
            RefreshView(null);
            ShowNextProductImage();
            if (Flag("pa_PrintAfterCompletionStarted"))
                PrintDocument(vrpDocument, (E_PrintOptions)Number("pa_PrintAfterCompletionStartedOptions"), new Cl_SettingsPrinterManager(Parameters).GetPrinterName());
        }

        /// <summary>
        /// Przy pa_CompleteDocumentOnlyWithFlag kompletuje się tylko dokument z flagą "do kompletacji" swojego typu.
        /// </summary>
        public static bool IsToCompletion(ClE_Document vrpDocument) => !Flag("pa_CompleteDocumentOnlyWithFlag")
            || vrsFlagParameters.TryGetValue(vrpDocument.Type, out var vrlPrefix) && vrpDocument.FlagId == Number("pa_" + vrlPrefix + "ToCompletionFlag");

        /// <summary>
        /// Komplet wirtualny "rozbity na składniki" (pa_SetAsProduct): zamiast pozycji kompletu jego
        /// składniki z ilościami z receptury; skanowania składników należą do pozycji kompletu.
        /// </summary>
        private static IEnumerable<ClE_Product> SplitSet(ClE_Product vrpLine)
        {
            // The container is fetched for every line, and a line whose container does not ask for
            // decompletion comes back unchanged as a one-element sequence.
            var vrlContainer = new Cl_ProductSetAPI().ProductSetComponentContainerGet(Cl_Connection.ConnectionString, vrpLine.Id);
            if (!vrlContainer.VirtualSetDecompletation) return new[] { vrpLine };
            var vrlComponents = vrlContainer.SetComponentQuantityList.ToList();
            using (var vrlConnection = new SqlConnection(Cl_Connection.ConnectionString))
            {
                // Symbols, names and basic barcodes of all components are read in one query and
                // keyed by product id.
                var vrlProducts = vrlConnection.Query("SELECT tw_Id, tw_Symbol, tw_Nazwa, tw_PodstKodKresk FROM tw_Towar WHERE tw_Id IN @Ids", new { Ids = vrlComponents.Select(c => c.SystemProductId).ToList() })
                    .ToDictionary(t => (int)t.tw_Id);
                // Each component line keeps the set line's Id, DocumentId and Lp, so its buffer
                // rows and serial numbers belong to the set's document line; ProductId tells
                // components apart, and LineDescription names the set.
                return vrlComponents.Select(c => new ClE_Product
                {
                    Id = vrpLine.Id, DocumentId = vrpLine.DocumentId, Lp = vrpLine.Lp, ProductId = c.SystemProductId, Symbol = (string)vrlProducts[c.SystemProductId].tw_Symbol,
                    Name = (string)vrlProducts[c.SystemProductId].tw_Nazwa, Barcode = (string)vrlProducts[c.SystemProductId].tw_PodstKodKresk, Quantity = c.Quantity, UoM = c.UoM,
                    ValueNet = c.NetValue, ValueGross = c.GrossValue, TypeName = vrpLine.TypeName, LineDescription = vrpLine.Symbol + " " + vrpLine.Name
                }).ToList();
            }
        }

        /// <summary>
        /// Dodatkowe kody kreskowe (kartoteki i pól własnych wskazanych w pa_AnotherBarCode), towary z
        /// numerami seryjnymi (pole własne pa_ProductSerialNumberExtendedField) i wielosztukowe
        /// (cecha pa_ProductAttribute).
        /// </summary>
        private void LoadProductData(List<int> vrpProductIds)
        {
            // With no product ids the queries are skipped; an empty IN list would not be valid
            // SQL.
            if (!vrpProductIds.Any()) return;
            // pa_AnotherBarCode holds comma-separated own-field ids; entries that are not numbers
            // or are 0 are dropped, so "12,x,0,15" gives fields 12 and 15.
            var vrlOwnFields = Convert.ToString(Parameters["pa_AnotherBarCode"] ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(f => int.TryParse(f, out var vrlId) ? vrlId : 0).Where(f => f != 0).ToList();
            var vrlSerialField = Number("pa_ProductSerialNumberExtendedField");
            var vrlAttribute = Number("pa_ProductAttribute");
            using (var vrlConnection = new SqlConnection(Cl_Connection.ConnectionString))
            {
                // Barcode records and own-field values are gathered into one list of (product,
                // code) pairs before grouping.
                var vrlCodes = vrlConnection.Query<(int ProductId, string Code)>("SELECT kk_IdTowar, kk_Kod FROM tw_KodKreskowy WHERE kk_IdTowar IN @Ids", new { Ids = vrpProductIds }).ToList();
                if (vrlOwnFields.Any())
                    vrlCodes.AddRange(vrlConnection.Query<(int ProductId, string Code)>("SELECT pwd_IdObiektu, pwd_Wartosc FROM pwd_WartoscPola WHERE pwd_IdPola IN @Fields AND pwd_IdObiektu IN @Ids", new { Fields = vrlOwnFields, Ids = vrpProductIds }));
                // Blank codes are skipped and the rest trimmed, so a value with surrounding spaces
                // still matches a scan, which is also trimmed.
                foreach (var vrlCode in vrlCodes.Where(c => !string.IsNullOrWhiteSpace(c.Code)))
                {
                    if (!vrcAdditionalBarcodes.ContainsKey(vrlCode.ProductId)) vrcAdditionalBarcodes[vrlCode.ProductId] = new List<string>();
                    vrcAdditionalBarcodes[vrlCode.ProductId].Add(vrlCode.Code.Trim());
                }
                // A product counts as having serial numbers when its field value passes IsSet;
                // "nie", "0" or "false" do not.
                if (vrlSerialField != 0)
                    foreach (var vrlValue in vrlConnection.Query<(int ProductId, string Value)>("SELECT pwd_IdObiektu, pwd_Wartosc FROM pwd_WartoscPola WHERE pwd_IdPola = @Field AND pwd_IdObiektu IN @Ids", new { Field = vrlSerialField, Ids = vrpProductIds }))
                        if (IsSet(vrlValue.Value)) vrcSerialNumberProducts.Add(vrlValue.ProductId);
                // Multi-piece products are those carrying the attribute whose id is in
                // pa_ProductAttribute; 0 turns the check off.
                if (vrlAttribute != 0)
                    vrcMultiPieceProducts.UnionWith(vrlConnection.Query<int>("SELECT cht_IdTowar FROM tw_CechaTw WHERE cht_IdCecha = @Attribute AND cht_IdTowar IN @Ids", new { Attribute = vrlAttribute, Ids = vrpProductIds }));
            }
        }

        /// <summary>
        /// Replays the stored buffer of an interrupted completion so its scans count again and can
        /// be undone.
        /// </summary>
        private void LoadBuffer(ClE_Document vrpDocument, List<ClE_Product> vrpLines)
        {
            int vrlDocumentId = vrpDocument.Id;
            // Rows are replayed in id order; since AddEntry inserts at the top of the history, the
            // last stored scan ends first and is undone first.
            foreach (var vrlBuffer in vrcUnitOfWork.BufferRepository.Find(b => b.SystemDocumentId == vrlDocumentId).ToList().OrderBy(b => b.Id))
            {
                // The match uses both the line id and the product id (0 for none), the same pair
                // SaveBuffer stores; this keeps scans of different components of one split set
                // apart.
                var vrlLine = vrpLines.FirstOrDefault(l => l.Id == vrlBuffer.LineId && (l.ProductId ?? 0) == vrlBuffer.ProductId);
                // A buffer row with no matching line is skipped and stays in the database
                // untouched.
                if (vrlLine == null) continue;
                int vrlBufferId = vrlBuffer.Id;
                var vrlSerialNumbers = vrcUnitOfWork.SerialNumberBufferRepository.Find(s => s.BufferId == vrlBufferId).ToList().OrderBy(s => s.Id).Select(s => s.SerialNumber).ToList();
                // The stored buffer row is passed along, so this entry counts as saved and
                // SaveBuffer does not write it again.
                AddEntry(vrlLine, vrlBuffer.Scanned, vrlSerialNumbers, vrlBuffer);
            }
        }

        #endregion

        #region Scanning

        /// <summary>
        /// Szuka pozycji po kodzie kreskowym, symbolu albo dodatkowym kodzie towaru (najpierw wśród
        /// niedokończonych, w kolejności na dokumencie) i liczy ją: sztukę, albo przy towarze
        /// wielosztukowym całą brakującą ilość; przy kompletacji w liczbach po przecinku końcówkę
        /// mniejszą od sztuki. Nieznany kod i zła kolejność (pa_CheckScanningOrder) są tylko zgłaszane.
        /// </summary>
        public void OnBarcodeScanned(Cl_ScannerEventArgs vrpEventArgs)
        {
            // A null code is treated as empty, and surrounding whitespace from the scanner is
            // removed.
            var vrlCode = (vrpEventArgs.ScannedCode ?? string.Empty).Trim();
            if (vrlCode.Length == 0) return;

            // The barcode and extra codes must match exactly, while the symbol matches in any
            // letter case; services never match.
            var vrlCandidates = vrcProducts.Where(p => !p.IsService && (p.Barcode == vrlCode || string.Equals(p.Symbol, vrlCode, StringComparison.OrdinalIgnoreCase)
                || p.ProductId.HasValue && vrcAdditionalBarcodes.TryGetValue(p.ProductId.Value, out var vrlCodes) && vrlCodes.Contains(vrlCode))).ToList();
            if (!vrlCandidates.Any())
            {
                Cl_Common.Messages.Warning(string.Format("Nie znaleziono towaru o kodzie {0} na kompletowanym dokumencie.", vrlCode));
                return;
            }

            // Among matching lines, the first one in document order that still lacks quantity
            // wins; if all are done the first match takes the scan, which pa_BlockCrossScan may
            // then reject.
            var vrlProduct = vrlCandidates.FirstOrDefault(p => p.QuantityLack > 0) ?? vrlCandidates.First();
            // The next expected product is the first non-service line still lacking quantity,
            // across all started documents.
            var vrlNext = GetNextProduct();
            // The order check applies only while something remains to scan; a scan of another line
            // is reported and not counted.
            if (Flag("pa_CheckScanningOrder") && vrlNext != null && vrlProduct != vrlNext)
            {
                Cl_Common.Messages.Warning(string.Format("Zachowaj kolejność skanowania. Następny towar: {0} {1}.", vrlNext.Symbol, vrlNext.Name));
                return;
            }

            // A plain scan counts one piece.
            decimal vrlQuantity = 1;
            // A multi-piece product with a missing quantity of 5 is counted as 5 in one scan; once
            // the line is done it counts one piece again.
            if (vrlProduct.ProductId.HasValue && vrcMultiPieceProducts.Contains(vrlProduct.ProductId.Value) && vrlProduct.QuantityLack > 0)
                vrlQuantity = vrlProduct.QuantityLack;
            else if (Parameters.Main.AllowCompletionInRealNumbers && vrlProduct.QuantityLack > 0 && vrlProduct.QuantityLack < 1)
                vrlQuantity = vrlProduct.QuantityLack;

            // Scanning by code and picking a line in the window both end in
            // OnConcreteProductScanned.
            OnConcreteProductScanned(vrlProduct, vrlQuantity);
        }

        /// <summary>
        /// Liczy ilość pozycji; przekroczenie ilości na dokumencie przy pa_BlockCrossScan jest odrzucane.
        /// Towar z numerami seryjnymi (pa_HandleSerialNumbers) liczy się dopiero z kompletem numerów.
        /// </summary>
        public void OnConcreteProductScanned(ClE_Product vrpProduct, decimal vrpQuantity)
        {
            // The passed line is mapped back to the presenter's own object by line, document and
            // product id, so a copy from the view still updates vrcProducts; a null line matches
            // nothing.
            var vrlProduct = vrcProducts.FirstOrDefault(p => p.Id == vrpProduct?.Id && p.DocumentId == vrpProduct.DocumentId && p.ProductId == vrpProduct.ProductId);
            // An unknown line or a quantity of zero or less is ignored without a message.
            if (vrlProduct == null || vrpQuantity <= 0) return;

            // With quantity 3 and 3 already scanned, one more piece would give 4 and is rejected;
            // without pa_BlockCrossScan it is counted and the line shows a surplus.
            if (Flag("pa_BlockCrossScan") && vrlProduct.Scanned + vrpQuantity > vrlProduct.Quantity)
            {
                Cl_Common.Messages.Warning(string.Format("Przekroczono ilość towaru {0} na dokumencie ({1:0.###} {2}).", vrlProduct.Symbol, vrlProduct.Quantity, vrlProduct.UoM));
                return;
            }

            var vrlSerialNumbers = new List<string>();
            if (Parameters.SerialNumbersParameters.HandleSerialNumbers && vrlProduct.ProductId.HasValue && vrcSerialNumberProducts.Contains(vrlProduct.ProductId.Value))
            {
                // The window asks for whole numbers of serial numbers, so a quantity of 0.5 asks
                // for 1 and 2.5 asks for 3.
                var vrlScanned = ((I_SerialNumbersScanning)vrcView).ScanSerialNumbers(vrlProduct, Math.Ceiling(vrpQuantity), vrcDuplicationChecker);
                // Null means the window was closed without a full set of numbers, so nothing is
                // counted.
                if (vrlScanned == null) return;
                vrlSerialNumbers = vrlScanned.ToList();
                try
                {
                    // Numery mogły trafić do bazy lub bufora, gdy okno numerów było otwarte.
                    foreach (var vrlSerialNumber in vrlSerialNumbers) vrcDuplicationChecker.CheckSerialNumber(vrlSerialNumber);
                    // Unless repeats are allowed, a number already given in any scan of this
                    // completion rejects the scan; a thrown Cl_SerialNumberException is shown as a
                    // warning and stops the scan.
                    if (!Parameters.SerialNumbersParameters.RepeatSerialNumbers && vrcEntries.Values.SelectMany(e => e.SerialNumbers).Intersect(vrlSerialNumbers).Any())
                        throw new Cl_SerialNumberException("Numer seryjny został już zeskanowany w tej kompletacji.");
                }
                catch (Cl_SerialNumberException vrlException)
                {
                    Cl_Common.Messages.Warning(vrlException.Message);
                    return;
                }
            }

            // A new scan has no buffer row yet; it stays unsaved until SaveBuffer, which runs at
            // once when auto-save is on.
            AddEntry(vrlProduct, vrpQuantity, vrlSerialNumbers, null);
            if (AutoSave) SaveBuffer();
            RefreshView(vrlProduct);
        }

        /// <summary>
        /// Applies one scan: raises the line's Scanned, builds its history row and remembers the
        /// scan for undo, buffering and saving.
        /// </summary>
        private void AddEntry(ClE_Product vrpProduct, decimal vrpQuantity, List<string> vrpSerialNumbers, ClE_Buffer vrpBuffer)
        {
            // Scanned is raised first, so QuantityLeft below is read after this scan is counted.
            vrpProduct.Scanned += vrpQuantity;
            // The history row copies the line's data; Number is the full number of the line's
            // document, or null if that document is not among those started.
            var vrlHistory = new Cl_History
            {
                Id = vrpProduct.Id, DocumentId = vrpProduct.DocumentId, Lp = vrpProduct.Lp, ProductId = vrpProduct.ProductId, Symbol = vrpProduct.Symbol,
                Name = vrpProduct.Name, Barcode = vrpProduct.Barcode, Quantity = vrpProduct.Quantity, Scanned = vrpQuantity, UoM = vrpProduct.UoM,
                ValueNet = vrpProduct.ValueNet, ValueGross = vrpProduct.ValueGross, TypeName = vrpProduct.TypeName, LineDescription = vrpProduct.LineDescription,
                Number = vrcDocuments.FirstOrDefault(d => d.Id == vrpProduct.DocumentId)?.FullNumber, SystemLineNumber = vrpProduct.Lp,
                SerialNumber = string.Join(", ", vrpSerialNumbers), QuantityDocument = vrpProduct.Quantity, QuantityScanned = vrpQuantity, QuantityLeft = vrpProduct.QuantityLack
            };
            // Inserting at the front keeps the newest scan first, which UndoLastAction reads as
            // vrcHistory[0].
            vrcHistory.Insert(0, vrlHistory);
            // The scan is keyed by its history row, so removing a row from the view finds exactly
            // this scan.
            vrcEntries[vrlHistory] = new Cl_ScanEntry { Product = vrpProduct, Quantity = vrpQuantity, SerialNumbers = vrpSerialNumbers, Buffer = vrpBuffer };
        }

        /// <summary>
        /// Cofa ostatnie skanowanie (z jego numerami seryjnymi).
        /// </summary>
        public void UndoLastAction()
        {
            // With nothing scanned there is nothing to undo and no save or refresh.
            if (!vrcHistory.Any()) return;
            RemoveEntry(vrcHistory[0]);
            if (AutoSave) SaveBuffer();
            RefreshView(null);
        }

        /// <summary>
        /// Usuwa zaznaczony wiersz historii, a przy zaznaczonej pozycji wszystkie jej skanowania.
        /// </summary>
        public void RemoveBufferLine()
        {
            var vrlSelected = vrcView.SelectedProduct;
            if (vrlSelected == null) return;
            // A selected history row removes just that scan; a selected document line removes
            // every scan pointing to that line object; anything else matches nothing.
            var vrlEntries = vrlSelected is Cl_History vrlHistory && vrcEntries.ContainsKey(vrlHistory) ? new List<Cl_History> { vrlHistory }
                : vrcEntries.Where(e => e.Value.Product == vrlSelected).Select(e => e.Key).ToList();
            // A selection with no scans behind it changes nothing and saves nothing.
            if (!vrlEntries.Any()) return;
            foreach (var vrlEntry in vrlEntries) RemoveEntry(vrlEntry);
            if (AutoSave) SaveBuffer();
            RefreshView(null);
        }

        /// <summary>
        /// Reverses one scan exactly: Scanned goes down by the quantity that scan added.
        /// </summary>
        private void RemoveEntry(Cl_History vrpHistory)
        {
            var vrlEntry = vrcEntries[vrpHistory];
            // QuantityScanned holds the same amount AddEntry added, so undo restores the earlier
            // Scanned value.
            vrlEntry.Product.Scanned -= vrpHistory.QuantityScanned;
            vrcHistory.Remove(vrpHistory);
            vrcEntries.Remove(vrpHistory);
            // A scan that was already stored is queued for deletion at the next save; an unsaved
            // one simply disappears.
            if (vrlEntry.Buffer != null) vrcRemovedBuffers.Add(vrlEntry.Buffer);
        }

        #endregion

        #region Buffer

        /// <summary>
        /// Zapisuje w buforze skanowania od ostatniego zapisu i usuwa z niego cofnięte.
        /// </summary>
        public void SaveBuffer()
        {
            // Undone rows are deleted before new ones are added, and both changes go through one
            // Commit.
            DeleteBuffers(vrcRemovedBuffers);
            vrcRemovedBuffers.Clear();
            // Only scans without a buffer row are written; assigning Buffer marks them saved, so
            // saving again does not duplicate them.
            foreach (var vrlEntry in vrcEntries.Values.Where(e => e.Buffer == null))
            {
                vrlEntry.Buffer = new ClE_Buffer
                {
                    UserId = UserId, SystemDocumentId = vrlEntry.Product.DocumentId, ProductId = vrlEntry.Product.ProductId ?? 0, LineId = vrlEntry.Product.Id,
                    Quantity = vrlEntry.Product.Quantity, Scanned = vrlEntry.Quantity, Timestamp = DateTime.Now
                };
                // Serial numbers go into the buffer row's child collection, so they are stored
                // with it and LoadBuffer can read them back.
                foreach (var vrlSerialNumber in vrlEntry.SerialNumbers)
                    vrlEntry.Buffer.BufferedSerialNumbers.Add(new ClE_SerialNumberBuffer { SerialNumber = vrlSerialNumber, Timestamp = DateTime.Now });
                vrcUnitOfWork.BufferRepository.Add(vrlEntry.Buffer);
            }
            vrcUnitOfWork.Commit();
        }

        /// <summary>
        /// Deletes buffer rows together with their serial numbers; the caller commits.
        /// </summary>
        private void DeleteBuffers(IEnumerable<ClE_Buffer> vrpBuffers)
        {
            var vrlBuffers = vrpBuffers.ToList();
            if (!vrlBuffers.Any()) return;
            // Serial-number rows are removed by buffer id before the buffer rows they belong to.
            vrcUnitOfWork.SerialNumberBufferRepository.BatchDelete(vrlBuffers.Select(b => b.Id).ToList());
            foreach (var vrlBuffer in vrlBuffers) vrcUnitOfWork.BufferRepository.Delete(vrlBuffer);
        }

        /// <summary>
        /// Po potwierdzeniu usuwa cały bufor kompletowanych dokumentów: wszystko trzeba skanować od nowa.
        /// </summary>
        public void ClearCompletionBuffer()
        {
            // Declining the question leaves scans and buffer untouched.
            if (!Cl_Common.Messages.Question("Czy na pewno usunąć bufor kompletacji? Zeskanowane ilości zostaną wyzerowane.")) return;
            // The history is copied first because RemoveEntry removes rows from it while the loop
            // runs.
            foreach (var vrlHistory in vrcHistory.ToList()) RemoveEntry(vrlHistory);
            DeleteBuffers(vrcRemovedBuffers);
            vrcRemovedBuffers.Clear();
            // Deleting by document id also removes stored rows that never matched a line in
            // LoadBuffer.
            foreach (var vrlDocument in vrcDocuments) vrcUnitOfWork.BufferRepository.BatchDelete(vrlDocument.Id);
            vrcUnitOfWork.Commit();
            RefreshView(null);
        }

        #endregion

        #region Save and cancel

        /// <summary>
        /// Niepełną kompletację można zapisać, gdy pozwala na to parametr typu dokumentu
        /// (pa_SaveIncompleteSO dla ZK, pa_SaveIncompleteCompletion dla pozostałych); ZK przy
        /// pa_SaveIncompleteConditionSO 1 tylko z ustawionym polem własnym pa_SaveIncompleteSOConditionFlag.
        /// </summary>
        private bool CanSaveIncomplete => vrcDocuments.All(d => d.Type == (int)E_Type.SalesOrder
            ? Flag("pa_SaveIncompleteSO") && (Number("pa_SaveIncompleteConditionSO") != 1 || IsSet(OwnField("pa_SaveIncompleteSOConditionFlag", d.Id)))
            : Flag("pa_SaveIncompleteCompletion"));

        /// <summary>
        /// True when every line, services included, has at least its quantity scanned; surpluses
        /// still count as complete.
        /// </summary>
        private bool IsComplete => vrcProducts.All(p => p.Scanned >= p.Quantity);

        /// <summary>
        /// Zapisuje kompletację: historię (skompletowany, z nadwyżką albo niepełny), numery seryjne
        /// pozycji, pola własne osoby i daty, flagę "gotowy", zdejmuje blokadę i czyści bufor; potem
        /// drukuje protokół, gdy tak ustawiono.
        /// </summary>
        public bool SaveCompletion(ClE_Document vrpDocument)
        {
            // An incomplete completion is saved only if parameters allow it and the user confirms;
            // otherwise false is returned and nothing is written.
            if (!IsComplete && !(CanSaveIncomplete && Cl_Common.Messages.Question("Nie wszystkie towary zostały zeskanowane. Czy zapisać niepełną kompletację?")))
                return false;

            // One moment is used for end date, timestamps and own fields of all documents in this
            // save.
            var vrlNow = DateTime.Now;
            var vrlUser = Cl_ProgramProperties.User;
            var vrlUserName = (vrlUser.FirstName + " " + vrlUser.LastName).Trim();
            foreach (var vrlDocument in vrcDocuments)
            {
                var vrlLines = vrcProducts.Where(p => p.DocumentId == vrlDocument.Id).ToList();
                var vrlStatus = vrlLines.Any(p => p.Scanned < p.Quantity) ? E_HistoryStatus.NotCompleted
                    : vrlLines.Any(p => p.Scanned > p.Quantity) ? E_HistoryStatus.CompletedQuanTooMuch : E_HistoryStatus.Completed;
                // Every started document gets its own history row, all pointing to the document
                // passed in as MainDocument.
                vrcUnitOfWork.HistoryRepository.Add(new ClE_History
                {
                    DocumentId = vrlDocument.Id, UserId = vrlUser.Id, StatusId = (byte)vrlStatus, StartDate = vrcStartDates[vrlDocument.Id],
                    EndDate = vrlNow, Timestamp = vrlNow, MainDocument = vrpDocument.Id
                });
                // Serial numbers are stored against the document line, so all components of a
                // split set write under the set's line id.
                foreach (var vrlEntry in vrcEntries.Values.Where(e => e.Product.DocumentId == vrlDocument.Id))
                    foreach (var vrlSerialNumber in vrlEntry.SerialNumbers)
                        vrcUnitOfWork.SerialNumberLineRepository.Add(new ClE_SerialNumberLine
                        {
                            SystemLineId = vrlEntry.Product.Id, SerialNumber = vrlSerialNumber, UserIdInsert = vrlUser.Id, UserNameInsert = vrlUserName, DateInsert = vrlNow, Timestamp = vrlNow
                        });
            }
            // Buffer rows of saved scans and of undone scans are deleted in the same commit as
            // history and serial numbers.
            DeleteBuffers(vrcEntries.Values.Where(e => e.Buffer != null).Select(e => e.Buffer).Concat(vrcRemovedBuffers));
            // From here on, writes go through separate connections or the system API, outside this
            // commit.
            vrcUnitOfWork.Commit();

            foreach (var vrlDocument in vrcDocuments)
            {
                // Completeness is decided per document, so in a multi-document save one document
                // may finish and another fall back to its earlier flag.
                var vrlComplete = vrcProducts.Where(p => p.DocumentId == vrlDocument.Id).All(p => p.Scanned >= p.Quantity);
                SetCompletedOwnFields(vrlDocument, vrlUserName, vrlNow);
                // A complete document and its related documents get the finished flag; an
                // incomplete one gets back the flag remembered at start.
                foreach (var vrlRelated in WithRelated(vrlDocument))
                    if (vrlComplete) ChangeFlag(vrlRelated, "FinishedFlag");
                    else RestoreFlag(vrlRelated);
                // A sales order gets a follow-up document when complete, or, when incomplete, only
                // if a differential order is set up; the second argument then asks for picked
                // quantities and a differential order.
                if (vrlDocument.Type == (int)E_Type.SalesOrder && (vrlComplete || IsDifferential(vrlDocument))) GenerateDocumentAfterSalesOrder(vrlDocument, !vrlComplete);
                // Runs after generation because the warranty card uses the related document id and
                // number that generation stores on the document.
                InsertWarrantyCard(vrlDocument, vrlNow);
            }
            // pa_BlockDocumentAfterCompletation: dokument zostaje zablokowany, aż ktoś go odblokuje.
            if (Flag("pa_BlockDocumentAfterCompletation")) vrcUnblocked = true;
            // When the flag above is set, vrcUnblocked is already true, so this call returns at
            // once and the blocks stay.
            UnblockCompletion();
            // Scans are cleared after saving, so later undo or saving finds nothing left from this
            // run.
            vrcHistory.Clear();
            vrcEntries.Clear();
            vrcRemovedBuffers.Clear();

            // Dokument końcowy (powiązany) drukuje system (pa_AutoPrintEndDocument).
            if (Parameters.PrintParameters.AutoPrintAfterCompletionEnded)
                using (var vrlFactory = new Cl_IssueManagementFactory(Cl_Connection.ConnectionString, Parameters, Parameters, E_SystemType.Integration, UserId))
                {
                    // The printer finds each document's generated document and prints it.
                    var vrlPrinter = new Cl_CompletionDocumentPrinter(vrlFactory.CreateDocumentFinder(), vrlFactory.CreateCompletionPrinter());
                    foreach (var vrlDocument in vrcDocuments) vrlPrinter.PrintGeneratedDocument(vrlDocument);
                }
            if (!Flag("pa_DontShowMessageAfterCompletation"))
                Cl_Common.Messages.Message("Kompletacja została zapisana.");
            return true;
        }

        /// <summary>
        /// Kompletacja przerwana (okno zamknięte bez zapisu): blokada zdjęta, flagi jak przed nią;
        /// bufor zostaje.
        /// </summary>
        public void CancelCompletion(ClE_Document vrpDocument)
        {
            foreach (var vrlDocument in vrcDocuments.Where(d => vrcPreviousFlags.ContainsKey(d.Id)).SelectMany(WithRelated).ToList()) RestoreFlag(vrlDocument);
            UnblockCompletion();
        }

        /// <summary>
        /// Releases the blocks of all started documents once; later calls do nothing, so closing
        /// the window after save or cancel is harmless.
        /// </summary>
        public void UnblockCompletion()
        {
            if (vrcUnblocked) return;
            foreach (var vrlDocument in vrcDocuments) vrcBlocker.UnblockCompletion(vrlDocument.Id);
            vrcUnblocked = true;
        }

        /// <summary>
        /// Akcja po kompletacji zamówienia od klienta (pa_ActionAfterCompletionSO): dokument PA, FS
        /// albo WZ na podstawie zamówienia, wybór pytaniem, albo typ dokumentu z pola własnego
        /// zamówienia (pa_CreateDocumentOwnField). Kompletacja jest już zapisana, więc błąd systemu
        /// jest tylko zgłaszany. W Sferze tylko z Plusem, jak w ustawieniach. Niepełna kompletacja z
        /// zamówieniem różnicowym: dokument ze skompletowanymi ilościami i nowe zamówienie na brakujące.
        /// </summary>
        private void GenerateDocumentAfterSalesOrder(ClE_Document vrpDocument, bool vrpDifferential)
        {
            // Stays null when the action is none of the cases, and the method then returns before
            // contacting the system.
            int? vrlType = null;
            switch ((E_SalesOrderCompletedAction)Number("pa_ActionAfterCompletionSO"))
            {
                case E_SalesOrderCompletedAction.GenerateFW: vrlType = (int)E_Type.Receipt; break;
                case E_SalesOrderCompletedAction.GenerateFSA: vrlType = (int)E_Type.SalesInvoice; break;
                case E_SalesOrderCompletedAction.GenerateWZ: vrlType = (int)E_Type.WarehouseShipment; break;
                case E_SalesOrderCompletedAction.Ask:
                    // The user is asked about an invoice first and about a shipment only if the
                    // invoice is declined; declining both generates nothing.
                    if (Cl_Common.Messages.Question(string.Format("Czy wygenerować fakturę sprzedaży do zamówienia {0}?", vrpDocument.FullNumber))) vrlType = (int)E_Type.SalesInvoice;
                    else if (Cl_Common.Messages.Question(string.Format("Czy wygenerować wydanie zewnętrzne do zamówienia {0}?", vrpDocument.FullNumber))) vrlType = (int)E_Type.WarehouseShipment;
                    break;
                case E_SalesOrderCompletedAction.GenerateDocumentBasedOnOwnField:
                    using (var vrlConnection = new SqlConnection(Cl_Connection.ConnectionString))
                        vrlType = vrlConnection.Query<string>("SELECT pwd_Wartosc FROM pwd_WartoscPola WHERE pwd_IdPola = @FieldId AND pwd_IdObiektu = @DocumentId",
                            new { FieldId = Number("pa_CreateDocumentOwnField"), DocumentId = vrpDocument.Id })
                            .Select(v => int.TryParse(v, out var vrlValue) ? vrlValue : (int?)null).FirstOrDefault();
                    break;
            }
            // Only an invoice, a shipment or a receipt is generated; any other type id read from
            // the own field is ignored.
            if (vrlType != (int)E_Type.SalesInvoice && vrlType != (int)E_Type.WarehouseShipment && vrlType != (int)E_Type.Receipt) return;
            try
            {
                using (var vrlFactory = new Cl_SferaDocumentFactory())
                {
                    var vrlPlus = new Cl_SubiektPlusChecker(vrlFactory.Sphere);
                    // Under the Sphere licence a document is generated only with one of the three
                    // Plus variants; other systems skip the check.
                    if (Cl_Common.Common.CurrentLicense.System == E_SystemType.Sphere && !(vrlPlus.HasGreenPlus() || vrlPlus.HasBluePlus() || vrlPlus.HasRedPlus())) return;
                    var vrlNew = vrlType == (int)E_Type.SalesInvoice ? vrlFactory.CreateSalesInvoice() : vrlType == (int)E_Type.WarehouseShipment ? vrlFactory.CreateWarehouseShipment() : vrlFactory.CreateBillOfSale();
                    // The new document takes its lines from the sales order.
                    vrlFactory.BasedOnAnotherDocument(vrlNew, vrpDocument.Id);
                    // For an incomplete order, quantities are cut to what was picked before
                    // saving.
                    if (vrpDifferential) SetPickedQuantities(vrlFactory, vrlNew, vrpDocument.Id);
                    vrlFactory.SaveDocument(vrlNew);
                    // The new document's id and number are kept on the order, where
                    // InsertWarrantyCard reads them.
                    vrpDocument.DocumentRelativeId = vrlNew.Id;
                    vrpDocument.DocumentRelative = vrlNew.FullNumber;
                    // The differential order is built from the difference between the order and
                    // the document just saved, so it has to come after SaveDocument.
                    if (vrpDifferential) GenerateDifferentialSalesOrder(vrlFactory, vrpDocument.Id, vrlNew.Id);
                }
            }
            catch (Exception vrlException)
            {
                // Errors are logged and not rethrown, so the rest of SaveCompletion carries on.
                Cl_Common.Log.HandleException(vrlException);
            }
        }

        /// <summary>
        /// Zamówienie różnicowe (pa_GenerateDifferentialSalesOrder): zawsze, albo przy warunku 1 tylko dla
        /// zamówienia z ustawionym polem własnym pa_GenerateDifferentialSalesOrderConditionFlag.
        /// </summary>
        private static bool IsDifferential(ClE_Document vrpDocument) => Flag("pa_GenerateDifferentialSalesOrder")
            && (Number("pa_GenerateDifferentialSalesOrderCondition") != 1 || IsSet(OwnField("pa_GenerateDifferentialSalesOrderConditionFlag", vrpDocument.Id)));

        /// <summary>
        /// Pozycje towarów dokumentu końcowego dostają skompletowane ilości (kolejne pozycje towaru do
        /// wyczerpania zeskanowanej ilości); pozycje bez niczego skompletowanego są usuwane.
        /// </summary>
        private void SetPickedQuantities(Cl_SferaDocumentFactory vrpFactory, elmeTia.SystemInterfaces.Document.I_Document vrpDocument, int vrpSalesOrderId)
        {
            // Scanned totals per product over the order's lines; several lines of one product
            // share one pool.
            var vrlPicked = vrcProducts.Where(p => p.DocumentId == vrpSalesOrderId && p.ProductId.HasValue).GroupBy(p => p.ProductId.Value).ToDictionary(g => g.Key, g => g.Sum(p => p.Scanned));
            // Positions are copied to a list first because positions with nothing picked are
            // removed inside the loop.
            foreach (var vrlPosition in vrpDocument.Positions.Cast<Cl_SferaDocumentPosition>().ToList())
            {
                var vrlProductId = Convert.ToInt32(vrlPosition.InsertPosition.TowarId);
                // Positions of products that are not among the picked lines keep their quantity.
                if (!vrlPicked.TryGetValue(vrlProductId, out var vrlLeft)) continue;
                // Each position takes as much as the pool still holds: with 5 picked and positions
                // of 3 and 4, the first gets 3 and the second 2; a third would get 0.
                var vrlQuantity = Math.Min(Convert.ToDecimal(vrlPosition.InsertPosition.IloscJm), vrlLeft);
                vrlPicked[vrlProductId] = vrlLeft - vrlQuantity;
                // A position left at 0 is removed from the document rather than saved with a zero
                // quantity.
                if (vrlQuantity == 0) vrpFactory.RemovePositionFromDocument(vrpDocument, vrlPosition);
                else vrlPosition.InsertPosition.IloscJm = vrlQuantity;
            }
        }

        /// <summary>
        /// Nowe zamówienie od klienta (magazyn i kontrahent zamówienia) na to, czego dokument końcowy nie
        /// objął, z jednostkami, cenami, rabatami i stawkami VAT pozycji zamówienia.
        /// </summary>
        private void GenerateDifferentialSalesOrder(Cl_SferaDocumentFactory vrpFactory, int vrpSalesOrderId, int vrpRelatedDocumentId)
        {
            // The unit of work supplies the lines and quantities the related document did not
            // cover; when there are none, no order is made.
            var vrlLines = vrcUnitOfWork.GetDifferentialLineData(vrpSalesOrderId, vrpRelatedDocumentId).ToList();
            if (!vrlLines.Any()) return;
            var vrlSalesOrder = vrpFactory.LoadDocument(vrpSalesOrderId);
            // The new order uses the original order's warehouse and customer.
            var vrlOrder = vrpFactory.CreateSalesOrder(vrlSalesOrder.WarehouseId);
            vrlOrder.CustomerId = vrlSalesOrder.CustomerId;
            foreach (var vrlLine in vrlLines)
            {
                // Each line copies unit, net price before discount, discount percent and VAT rate
                // from the original order line.
                var vrlPosition = ((Cl_SferaDocumentPosition)vrpFactory.AddPositionToDocument(vrlOrder, vrlLine.ob_TowId)).InsertPosition;
                vrlPosition.IloscJm = vrlLine.Quantity;
                vrlPosition.Jm = vrlLine.ob_Jm;
                vrlPosition.CenaNettoPrzedRabatem = vrlLine.ob_CenaNetto;
                vrlPosition.RabatProcent = vrlLine.ob_Rabat;
                vrlPosition.VatId = vrlLine.ob_VatId;
            }
            vrpFactory.SaveDocument(vrlOrder);
            // Called after the new order is saved, passing the original order and related document
            // ids.
            vrcUnitOfWork.DifferentialSalesOrderDataSet(vrpSalesOrderId, vrpRelatedDocumentId);
        }

        /// <summary>
        /// Karta gwarancyjna dokumentu (pa_HandleWarrantyCards i program kart w licencji), zapisana dla
        /// dokumentu głównego, jak ją drukuje panel: pozycja na każdą pozycję z zeskanowanymi numerami
        /// seryjnymi; ilość z pola własnego pozycji pa_ExtendedFieldQuantityWarrantyCards, gdy je ustawiono.
        /// </summary>
        private void InsertWarrantyCard(ClE_Document vrpDocument, DateTime vrpDate)
        {
            // Only scans with serial numbers count, grouped by document line, so a line scanned
            // several times gives one card line.
            var vrlLines = vrcEntries.Values.Where(e => e.Product.DocumentId == vrpDocument.Id && e.SerialNumbers.Any()).GroupBy(e => e.Product).ToList();
            // No card is written when no serial numbers were scanned, warranty cards are off, or
            // their program is missing.
            if (!vrlLines.Any() || !Parameters.IntegrationParameters.HandleWarrantyCards || !Parameters.IntegrationParameters.IsWarrantyCardProgramExists()) return;
            // DocumentRelativeId 0 means no follow-up document was generated, so the card goes to
            // the document itself; otherwise it goes to the generated document.
            bool vrlMain = vrpDocument.DocumentRelativeId == 0;
            var vrlCard = new Cl_WarrantyContainer(vrlMain ? vrpDocument.Id : vrpDocument.DocumentRelativeId, vrlMain ? vrpDocument.FullNumber : vrpDocument.DocumentRelative, vrpDocument.CustomerId, vrpDate);
            using (var vrlConnection = new SqlConnection(Cl_Connection.ConnectionString))
                foreach (var vrlLine in vrlLines)
                {
                    // The line's own field must be a number in invariant format, such as "2.5";
                    // otherwise the quantity is the sum scanned with serial numbers on that line.
                    var vrlQuantity = decimal.TryParse(OwnField("pa_ExtendedFieldQuantityWarrantyCards", vrlLine.Key.Id), NumberStyles.Number, CultureInfo.InvariantCulture, out var vrlValue) ? vrlValue : vrlLine.Sum(e => e.Quantity);
                    // The manufacturer is the full name of the product's producer contractor; null
                    // when the product has none.
                    var vrlManufacturer = vrlConnection.Query<string>("SELECT kh_NazwaPelna FROM tw_Towar JOIN kh_Kontrahent ON kh_Id = tw_IdProducenta WHERE tw_Id = @Id", new { Id = vrlLine.Key.ProductId }).FirstOrDefault();
                    var vrlWarrantyLine = new Cl_WarrantyLineContainer(vrlLine.Key.ProductId ?? 0, vrlLine.Key.Id, vrlQuantity, vrlManufacturer, vrlLine.Key.Barcode, vrlLine.Key.Symbol, vrlLine.Key.Name, null, vrlLine.Key.Lp);
                    foreach (var vrlSerialNumber in vrlLine.SelectMany(e => e.SerialNumbers)) vrlWarrantyLine.AddSerialNumber(vrlSerialNumber);
                    vrlCard.AddWarrantyLine(vrlWarrantyLine);
                }
            // The warranty-card API is resolved from the container in a short-lived scope that
            // ends after the insert.
            using (var vrlScope = Cl_IssueManagementContainerBuilder.GetContainer().BeginLifetimeScope())
                vrlScope.Resolve<I_WarriantyCardAPIWrapper>().GetAPI().InsertWarrantyCard(vrlCard);
        }

        /// <summary>
        /// Dokument, a przy pa_ChangeFlagOnParentOrChildDocument także dokumenty z nim powiązane
        /// (dok_DoDokId w obie strony): flagi kompletacji dostają wszystkie.
        /// </summary>
        private IEnumerable<ClE_Document> WithRelated(ClE_Document vrpDocument)
        {
            // Without the parameter only the document itself is returned, with no database query.
            if (!Flag("pa_ChangeFlagOnParentOrChildDocument")) return new[] { vrpDocument };
            int vrlId = vrpDocument.Id, vrlParentId = vrpDocument.DocumentRelativeId;
            // One level is covered: the document's parent and the documents pointing to it;
            // relatives of those are not followed.
            var vrlIds = vrcUnitOfWork.DocumentRepository.Find(d => d.Id == vrlParentId || d.RelativeDocumentId == vrlId).Select(d => d.Id).ToList();
            return new[] { vrpDocument }.Concat(new Cl_DocumentsLoader(vrcUnitOfWork, Parameters).LoadDocuments(vrlIds));
        }

        /// <summary>
        /// The flag id is read from pa_{prefix}{suffix}, for example pa_SICompletingFlag for an
        /// invoice and pa_CompletingFlag for a sales order; types without a prefix, or a flag id of
        /// 0, are left alone.
        /// </summary>
        private static void ChangeFlag(ClE_Document vrpDocument, string vrpFlag)
        {
            if (!vrsFlagParameters.TryGetValue(vrpDocument.Type, out var vrlPrefix)) return;
            var vrlFlagId = Number("pa_" + vrlPrefix + vrpFlag);
            if (vrlFlagId != 0)
                new ClM_Flags().ChangeFlag(Cl_Connection.ConnectionString, vrpDocument.Id, vrlFlagId, string.Empty);
        }

        /// <summary>
        /// Flaga sprzed kompletacji; dokument bez flagi traci flagę "kompletowany".
        /// </summary>
        private void RestoreFlag(ClE_Document vrpDocument)
        {
            // Removing the entry makes each document's flag restore happen at most once.
            if (!vrcPreviousFlags.TryGetValue(vrpDocument.Id, out var vrlFlagId)) return;
            vrcPreviousFlags.Remove(vrpDocument.Id);
            if (vrlFlagId.HasValue)
                new ClM_Flags().ChangeFlag(Cl_Connection.ConnectionString, vrpDocument.Id, vrlFlagId.Value, string.Empty);
            else if (vrsFlagParameters.TryGetValue(vrpDocument.Type, out var vrlPrefix) && Number("pa_" + vrlPrefix + "CompletingFlag") != 0)
                using (var vrlConnection = new SqlConnection(Cl_Connection.ConnectionString))
                    vrlConnection.Execute("DELETE FROM flg_Wartosc WHERE flw_IdObiektu = @ObjectId AND flw_IdFlagi = @FlagId",
                        new { ObjectId = vrpDocument.Id, FlagId = Number("pa_" + vrlPrefix + "CompletingFlag") });
        }

        /// <summary>
        /// Wartość pola własnego wskazanego parametrem dla obiektu (dokumentu, pozycji); null, gdy jej brak.
        /// </summary>
        private static string OwnField(string vrpParameter, int vrpObjectId)
        {
            using (var vrlConnection = new SqlConnection(Cl_Connection.ConnectionString))
                return vrlConnection.Query<string>("SELECT pwd_Wartosc FROM pwd_WartoscPola WHERE pwd_IdPola = @FieldId AND pwd_IdObiektu = @ObjectId",
                    new { FieldId = Number(vrpParameter), ObjectId = vrpObjectId }).FirstOrDefault();
        }

        /// <summary>
        /// Empty text and "nie", "0" or "false" in any letter case and with surrounding spaces
        /// count as not set; any other value is set.
        /// </summary>
        private static bool IsSet(string vrpValue) => !string.IsNullOrWhiteSpace(vrpValue) && !new[] { "nie", "0", "false" }.Contains(vrpValue.Trim().ToLower());

        /// <summary>
        /// Pola własne osoby i daty: wg typu dokumentu, a faktury zaliczkowej końcowej (FSzk) własne.
        /// </summary>
        private static void SetCompletedOwnFields(ClE_Document vrpDocument, string vrpUserName, DateTime vrpDate)
        {
            // A final advance invoice uses its own pair of parameters ahead of the per-type table.
            var vrlParameters = vrpDocument.Type == (int)E_Type.SalesInvoice && vrpDocument.SubType == (int)E_SubType.FinalAdvanceInvoice
                ? new[] { "pa_SalesInvoiceDepositFinalOwnFieldPerson", "pa_SalesInvoiceDepositFinalOwnFieldDate" } : null;
            // Types with neither a special pair nor an entry in vrsCompletedFields get no own
            // fields.
            if (vrlParameters == null && !vrsCompletedFields.TryGetValue(vrpDocument.Type, out vrlParameters)) return;
            // The user's name goes into the first field and the end time, formatted with the
            // pattern on this line, into the second.
            var vrlValues = new[] { vrpUserName, vrpDate.ToString("yyyy-MM-dd HH:mm:ss") };
            using (var vrlConnection = new SqlConnection(Cl_Connection.ConnectionString))
                for (int i = 0; i < 2; i++)
                {
                    // A parameter of 0 skips that field, so person and date can be set
                    // independently.
                    var vrlFieldId = Number(vrlParameters[i]);
                    if (vrlFieldId == 0) continue;
                    var vrlValue = new { FieldId = vrlFieldId, ObjectId = vrpDocument.Id, Value = vrlValues[i] };
                    // The value is updated when a row exists and inserted when the update touched
                    // no rows.
                    if (vrlConnection.Execute("UPDATE pwd_WartoscPola SET pwd_Wartosc = @Value WHERE pwd_IdPola = @FieldId AND pwd_IdObiektu = @ObjectId", vrlValue) == 0)
                        vrlConnection.Execute("INSERT INTO pwd_WartoscPola (pwd_IdPola, pwd_IdObiektu, pwd_Wartosc) VALUES (@FieldId, @ObjectId, @Value)", vrlValue);
                }
        }

        #endregion

        #region View

        /// <summary>
        /// Services are skipped; null when every other line is done.
        /// </summary>
        private ClE_Product GetNextProduct() => vrcProducts.FirstOrDefault(p => !p.IsService && p.QuantityLack > 0);

        protected virtual void RefreshView(ClE_Product vrpActualProduct)
        {
            // Progress uses total quantities, not line counts.
            var vrlQuantity = vrcProducts.Sum(p => p.Quantity);
            // Each line adds at most its own quantity, so a surplus does not push progress past
            // 100: quantities 3 and 2 with 4 and 1 scanned give (3 + 1) * 100 / 5 = 80; a zero
            // total shows 100.
            vrcView.PercentScanned = vrlQuantity == 0 ? 100 : Math.Floor(vrcProducts.Sum(p => Math.Min(p.Scanned, p.Quantity)) * 100 / vrlQuantity);
            vrcView.CanUndo = vrcHistory.Any();
            // An incomplete completion can be saved only if allowed and at least one scan exists.
            vrcView.CanSave = IsComplete || CanSaveIncomplete && vrcHistory.Any();
            vrcView.NextProduct = GetNextProduct();
            vrcView.RefreshDataSources();
            // The current product moves only when a scan names one; undo and removal leave it as
            // it was.
            if (vrpActualProduct != null) vrcView.ActualProduct = vrpActualProduct;
        }

        public void ShowNextProductImage() => ShowImageWithEnum(GetNextProduct(), "Następny produkt - zdjęcie");

        public void ShowSelectedProductImage() => ShowImageWithEnum(vrcView.SelectedProduct, "Zaznaczony produkt - zdjęcie");

        /// <summary>
        /// Pokazuje główne zdjęcie towaru z kartoteki z podanym tytułem.
        /// </summary>
        public void ShowImageWithEnum(ClE_Product vrpProduct, string vrpText)
        {
            // Lines without a product id, such as services, and a null product leave the image as
            // it was.
            if (vrpProduct?.ProductId == null) return;
            // A product with no main image sets the image to null.
            vrcView.NextProductImage = ClM_ProductImage.MainImageLoad(vrpProduct.ProductId.Value)?.ProductImage;
            vrcView.TextAboveImage = vrpText;
        }

        #endregion

        #region Print

        /// <summary>
        /// Wydruk kompletacji dokumentu na podaną drukarkę: podgląd, wydruk albo oba.
        /// </summary>
        public void PrintDocument(ClE_Document vrpDocument, E_PrintOptions vrpPrintOptions, string vrpPrinterName)
        {
            using (var vrlReport = new Rpt_DocumentReport(vrpDocument, Parameters, Parameters, UserId, Cl_Connection.ConnectionString) { PrinterName = vrpPrinterName })
            using (var vrlPrintTool = new ReportPrintTool(vrlReport))
            {
                // ShowPrintPreview only previews, PrintAutomatically only prints, and any other
                // option does both, printing first.
                if (vrpPrintOptions != E_PrintOptions.ShowPrintPreview) vrlPrintTool.Print();
                if (vrpPrintOptions != E_PrintOptions.PrintAutomatically) vrlPrintTool.ShowPreviewDialog();
            }
        }

        #endregion

        /// <summary>
        /// Disposes the unit of work given to the constructor.
        /// </summary>
        public void Dispose() => vrcUnitOfWork.Dispose();

        /// <summary>
        /// One scan as it affects the data: line, amount, serial numbers and, once stored, its
        /// buffer row; Buffer stays null until SaveBuffer writes the scan.
        /// </summary>
        private class Cl_ScanEntry
        {
            public ClE_Product Product { get; set; }
            public decimal Quantity { get; set; }
            public List<string> SerialNumbers { get; set; }
            public ClE_Buffer Buffer { get; set; }
        }
    }
}
