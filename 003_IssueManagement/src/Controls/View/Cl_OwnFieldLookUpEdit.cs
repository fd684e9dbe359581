using System.ComponentModel;
using elmeTia.Dictionary.ExtendedOwnField.View;
using IssueManagement.Enumeration;

namespace IssueManagement.Controls.View
{
    /// <summary>
    /// Lista rozwijana pól własnych kompletacji (ObjectType, FieldType); wartością jest Id pola.
    /// </summary>
    [ToolboxItem(true)]
    public class Cl_OwnFieldLookUpEdit : Cl_ExtendedOwnFieldLookUpEdit
    {
        [Category("elmeTia")]
        public E_OwnFieldType OwnFieldType { get; set; }
    }
}
