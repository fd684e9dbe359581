namespace elmeTia.Controls.BaseForms.Interface
{
    /// <summary>
    /// Widok formularza obsługiwanego przez prezenter ClP_BaseForm.
    /// </summary>
    public interface I_BaseForm
    {
    }
}
