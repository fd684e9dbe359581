using System;

namespace elmeTia.Controls.KeyboardScanner.Utilities
{
    /// <summary>
    /// Kod odczytany przez czytnik (bez prefiksu i sufiksu).
    /// </summary>
    public class Cl_ScannerEventArgs : EventArgs
    {
        public Cl_ScannerEventArgs(string vrpScannedCode)
        {
            ScannedCode = vrpScannedCode;
        }

        public string ScannedCode { get; }
    }
}
