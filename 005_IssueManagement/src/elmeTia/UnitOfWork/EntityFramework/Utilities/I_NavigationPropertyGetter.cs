using System.Collections.Generic;
using System.Reflection;

namespace elmeTia.UnitOfWork.EntityFramework.Utilities
{
    /// <summary>
    /// Interface służacy do pobrania pól Navigation z
    /// podanej encji.
    /// </summary>
    public interface I_NavigationPropertyGetter
    {
        /// <summary>
        /// Metoda zwraca pola Navigation z podanej encji.
        /// </summary>
        /// <param name="vrpEntity">Encja z której zwrócone zostaną
        /// pola Navigation.</param>
        /// <returns>Wartość pól Navigation podanej encji.</returns>
        IEnumerable<PropertyInfo> GetNavigationProperties(object vrpEntity);
    }
}
