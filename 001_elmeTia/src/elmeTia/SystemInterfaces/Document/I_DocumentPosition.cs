using System;

namespace elmeTia.SystemInterfaces.Document
{
    /// <summary>
    /// Pozycja dokumentu systemu.
    /// </summary>
    public interface I_DocumentPosition : IDisposable
    {
        /// <summary>
        /// True, gdy pola własne pozycji zostały wczytane bez błędu.
        /// </summary>
        bool LineOwnFieldsWasSet { get; set; }
    }
}
