/*
 * A form that is given, write-only, the serial number being replaced.
 */
using elmeTia.Controls.BaseForms.Interface;

namespace IssueManagement.SerialNumber.Scanner.Interface
{
    public interface I_SerialNumberChanger : I_BaseForm
    {
        string OldSerialNumber { set; }
    }
}
