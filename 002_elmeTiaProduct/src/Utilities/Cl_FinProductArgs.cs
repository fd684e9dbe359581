using System;

namespace elmeTia.Product.Utilities
{
    /// <summary>
    /// Argument zdarzenia wyszukania produktów.
    /// </summary>
    public class Cl_FinProductArgs : EventArgs
    {
    }
}
