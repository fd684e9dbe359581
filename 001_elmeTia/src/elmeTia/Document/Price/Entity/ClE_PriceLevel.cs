namespace elmeTia.Document.Price.Entity
{
    /// <summary>
    /// Encja poziomu cen.
    /// </summary>
    public class ClE_PriceLevel
    {
        /// <summary>
        /// Id.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Nazwa.
        /// </summary>
        public string Name { get; set; }
    }
}
