/*
 * A form view that is handed a write-only sequence of ClE_Priority items to show.
 */
using elmeTia.Controls.BaseForms.Interface;
using IssueManagement.Entity;
using System.Collections.Generic;

namespace IssueManagement.Interface
{
    public interface I_Priority : I_BaseForm
    {
        IEnumerable<ClE_Priority> DataSource { set; }
    }
}
