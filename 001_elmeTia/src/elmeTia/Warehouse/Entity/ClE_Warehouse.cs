/*
 * Warehouse row that Dapper fills from mag_Magazyn, matched by column alias.
 */
namespace elmeTia.Warehouse.Entity
{
    /// <summary>
    /// Magazyn.
    /// </summary>
    public class ClE_Warehouse
    {
        public int Id { get; set; }

        public string Symbol { get; set; }

        public string Name { get; set; }
    }
}
