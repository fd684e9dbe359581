/*
 * Flattened document row that joins header values (number, dates, net and gross values, type,
 * status, warehouse, related document), customer, flag, priority and shipment settings in one
 * object; nullable members stay null when the source gives no value.
 */
using System;

namespace IssueManagement.DAL
{
	public class ClE_DocumentData
	{
		public int DocumentId { get; set; }

		public int? DocumentNumber { get; set; }

		public string DocumentFullNumber { get; set; }

		public DateTime DocumentDateIssued { get; set; }

		public string DocumentPersonIssued { get; set; }

		public decimal DocumentNetValue { get; set; }

		public decimal DocumentGrossValue { get; set; }

		public int DocumentType { get; set; }

		public int DocumentSubType { get; set; }

		public int? DocumentRelativeDocumentId { get; set; }

		public string DocumentRelativeDocumentFullNumber { get; set; }

		public string DocumentRemarks { get; set; }

		public int? DocumentWarehouseId { get; set; }

		public int DocumentStatus { get; set; }

		public DateTime? DocumentEndDate { get; set; }

		public string CustomerFullName { get; set; }

		public string CustomerSymbol { get; set; }

		public int? CustomerId { get; set; }

		public int? FlagId { get; set; }

		public string FlagText { get; set; }

		public int? Priority { get; set; }

		/// <summary>
		/// An int rather than a bool, so callers compare it against numbers.
		/// </summary>
		public int IsBlockade { get; set; }

		public int? DocumentRelativeDocumentType { get; set; }

		/// <summary>
		/// Also an int, not a bool, like IsBlockade.
		/// </summary>
		public int AllowSaveIncomplete { get; set; }

		public string GenerateDocumentType { get; set; }

		public string ShipmentTemplate { get; set; }

		public string AdditionalTextValue1 { get; set; }

		public int ShipmentTemplateId { get; set; }

		public string DocumentOriginalNumber { get; set; }

		public string TrVat { get; set; }
	}
}
