/*
 * Base for panel presenters. The constructor registers the presenter on the view's MenuPresenter,
 * and the panel later calls CreateMenu through it. The view must not be null.
 */
using System.Collections.Generic;
using elmeTia.Controls.ModulesFormManager.BasePanel.Utilities;
using elmeTia.Controls.ModulesFormManager.BasePanel.Utilities.Menu;

namespace elmeTia.Controls.ModulesFormManager.BasePanel.Presenter
{
    /// <summary>
    /// Prezenter panelu modułu; dostarcza panelowi menu operacji (CreateMenu).
    /// </summary>
    public abstract class ClP_BasePanel
    {
        protected ClP_BasePanel(I_OperationMenuGetter vrpView)
        {
            vrpView.MenuPresenter = this;
        }

        public abstract IEnumerable<I_PanelMenuGroup> CreateMenu();
    }
}
