using elmeTia.Controls.ModulesFormManager.ModulesForm.Presenter;

namespace IssueManagement.Utilities
{
    /// <summary>
    /// Ten moduł (kompletacja) jako program wczytany przez powłokę.
    /// </summary>
    public class Cl_ProgramInformation : I_MainProgram
    {
    }
}
