/*
 * Filter view contract: the presenter fills the group, attribute, status and kind choices through
 * settable properties and calls CreateFilter to get a Cl_ProductFilterEx built from what the view
 * holds.
 */
using System.Collections.Generic;
using elmeTia.Product.ComboboxHelpers;
using elmeTia.Product.Entity;
using elmeTia.Product.FilterHelpers;

namespace elmeTia.Product.Presenter.Interface
{
    public interface I_ProductFilter
    {
        Cl_ProductFilterEx CreateFilter();

        ICollection<ClE_Group> GroupDatasource { get; set; }
        ICollection<ClE_ProdAttribute> AttributeDatasource { get; set; }
        Cl_ProductStatusList ProductStatusDataSource { get; set; }
        Cl_ProductKindList ProductKindDatasource { get; set; }
    }
}
