/*
 * Pairs an integer id with a name, both set once in the constructor and read-only to other code
 * because their setters are private.
 */
namespace elmeTia.Product.ComboboxHelpers
{
    internal class Cl_ProductStatus
    {
        public Cl_ProductStatus(int vrpId, string vrpName)
        {
            Id = vrpId;
            Name = vrpName;
        }
        public string Name
        {
            get;
            private set;
        }
        public int Id
        {
            get;
            private set;
        }
    }
}
