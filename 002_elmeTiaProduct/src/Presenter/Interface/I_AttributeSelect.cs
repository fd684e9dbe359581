/*
 * Attribute picker contract: the presenter sets the attribute list write-only and reads back the
 * chosen attributes, one single attribute and a flag.
 */
using System.Collections.Generic;
using elmeTia.Product.Entity;


namespace elmeTia.Product.Presenter.Interface
{
    public interface I_AttributeSelect
    {
        List<ClE_ProdAttribute> AttributeDataSource { set; }

        List<ClE_ProdAttribute> SelectedAttribute { get; }

        ClE_ProdAttribute SingleAttribute { get; }

        bool IsAny { get; set; }
    }
}
