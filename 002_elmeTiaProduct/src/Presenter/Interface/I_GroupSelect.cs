/*
 * Group picker contract, visible only inside its assembly: groups go in through a write-only list,
 * and the single pick is typed ClE_ProdAttribute.
 */
using System.Collections.Generic;
using elmeTia.Product.Entity;


namespace elmeTia.Product.Presenter.Interface
{
    interface I_GroupSelect
    {
        List<ClE_Group> GroupDataSource { set; }

        List<ClE_Group> SelectedGroupe { get; }

        ClE_ProdAttribute SingleGroupe { get; }

        bool IsAny { get; set; }
    }
}
