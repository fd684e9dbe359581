using elmeTia.SystemInterfaces.ObjectField;

namespace elmeTia.Document.Wrapper
{
    /// <summary>
    /// Pola obiektu Sfery (dokumentu, szansy sprzedaży), który opakowuje.
    /// </summary>
    public class Cl_ObjectFields<T> : I_ObjectField
    {
        private readonly T vrcObject;

        public Cl_ObjectFields(T vrpObject)
        {
            vrcObject = vrpObject;
        }
    }
}
