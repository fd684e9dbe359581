/*
 * Printer settings: a printer name, a workstation printer, a flag for the workstation printer, and
 * a numeric printer type.
 */
namespace IssueManagement.Print.PrintDocumentSettings.Interface
{
    public interface I_DocumentPrinter
    {
        string Printer { get; set; }
        string PrinterWorkstation { get; set; }
        bool IsPrinterWorkstation { get; set; }        
        int PrinterType { get; set; }
    }
}
