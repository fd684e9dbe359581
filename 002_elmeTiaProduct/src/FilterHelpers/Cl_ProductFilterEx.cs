/*
 * Extends Cl_ProductFilter with a symbol, a name, a taxonomy group id and a set of product ids as
 * settable criteria.
 */
using System.Collections.Generic;
using elmeTia.Product.Utilities;

namespace elmeTia.Product.FilterHelpers
{
    public class Cl_ProductFilterEx : Cl_ProductFilter
    {
        public Cl_ProductFilterEx()
        {
            // ProductIds starts as an empty list rather than null, so it can be enumerated without
            // a null check unless a caller later sets it to null.
            ProductIds = new List<int>();
        }

        /// <summary>
        /// Symbol
        /// </summary>
        /// <value>Symbol</value>
        public string Symbol
        {
            get;
            set;
        }

        /// <summary>
        /// Name
        /// </summary>
        /// <value>Name</value>
        public string Name
        {
            get;
            set;
        }
        /// <summary>
        /// TaxonomyGroupId
        /// </summary>
        /// <value>TaxonomyGroupId</value>
        public int TaxonomyGroupId
        {
            get;
            set;
        }

        /// <summary>
        /// Product ids
        /// </summary>
        /// <value>Product ids</value>
        public IEnumerable<int> ProductIds
        {
            get;
            set;
        }
    }
}
