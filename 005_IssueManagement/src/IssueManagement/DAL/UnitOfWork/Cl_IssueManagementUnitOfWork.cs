/*
 * Unit of work for issue management data that builds an IssueManagementContext from a connection
 * string and hands out repositories over its entities and views. Stored procedures are reached two
 * ways. One is Dapper queries on Cl_Connection.Connection, with id lists turned into single-column
 * tables by ConvertToDataTable. The other is methods of the context, reached by casting Context to
 * IssueManagementContext, which assumes Context is the object CreateContext returns. Contains and
 * DetachAddedEntyty read and change the context's change tracker. A small ProblemSolver class
 * beside it only holds a type reference to the Entity Framework SQL Server provider.
 */
using Dapper;
using IssueManagement.DAL.UnitOfWork.Repositories;
using elmeTia.UnitOfWork.EntityFramework.Repository;
using elmeTia.UnitOfWork.EntityFramework.UnitOfWork;
using elmeTia.Utilities;
using elmeTia.Utilities.DataAccess.Repository;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity.Infrastructure;
using System.Data.SqlClient;
using System.Linq;

namespace IssueManagement.DAL.UnitOfWork
{
    public class Cl_IssueManagementUnitOfWork : Cl_EFUnitOfWork, I_IssueManagementUnitOfWork
    {
        #region Constructor
        /// <summary>
        /// The connection string is handed unchanged to the base unit of work.
        /// </summary>
        public Cl_IssueManagementUnitOfWork(string vrpConnectionString) : base(vrpConnectionString)
        {
        }
        #endregion

        #region Db Context
        /// <summary>
        /// Every cast of Context to IssueManagementContext in this class relies on this override
        /// returning that type; any other DbContext here would make those casts throw
        /// InvalidCastException.
        /// </summary>
        protected override System.Data.Entity.DbContext CreateContext(string vrpConnectionString)
        {
            return new IssueManagementContext(vrpConnectionString);
        }
        #endregion

        #region Repositories

        #region Custom Repositories

        /// <summary>
        /// Each repository getter calls the base CreateRepositoryInstance with a concrete
        /// repository type. Custom repositories add their own queries, while the rest use the
        /// generic Cl_EFRepository or Cl_EFViewRepository for one entity or view type each.
        /// </summary>
        public Cl_SerialNumberRepository SerialNumberLineRepository
        {
            get { return CreateRepositoryInstance<Cl_SerialNumberRepository>(); }
        }

        public Cl_SerialNumberBufferRepository SerialNumberBufferRepository
        {
            get { return CreateRepositoryInstance<Cl_SerialNumberBufferRepository>(); }
        }

        public Cl_BufferRepository BufferRepository
        {
            get { return CreateRepositoryInstance<Cl_BufferRepository>(); }
        }

        public Cl_BlockadeRepository BlockadeRepository
        {
            get { return CreateRepositoryInstance<Cl_BlockadeRepository>(); }
        }
        #endregion

        #region Used Repositories

        /// <summary>
        /// Exposed through I_Repository, unlike the view repositories below, which are typed as
        /// I_ViewRepository.
        /// </summary>
        public I_Repository<ClE_History> HistoryRepository
        {
            get { return CreateRepositoryInstance<Cl_EFRepository<ClE_History>>(); }
        }

        public I_Repository<ClE_DocumentPriority> DocumentPriorityRepository
        {
            get { return CreateRepositoryInstance<Cl_EFRepository<ClE_DocumentPriority>>(); }
        }

        public I_ViewRepository<ClE_DocumentView> DocumentRepository
        {
            get { return CreateRepositoryInstance<Cl_EFViewRepository<ClE_DocumentView>>(); }
        }

        public I_ViewRepository<ClE_DocumentLineView> DocumentLineRepository
        {
            get { return CreateRepositoryInstance<Cl_EFViewRepository<ClE_DocumentLineView>>(); }
        }

        public I_ViewRepository<ClE_CustomerView> CustomerRepository
        {
            get { return CreateRepositoryInstance<Cl_EFViewRepository<ClE_CustomerView>>(); }
        }

        public I_ViewRepository<ClE_FlagValueView> FlagValueRepository
        {
            get { return CreateRepositoryInstance<Cl_EFViewRepository<ClE_FlagValueView>>(); }
        }

        public I_ViewRepository<ClE_FlagView> FlagRepository
        {
            get { return CreateRepositoryInstance<Cl_EFViewRepository<ClE_FlagView>>(); }
        }

        public I_ViewRepository<ClE_RegistrationAddressView> RegistrationAddressRepository
        {
            get { return CreateRepositoryInstance<Cl_EFViewRepository<ClE_RegistrationAddressView>>(); }
        }

        public I_ViewRepository<ClE_ProductView> ProductRepository
        {
            get { return CreateRepositoryInstance<Cl_EFViewRepository<ClE_ProductView>>(); }
        }

        /// <summary>
        /// Entry yields an entry with state Detached for an object the context does not track, so
        /// the result is true for Added, Unchanged, Modified and Deleted entities and false for
        /// untracked ones.
        /// </summary>
        public bool Contains(object vrpEntity)
        {
            return Context.Entry<object>(vrpEntity).State != System.Data.Entity.EntityState.Detached;
        }

        /// <summary>
        /// Dapper runs the stored procedure on Cl_Connection.Connection with the id as its
        /// DocumentId parameter. The positional arguments mean no transaction, buffered results,
        /// default timeout and StoredProcedure command type, and every Dapper call in this class
        /// uses that same pattern.
        /// </summary>
        public IEnumerable<zzs_ism_ReleatedDocumentGet_Result> GetRalatedDocumentNumber(int vrpDocumentId)
        {
            return Dapper.SqlMapper.Query<zzs_ism_ReleatedDocumentGet_Result>(
                Cl_Connection.Connection, 
                "zzs_ism_ReleatedDocumentGet", 
                new { DocumentId = vrpDocumentId }, 
                null, 
                true, 
                null, 
                new System.Nullable<CommandType>(CommandType.StoredProcedure)
                );
        }

        /// <summary>
        /// Anonymous-object property names become the procedure's parameter names, so
        /// IdRelatedDocument must match the procedure's declaration exactly or the call fails.
        /// </summary>
        public IEnumerable<ClE_HistoryData> LoadHistoryByRelatedDocumentId(int vrpRelatedDocumentId)
        {
            return Dapper.SqlMapper.Query<ClE_HistoryData>(
                Cl_Connection.Connection,
                "zzs_ism_HistoryByRelatedDocumentIdLoad",
                new { IdRelatedDocument = vrpRelatedDocumentId },
                null,
                true,
                null,
                new System.Nullable<CommandType>(CommandType.StoredProcedure)
                );
        }

        /// <summary>
        /// Despite the similar purpose, this and the previous method call different procedures with
        /// differently named parameters, both mapped onto ClE_HistoryData.
        /// </summary>
        public IEnumerable<ClE_HistoryData> LoadHistoryByDocumentId(int vrpDocumentId)
        {
            return Dapper.SqlMapper.Query<ClE_HistoryData>(
                Cl_Connection.Connection,
                "zzs_ism_RelatedDocumentHistoryGet",
                new { DocumentId = vrpDocumentId },
                null,
                true,
                null,
                new System.Nullable<CommandType>(CommandType.StoredProcedure)
                );
        }

        public I_ViewRepository<ClE_DocumentRelationView> DocumentRelationRepository
        {
            get { return CreateRepositoryInstance<Cl_EFViewRepository<ClE_DocumentRelationView>>(); }
        }

        public I_ViewRepository<ClE_ElmeTiaUserView> ElmeTiaUserRepository
        {
            get { return CreateRepositoryInstance<Cl_EFViewRepository<ClE_ElmeTiaUserView>>(); }
        }

        /// <summary>
        /// Switching Added entries to Detached stops the context from inserting them on a later
        /// save, while Modified and Deleted entries keep their state. ToList fixes the set of
        /// entries first, so states are changed on a stable list rather than while the tracker is
        /// being enumerated.
        /// </summary>
        public void DetachAddedEntyty()
        {
            Context.ChangeTracker.Entries()
                .Where(x => x.State == System.Data.Entity.EntityState.Added)
                .ToList()
                .ForEach(x => x.State = System.Data.Entity.EntityState.Detached);
        }
        #endregion

        #endregion

        #region Functions
        /// <summary>
        /// Calls through the cast context return what the IssueManagementContext method gives; this
        /// one passes that result back directly, without building a list.
        /// </summary>
        public IEnumerable<zzs_ism_CollectiveInvoiceReleatedDocumentList_Result> CollectiveInvoiceRelatedDocumentsList(int vrpDocumentId, int vrpRelatedDocumentType)
        {
            return ((IssueManagementContext)Context).CollectiveInvoiceReleatedDocumentList(vrpDocumentId, vrpRelatedDocumentType);
        }

        /// <summary>
        /// The id list is sent as a table-valued parameter built by ConvertToDataTable; a null or
        /// empty list still sends an empty table rather than omitting the parameter.
        /// </summary>
        public IEnumerable<ClE_DocumentHistory> LoadDocumentHistory(IEnumerable<int> vrpDocumentsIds)
        {
            return Dapper.SqlMapper.Query<ClE_DocumentHistory>(
                Cl_Connection.Connection,
                "zzs_ism_DocumentHistoryLoad",
                new { DocumentsIds = ConvertToDataTable(vrpDocumentsIds) }, null, true, null, new System.Nullable<CommandType>(CommandType.StoredProcedure)
                );
        }

        /// <summary>
        /// Three id lists become three separate single-column tables, and the user name goes as a
        /// plain string parameter; the buffered result is copied into a List by ToList.
        /// </summary>
        public IEnumerable<ClE_DocumentData> LoadDocumentData(IEnumerable<int> vrpDocumentIds
            , IEnumerable<int> vrpFlagsToCompletionIds, IEnumerable<int> vrpFlagsCompletionInProgressIds, string vrpUserName)
        {
            return Dapper.SqlMapper.Query<ClE_DocumentData>(
                Cl_Connection.Connection,
                "zzs_ism_DocumentDataGet",
                new
                {
                    DocumentsIds = ConvertToDataTable(vrpDocumentIds),
                    FlagsToCompletionIds = ConvertToDataTable(vrpFlagsToCompletionIds),
                    FlagsCompletionInProgressIds = ConvertToDataTable(vrpFlagsCompletionInProgressIds),
                    UserName = vrpUserName
                }, null, true, null, new System.Nullable<CommandType>(CommandType.StoredProcedure)).ToList();
        }

        public IEnumerable<ClE_HistoryData> LoadHistory(IEnumerable<int> vrpDocumentIds)
        {
            return Dapper.SqlMapper.Query<ClE_HistoryData>(
                Cl_Connection.Connection,
                "zzs_ism_HistoryLoad",
                new { DocumentsIds = ConvertToDataTable(vrpDocumentIds) }, null, true, null, new System.Nullable<CommandType>(CommandType.StoredProcedure)
                ).ToList();
        }

        /// <summary>
        /// Omitted optional arguments send DocumentId 0 and GetOnlyCompletingDocument false to the
        /// procedure. The procedure receives the anonymous-object names, ShowAdvanceSalesOrder and
        /// FlagsCompltionInProgressIds among them, not the C# argument names.
        /// </summary>
        public IEnumerable<ClE_DocumentView> DocumentViewsGet(IEnumerable<int> vrpDocumentsTypes, bool vrpShowAutoWS,
            bool vrpShowAutoSO, bool vrpShowAdvanceSalesOredr, DateTime vrpDateFrom, DateTime vrpDateTo, IEnumerable<int> vrpFlagsToCompletionIds
            , IEnumerable<int> vrpFlagsCompltionInProgressIds, string vrpUserName, bool vrpGetOnlyCompletingDocument = false, int vrpDocumentId = 0)
        {
            return Dapper.SqlMapper.Query<ClE_DocumentView>(
                Cl_Connection.Connection,
                "zzs_ism_DocumentViewsGet",
                new
                {
                    DocumentId = vrpDocumentId,
                    DocumentsTypes = ConvertToDataTable(vrpDocumentsTypes),
                    ShowAutoWS = vrpShowAutoWS,
                    ShowAutoSO = vrpShowAutoSO,
                    ShowAdvanceSalesOrder = vrpShowAdvanceSalesOredr,
                    DateFrom = vrpDateFrom,
                    DateTo = vrpDateTo,
                    FlagsToCompletionIds = ConvertToDataTable(vrpFlagsToCompletionIds),
                    FlagsCompltionInProgressIds = ConvertToDataTable(vrpFlagsCompltionInProgressIds),
                    UserName = vrpUserName,
                    GetOnlyCompletingDocument = vrpGetOnlyCompletingDocument
                }, null, true, null, new System.Nullable<CommandType>(CommandType.StoredProcedure)
                ).ToList();
        }

        /// <summary>
        /// Unlike DocumentViewsGet, document types arrive here as one string and go through the
        /// context rather than Dapper, with a customer id and filter flag in place of the flag id
        /// lists.
        /// </summary>
        public IEnumerable<ClE_DocumentView> DocumentViewsByFilterGet(string vrpDocumentsTypes, bool vrpShowAutoWS,
            bool vrpShowAutoSO, bool vrpShowAdvanceSalesOrder, DateTime vrpDateFrom, DateTime vrpDateTo, string vrpFilterFlag, int vrpCustomerId)
        {
            return ((IssueManagementContext)Context).DocumentViewsByFilterGet(vrpDocumentsTypes, vrpShowAutoWS,
            vrpShowAutoSO, vrpShowAdvanceSalesOrder, vrpDateFrom, vrpDateTo, vrpFilterFlag, vrpCustomerId).ToList();

        }

        public IEnumerable<ClE_ExtendedOwnField> GetExtendedOwnFields(int vrpObjectType, int vrpOwnFieldType)
        {
            return ((IssueManagementContext)Context).ExtendedOwnFieldGet(vrpObjectType, vrpOwnFieldType).ToList();
        }

        /// <summary>
        /// Returned without ToList, like CollectiveInvoiceRelatedDocumentsList, so the caller gets
        /// the context method's result as is.
        /// </summary>
        public IEnumerable<ClE_DocumentBasicData> GetDocumentBasicData(int vrpDocumentId)
        {
            return ((IssueManagementContext)Context).DocumentBasicDataLoad(vrpDocumentId);
        }

        public IEnumerable<ClE_DifferentialLineData> GetDifferentialLineData(int vrpDocumentSalesOrderId, int vrpRelatedDocumentId)
        {
            // The third argument to DifferentialLineDataGet is always false from this method.
            return ((IssueManagementContext)Context).DifferentialLineDataGet(vrpDocumentSalesOrderId, vrpRelatedDocumentId, false).ToList();
        }

        public void UpdateSalesOrderStatus(int vrpDocumentId, int vrpDocumentStatus, int vrpDocumentStatusEx)
        {
            ((IssueManagementContext)Context).SalesOrderStatusUpdate(vrpDocumentId, vrpDocumentStatus, vrpDocumentStatusEx);
        }

        public void DifferentialSalesOrderDataSet(int vrpDocumentId, int vrpRelatedDocumentId)
        {
            ((IssueManagementContext)Context).DifferentialSalesOrderDataSet(vrpDocumentId, vrpRelatedDocumentId);
        }

        public string GetCustomerAddress(int vrpDocumentId, int vrpCustomerId, int vrpPriority, int vrpObjectType, string vrpOwnFieldName)
        {
            // Only the first value the procedure yields is used, passed through Convert.ToString
            // to give the string result.
            return Convert.ToString(((IssueManagementContext)Context).CustomerAddressGet(vrpDocumentId, vrpCustomerId, vrpPriority, vrpObjectType, vrpOwnFieldName).FirstOrDefault());
        }

        public IEnumerable<ClE_SerialNumber> GetSerialNumber(string vrpSerialNumber)
        {
            return ((IssueManagementContext)Context).SerialNumberGet(vrpSerialNumber).ToList();
        }

        public IEnumerable<ClE_UsedModuleData> GetUsedModulesData()
        {
            return ((IssueManagementContext)Context).UsedModuleDataGet(string.Empty).ToList();
        }

        public IEnumerable<ClE_PaymentDocumentData> GetPaymentDocumentData(int vrpDocument)
        {
            return ((IssueManagementContext)Context).PaymentDocumentDataGet(vrpDocument).ToList();
        }

        public string CustomerForWhomDocumentShouldNotBePrintedListGet()
        {
            // FirstOrDefault gives null when the procedure yields no rows, so callers receive a
            // null string in that case.
            return ((IssueManagementContext)Context).CustomerForWhomDocumentShouldNotBePrintedListGet().FirstOrDefault();
        }

        public ClE_PrintPatternData GetPrintPatternData(int vrpCustomerId, int vrpDocumentId, int vrpUserId, string vrpWorkstationName)
        {
            // Only the first row counts; with no rows the result is the type's default value.
            return ((IssueManagementContext)Context).PrintPatternDataGet(vrpCustomerId, vrpDocumentId, vrpUserId, vrpWorkstationName).FirstOrDefault();
        }

        public IEnumerable<ClE_MeasurementConverterData> GetMeasurementConverterData(int vrpProductId, string vrpUoM, decimal vrpConverter)
        {
            return ((IssueManagementContext)Context).MeasurementConverterGet(vrpProductId, vrpUoM, vrpConverter).ToList();
        }

        /// <summary>
        /// Builds the table shape the Dapper calls send: a table named after T (for int, "Int32")
        /// with one int column, Id. For input [5, 9] the table gets two rows, Id 5 and Id 9; for
        /// null or an empty sequence it keeps the column and has zero rows.
        /// </summary>
        private System.Data.DataTable ConvertToDataTable<T>(IEnumerable<T> vrpIds)
        {
            System.Data.DataTable lrpTable = new System.Data.DataTable(typeof(T).Name);
            lrpTable.Columns.Add(new System.Data.DataColumn("Id", typeof(int)));
            if (vrpIds != null && vrpIds.Any())
            {
                foreach (T lrpId in vrpIds)
                {
                    // Rows.Add takes a params object array, so each value fills the single Id
                    // column and must convert to int.
                    lrpTable.Rows.Add(lrpId);
                }
            }

            return lrpTable;
        }
        #endregion
    }

    /// <summary>
    /// The typeof reference to SqlProviderServices makes this assembly reference the Entity
    /// Framework SQL Server provider assembly at compile time.
    /// </summary>
    public class ProblemSolver
    {
        volatile Type _dependency;

        public ProblemSolver()
        {
            // Dependency should be here
            _dependency = typeof(System.Data.Entity.SqlServer.SqlProviderServices);
        }
    }
}
