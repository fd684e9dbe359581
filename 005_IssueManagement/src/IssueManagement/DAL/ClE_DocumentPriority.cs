/*
 * Implements only I_Identifiable, so Cl_EFUnitOfWork.CreateTimestamps leaves its insert, update
 * and Timestamp members untouched; callers set them.
 */
using System;
using elmeTia.Utilities.DataAccess.Interface;

namespace IssueManagement.DAL
{
	public class ClE_DocumentPriority : I_Identifiable<int>
	{
		public int Id { get; set; }

		public int DocumentId { get; set; }

		public int PriorityId { get; set; }

		public int UserIdInsert { get; set; }

		public string UserNameInsert { get; set; }

		public DateTime DateInsert { get; set; }

		public int? UserIdUpdate { get; set; }

		public string UserNameUpdate { get; set; }

		public DateTime? DateUpdate { get; set; }

		public DateTime? Timestamp { get; set; }
	}
}
