/*
 * Customer row read by ClM_Customer.LoadCustomer from its Id and Symbol columns.
 */
namespace elmeTia.Customer.Entity
{
    /// <summary>
    /// Kontrahent.
    /// </summary>
    public class ClE_Customer
    {
        public int Id { get; set; }

        public string Symbol { get; set; }
    }
}
