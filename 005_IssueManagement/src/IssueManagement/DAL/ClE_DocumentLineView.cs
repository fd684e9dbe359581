/*
 * One line tied to a commercial and/or warehouse document, both nullable, with its position on
 * each, net and gross price, quantity and unit.
 */
namespace IssueManagement.DAL
{
	public class ClE_DocumentLineView
	{
		public int Id { get; set; }

		public int? CommercialDocumentId { get; set; }

		public int? WarehouseDocumentId { get; set; }

		public int? ProductId { get; set; }

		public int ProductKind { get; set; }

		public decimal PriceNet { get; set; }

		public decimal PriceGross { get; set; }

		public decimal Quantity { get; set; }

		public string UoM { get; set; }

		public int? NumberOnCommercialDocument { get; set; }

		public int? NumberOnWarehouseDocument { get; set; }

		public int? Status { get; set; }
	}
}
