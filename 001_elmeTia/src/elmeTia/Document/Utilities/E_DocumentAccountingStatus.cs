using System.ComponentModel;

namespace elmeTia.Document.Utilities
{
    /// <summary>
    /// The values skip 4; code that loops or casts by range must not assume a contiguous sequence.
    /// </summary>
    public enum E_DocumentAccountingStatus
    {
        /// <summary>
        /// Nowy status
        /// </summary>
        [Description("Nowy")]
        New = 0,

        /// <summary>
        /// Zaimportowany
        /// </summary>
        [Description("Zaimportowany")]
        Imported = 1,

        /// <summary>
        /// Zmieniony
        /// </summary>
        [Description("Zmieniony")]
        Changed = 2,

        /// <summary>
        /// Zaksięgowany
        /// </summary>
        [Description("Zaksięgowany")]
        Booked = 3,

        /// <summary>
        /// W trakcie księgowania Nowe Operacje Konta
        /// </summary>
        [Description("NPK")]
        NPK = 5
    }
}
