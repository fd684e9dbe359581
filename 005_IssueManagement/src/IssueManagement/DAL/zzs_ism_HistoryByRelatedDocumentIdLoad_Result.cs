/*
 * Row shape for history loaded by related document: an entry's document, user, status and start,
 * end and timestamp times, plus the user's first and last name. Every column except Id is
 * nullable, and StatusId is a byte.
 */
using System;

namespace IssueManagement.DAL
{
    public class zzs_ism_HistoryByRelatedDocumentIdLoad_Result
    {
        public int Id { get; set; }
        public Nullable<int> DocumentId { get; set; }
        public Nullable<int> UserId { get; set; }
        public Nullable<byte> StatusId { get; set; }
        public Nullable<System.DateTime> StartDate { get; set; }
        public Nullable<System.DateTime> EndDate { get; set; }
        public Nullable<System.DateTime> Timestamp { get; set; }
        public Nullable<int> MainDocument { get; set; }
        public string UserFirstName { get; set; }
        public string UserLastName { get; set; }
    }
}
