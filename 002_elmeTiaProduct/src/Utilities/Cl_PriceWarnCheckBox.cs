/*
 * Product type values are distinct powers of two, so they can be combined bitwise; status offers
 * Active, Blocked or Any.
 */
using System.Windows.Forms;

namespace elmeTia.Product.Utilities
{
    public enum E_ProductType
    {
        Product = 1,
        Service = 2,
        Package = 4,
        Set = 8,
    }

    public enum E_Status
    {
        Active,
        Blocked,
        Any,
    }
}
