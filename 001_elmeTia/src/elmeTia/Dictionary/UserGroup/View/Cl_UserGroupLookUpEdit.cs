/*
 * Drop-down of every user group; it has no settings of its own and passes itself to the presenter
 * as the view.
 */
using System.ComponentModel;
using elmeTia.Controls.BaseLookUp.Presenter;
using elmeTia.Controls.BaseLookUp.View;
using elmeTia.Dictionary.UserGroup.Entity;
using elmeTia.Dictionary.UserGroup.Presenter;

namespace elmeTia.Dictionary.UserGroup.View
{
    /// <summary>
    /// Lista rozwijana grup użytkowników programu.
    /// </summary>
    [ToolboxItem(true)]
    public class Cl_UserGroupLookUpEdit : Cl_BaseLookUpEdit<ClE_UserGroup>
    {
        protected override ClP_BaseLookUp<ClE_UserGroup> CreatePresenter()
        {
            return new ClP_UserGroupLookUpEdit(this);
        }
    }
}
