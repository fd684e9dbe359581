/*
 * Record linking a document to a priority by their ids, with the user id, user name and time of
 * insertion and of the last update.
 */
using System;

namespace IssueManagement.Entity
{
    public class ClE_DocumentPriority
    {
        public int Id { get; set; }
        public int DocumentId { get; set; }
        public int PriorityId { get; set; }
        public int UserIdInserted { get; set; }
        public string UserNameInserted { get; set; }
        public DateTime DateInserted { get; set; }
        public int UserIdUpdated { get; set; }
        public string UserNameUpdated { get; set; }
        public DateTime DateUpdated { get; set; }
    }
}
