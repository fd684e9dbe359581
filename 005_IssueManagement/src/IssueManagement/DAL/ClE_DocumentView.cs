/*
 * Document header with type, subtype, numbers, issue and end dates, payer and recipient ids,
 * values, remarks and status; no identity interface, so it fits Cl_EFViewRepository but not
 * Cl_EFRepositoryBase, which needs I_Identifiable.
 */
using System;

namespace IssueManagement.DAL
{
	public class ClE_DocumentView
	{
		public int Id { get; set; }

		public int? RelativeDocumentId { get; set; }

		public int Type { get; set; }

		public int SubType { get; set; }

		public int? WarehouseId { get; set; }

		public int? Number { get; set; }

		public string ExtendedNumber { get; set; }

		public string FullNumber { get; set; }

		public DateTime DateIssued { get; set; }

		public int? PayerId { get; set; }

		public int? RecipientId { get; set; }

		public string RelativeDocumentFullNumber { get; set; }

		public string PersonIssued { get; set; }

		public decimal NetValue { get; set; }

		public decimal GrossValue { get; set; }

		public string Remarks { get; set; }

		public DateTime? EndDate { get; set; }

		public int Status { get; set; }
	}
}
