using System;

namespace IssueManagement.Utilities.Scanner.Events
{
    /// <summary>
    /// A code read by the scanner (or typed and accepted).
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
