namespace elmeTia.Customer.Utilities
{
    /// <summary>
    /// Warunki wyszukania kontrahentów; null to brak warunku.
    /// </summary>
    public class Cl_CustomerFilter
    {
        public int? Id { get; set; }
    }
}
