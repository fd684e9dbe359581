/*
 * Records and removes "ignored" entries in the completion history through the unit of work,
 * committing after each operation. Ignoring adds one entry where the document is also its own main
 * document. Restoring deletes the ignored-status entries of the documents listed in a
 * comma-separated string.
 */
using System;
using System.Linq;
using IssueManagement.DAL;
using IssueManagement.DAL.UnitOfWork;
using IssueManagement.Utilities;

namespace IssueManagementAPI.Components.IssueManagement.History
{
    /// <summary>
    /// Historia kompletacji: pominięcie (zignorowanie) dokumentu i jego przywrócenie.
    /// </summary>
    public interface I_HistorySaver
    {
        void SaveHistoryFromIgnoredDocument(int vrpDocumentId);

        /// <summary>
        /// Usuwa wpisy o zignorowaniu dokumentów o podanych id (po przecinku).
        /// </summary>
        void DeleteHistoryForRestoreIgnoredDocument(string vrpDocumentsIds);
    }

    public class Cl_HistorySaver : I_HistorySaver
    {
        private readonly I_IssueManagementUnitOfWork vrcUnitOfWork;
        private readonly int vrcUserId;

        public Cl_HistorySaver(I_IssueManagementUnitOfWork vrpUnitOfWork, int vrpUserId)
        {
            vrcUnitOfWork = vrpUnitOfWork;
            vrcUserId = vrpUserId;
        }

        public void SaveHistoryFromIgnoredDocument(int vrpDocumentId)
        {
            // One timestamp is taken, so the start date, end date and Timestamp are equal.
            var vrlNow = DateTime.Now;
            vrcUnitOfWork.HistoryRepository.Add(new ClE_History
            {
                DocumentId = vrpDocumentId, MainDocument = vrpDocumentId, UserId = vrcUserId, StatusId = (byte)E_HistoryStatus.Ignored,
                StartDate = vrlNow, EndDate = vrlNow, Timestamp = vrlNow
            });
            vrcUnitOfWork.Commit();
        }

        public void DeleteHistoryForRestoreIgnoredDocument(string vrpDocumentsIds)
        {
            // Empty parts are dropped, so "3,,7," gives 3 and 7. A non-numeric part makes
            // int.Parse throw before anything is deleted.
            var vrlIds = vrpDocumentsIds.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList();
            var vrlIgnored = (byte)E_HistoryStatus.Ignored;
            // All ignored entries are loaded and then filtered in memory, and a null DocumentId is
            // compared as 0. ToList materializes the query, so the loop does not enumerate it
            // while deleting.
            foreach (var vrlHistory in vrcUnitOfWork.HistoryRepository.Find(h => h.StatusId == vrlIgnored).ToList().Where(h => vrlIds.Contains(h.DocumentId ?? 0)))
                vrcUnitOfWork.HistoryRepository.Delete(vrlHistory);
            // Commit runs even when no entry matched.
            vrcUnitOfWork.Commit();
        }
    }
}
