/*
 * Product selection view contract: the presenter fills type, category, attribute, state and
 * product lists through write-only properties.
 */
using System.Collections.Generic;
using elmeTia.Product.Entity;
using elmeTia.Product.Utilities;
using elmeTia.Utilities.Reflection;


namespace elmeTia.Product.Presenter.Interface
{
    public interface I_ProductSelect
    {
        List<Cl_DictionaryType> ProductTypeDataSource { set; }

        List<ClE_Group> ProductCategoryDataSource { set; }

        List<ClE_ProdAttribute> ProductAttributeDataSource { set; }

        List<Cl_DictionaryType> ProductStateDataSource { set; }

        List<ClE_Product> ProductDataSource { set; }

        /// <summary>
        /// Read-only results the presenter takes back from the view: the filter, the chosen product
        /// and a short status value.
        /// </summary>
        Cl_ProductFilter ProductFiltr { get; }

        ClE_Product SelectedProduct { get; }

        short Status { get; }
    }
}
