namespace elmeTia.Product.Entity
{
	/// <summary>
	/// Encja poziomu cen produktu
	/// </summary>
	public class ClE_ProductPriceLevel
	{
		/// <summary>
		/// Gets or sets a value indicating whether Id
		/// Pole przechowujące identyfikator poziomu cen
		/// </summary>
		public int Id
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets a value indicating whether Name
		/// Pole przechowujące nazwę poziomu cen
		/// </summary>
		public string Name
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets a value indicating whether Markup
		/// Pole przechowujące narzdena poziomu cen
		/// </summary>
		public decimal Markup
		{
			// Stored as a decimal; nothing here applies it to the product prices.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets a value indicating whether Currency
		/// Pole przechowujące walutę poziomu cen
		/// </summary>
		public string Currency
		{
			get;
			set;
		}
	}
}
