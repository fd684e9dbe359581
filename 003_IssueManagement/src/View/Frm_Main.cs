using System.Drawing;
using System.Windows.Forms;

namespace IssueManagement.View
{
    /// <summary>
    /// The main window: the shell's part for this module, its panels on tabs.
    /// </summary>
    public class Frm_Main : Form
    {
        private readonly TabControl vrcPanels = new TabControl { Dock = DockStyle.Fill };
        private readonly MenuStrip vrcMenu = new MenuStrip();

        public Frm_Main()
        {
            Text = "Kompletacja";
            Size = new Size(1200, 800);
            Controls.Add(vrcPanels);
            Controls.Add(vrcMenu);
            MainMenuStrip = vrcMenu;
        }
    }
}
