/*
 * Entity storing a serial number against a system line, recording the inserting user's id and
 * name, the insert date and a timestamp, as required by the I_UserInsert, I_Identifiable and
 * I_Timestamp interfaces.
 */
using System;
using elmeTia.Utilities.DataAccess.Interface;
namespace IssueManagement.DAL
{
    public class ClE_SerialNumberLine : I_UserInsert, I_Identifiable<int>, I_Timestamp
    {
        public int Id { get; set; }
        public int SystemLineId { get; set; }
        public string SerialNumber { get; set; }
        public int UserIdInsert { get; set; }
        public string UserNameInsert { get; set; }
        public DateTime DateInsert { get; set; }
        public DateTime Timestamp { get; set; }
    }
}
