using elmeTia.Product.Utilities;

namespace elmeTia.Product.Entity
{
    /// <summary>
    /// Encja ViewModellu produktu
    /// </summary>
    public class ClE_ProductViewModel
    {
        /// <summary>
        /// Gets or sets a value indicating whether Id
        /// Pole przechowujące identyfikator produktu
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether Symbol
        /// Pole przechowujące symol  produktu
        /// Parametr opcjonalny
        /// </summary>
        public string Symbol { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether Name
        /// Pole przechowujące nazwę produktu
        /// Parametr będący ciągiem znaków.
        /// </summary>
        public string Name { get; set; }

	    /// <summary>
	    /// Gets or sets a value indicating whether Type
	    /// Pole przechowujące typ produktu {0} - Towar, {1} - Usługa, {2} - Opakowanie
	    /// Parametr wymagany z wartościami: {0 = Towar, 1 = Usługa, 2 = Opakowanie}
	    /// Wartość domyślna 0
	    /// </summary>
        public int ProductKindId { get; set; }

        /// <summary>
        /// Gets a value indicating whether ProductKind
        /// Pole przechowujące typ produktu (Towar, Usługa, Opakowanie, Komplet)
        /// </summary>
        public string ProductKind
        {
            get
            {
				// The id is cast straight to E_ProductType, so each stored id must match one of
				// the enum values.
				switch ((E_ProductType)ProductKindId)
				{
					case E_ProductType.Product:
						return "Towar";
					case E_ProductType.Service:
						return "Usługa";
					case E_ProductType.Package:
						return "Opakowanie";
					case E_ProductType.Set:
						return "Komplet";
					default:
						// An id outside the four handled kinds throws when this property is read,
						// including during grid binding.
						throw new System.ArgumentOutOfRangeException();
				}
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether Category
        /// Pole przechowujące kategorię produktu
        /// </summary>
        public string Category { get; set; }
    }
}
