using elmeTia.Controls.BaseForms.Interface;
using elmeTia.Document.Entity;

namespace elmeTia.Document.SalesChance.Interface
{
    /// <summary>
    /// Lista etapów w scenariuszu szancy sprzedaży
    /// </summary>
    public interface I_SalesChanceScenarioStage : I_BaseList<ClE_SalesChanceScenarioStage>
    {
        /// <summary>
        /// Identyfikator scenariusza
        /// </summary>
        int ScenarioId { get; set; }
    }
}
