namespace elmeTia.Controls.BaseForms.Utilities.ControlEntityConnections
{
    /// <summary>
    /// Lista rozwijana, dla której wartość 0 oznacza brak wyboru.
    /// </summary>
    public interface I_ZeroEditValueLookup
    {
    }
}
