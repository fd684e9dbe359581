using elmeTia.Controls.BaseForms.Interface;
using elmeTia.Controls.ModulesFormManager.ModulesForm.SpecialInterfaces;
using elmeTia.Product.Entity;

namespace elmeTia.Product.Presenter.Interface
{
    /// <summary>
    /// Siatka listy produktów.
    /// </summary>
    public interface I_ProductListView : I_BaseList<ClE_ProductViewModel>, I_Refreshable
    {
    }
}
