/*
 * A refreshable panel that lists serial-number lines. It exposes its current filter text
 * read-only, along with the selected line, so a caller can act on that selection.
 */
using elmeTia.Controls.ModulesFormManager.ModulesForm.SpecialInterfaces;
using IssueManagement.SerialNumber.Viewer.Utilities;
using System.Collections.Generic;

namespace IssueManagement.SerialNumber.Viewer.Inteface
{
    public interface I_SerialNumberPanel : I_Refreshable
    {
        IEnumerable<Cl_SerialNumberLineViewModel> SerialNumbersDataSource { get; set; }
        string Filter { get; }

        Cl_SerialNumberLineViewModel SelectedSerialNumberLine { get; }
    }
}
