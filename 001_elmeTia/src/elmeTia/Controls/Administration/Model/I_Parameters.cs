namespace elmeTia.Controls.Administration.Model
{
    /// <summary>
    /// Parametry programu według nazw (klucz pa_...), z ich zapisem do bazy; okno ustawień wiąże
    /// z nimi swoje kontrolki (Cl_ParameterBinder).
    /// </summary>
    public interface I_Parameters
    {
        object this[string vrpParameterName] { get; set; }

        void SaveParameters();
    }
}
