using System.ComponentModel;
using System.Diagnostics;
using elmeTia.Controls.ModulesFormManager.ModulesForm.Utilities.MainMenuBuilder.CrmMainMenuBuilder.ColorSetter;

namespace elmeTia.Controls.Utilities
{
    /// <summary>
    /// Narzędzia kontrolek: tryb projektanta i kolory paneli programu.
    /// </summary>
    public static class Cl_Utilities
    {
        /// <summary>
        /// True, gdy kontrolka powstaje w projektancie formularzy (wtedy nie sięga do bazy ani licencji).
        /// </summary>
        public static bool IsInDesignMode()
        {
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime) return true;
            using (var vrlProcess = Process.GetCurrentProcess())
                return vrlProcess.ProcessName == "devenv";
        }

        /// <summary>
        /// Kolory, którymi panele programu kolorują swoje kontrolki.
        /// </summary>
        public static Cl_ControlColors ControlColors { get; } = new Cl_ControlColors();
    }
}
