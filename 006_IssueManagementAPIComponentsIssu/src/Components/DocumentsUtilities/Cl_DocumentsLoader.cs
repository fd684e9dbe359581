/*
 * Loads completion documents by id, number or date range and derives each one's completion status.
 * Range loads take ids from the unit of work's document view for the current types and dates. Like
 * number lookups, they then go through LoadDocuments, which joins document data with the latest
 * history row per document. The type set starts as the completed-document types, and
 * SetTypesToLoad replaces it for later range and number lookups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using elmeTia.Document.Utilities;
using IssueManagement.DAL.UnitOfWork;
using IssueManagement.Utilities;
using IssueManagementAPI.Components.DocumentsUtilities.Entity;
using IssueManagementAPI.Components.DocumentsUtilities.LinesLoader;
using IssueManagementAPI.Components.DocumentsUtilities.Utilities;
using IssueManagementAPI.Components.Parameters;

namespace IssueManagementAPI.Components.DocumentsUtilities
{
    /// <summary>
    /// Dokumenty z procedur jednostki pracy: lista z zakresu dat, dane dokumentów i historia kompletacji;
    /// stan dokumentu z ostatniego wpisu historii, a bez zakończonej kompletacji z blokady.
    /// </summary>
    public class Cl_DocumentsLoader : I_DocumentsLoader
    {
        private static readonly E_Type[] vrsCompletedTypes = { E_Type.FS, E_Type.WZ, E_Type.ZK, E_Type.PA, E_Type.MM, E_Type.RW };
        private readonly I_IssueManagementUnitOfWork vrcUnitOfWork;
        private readonly I_IssueManagementParameters vrcParameters;
        /// <summary>
        /// The array is kept by reference. Called with no arguments, SetTypesToLoad leaves an empty
        /// set, and LoadDocument then finds nothing.
        /// </summary>
        private E_Type[] vrcTypes = vrsCompletedTypes;

        public Cl_DocumentsLoader(I_IssueManagementUnitOfWork vrpUnitOfWork, I_IssueManagementParameters vrpParameters)
        {
            vrcUnitOfWork = vrpUnitOfWork;
            vrcParameters = vrpParameters;
            LinesLoader = new Cl_LinesLoader(vrpParameters);
        }

        public I_LinesLoader LinesLoader { get; }

        public void SetTypesToLoad(params E_Type[] vrpTypes) => vrcTypes = vrpTypes;

        public IEnumerable<ClE_Document> LoadCompletingDocuments(DateTime vrpDateFrom, DateTime vrpDateTo)
            => Load(vrcTypes, vrpDateFrom, vrpDateTo).Where(d => d.StatusEnum == E_DocumentStatus.Completing);

        /// <summary>
        /// Completing documents are included too, so they appear both here and in
        /// LoadCompletingDocuments.
        /// </summary>
        public IEnumerable<ClE_Document> LoadUncompletedDocuments(DateTime vrpDateFrom, DateTime vrpDateTo)
            => Load(vrcTypes, vrpDateFrom, vrpDateTo).Where(d => d.StatusEnum == E_DocumentStatus.Uncompleted || d.StatusEnum == E_DocumentStatus.Completing);

        /// <summary>
        /// Ignored documents are listed together with the completed ones.
        /// </summary>
        public IEnumerable<ClE_Document> LoadCompletedDocuments(DateTime vrpDateFrom, DateTime vrpDateTo)
            => Load(vrcTypes, vrpDateFrom, vrpDateTo).Where(d => d.StatusEnum == E_DocumentStatus.Completed || d.StatusEnum == E_DocumentStatus.Ignored);

        public IEnumerable<ClE_Document> LoadAllDocuments(DateTime vrpDateFrom, DateTime vrpDateTo) => Load(vrcTypes, vrpDateFrom, vrpDateTo);

        /// <summary>
        /// Uses only the given type and ignores the loader's type set.
        /// </summary>
        public IEnumerable<ClE_Document> LoadAllDocuments(E_Type vrpType, DateTime vrpDateFrom, DateTime vrpDateTo) => Load(new[] { vrpType }, vrpDateFrom, vrpDateTo);

        public ClE_Document LoadDocument(string vrpDocumentNumber)
        {
            var vrlNumber = (vrpDocumentNumber ?? string.Empty).Trim();
            var vrlTypes = vrcTypes.Select(t => (int)t).ToList();
            // Only the first matching id is used. With no match, FirstOrDefault gives 0, and null
            // is returned without loading any data.
            var vrlId = vrcUnitOfWork.DocumentRepository.Find(d => d.FullNumber == vrlNumber && vrlTypes.Contains(d.Type)).Select(d => d.Id).FirstOrDefault();
            return vrlId == 0 ? null : LoadDocuments(new[] { vrlId }).FirstOrDefault();
        }

        public IEnumerable<ClE_Document> LoadDocuments(IEnumerable<int> vrpDocumentIds)
        {
            var vrlIds = vrpDocumentIds.ToList();
            // With no ids it returns an empty list and makes no database call.
            if (!vrlIds.Any()) return new List<ClE_Document>();
            // The history row with the highest Id is taken as each document's latest. For example,
            // rows 10 (Completed) and 12 (Ignored) leave row 12, so the document is Ignored.
            var vrlHistory = vrcUnitOfWork.LoadHistory(vrlIds).GroupBy(h => h.DocumentId).ToDictionary(g => g.Key.Value, g => g.OrderBy(h => h.Id).Last());
            return vrcUnitOfWork.LoadDocumentData(vrlIds, null, null, null).Select(d =>
            {
                vrlHistory.TryGetValue(d.DocumentId, out var h);
                var vrlStatus = (E_HistoryStatus?)h?.StatusId;
                // Status order is Ignored history first, then Completed or CompletedQuanTooMuch,
                // then an existing blockade gives Completing, otherwise Uncompleted; so a
                // completed document that is still blocked stays Completed. Without history the
                // dates and user stay null, and Trim drops the space when a name part is empty.
                return new ClE_Document
                {
                    Id = d.DocumentId, Number = d.DocumentNumber, FullNumber = d.DocumentFullNumber, OriginalNumber = d.DocumentOriginalNumber,
                    Type = d.DocumentType, SubType = d.DocumentSubType, DocumentRelativeId = d.DocumentRelativeDocumentId ?? 0,
                    DocumentRelative = d.DocumentRelativeDocumentFullNumber, DraftDate = d.DocumentDateIssued, Drafted = d.DocumentPersonIssued,
                    ValueNet = d.DocumentNetValue, ValueGross = d.DocumentGrossValue, Remarks = d.DocumentRemarks, DateEndDelivery = d.DocumentEndDate,
                    CustomerId = d.CustomerId, CustomerFullName = d.CustomerFullName, CustomerSymbol = d.CustomerSymbol, FlagId = d.FlagId,
                    FlagText = d.FlagText, PriorityId = d.Priority, ShipmentTemplate = d.ShipmentTemplate, TrVat = d.TrVat, IsBlocked = d.IsBlockade != 0,
                    StatusEnum = vrlStatus == E_HistoryStatus.Ignored ? E_DocumentStatus.Ignored
                        : vrlStatus == E_HistoryStatus.Completed || vrlStatus == E_HistoryStatus.CompletedQuanTooMuch ? E_DocumentStatus.Completed
                        : d.IsBlockade != 0 ? E_DocumentStatus.Completing : E_DocumentStatus.Uncompleted,
                    StartDate = h?.StartDate, EndDate = h?.EndDate, User = h == null ? null : (h.UserFirstName + " " + h.UserLastName).Trim()
                };
            }).ToList();
        }

        public string GetRelatedDocuments(int vrpDocumentId)
        {
            var vrlIds = new List<int> { vrpDocumentId };
            foreach (var vrlHistory in vrcUnitOfWork.LoadDocumentHistory(new[] { vrpDocumentId }))
                vrlIds.AddRange(new[] { vrlHistory.ParentDocumentId, vrlHistory.ParentOfParentDocumentId, vrlHistory.ParentOfParentOfParentId });
            // Returns the document's own id plus the three parent levels from every history row,
            // with zeros and repeats removed, joined by commas. For example, document 7 with
            // parents 5, 0 and 0 gives "7,5".
            return string.Join(",", vrlIds.Where(i => i != 0).Distinct());
        }

        /// <summary>
        /// Bez automatycznych WZ do faktur, zrealizowanych i zaliczkowych zamówień, chyba że parametry je pokazują.
        /// </summary>
        private IEnumerable<ClE_Document> Load(IEnumerable<E_Type> vrpTypes, DateTime vrpDateFrom, DateTime vrpDateTo)
        {
            var vrlDocumentsParameters = vrcParameters.DocumentsParameters;
            // Whole days are covered: the start is cut to midnight and the end is set to the last
            // second of its day. For example, day 3 to day 5 queries from day 3 00:00:00 through
            // day 5 23:59:59.
            return LoadDocuments(vrcUnitOfWork.DocumentViewsGet(vrpTypes.Select(t => (int)t), vrlDocumentsParameters.ShowAutomaticWarehouseShipment, vrlDocumentsParameters.ShowRealizedSO,
                vrlDocumentsParameters.ShowAdvanceSalesOrder, vrpDateFrom.Date, vrpDateTo.Date.AddDays(1).AddSeconds(-1), null, null, null).Select(v => v.Id));
        }
    }
}
