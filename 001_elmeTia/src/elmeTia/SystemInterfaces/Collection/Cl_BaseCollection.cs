using System.Collections.Generic;

namespace elmeTia.SystemInterfaces.Collection
{
    /// <summary>
    /// Lista obiektów systemu (np. pól własnych dokumentu).
    /// </summary>
    public class Cl_BaseCollection<T> : List<T>
    {
        public Cl_BaseCollection()
        {
        }

        public Cl_BaseCollection(IEnumerable<T> vrpItems) : base(vrpItems)
        {
        }
    }
}
