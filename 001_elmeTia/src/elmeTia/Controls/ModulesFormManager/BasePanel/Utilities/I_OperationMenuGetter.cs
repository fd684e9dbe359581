using elmeTia.Controls.ModulesFormManager.BasePanel.Presenter;

namespace elmeTia.Controls.ModulesFormManager.BasePanel.Utilities
{
    /// <summary>
    /// Panel, który bierze menu operacji od swojego prezentera; prezenter zgłasza się przy tworzeniu.
    /// </summary>
    public interface I_OperationMenuGetter
    {
        ClP_BasePanel MenuPresenter { get; set; }
    }
}
