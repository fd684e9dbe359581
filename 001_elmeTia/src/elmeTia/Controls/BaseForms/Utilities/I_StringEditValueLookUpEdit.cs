namespace elmeTia.Controls.BaseForms.Utilities
{
    /// <summary>
    /// Lista rozwijana, której wartością (EditValue) jest tekst, np. Guid; wiąże się z parametrem jako tekst.
    /// </summary>
    public interface I_StringEditValueLookUpEdit
    {
    }
}
