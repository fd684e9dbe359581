/*
 * Pairs an integer Id with a display Name; the constructor only copies its two arguments into
 * these settable properties.
 */
namespace elmeTia.Product.ComboboxHelpers
{
    public class Cl_ProductKind
    {
        public Cl_ProductKind(int vrpId, string vrpName)
        {
            this.Name = vrpName;
            this.Id = vrpId;
        }

        public int Id
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }
    }
}
