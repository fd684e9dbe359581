/*
 * Document status period with start, end and main document; only I_Identifiable, so Timestamp is
 * never set by CreateTimestamps.
 */
using System;
using elmeTia.Utilities.DataAccess.Interface;

namespace IssueManagement.DAL
{
	public class ClE_History : I_Identifiable<int>
	{
		public int Id { get; set; }

		public int? DocumentId { get; set; }

		public int? UserId { get; set; }

		public byte? StatusId { get; set; }

		public DateTime? StartDate { get; set; }

		public DateTime? EndDate { get; set; }

		public DateTime? Timestamp { get; set; }

		public int? MainDocument { get; set; }
	}
}
