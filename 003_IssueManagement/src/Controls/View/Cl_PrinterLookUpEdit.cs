using System.ComponentModel;
using System.Drawing.Printing;
using System.Linq;
using DevExpress.XtraEditors;
using elmeTia.Controls.Utilities;

namespace IssueManagement.Controls.View
{
    /// <summary>
    /// Lista rozwijana drukarek zainstalowanych na tym komputerze; wartością jest nazwa drukarki.
    /// </summary>
    [ToolboxItem(true)]
    public class Cl_PrinterLookUpEdit : LookUpEdit
    {
        public Cl_PrinterLookUpEdit()
        {
            if (!Cl_Utilities.IsInDesignMode())
            {
                Properties.DataSource = PrinterSettings.InstalledPrinters.Cast<string>()
                    .Select(p => new ClE_Printer { TypeName = p }).ToList();
            }
        }
    }

    /// <summary>
    /// Drukarka na liście Cl_PrinterLookUpEdit.
    /// </summary>
    public class ClE_Printer
    {
        public string TypeName { get; set; }
    }
}
