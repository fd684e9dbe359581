using System.Collections.Generic;
using elmeTia.Utilities.MultiSystem.Utilities;

namespace elmeTia.Utilities
{
    /// <summary>
    /// Licencja programu: system sprzedaży, numer programu i wykupione programy dodatkowe.
    /// Wypełnia ją ten, kto licencję wczytał; program jej nie tworzy.
    /// </summary>
    public class Cl_License
    {
        public E_SystemType System { get; set; }

        public int ProgramId { get; set; }

        /// <summary>
        /// Programy dodatkowe objęte licencją; brak programu na liście to brak zakupu.
        /// </summary>
        public ICollection<E_AddOnProgram> AddOnPrograms { get; } = new HashSet<E_AddOnProgram>();
    }

    /// <summary>
    /// Programy dodatkowe, od których zakupu zależą opcje modułu.
    /// </summary>
    public enum E_AddOnProgram
    {
        /// <summary>inDodatki - Karty gwarancyjne</summary>
        WarrantyCards,
        /// <summary>inDodatki - Przesyłki kurierskie</summary>
        Shipments,
        /// <summary>inDodatki - Zestawy produktu</summary>
        ProductModules
    }
}
