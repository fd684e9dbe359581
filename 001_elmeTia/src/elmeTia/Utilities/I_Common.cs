namespace elmeTia.Utilities
{
    /// <summary>
    /// What the shell hands a module: the licence it runs under. Nothing here loads a licence;
    /// without one (null) the module stays uninitialised.
    /// </summary>
    public interface I_Common
    {
        Cl_License CurrentLicense { get; set; }
    }
}
