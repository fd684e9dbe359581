namespace elmeTia.Utilities.Sphere.Utilities
{
    /// <summary>
    /// System, którego Sferę uruchamia Cl_Sphere.
    /// </summary>
    public enum E_InsertSystem
    {
        /// <summary>
        /// Sfera systemu sprzedaży uruchamiana przez GT na bazie programu.
        /// </summary>
        OsirisSphera
    }
}
