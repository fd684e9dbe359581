namespace elmeTia.Controls.ModulesFormManager.ModulesForm.SpecialInterfaces
{
    /// <summary>
    /// Widok, który po zmianie danych przez prezenter odświeża to, co pokazuje.
    /// </summary>
    public interface I_Refreshable
    {
        void RefreshDataSource();
    }
}
