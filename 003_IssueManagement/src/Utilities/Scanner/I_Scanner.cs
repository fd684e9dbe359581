namespace IssueManagement.Utilities.Scanner
{
    internal interface I_Scanner
    {
        /// <summary>
        /// Skanuj asynchronicznie 
        /// </summary>
        void ScanAsynchronous();

        /// <summary>
        /// event mówiący, że pojawił się kod kreskowy otrzymany z czytnika
        /// </summary>
        event ScannerEventHandler BarcodeScanned;
    }
}
