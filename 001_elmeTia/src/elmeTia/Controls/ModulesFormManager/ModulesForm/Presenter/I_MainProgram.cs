namespace elmeTia.Controls.ModulesFormManager.ModulesForm.Presenter
{
    /// <summary>
    /// Moduł (program) wczytany przez powłokę; jego opis podaje klasa informacji o programie.
    /// </summary>
    public interface I_MainProgram
    {
    }
}
