/*
 * The handler type for scanner events, carrying the scanned code.
 */
using elmeTia.Controls.KeyboardScanner.Utilities;

namespace elmeTia.Controls.KeyboardScanner.Interface
{
    public delegate void ScannerEventHandler(object sender, Cl_ScannerEventArgs e);
}
