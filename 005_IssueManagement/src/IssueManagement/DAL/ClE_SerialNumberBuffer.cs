/*
 * Entity for a serial number held in a buffer, identified by Id and timestamped through the
 * interfaces it implements, and linked to its ClE_Buffer through BufferId and the virtual Buffer
 * property.
 */
using System;
using elmeTia.Utilities.DataAccess.Interface;
namespace IssueManagement.DAL
{
    public class ClE_SerialNumberBuffer : I_Identifiable<Int32>, I_Timestamp
    {
        public int Id { get; set; }
        public int BufferId { get; set; }
        public string SerialNumber { get; set; }
        public DateTime Timestamp { get; set; }

        public virtual ClE_Buffer Buffer { get; set; }
    }
}
