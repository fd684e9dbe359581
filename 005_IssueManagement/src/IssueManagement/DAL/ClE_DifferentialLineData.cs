/*
 * Holds one line's prices, quantities, rate and ids from ob_ and ss_ fields, plus a separate
 * Quantity; only ss_AkcyzaKwota may be null.
 */
namespace IssueManagement.DAL
{
	public class ClE_DifferentialLineData
	{
		public decimal ob_CenaBrutto { get; set; }

		public decimal ob_CenaNetto { get; set; }

		public decimal ob_IloscMag { get; set; }

		public string ob_Jm { get; set; }

		public string ob_Opis { get; set; }

		public decimal ob_Rabat { get; set; }

		public int ob_TowId { get; set; }

		public int ob_VatId { get; set; }

		public decimal? ss_AkcyzaKwota { get; set; }

		public int ss_DokLp { get; set; }

		public decimal ss_Przel { get; set; }

		public decimal Quantity { get; set; }
	}
}
