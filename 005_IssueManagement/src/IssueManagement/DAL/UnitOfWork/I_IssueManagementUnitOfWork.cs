using System;
using elmeTia.Utilities.DataAccess.Repository;
using elmeTia.Utilities.DataAccess.UnitOfWork;
using System.Collections.Generic;
using IssueManagement.DAL.UnitOfWork.Repositories;

namespace IssueManagement.DAL.UnitOfWork
{
    /// <summary>
    /// Single entry point to all repositories and stored-procedure calls; disposing it ends the
    /// shared context, so no repository or deferred query may be used afterwards.
    /// </summary>
    public interface I_IssueManagementUnitOfWork: I_UnitOfWork, IDisposable
    {
        /// <summary>
        /// Repozytorium do numerów seryjnych (Linie).
        /// </summary>
        Cl_SerialNumberRepository SerialNumberLineRepository
        {
            // Serial number lines repository, sharing this unit of work's context.
            get;
        }

        /// <summary>
        /// Repozytorium buforowego pobierania numerów seryjnych.
        /// </summary>
        Cl_SerialNumberBufferRepository SerialNumberBufferRepository
        {
            // Deletions made through this repository are only pending until the unit of work
            // saves.
            get;
        }

        /// <summary>
        /// Repozytorium buforowego pobierania numerów seryjnych.
        /// </summary>
        Cl_BufferRepository BufferRepository
        {
            // Exposed separately from the serial number buffer repository, though both carry the
            // same description.
            get;
        }

        Cl_BlockadeRepository BlockadeRepository
        {
            // Repository for blockades, sharing the same context.
            get;
        }

        /// <summary>
        /// Repozytoria danych.
        /// </summary>
        I_Repository<ClE_History> HistoryRepository
        {
            // History is writable through a generic repository, unlike the view repositories
            // below.
            get;
        }
        I_Repository<ClE_DocumentPriority> DocumentPriorityRepository
        {
            // Document priorities are also writable through a generic repository.
            get;
        }

        I_ViewRepository<ClE_DocumentView> DocumentRepository
        {
            // View repositories expose document, customer, flag and user data for reading only.
            get;
        }
        I_ViewRepository<ClE_DocumentLineView> DocumentLineRepository
        {
            get;
        }
        I_ViewRepository<ClE_ProductView> ProductRepository
        {
            get;
        }       
        I_ViewRepository<ClE_CustomerView> CustomerRepository
        {
            get;
        }
        I_ViewRepository<ClE_FlagValueView> FlagValueRepository
        {
            get;
        }
        I_ViewRepository<ClE_FlagView> FlagRepository
        {
            get;
        }
        I_ViewRepository<ClE_RegistrationAddressView> RegistrationAddressRepository
        {
            get;
        }
        I_ViewRepository<ClE_DocumentRelationView> DocumentRelationRepository
        {
            get;
        }
        I_ViewRepository<ClE_ElmeTiaUserView> ElmeTiaUserRepository
        {
            get;
        }

        /// <summary>
        /// Get Related Documents List
        /// </summary>
        IEnumerable<zzs_ism_CollectiveInvoiceReleatedDocumentList_Result> CollectiveInvoiceRelatedDocumentsList(int vrpDocumentId, int vrpRelatedDocumentType);

        /// <summary>
        /// Pobranie numerów dokumentów powiązanych dla faktur zbiorczych.
        /// </summary>
        IEnumerable<zzs_ism_ReleatedDocumentGet_Result> GetRalatedDocumentNumber(int vrpDocumentId);

        /// <summary>
        /// Załadowanie historii.
        /// </summary>
        IEnumerable<ClE_DocumentHistory> LoadDocumentHistory(IEnumerable<int> vrpDocumentsIds);

        /// <summary>
        /// Załadowanie danych po Id faktury sprzedaży.
        /// </summary>
        IEnumerable<ClE_DocumentData> LoadDocumentData(IEnumerable<int> vrpDocumentIds, IEnumerable<int> vrpFlagsToCompletionIds, IEnumerable<int> vrpFlagsCompletionInProgressIds, string vrpUserName);

        /// <summary>
        /// Załadowanie historii po Id dokumentów.
        /// </summary>
        IEnumerable<ClE_HistoryData> LoadHistory(IEnumerable<int> vrpDocumentIds);

        /// <summary>
        /// Pobranie, za pomocą procedury składowanej, listy dokumentów (na podstawie typów dokumentów). System Optima tylko.
        /// </summary>
        IEnumerable<ClE_DocumentView> DocumentViewsGet(IEnumerable<int> vrpDocumentsTypes, bool vrpShowAutoWS, bool vrpShowAutoSO, bool vrpShowAdvanceSalesOredr, DateTime vrpDateFrom, DateTime vrpDateTo, IEnumerable<int> vrpFlagsToCompletionIds, IEnumerable<int> vrpFlagsCompltionInProgressIds, string vrpUserName, bool vrpGetOnlyCompletingDocument = false, int vrpDocumentId = 0);
        
        /// <summary>
        /// Pobranie, za pomocą procedury składowanej, listy dokumentów przefiltrowanych dodatkowo. System Optima tylko.
        /// </summary>
        IEnumerable<ClE_DocumentView> DocumentViewsByFilterGet(string vrpDocumentsTypes, bool vrpShowAutoWS, bool vrpShowAutoSO, bool vrpShowAdvanceSalesOrder, DateTime vrpDateFrom, DateTime vrpDateTo, string vrpFilterFlag, int vrpCustomerId);

        /// <summary>
        /// Załadowanie historii po Id dokumentu powiązanego.
        /// </summary>
        IEnumerable<ClE_HistoryData> LoadHistoryByRelatedDocumentId(int vrpRelatedDocumentId);

        /// <summary>
        /// Załadowanie historii po Id dokumentu.
        /// </summary>
        IEnumerable<ClE_HistoryData> LoadHistoryByDocumentId(int vrpDocumentId);

        /// <summary>
        /// Załadowanie pól własnych.
        /// </summary>
        IEnumerable<ClE_ExtendedOwnField> GetExtendedOwnFields(int vrpObjectType, int vrpOwnFieldType);

        /// <summary>
        /// Załadowanie danych podstawowych nagłówka dokumentu.
        /// </summary>
        IEnumerable<ClE_DocumentBasicData> GetDocumentBasicData(int vrpDocumentId);

        /// <summary>
        /// Załadowanie danych różnicowych linii zamówienia.
        /// </summary>
        IEnumerable<ClE_DifferentialLineData> GetDifferentialLineData(int vrpDocumentSalesOrderId, int vrpRelatedDocumentId);

        /// <summary>
        /// Aktualizacja status-u i status-u rozszerzonego na zamówieniu sprzedaży.
        /// </summary>
        void UpdateSalesOrderStatus(int vrpDocumentId, int vrpDocumentStatus, int vrpDocumentStatusEx);

        /// <summary>
        /// Ustawienie wartości w polu własnym różnicowym.
        /// </summary>
        void DifferentialSalesOrderDataSet(int vrpDocumentId, int vrpRelatedDocumentId);

        /// <summary>
        /// Sprawdzenie czy dana encja znajduje się kontekście.
        /// </summary>
        bool Contains(object vrpEntity);

        /// <summary>
        /// Odłączenie encji dodanej do kontektu.
        /// </summary>
        void DetachAddedEntyty();

        /// <summary>
        /// Załadowanie rejestracyjnego adresu.
        /// </summary>
        string GetCustomerAddress(int vrpDocumentId, int vrpCustomerId, int vrpPriority, int vrpObjectType, string vrpOwnFieldName);

        /// <summary>
        /// Looks up serial numbers by value, returning a different entity type from both serial
        /// number repositories.
        /// </summary>
        IEnumerable<ClE_SerialNumber> GetSerialNumber(string vrpSerialNumber);

        /// <summary>
        /// Metoda pobiera informacje o używanych modułach.</summary>
        IEnumerable<ClE_UsedModuleData> GetUsedModulesData();

        /// <summary>
        /// Metoda pobiera informacje do wydruków o płatnościach.
        /// </summary>
        IEnumerable<ClE_PaymentDocumentData> GetPaymentDocumentData(int vrpDocument);

        /// <summary>
        /// Lista kontrahentów, do ktorych zestawienie nie powinno być wysyłane.
        /// </summary>
        String CustomerForWhomDocumentShouldNotBePrintedListGet();

        /// <summary>
        /// Metoda pobiera informacje dotyczące print pattern dla kontrahenta.
        /// </summary>
        ClE_PrintPatternData GetPrintPatternData(int vrpCustomerId, int vrpDocumentId, int vrpUserId, String vrpWorkstationName);

        /// <summary>
        /// Metoda pobiera dane przelicznika jednostki miary dla produktu.
        /// </summary>
        IEnumerable<ClE_MeasurementConverterData> GetMeasurementConverterData(int vrpProductId, string vrpUoM, decimal vrpConverter);
    }
}
