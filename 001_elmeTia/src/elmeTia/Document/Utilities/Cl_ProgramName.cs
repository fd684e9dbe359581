using elmeTia.Utilities;

namespace elmeTia.Document.Utilities
{
    /// <summary>
    /// Nazwa biblioteki dokumentów w dzienniku błędów.
    /// </summary>
    public class Cl_ProgramName : I_ProgramName
    {
        public string ProgramName
        {
            get { return "elmeTia.Document"; }
        }
    }
}
