/*
 * A lookup control for ClE_ProductPriceLevel entities; its data and behaviour come from
 * ClP_ProductPriceLevelLookUpEdit, which CreatePresenter builds for this view.
 */
using System.ComponentModel;
using System.Windows.Forms;
using elmeTia.Controls.BaseForms.Utilities.ControlEntityConnections;
using elmeTia.Controls.BaseLookUp.Presenter;
using elmeTia.Controls.BaseLookUp.View;
using elmeTia.Product.Entity;
using elmeTia.Product.PriceLevel.Presenter;

namespace elmeTia.Product.PriceLevel.View
{
    /// <summary>
    /// ToolboxItem(true) makes the control appear in the Windows Forms designer toolbox.
    /// </summary>
    [ToolboxItem(true)]
    public class Cl_ProductPriceLevelLookUpEdit : Cl_BaseLookUpEdit<ClE_ProductPriceLevel>, I_ZeroEditValueLookup
    {
        protected override ClP_BaseLookUp<ClE_ProductPriceLevel> CreatePresenter()
        {
            return new ClP_ProductPriceLevelLookUpEdit(this);
        }
    }
}
