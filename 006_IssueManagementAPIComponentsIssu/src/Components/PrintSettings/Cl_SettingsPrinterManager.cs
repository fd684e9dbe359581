/*
 * Chooses the printer name from the print parameters. The workstation printer is used when that
 * option is on and a name is set, otherwise the program's printer when PrinterType is 1, otherwise
 * an empty string that stands for the system default.
 */
using IssueManagementAPI.Components.Parameters;
using IssueManagementAPI.Components.PrintSettings.Interface;

namespace IssueManagementAPI.Components.PrintSettings
{
    /// <summary>
    /// Drukarka stanowiska, gdy ją wybrano, inaczej wybrana drukarka programu albo domyślna systemu.
    /// </summary>
    public class Cl_SettingsPrinterManager : I_SettingsPrinterManager
    {
        private readonly I_IssueManagementParameters vrcParameters;

        public Cl_SettingsPrinterManager(I_IssueManagementParameters vrpParameters)
        {
            vrcParameters = vrpParameters;
        }

        public string GetPrinterName()
        {
            var vrlPrint = vrcParameters.PrintParameters;
            if (vrlPrint.IsPrinterWorkstation && !string.IsNullOrEmpty(vrlPrint.WorkstationPrinter)) return vrlPrint.WorkstationPrinter;
            // Any PrinterType other than 1, including unset (0), gives an empty string.
            return vrlPrint.PrinterType == 1 ? vrlPrint.DefaultPrinter : string.Empty;
        }
    }
}
