namespace elmeTia.Document.Entity
{
    /// <summary>
    /// Encja scenariusza szansy sprzedaży.
    /// </summary>
    public class ClE_SalesChanceScenario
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
