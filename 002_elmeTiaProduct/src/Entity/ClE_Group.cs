namespace elmeTia.Product.Entity
{
    /// <summary>
    /// Encja grupy towarowej.
    /// </summary>
    public class ClE_Group
    {
        /// <summary>
        /// Gets or sets a value indicating whether Id
        /// Pole przechowujące identyfikator grupy towarowej.
        /// </summary>
        public int Id
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether Name
        /// Pole przechowujące nazwę grupy towarowej.
        /// </summary>
        public string Name
        {
            get;
            set;
        }
    }
}
