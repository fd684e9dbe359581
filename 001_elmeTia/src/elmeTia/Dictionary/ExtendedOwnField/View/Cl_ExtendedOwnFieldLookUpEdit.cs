/*
 * Drop-down for the designer that acts as its own view: the two properties set in the designer
 * become the filters its presenter reads on each load.
 */
using System.ComponentModel;
using elmeTia.Controls.BaseLookUp.Presenter;
using elmeTia.Controls.BaseLookUp.View;
using elmeTia.Dictionary.ExtendedOwnField.Entity;
using elmeTia.Dictionary.ExtendedOwnField.Presenter;
using elmeTia.Dictionary.ExtendedOwnField.Utilities;

namespace elmeTia.Dictionary.ExtendedOwnField.View
{
    /// <summary>
    /// Lista rozwijana pól własnych obiektu ObjectType o typie danych FieldType; wartością jest Id pola.
    /// </summary>
    [ToolboxItem(true)]
    public class Cl_ExtendedOwnFieldLookUpEdit : Cl_BaseLookUpEdit<ClE_ExtendedOwnField>, I_ExtendedOwnFieldLookUp
    {
        /// <summary>
        /// Defaults to Standard (0), which lists fields of every data type.
        /// </summary>
        [Category("elmeTia")]
        public E_ExtendedOwnFieldType FieldType { get; set; }

        [Category("elmeTia")]
        public E_ExtendedOwnFieldObjectType ObjectType { get; set; }

        /// <summary>
        /// Passes itself as the view, so the presenter reads this control's FieldType and
        /// ObjectType.
        /// </summary>
        protected override ClP_BaseLookUp<ClE_ExtendedOwnField> CreatePresenter()
        {
            return new ClP_ExtendedOwnFieldLookUpEdit(this);
        }
    }
}
