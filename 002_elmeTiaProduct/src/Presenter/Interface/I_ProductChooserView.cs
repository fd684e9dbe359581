/*
 * Product chooser dialog contract that joins the base form, dialog window and view-info contracts
 * with a product list the presenter sets and reads back.
 */
using System.Collections.Generic;
using elmeTia.Controls.BaseForms.Interface;
using elmeTia.Controls.ViewForm.Interface;
using elmeTia.Product.Entity;

namespace elmeTia.Product.Presenter.Interface
{
    public interface I_ProductChooserView : I_BaseForm, I_DialogWindow, I_ViewFormInfo
    {
        ICollection<ClE_ProductViewModel> ProductDataSource { get; set; }

        /// <summary>
        /// Two read-only outputs for the caller: the chosen product ids and the selected view-model
        /// rows.
        /// </summary>
        IEnumerable<int> ProductIds { get; }

        IEnumerable<ClE_ProductViewModel> SelectedObjects { get; }
    }
}
