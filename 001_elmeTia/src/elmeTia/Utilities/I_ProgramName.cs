namespace elmeTia.Utilities
{
    /// <summary>
    /// Nazwa programu, pod którą zapisuje się jego dziennik błędów.
    /// </summary>
    public interface I_ProgramName
    {
        string ProgramName { get; }
    }
}
