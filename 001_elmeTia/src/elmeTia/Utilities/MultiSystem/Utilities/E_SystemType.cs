namespace elmeTia.Utilities.MultiSystem.Utilities
{
    /// <summary>
    /// Systemy sprzedaży, z którymi współpracuje program (licencja i Cl_ProgramProperties).
    /// </summary>
    public enum E_SystemType
    {
        SubiektCdn,
        NavireoCdn,
        Sherlock,
        Integration,
        WMS,
        Sphere
    }
}
