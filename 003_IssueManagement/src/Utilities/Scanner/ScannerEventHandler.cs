using IssueManagement.Utilities.Scanner.Events;

namespace IssueManagement.Utilities.Scanner
{
    /// <summary>
    /// delegat do eventu, który informuje, że kod kreskowy został przeskanowany
    /// </summary>
    /// <param name="sender">obiekt wywołujący</param>
    /// <param name="e">e argumentu</param>
    internal delegate void ScannerEventHandler(object sender, Cl_ScannerEventArgs e);
}
