namespace elmeTia.Product.Entity
{
    /// <summary>
    /// Encja miary
    /// </summary>
    public class ClE_UnitOfMeasure
    {
        /// <summary>
        /// Gets or sets a value indicating whether Id
        /// Pole przechowujące identyfikator jednostki miary
        /// </summary>
        public int Id
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether ProductId
        /// Pole przechowujące identyfikator produktu
        /// </summary>
        public int ProductId
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether Type
        /// Pole przechowujące typ miary { 0 - podstawowa, 1 - zakupu, 2 - sprzedaży}
        /// </summary>
        public int Type
        {
            // 0 is base, 1 purchase and 2 sale; no other value is checked here.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether UOM
        /// Pole przechowujące symbol jednostki miar
        /// </summary>
        public string UOM
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether Converter
        /// Wpółczynnik konwersji przeliczenia jednostki względem odpowiedniego typu jednostki
        /// </summary>
        public decimal Converter
        {
            // The factor converts this unit to the unit of the matching type; it is not checked
            // for zero.
            get;
            set;
        }
    }
}
