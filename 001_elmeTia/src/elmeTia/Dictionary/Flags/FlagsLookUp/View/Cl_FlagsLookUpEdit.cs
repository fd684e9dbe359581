/*
 * Drop-down of the flags in one flag group, acting as its own view for the presenter.
 */
using System.ComponentModel;
using elmeTia.Controls.BaseLookUp.Presenter;
using elmeTia.Controls.BaseLookUp.View;
using elmeTia.Dictionary.Flags.Entity;
using elmeTia.Dictionary.Flags.FlagsLookUp.Presenter;
using elmeTia.Dictionary.Flags.Utilities;

namespace elmeTia.Dictionary.Flags.FlagsLookUp.View
{
    /// <summary>
    /// Lista rozwijana flag grupy FlagGroup; wartością jest Id flagi.
    /// </summary>
    [ToolboxItem(true)]
    public class Cl_FlagsLookUpEdit : Cl_BaseLookUpEdit<ClE_Flag>, I_FlagsLookUp
    {
        /// <summary>
        /// Set this before loading: its default, 0, is none of E_FlagGroups' ids and so names no
        /// defined group.
        /// </summary>
        [Category("elmeTia")]
        [Description("Grupa flag, z której ładowane są flagi.")]
        public E_FlagGroups FlagGroup { get; set; }

        protected override ClP_BaseLookUp<ClE_Flag> CreatePresenter()
        {
            return new ClP_FlagsLookUpEdit(this);
        }
    }
}
