/*
 * Gives typed access to one SQL Server database through an Entity Framework context whose model is
 * defined by the embedded conceptual, storage and mapping metadata resources rather than by Code
 * First. Data enters either through the DbSet properties, which are queried and tracked like any
 * DbContext set, or through the wrapper methods, which turn each argument into an ObjectParameter
 * and run a named function import on the underlying ObjectContext. Every wrapper follows the same
 * rule: a supplied value becomes a typed parameter with that value, and a missing one becomes a
 * typed parameter with no value, so the procedure receives NULL. All calls share the context's
 * connection and change tracker, so rows returned as entity types can be merged into sets already
 * loaded through the same instance.
 */
namespace IssueManagement.DAL
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Infrastructure;
    
    /// <summary>
    /// One instance holds one connection and one change tracker, so set queries and function calls
    /// made through it share tracked entities; DbContext is not thread-safe and an instance should
    /// not be used from several threads at once.
    /// </summary>
    public class IssueManagementContext : DbContext
    {
        /// <summary>
        /// Resolves the named connection string from the application configuration; that entry must
        /// be an EntityClient string carrying the metadata resources, or model loading fails when
        /// the context is first used.
        /// </summary>
        public IssueManagementContext()
            : base("name=IssueManagementContext")
        {
        }

        internal IssueManagementContext(string vrpConnectionString) : base("metadata=res://*/IssueManagementModel.csdl|res://*/IssueManagementModel.ssdl|res://*/IssueManagementModel.msl;provider=System.Data.SqlClient;provider connection string=\"" + vrpConnectionString + "\";")
        {
        }
    
        /// <summary>
        /// DbContext calls this only when it builds a model by convention, which happens only if no
        /// metadata-based model was supplied through the connection string.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing stops Entity Framework from silently inferring a different schema from the
            // classes; reaching this line means the context was started with a plain store
            // connection string instead of one that names the metadata resources.
            throw new UnintentionalCodeFirstException();
        }
    
        /// <summary>
        /// DbContext assigns a set instance to each public settable DbSet property at construction;
        /// each element type has to be an entity type in the loaded model, otherwise the first use
        /// of that set throws.
        /// </summary>
        public virtual DbSet<ClE_SerialNumberBuffer> SerialNumberBuffers { get; set; }
        public virtual DbSet<ClE_SerialNumberLine> SerialNumberLines { get; set; }
        public virtual DbSet<ClE_Buffer> Buffers { get; set; }
        public virtual DbSet<ClE_Blockade> Blockades { get; set; }
        /// <summary>
        /// Documents and the other view-backed sets below share element types with some function
        /// results: ClE_DocumentView is also returned by DocumentViewsGet and
        /// DocumentViewsByFilterGet, so rows from either path can meet in the same change tracker.
        /// </summary>
        public virtual DbSet<ClE_DocumentView> Documents { get; set; }
        public virtual DbSet<ClE_DocumentLineView> DocumentLines { get; set; }
        public virtual DbSet<ClE_ProductView> Products { get; set; }
        /// <summary>
        /// These property names are kept exactly as they stand; callers reach the sets through
        /// them, so renaming a property changes the public surface of the context.
        /// </summary>
        public virtual DbSet<ClE_CustomerView> zzv_ism_Customer { get; set; }
        public virtual DbSet<ClE_FlagView> zzv_ism_Flag { get; set; }
        public virtual DbSet<ClE_FlagValueView> zzv_ism_FlagValue { get; set; }
        public virtual DbSet<ClE_RegistrationAddressView> zzv_ism_RegistrationAddress { get; set; }
        public virtual DbSet<ClE_DocumentPriority> zzt_ism_DocumentPriority { get; set; }
        public virtual DbSet<ClE_History> zzt_ism_History { get; set; }
        public virtual DbSet<ClE_DocumentRelationView> zzv_ism_DocumentRelationList { get; set; }
        public virtual DbSet<ClE_ElmeTiaUserView> zzv_ism_User { get; set; }
    
        /// <summary>
        /// Runs the ReleatedDocumentGet function import and returns its rows typed as
        /// zzs_ism_ReleatedDocumentGet_Result. The returned ObjectResult can be enumerated only
        /// once; callers that need the rows again must copy them, for example with ToList.
        /// </summary>
        public virtual ObjectResult<zzs_ism_ReleatedDocumentGet_Result> ReleatedDocumentGet(Nullable<int> doc_id)
        {
            // For doc_id = 42 this yields a parameter named doc_id with value 42; for null it
            // yields an int-typed parameter with no value, which reaches the procedure as NULL.
            // The name has to match the function import's parameter name exactly, since matching
            // is by name.
            var doc_idParameter = doc_id.HasValue ?
                new ObjectParameter("doc_id", doc_id) :
                new ObjectParameter("doc_id", typeof(int));
    
            // The cast exposes the ObjectContext behind the DbContext, because function imports
            // are executed through ObjectContext.ExecuteFunction; the string argument must equal
            // the function import name in the conceptual model.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<zzs_ism_ReleatedDocumentGet_Result>("ReleatedDocumentGet", doc_idParameter);
        }
    
        /// <summary>
        /// Passes both an id and a type code; either can be null on its own, and each null is sent
        /// as its own typed NULL parameter rather than being left out.
        /// </summary>
        public virtual ObjectResult<zzs_ism_CollectiveInvoiceReleatedDocumentList_Result> CollectiveInvoiceReleatedDocumentList(Nullable<int> doc_id, Nullable<int> doc_type)
        {
            var doc_idParameter = doc_id.HasValue ?
                new ObjectParameter("doc_id", doc_id) :
                new ObjectParameter("doc_id", typeof(int));
    
            // Built independently of doc_id, so a call with only doc_type set still sends doc_id
            // as an int-typed NULL.
            var doc_typeParameter = doc_type.HasValue ?
                new ObjectParameter("doc_type", doc_type) :
                new ObjectParameter("doc_type", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<zzs_ism_CollectiveInvoiceReleatedDocumentList_Result>("CollectiveInvoiceReleatedDocumentList", doc_idParameter, doc_typeParameter);
        }
    
        /// <summary>
        /// Takes several document ids as one string and hands it to the procedure unchanged; any
        /// splitting or parsing of that string happens in the database, not here. A null string is
        /// sent as a string-typed NULL.
        /// </summary>
        public virtual ObjectResult<ClE_DocumentHistory> DocumentHistoryLoad(string documentsIds)
        {
            // Reference-type arguments are tested with != null rather than HasValue; an empty
            // string is not null and is therefore sent as an actual value.
            var documentsIdsParameter = documentsIds != null ?
                new ObjectParameter("DocumentsIds", documentsIds) :
                new ObjectParameter("DocumentsIds", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<ClE_DocumentHistory>("DocumentHistoryLoad", documentsIdsParameter);
        }
    
        /// <summary>
        /// Sends four independent string parameters; each null is replaced by its own string-typed
        /// NULL parameter, so any combination of missing arguments keeps the full parameter list
        /// intact.
        /// </summary>
        public virtual ObjectResult<ClE_DocumentData> DocumentDataGet(string documentsIds, string documentsToCompletionFlags, string documentsCompletionInProgressFlags, string userName)
        {
            var documentsIdsParameter = documentsIds != null ?
                new ObjectParameter("DocumentsIds", documentsIds) :
                new ObjectParameter("DocumentsIds", typeof(string));
    
            var documentsToCompletionFlagsParameter = documentsToCompletionFlags != null ?
                new ObjectParameter("DocumentsToCompletionFlags", documentsToCompletionFlags) :
                new ObjectParameter("DocumentsToCompletionFlags", typeof(string));
    
            var documentsCompletionInProgressFlagsParameter = documentsCompletionInProgressFlags != null ?
                new ObjectParameter("DocumentsCompletionInProgressFlags", documentsCompletionInProgressFlags) :
                new ObjectParameter("DocumentsCompletionInProgressFlags", typeof(string));
    
            var userNameParameter = userName != null ?
                new ObjectParameter("UserName", userName) :
                new ObjectParameter("UserName", typeof(string));
    
            // Parameters are passed in the order they are built; the names, not positions, tie
            // them to the procedure's parameters in the model mapping.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<ClE_DocumentData>("DocumentDataGet", documentsIdsParameter, documentsToCompletionFlagsParameter, documentsCompletionInProgressFlagsParameter, userNameParameter);
        }
    
        /// <summary>
        /// Same single-string input as DocumentHistoryLoad but returns ClE_HistoryData rows from
        /// the HistoryLoad import; only the return type and function name differ between the two
        /// wrappers.
        /// </summary>
        public virtual ObjectResult<ClE_HistoryData> HistoryLoad(string documentsIds)
        {
            var documentsIdsParameter = documentsIds != null ?
                new ObjectParameter("DocumentsIds", documentsIds) :
                new ObjectParameter("DocumentsIds", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<ClE_HistoryData>("HistoryLoad", documentsIdsParameter);
        }
    
        /// <summary>
        /// Loads document view rows with eleven filter inputs. This overload uses the default merge
        /// option, which for an entity result type is AppendOnly: rows whose keys are already
        /// tracked by this context keep the tracked values instead of the fresh ones from the
        /// database.
        /// </summary>
        public virtual ObjectResult<ClE_DocumentView> DocumentViewsGet(Nullable<int> do_Id, string documentsTypes, Nullable<bool> showAutoWS, Nullable<bool> showRealizedSO, Nullable<bool> showAdvanceSalesOrder, Nullable<System.DateTime> dateFrom, Nullable<System.DateTime> dateTo, string documentsToCompletionFlags, string documentsCompletionInProgressFlags, string userName, Nullable<bool> getOnlyCompletingDocuments)
        {
            // The same null-to-typed-NULL rule applies to each of the eleven parameters below; a
            // missing value is never dropped from the call.
            var do_IdParameter = do_Id.HasValue ?
                new ObjectParameter("do_Id", do_Id) :
                new ObjectParameter("do_Id", typeof(int));
    
            var documentsTypesParameter = documentsTypes != null ?
                new ObjectParameter("DocumentsTypes", documentsTypes) :
                new ObjectParameter("DocumentsTypes", typeof(string));
    
            // Nullable bool flags become bool-typed parameters; null here is not the same as
            // false, since the procedure receives NULL and decides itself how to treat it.
            var showAutoWSParameter = showAutoWS.HasValue ?
                new ObjectParameter("ShowAutoWS", showAutoWS) :
                new ObjectParameter("ShowAutoWS", typeof(bool));
    
            var showRealizedSOParameter = showRealizedSO.HasValue ?
                new ObjectParameter("ShowRealizedSO", showRealizedSO) :
                new ObjectParameter("ShowRealizedSO", typeof(bool));
    
            var showAdvanceSalesOrderParameter = showAdvanceSalesOrder.HasValue ?
                new ObjectParameter("ShowAdvanceSalesOrder", showAdvanceSalesOrder) :
                new ObjectParameter("ShowAdvanceSalesOrder", typeof(bool));
    
            // Both date bounds are independent: sending only DateFrom leaves DateTo as a
            // DateTime-typed NULL, letting the procedure treat the range as open-ended if it is
            // written to.
            var dateFromParameter = dateFrom.HasValue ?
                new ObjectParameter("DateFrom", dateFrom) :
                new ObjectParameter("DateFrom", typeof(System.DateTime));
    
            var dateToParameter = dateTo.HasValue ?
                new ObjectParameter("DateTo", dateTo) :
                new ObjectParameter("DateTo", typeof(System.DateTime));
    
            var documentsToCompletionFlagsParameter = documentsToCompletionFlags != null ?
                new ObjectParameter("DocumentsToCompletionFlags", documentsToCompletionFlags) :
                new ObjectParameter("DocumentsToCompletionFlags", typeof(string));
    
            var documentsCompletionInProgressFlagsParameter = documentsCompletionInProgressFlags != null ?
                new ObjectParameter("DocumentsCompletionInProgressFlags", documentsCompletionInProgressFlags) :
                new ObjectParameter("DocumentsCompletionInProgressFlags", typeof(string));
    
            var userNameParameter = userName != null ?
                new ObjectParameter("UserName", userName) :
                new ObjectParameter("UserName", typeof(string));
    
            var getOnlyCompletingDocumentsParameter = getOnlyCompletingDocuments.HasValue ?
                new ObjectParameter("GetOnlyCompletingDocuments", getOnlyCompletingDocuments) :
                new ObjectParameter("GetOnlyCompletingDocuments", typeof(bool));
    
            // Executes with the default merge option; the overload below is identical except that
            // the caller picks how returned rows merge with entities already tracked.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<ClE_DocumentView>("DocumentViewsGet", do_IdParameter, documentsTypesParameter, showAutoWSParameter, showRealizedSOParameter, showAdvanceSalesOrderParameter, dateFromParameter, dateToParameter, documentsToCompletionFlagsParameter, documentsCompletionInProgressFlagsParameter, userNameParameter, getOnlyCompletingDocumentsParameter);
        }
    
        /// <summary>
        /// Same inputs as the overload above plus mergeOption. MergeOption.NoTracking returns rows
        /// that are not attached to the context; OverwriteChanges replaces tracked entities with
        /// the values read from the database; PreserveChanges keeps unsaved local edits.
        /// </summary>
        public virtual ObjectResult<ClE_DocumentView> DocumentViewsGet(Nullable<int> do_Id, string documentsTypes, Nullable<bool> showAutoWS, Nullable<bool> showRealizedSO, Nullable<bool> showAdvanceSalesOrder, Nullable<System.DateTime> dateFrom, Nullable<System.DateTime> dateTo, string documentsToCompletionFlags, string documentsCompletionInProgressFlags, string userName, Nullable<bool> getOnlyCompletingDocuments, MergeOption mergeOption)
        {
            var do_IdParameter = do_Id.HasValue ?
                new ObjectParameter("do_Id", do_Id) :
                new ObjectParameter("do_Id", typeof(int));
    
            var documentsTypesParameter = documentsTypes != null ?
                new ObjectParameter("DocumentsTypes", documentsTypes) :
                new ObjectParameter("DocumentsTypes", typeof(string));
    
            var showAutoWSParameter = showAutoWS.HasValue ?
                new ObjectParameter("ShowAutoWS", showAutoWS) :
                new ObjectParameter("ShowAutoWS", typeof(bool));
    
            var showRealizedSOParameter = showRealizedSO.HasValue ?
                new ObjectParameter("ShowRealizedSO", showRealizedSO) :
                new ObjectParameter("ShowRealizedSO", typeof(bool));
    
            var showAdvanceSalesOrderParameter = showAdvanceSalesOrder.HasValue ?
                new ObjectParameter("ShowAdvanceSalesOrder", showAdvanceSalesOrder) :
                new ObjectParameter("ShowAdvanceSalesOrder", typeof(bool));
    
            var dateFromParameter = dateFrom.HasValue ?
                new ObjectParameter("DateFrom", dateFrom) :
                new ObjectParameter("DateFrom", typeof(System.DateTime));
    
            var dateToParameter = dateTo.HasValue ?
                new ObjectParameter("DateTo", dateTo) :
                new ObjectParameter("DateTo", typeof(System.DateTime));
    
            var documentsToCompletionFlagsParameter = documentsToCompletionFlags != null ?
                new ObjectParameter("DocumentsToCompletionFlags", documentsToCompletionFlags) :
                new ObjectParameter("DocumentsToCompletionFlags", typeof(string));
    
            var documentsCompletionInProgressFlagsParameter = documentsCompletionInProgressFlags != null ?
                new ObjectParameter("DocumentsCompletionInProgressFlags", documentsCompletionInProgressFlags) :
                new ObjectParameter("DocumentsCompletionInProgressFlags", typeof(string));
    
            var userNameParameter = userName != null ?
                new ObjectParameter("UserName", userName) :
                new ObjectParameter("UserName", typeof(string));
    
            var getOnlyCompletingDocumentsParameter = getOnlyCompletingDocuments.HasValue ?
                new ObjectParameter("GetOnlyCompletingDocuments", getOnlyCompletingDocuments) :
                new ObjectParameter("GetOnlyCompletingDocuments", typeof(bool));
    
            // The merge option is passed right after the function name; this ExecuteFunction
            // overload takes it before the parameter list, so the order of arguments here is fixed
            // by the API.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<ClE_DocumentView>("DocumentViewsGet", mergeOption, do_IdParameter, documentsTypesParameter, showAutoWSParameter, showRealizedSOParameter, showAdvanceSalesOrderParameter, dateFromParameter, dateToParameter, documentsToCompletionFlagsParameter, documentsCompletionInProgressFlagsParameter, userNameParameter, getOnlyCompletingDocumentsParameter);
        }
    
        /// <summary>
        /// Loads history rows for one related document id; the parameter name RelatedDocumetId is
        /// kept as spelled because it must match the function import's parameter exactly.
        /// </summary>
        public virtual ObjectResult<ClE_HistoryData> HistoryByRelatedDocumentIdLoad(Nullable<int> relatedDocumetId)
        {
            var relatedDocumetIdParameter = relatedDocumetId.HasValue ?
                new ObjectParameter("RelatedDocumetId", relatedDocumetId) :
                new ObjectParameter("RelatedDocumetId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<ClE_HistoryData>("HistoryByRelatedDocumentIdLoad", relatedDocumetIdParameter);
        }
    
        /// <summary>
        /// Passes two int codes and returns ClE_ExtendedOwnField rows; both codes can be null
        /// independently.
        /// </summary>
        public virtual ObjectResult<ClE_ExtendedOwnField> ExtendedOwnFieldGet(Nullable<int> pwp_TypObiektu, Nullable<int> pwp_Typ)
        {
            var pwp_TypObiektuParameter = pwp_TypObiektu.HasValue ?
                new ObjectParameter("pwp_TypObiektu", pwp_TypObiektu) :
                new ObjectParameter("pwp_TypObiektu", typeof(int));
    
            var pwp_TypParameter = pwp_Typ.HasValue ?
                new ObjectParameter("pwp_Typ", pwp_Typ) :
                new ObjectParameter("pwp_Typ", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<ClE_ExtendedOwnField>("ExtendedOwnFieldGet", pwp_TypObiektuParameter, pwp_TypParameter);
        }
    
        /// <summary>
        /// Returns basic data for one document id; the result is a sequence, so callers expecting a
        /// single row must take the first or check the count themselves.
        /// </summary>
        public virtual ObjectResult<ClE_DocumentBasicData> DocumentBasicDataLoad(Nullable<int> do_Id)
        {
            var do_IdParameter = do_Id.HasValue ?
                new ObjectParameter("do_Id", do_Id) :
                new ObjectParameter("do_Id", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<ClE_DocumentBasicData>("DocumentBasicDataLoad", do_IdParameter);
        }
    
        /// <summary>
        /// Takes two ids and a bool, each converted by the same rule; bMin = null sends a
        /// bool-typed NULL rather than false.
        /// </summary>
        public virtual ObjectResult<ClE_DifferentialLineData> DifferentialLineDataGet(Nullable<int> nDoId, Nullable<int> nDoDokId, Nullable<bool> bMin)
        {
            var nDoIdParameter = nDoId.HasValue ?
                new ObjectParameter("nDoId", nDoId) :
                new ObjectParameter("nDoId", typeof(int));
    
            var nDoDokIdParameter = nDoDokId.HasValue ?
                new ObjectParameter("nDoDokId", nDoDokId) :
                new ObjectParameter("nDoDokId", typeof(int));
    
            // Built after the two id parameters but matched by name, so reordering these lines
            // does not change what the procedure receives.
            var bMinParameter = bMin.HasValue ?
                new ObjectParameter("bMin", bMin) :
                new ObjectParameter("bMin", typeof(bool));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<ClE_DifferentialLineData>("DifferentialLineDataGet", nDoIdParameter, nDoDokIdParameter, bMinParameter);
        }
    
        /// <summary>
        /// Runs a function import that has no result type, so it returns an int instead of rows:
        /// the rows-affected count reported by the command. With SET NOCOUNT ON in the procedure,
        /// ADO.NET reports -1 instead of a count.
        /// </summary>
        public virtual int SalesOrderStatusUpdate(Nullable<int> do_Id, Nullable<int> dok_Status, Nullable<int> dok_StatusEx)
        {
            var do_IdParameter = do_Id.HasValue ?
                new ObjectParameter("do_Id", do_Id) :
                new ObjectParameter("do_Id", typeof(int));
    
            var dok_StatusParameter = dok_Status.HasValue ?
                new ObjectParameter("dok_Status", dok_Status) :
                new ObjectParameter("dok_Status", typeof(int));
    
            var dok_StatusExParameter = dok_StatusEx.HasValue ?
                new ObjectParameter("dok_StatusEx", dok_StatusEx) :
                new ObjectParameter("dok_StatusEx", typeof(int));
    
            // The non-generic ExecuteFunction runs the command immediately and returns only the
            // affected count; no entities are materialized or tracked, so entities already loaded
            // in this context are not refreshed by the update.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("SalesOrderStatusUpdate", do_IdParameter, dok_StatusParameter, dok_StatusExParameter);
        }
    
        /// <summary>
        /// Like SalesOrderStatusUpdate it returns a count rather than rows; its two ids are sent as
        /// typed NULLs when missing.
        /// </summary>
        public virtual int DifferentialSalesOrderDataSet(Nullable<int> do_Id, Nullable<int> dok_DoDokId)
        {
            var do_IdParameter = do_Id.HasValue ?
                new ObjectParameter("do_Id", do_Id) :
                new ObjectParameter("do_Id", typeof(int));
    
            var dok_DoDokIdParameter = dok_DoDokId.HasValue ?
                new ObjectParameter("dok_DoDokId", dok_DoDokId) :
                new ObjectParameter("dok_DoDokId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("DifferentialSalesOrderDataSet", do_IdParameter, dok_DoDokIdParameter);
        }
    
        /// <summary>
        /// Filtered document view load that uses a single filter string and a customer id in place
        /// of the user and completion-flag inputs of DocumentViewsGet, and uses the default
        /// AppendOnly merge option.
        /// </summary>
        public virtual ObjectResult<ClE_DocumentView> DocumentViewsByFilterGet(string documentsTypes, Nullable<bool> showAutoWS, Nullable<bool> showRealizedSO, Nullable<bool> showAdvanceSalesOrder, Nullable<System.DateTime> dateFrom, Nullable<System.DateTime> dateTo, string filterFlag, Nullable<int> customerId)
        {
            var documentsTypesParameter = documentsTypes != null ?
                new ObjectParameter("DocumentsTypes", documentsTypes) :
                new ObjectParameter("DocumentsTypes", typeof(string));
    
            var showAutoWSParameter = showAutoWS.HasValue ?
                new ObjectParameter("ShowAutoWS", showAutoWS) :
                new ObjectParameter("ShowAutoWS", typeof(bool));
    
            var showRealizedSOParameter = showRealizedSO.HasValue ?
                new ObjectParameter("ShowRealizedSO", showRealizedSO) :
                new ObjectParameter("ShowRealizedSO", typeof(bool));
    
            var showAdvanceSalesOrderParameter = showAdvanceSalesOrder.HasValue ?
                new ObjectParameter("ShowAdvanceSalesOrder", showAdvanceSalesOrder) :
                new ObjectParameter("ShowAdvanceSalesOrder", typeof(bool));
    
            var dateFromParameter = dateFrom.HasValue ?
                new ObjectParameter("DateFrom", dateFrom) :
                new ObjectParameter("DateFrom", typeof(System.DateTime));
    
            var dateToParameter = dateTo.HasValue ?
                new ObjectParameter("DateTo", dateTo) :
                new ObjectParameter("DateTo", typeof(System.DateTime));
    
            // The filter string is passed unchanged; its meaning is decided by the procedure, and
            // null is sent as a string-typed NULL.
            var filterFlagParameter = filterFlag != null ?
                new ObjectParameter("FilterFlag", filterFlag) :
                new ObjectParameter("FilterFlag", typeof(string));
    
            var customerIdParameter = customerId.HasValue ?
                new ObjectParameter("CustomerId", customerId) :
                new ObjectParameter("CustomerId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<ClE_DocumentView>("DocumentViewsByFilterGet", documentsTypesParameter, showAutoWSParameter, showRealizedSOParameter, showAdvanceSalesOrderParameter, dateFromParameter, dateToParameter, filterFlagParameter, customerIdParameter);
        }
    
        /// <summary>
        /// Same as the overload above with a caller-chosen merge option, for example NoTracking for
        /// read-only lists that should not grow the change tracker.
        /// </summary>
        public virtual ObjectResult<ClE_DocumentView> DocumentViewsByFilterGet(string documentsTypes, Nullable<bool> showAutoWS, Nullable<bool> showRealizedSO, Nullable<bool> showAdvanceSalesOrder, Nullable<System.DateTime> dateFrom, Nullable<System.DateTime> dateTo, string filterFlag, Nullable<int> customerId, MergeOption mergeOption)
        {
            var documentsTypesParameter = documentsTypes != null ?
                new ObjectParameter("DocumentsTypes", documentsTypes) :
                new ObjectParameter("DocumentsTypes", typeof(string));
    
            var showAutoWSParameter = showAutoWS.HasValue ?
                new ObjectParameter("ShowAutoWS", showAutoWS) :
                new ObjectParameter("ShowAutoWS", typeof(bool));
    
            var showRealizedSOParameter = showRealizedSO.HasValue ?
                new ObjectParameter("ShowRealizedSO", showRealizedSO) :
                new ObjectParameter("ShowRealizedSO", typeof(bool));
    
            var showAdvanceSalesOrderParameter = showAdvanceSalesOrder.HasValue ?
                new ObjectParameter("ShowAdvanceSalesOrder", showAdvanceSalesOrder) :
                new ObjectParameter("ShowAdvanceSalesOrder", typeof(bool));
    
            var dateFromParameter = dateFrom.HasValue ?
                new ObjectParameter("DateFrom", dateFrom) :
                new ObjectParameter("DateFrom", typeof(System.DateTime));
    
            var dateToParameter = dateTo.HasValue ?
                new ObjectParameter("DateTo", dateTo) :
                new ObjectParameter("DateTo", typeof(System.DateTime));
    
            var filterFlagParameter = filterFlag != null ?
                new ObjectParameter("FilterFlag", filterFlag) :
                new ObjectParameter("FilterFlag", typeof(string));
    
            var customerIdParameter = customerId.HasValue ?
                new ObjectParameter("CustomerId", customerId) :
                new ObjectParameter("CustomerId", typeof(int));
    
            // As in DocumentViewsGet, the merge option comes right after the function name and
            // before the parameters.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<ClE_DocumentView>("DocumentViewsByFilterGet", mergeOption, documentsTypesParameter, showAutoWSParameter, showRealizedSOParameter, showAdvanceSalesOrderParameter, dateFromParameter, dateToParameter, filterFlagParameter, customerIdParameter);
        }
    
        /// <summary>
        /// Returns a sequence of plain strings, so no entity tracking is involved and mergeOption
        /// would have no effect; five inputs, each independently nullable.
        /// </summary>
        public virtual ObjectResult<string> CustomerAddressGet(Nullable<int> do_Id, Nullable<int> cu_Id, Nullable<int> priority, Nullable<int> pwp_TypObiektu, string pwp_Nazwa)
        {
            var do_IdParameter = do_Id.HasValue ?
                new ObjectParameter("do_Id", do_Id) :
                new ObjectParameter("do_Id", typeof(int));
    
            var cu_IdParameter = cu_Id.HasValue ?
                new ObjectParameter("cu_Id", cu_Id) :
                new ObjectParameter("cu_Id", typeof(int));
    
            var priorityParameter = priority.HasValue ?
                new ObjectParameter("Priority", priority) :
                new ObjectParameter("Priority", typeof(int));
    
            var pwp_TypObiektuParameter = pwp_TypObiektu.HasValue ?
                new ObjectParameter("pwp_TypObiektu", pwp_TypObiektu) :
                new ObjectParameter("pwp_TypObiektu", typeof(int));
    
            var pwp_NazwaParameter = pwp_Nazwa != null ?
                new ObjectParameter("pwp_Nazwa", pwp_Nazwa) :
                new ObjectParameter("pwp_Nazwa", typeof(string));
    
            // Scalar results come back as ObjectResult<string>; a NULL in the result column is
            // materialized as a null string element.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("CustomerAddressGet", do_IdParameter, cu_IdParameter, priorityParameter, pwp_TypObiektuParameter, pwp_NazwaParameter);
        }
    
        /// <summary>
        /// Looks up by serial number text; the same conversion is used by UsedModuleDataGet, and
        /// the two differ only in function name and result type.
        /// </summary>
        public virtual ObjectResult<ClE_SerialNumber> SerialNumberGet(string snl_SerialNumber)
        {
            var snl_SerialNumberParameter = snl_SerialNumber != null ?
                new ObjectParameter("snl_SerialNumber", snl_SerialNumber) :
                new ObjectParameter("snl_SerialNumber", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<ClE_SerialNumber>("SerialNumberGet", snl_SerialNumberParameter);
        }
    
        /// <summary>
        /// Sends the serial number unchanged; an empty string is passed as an actual value, not as
        /// NULL.
        /// </summary>
        public virtual ObjectResult<ClE_UsedModuleData> UsedModuleDataGet(string snl_SerialNumber)
        {
            var snl_SerialNumberParameter = snl_SerialNumber != null ?
                new ObjectParameter("snl_SerialNumber", snl_SerialNumber) :
                new ObjectParameter("snl_SerialNumber", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<ClE_UsedModuleData>("UsedModuleDataGet", snl_SerialNumberParameter);
        }
    
        /// <summary>
        /// Uses the lower-case parameter name do_id, unlike the do_Id used elsewhere; each wrapper
        /// must use the exact name its function import declares.
        /// </summary>
        public virtual ObjectResult<ClE_PaymentDocumentData> PaymentDocumentDataGet(Nullable<int> do_id)
        {
            var do_idParameter = do_id.HasValue ?
                new ObjectParameter("do_id", do_id) :
                new ObjectParameter("do_id", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<ClE_PaymentDocumentData>("PaymentDocumentDataGet", do_idParameter);
        }
    
        /// <summary>
        /// Takes no parameters, so ExecuteFunction is called with only the function name; the
        /// result is a single-pass sequence of strings.
        /// </summary>
        public virtual ObjectResult<string> CustomerForWhomDocumentShouldNotBePrintedListGet()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("CustomerForWhomDocumentShouldNotBePrintedListGet");
        }
    
        /// <summary>
        /// Four inputs combine customer, document, user and workstation; a missing workstation name
        /// is sent as a string-typed NULL, not as an empty string.
        /// </summary>
        public virtual ObjectResult<ClE_PrintPatternData> PrintPatternDataGet(Nullable<int> cu_Id, Nullable<int> do_Id, Nullable<int> userId, string workstationName)
        {
            var cu_IdParameter = cu_Id.HasValue ?
                new ObjectParameter("cu_Id", cu_Id) :
                new ObjectParameter("cu_Id", typeof(int));
    
            var do_IdParameter = do_Id.HasValue ?
                new ObjectParameter("do_Id", do_Id) :
                new ObjectParameter("do_Id", typeof(int));
    
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var workstationNameParameter = workstationName != null ?
                new ObjectParameter("WorkstationName", workstationName) :
                new ObjectParameter("WorkstationName", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<ClE_PrintPatternData>("PrintPatternDataGet", cu_IdParameter, do_IdParameter, userIdParameter, workstationNameParameter);
        }
    
        /// <summary>
        /// Passes a product id, a unit code string and a decimal factor; all three are
        /// independently nullable.
        /// </summary>
        public virtual ObjectResult<ClE_MeasurementConverterData> MeasurementConverterGet(Nullable<int> jm_IdTowar, string jm_IdJednMiary, Nullable<decimal> jm_Przelicznik)
        {
            var jm_IdTowarParameter = jm_IdTowar.HasValue ?
                new ObjectParameter("jm_IdTowar", jm_IdTowar) :
                new ObjectParameter("jm_IdTowar", typeof(int));
    
            var jm_IdJednMiaryParameter = jm_IdJednMiary != null ?
                new ObjectParameter("jm_IdJednMiary", jm_IdJednMiary) :
                new ObjectParameter("jm_IdJednMiary", typeof(string));
    
            // A decimal parameter built from a value keeps the value's own precision; when null it
            // is created with typeof(decimal) only, so the procedure still receives a
            // decimal-typed NULL.
            var jm_PrzelicznikParameter = jm_Przelicznik.HasValue ?
                new ObjectParameter("jm_Przelicznik", jm_Przelicznik) :
                new ObjectParameter("jm_Przelicznik", typeof(decimal));
    
            // Returns ClE_MeasurementConverterData rows; as with every generic wrapper here, the
            // ObjectResult can be enumerated only once.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<ClE_MeasurementConverterData>("MeasurementConverterGet", jm_IdTowarParameter, jm_IdJednMiaryParameter, jm_PrzelicznikParameter);
        }
    }
}
