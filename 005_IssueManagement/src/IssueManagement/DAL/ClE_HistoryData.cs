/*
 * Plain data holder for one history entry, tying a document, user and status to an optional start
 * and end date and a timestamp, with the user's names carried alongside the id; only Id and
 * DocumentType are non-nullable.
 */
using System;

namespace IssueManagement.DAL
{
    public class ClE_HistoryData
    {
        public int Id { get; set; }
        public int? DocumentId { get; set; }
        public int? UserId { get; set; }
        public byte? StatusId { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public DateTime? Timestamp { get; set; }
        public int? MainDocument { get; set; }
        public string UserFirstName { get; set; }
        public string UserLastName { get; set; }
        public int DocumentType { get; set; }
    }
}
