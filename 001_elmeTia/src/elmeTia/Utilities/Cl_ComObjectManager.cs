using System.Runtime.InteropServices;

namespace elmeTia.Utilities
{
    public static class Cl_ComObjectManager
    {
        /// <summary>
        /// Releases a COM object (the ERP's objects). Null and plain .NET objects are left alone:
        /// they have no COM reference to release.
        /// </summary>
        public static void ReleaseObject(object vrpObject)
        {
            if (vrpObject != null && Marshal.IsComObject(vrpObject)) Marshal.ReleaseComObject(vrpObject);
        }
    }
}
