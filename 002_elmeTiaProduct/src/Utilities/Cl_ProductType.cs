/*
 * Builds one dictionary entry per product kind, pairing the integer value of an E_ProductType
 * member with its Polish display name.
 */
using System;
using elmeTia.Utilities.Reflection;

namespace elmeTia.Product.Utilities
{
    /// <summary>
    /// Rodzaje produktów jako słownik (Cl_ReflectionManager czyta te pola).
    /// </summary>
    public class Cl_ProductType
    {
        /// <summary>
        /// Convert.ToInt32 on an enum gives its underlying number, so these Ids follow
        /// E_ProductType and would change if that enum were renumbered.
        /// </summary>
        public static readonly Cl_DictionaryType Product = new Cl_DictionaryType(Convert.ToInt32(E_ProductType.Product), "Towar");
        public static readonly Cl_DictionaryType Service = new Cl_DictionaryType(Convert.ToInt32(E_ProductType.Service), "Usługa");
        public static readonly Cl_DictionaryType Package = new Cl_DictionaryType(Convert.ToInt32(E_ProductType.Package), "Opakowanie");
        public static readonly Cl_DictionaryType Set = new Cl_DictionaryType(Convert.ToInt32(E_ProductType.Set), "Komplet");
    }
}
