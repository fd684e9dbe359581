namespace elmeTia.Product.Entity
{
    /// <summary>
    /// Encja Cechy produktu
    /// </summary>
    public class ClE_ProdAttribute
    {
        /// <summary>
        /// Gets or sets a value indicating whether Id
        /// Pole przechowujące identyfikator cechy produktu
        /// </summary>
        public int Id
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether Name
        /// Pole przechowujące nazwę cechy produkty
        /// </summary>
        public string Name
        {
            get;
            set;
        }
    }
}
