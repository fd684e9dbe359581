using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace elmeTia.Controls.ModulesFormManager.ModulesForm.Utilities.MainMenuBuilder.CrmMainMenuBuilder.ColorSetter
{
    /// <summary>
    /// Kontrolka (panel), którą program koloruje swoimi kolorami.
    /// </summary>
    public interface I_ColorizableControl
    {
    }

    /// <summary>
    /// Kolory paneli: tło paneli i grup, tło i ramka przycisków.
    /// </summary>
    public class Cl_ControlColors
    {
        public Color BackColor { get; set; } = Color.FromArgb(240, 243, 247);
        public Color ButtonBackColor { get; set; } = Color.White;
        public Color ButtonBorderColor { get; set; } = Color.FromArgb(178, 178, 178);
    }

    public static class Cl_ColorSetter
    {
        /// <summary>
        /// Nadaje kontrolce i jej kontenerom (grupom, panelom) kolor tła, a przyciskom kolor tła i ramki.
        /// </summary>
        public static void ColorizeControls(this I_ColorizableControl vrpControl, Cl_ControlColors vrpColors)
        {
            if (vrpControl is Control vrlControl) Colorize(vrlControl, vrpColors);
        }

        private static void Colorize(Control vrpControl, Cl_ControlColors vrpColors)
        {
            if (vrpControl is SimpleButton vrlButton)
            {
                vrlButton.Appearance.BackColor = vrpColors.ButtonBackColor;
                vrlButton.Appearance.BorderColor = vrpColors.ButtonBorderColor;
                return;
            }
            if (!(vrpControl is UserControl || vrpControl is GroupBox || vrpControl is Panel)) return;
            vrpControl.BackColor = vrpColors.BackColor;
            foreach (Control vrlChild in vrpControl.Controls) Colorize(vrlChild, vrpColors);
        }
    }
}
