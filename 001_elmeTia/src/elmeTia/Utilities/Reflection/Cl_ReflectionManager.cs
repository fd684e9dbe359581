using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace elmeTia.Utilities.Reflection
{
    public static class Cl_ReflectionManager
    {
        /// <summary>
        /// The Cl_DictionaryType entries a class declares as static fields, in declaration order.
        /// </summary>
        public static List<Cl_DictionaryType> CreateListDictionaryTypeFromClass(Type vrpType)
        {
            return vrpType.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static)
                          .Where(f => f.FieldType == typeof(Cl_DictionaryType))
                          .Select(f => (Cl_DictionaryType)f.GetValue(null))
                          .ToList();
        }
    }
}
