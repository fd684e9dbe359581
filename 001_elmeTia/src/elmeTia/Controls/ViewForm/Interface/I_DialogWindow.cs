namespace elmeTia.Controls.ViewForm.Interface
{
    /// <summary>
    /// Widok otwierany jako okno dialogowe.
    /// </summary>
    public interface I_DialogWindow
    {
    }

    /// <summary>
    /// Widok formularza, który pokazuje informacje (wybór, podgląd) bez ich zapisu.
    /// </summary>
    public interface I_ViewFormInfo
    {
    }
}
