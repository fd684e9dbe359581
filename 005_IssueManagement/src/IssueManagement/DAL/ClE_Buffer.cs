/*
 * Buffered product line with quantity, scanned amount and history flag;
 * Cl_EFUnitOfWork.CreateTimestamps stamps Timestamp on insert and on real change;
 * Cl_NavigationPropertyGetter would report BufferedSerialNumbers, a HashSet that is not an IList.
 */
using System;
using System.Collections.Generic;
using elmeTia.Utilities.DataAccess.Interface;

namespace IssueManagement.DAL
{
	public class ClE_Buffer : I_Identifiable<int>, I_Timestamp
	{
		public int Id { get; set; }

		public int UserId { get; set; }

		public int SystemDocumentId { get; set; }

		public int ProductId { get; set; }

		public int LineId { get; set; }

		public decimal Quantity { get; set; }

		public decimal Scanned { get; set; }

		public bool IsHistory { get; set; }

		public DateTime Timestamp { get; set; }

		public ClE_Buffer()
		{
			// Starts as an empty set so a new buffer can take serial numbers without a null check.
			BufferedSerialNumbers = new HashSet<ClE_SerialNumberBuffer>();
		}

		public virtual ICollection<ClE_SerialNumberBuffer> BufferedSerialNumbers { get; set; }
	}
}
