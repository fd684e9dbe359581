/*
 * A Windows Forms lookup control for choosing a price. It builds its designer container and pairs
 * itself with ClP_PriceLookUpEdit, which supplies the list and the Guid value.
 */
using elmeTia.Controls.BaseForms.Utilities;
using elmeTia.Controls.BaseLookUp.Presenter;
using elmeTia.Product.Price.Interface;
using elmeTia.Product.Price.Presenter;

namespace elmeTia.Product.Price.View
{
    public partial class Cl_PriceLookUpEdit : Controls.BaseLookUp.View.Cl_BaseLookUpEdit<I_PriceInfo>, I_StringEditValueLookUpEdit
    {
        public Cl_PriceLookUpEdit()
        {
            InitializeComponent();
        }

        protected override ClP_BaseLookUp<I_PriceInfo> CreatePresenter()
        {
            return new ClP_PriceLookUpEdit(this);
        }
    }
}
