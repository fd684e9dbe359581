/*
 * Designer-placeable lookup control whose only job is to pair itself with the document-category
 * presenter, passing itself as the list view the presenter fills.
 */
using System.ComponentModel;
using elmeTia.Controls.BaseLookUp.Presenter;
using elmeTia.Document.Category.Entity;
using elmeTia.Document.Category.Presenter;
using elmeTia.Controls.BaseLookUp.View;

namespace elmeTia.Document.Category.View
{
    [ToolboxItem(true)]
    public class Cl_DocumentCategoryLookUpEdit : Cl_BaseLookUpEdit<ClE_DocCategory>
    {
        protected override ClP_BaseLookUp<ClE_DocCategory> CreatePresenter()
        {
            return new ClP_DocumentCategoryLookUpEdit(this);
        }
    }
}
