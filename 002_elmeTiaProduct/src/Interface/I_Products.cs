using System;
using elmeTia.Controls.BaseForms.Interface;
using elmeTia.Product.Entity;
using elmeTia.Product.Utilities;

namespace elmeTia.Product.Interface
{
    /// <summary>
    /// List view of products, adding a stored prefilter and a predicate filter on top of the base
    /// list.
    /// </summary>
    public interface I_Products : I_BaseList<ClE_Product>
    {
        /// <summary>
        /// Gets or sets the pre filter.
        /// </summary>
        Cl_ProductFilter Prefilter { get; set; }

        Func<ClE_Product, bool> Filter { get; set; }
    }
}
