/*
 * Reports a module name with its total quantity and quantity in use, both optional.
 */
namespace IssueManagement.DAL
{
    public class ClE_UsedModuleData
    {
        public string Module { get; set; }
        public int? Quantity { get; set; }
        public int? QuantityInUse { get; set; }
    }
}
