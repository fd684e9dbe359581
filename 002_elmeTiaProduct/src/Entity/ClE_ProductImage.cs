using System.Drawing;

namespace elmeTia.Product.Entity
{
    /// <summary>
    /// Encja - obraz produktu.
    /// </summary>
    public class ClE_ProductImage
    {
        /// <summary>
        /// Gets or sets a value indicating whether Id
        /// Pole przechowujące identyfikator obrazu.
        /// </summary>
        public int Id
        {
            get; 
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether ProductId
        /// Pole przechowujące identyfikator produktu.
        /// </summary>
        public int ProductId
        {
            get; 
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether ProductImage
        /// Pole przechowujące obraz.
        /// </summary>
        public Image ProductImage
        {
            get; 
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether IsMain
        /// Pole przechowujące informację, czy jest to główny obraz produktu.
        /// </summary>
        public bool IsMain
        {
            get; 
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether CRC
        /// Pole przechowujące CRC32 do szybkiego sprawdzania poprawności obrazu.
        /// </summary>
        public int CRC
        {
            // Stored as a signed int, so a CRC32 value above int.MaxValue appears as a negative
            // number.
            get; 
            set;
        }
    }
}
