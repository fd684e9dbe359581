/*
 * Drop-down control of product attributes, offered in the designer toolbox. All loading and
 * binding is left to the presenter it creates.
 */
using System.ComponentModel;
using elmeTia.Controls.BaseLookUp.Presenter;
using elmeTia.Controls.BaseLookUp.View;
using elmeTia.Product.AttributeLookUpEdit.Presenter;
using elmeTia.Product.Entity;

namespace elmeTia.Product.AttributeLookUpEdit.View
{
    /// <summary>
    /// Lista rozwijana cech produktów.
    /// </summary>
    [ToolboxItem(true)]
    public class Cl_ProductAttributeLookUpEdit : Cl_BaseLookUpEdit<ClE_ProdAttribute>
    {
        /// <summary>
        /// The base control calls this to get its presenter and passes itself as the view.
        /// </summary>
        protected override ClP_BaseLookUp<ClE_ProdAttribute> CreatePresenter()
        {
            return new ClP_ProductAttributeLookUpEdit(this);
        }
    }
}
