namespace elmeTia.Document.Entity
{
    /// <summary>
    /// Encja etapu szansy sprzedaży.
    /// </summary>
    public class ClE_SalesChanceScenarioStage
    {
        /// <summary>
        /// Id.
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// Nazwa.
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Id scenariusza.
        /// </summary>
        public int ScenarioId { get; set; }
        /// <summary>
        /// Kolejność.
        /// </summary>
        public int Order { get; set; }
        /// <summary>
        /// Procent wypełnienia po potwierdzeniu etapu.
        /// </summary>
        public int SuccessPercent { get; set; }
        /// <summary>
        /// Czy wygenerować w przypadku tego etapu dokument zamówienia.
        /// </summary>
        public bool OrderDocument { get; set; }
        /// <summary>
        /// Czy wygenerować w przypadku tego etapu dokument końcowy.
        /// </summary>
        public bool EndDocument { get; set; }
    }
}
