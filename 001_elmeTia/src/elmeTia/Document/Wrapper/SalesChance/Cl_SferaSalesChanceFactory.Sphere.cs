using elmeTia.Utilities.Sphere;

namespace elmeTia.Document.Wrapper.SalesChance
{
    public partial class Cl_SferaSalesChanceFactory
    {
        /// <summary>
        /// Sfera, przez którą fabryka dodaje i wczytuje szanse sprzedaży.
        /// </summary>
        private Cl_Sphere vrcSfera;
    }
}
