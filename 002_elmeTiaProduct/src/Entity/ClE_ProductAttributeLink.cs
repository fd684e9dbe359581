namespace elmeTia.Product.Entity
{
    /// <summary>
    /// Encja powiązań pomiędzy produktem a atrybutem.
    /// </summary>
    public class ClE_ProductAttributeLink
    {
        /// <summary>
        /// Gets or sets a value indicating whether Id
        /// Pole przechowujące identyfikator.
        /// </summary>
        public int Id
        {
            get;
            // The internal setter means only this assembly can assign the link values.
            internal set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether ProductId
        /// Pole przechowujące powiązanie do produktu.
        /// </summary>
        public int ProductId
        {
            get;
            internal set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether AttibuteId
        /// Pole przechowujące powiązanie do atrybutu.
        /// </summary>
        public int AttibuteId
        {
            get;
            internal set;
        }
    }
}
