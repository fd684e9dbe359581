using System.Collections.Generic;
using IssueManagementAPI.Components.DocumentsUtilities.LinesLoader.Entity;
using IssueManagementAPI.Components.IssueManagement.SerialNumbersDuplicationChecker;

namespace IssueManagement.Interface
{
    /// <summary>
    /// Okno kompletacji, które pyta o numery seryjne zeskanowanego towaru (okno skanowania numerów
    /// seryjnych); null, gdy użytkownik je zamknął bez kompletu numerów.
    /// </summary>
    public interface I_SerialNumbersScanning
    {
        IEnumerable<string> ScanSerialNumbers(ClE_Product vrpProduct, decimal vrpCount, I_SerialNumberDuplicationChecker vrpDuplicationChecker);
    }
}
