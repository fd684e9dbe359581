using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace IssueManagement.View
{
    /// <summary>
    /// Okno komunikatu: ikona, treść i przycisk OK (Enter i Esc zamykają).
    /// </summary>
    public class Frm_MessageBox : XtraForm
    {
        public Frm_MessageBox(string vrpMessage, MessageBoxIcon vrpIcon)
        {
            Text = "Kompletacja";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Padding = new Padding(12);
            var vrlIcon = new PictureBox { Image = GetIcon(vrpIcon)?.ToBitmap(), Size = new Size(32, 32), Location = new Point(12, 12) };
            var vrlText = new Label { Text = vrpMessage, AutoSize = true, MaximumSize = new Size(420, 0), Location = new Point(56, 18) };
            var vrlOk = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK, Size = new Size(80, 26) };
            Controls.AddRange(new Control[] { vrlIcon, vrlText, vrlOk });
            vrlOk.Location = new Point(System.Math.Max(56 + vrlText.PreferredSize.Width - 80, 150), System.Math.Max(vrlText.Bottom, 44) + 14);
            AcceptButton = CancelButton = vrlOk;
        }

        private static Icon GetIcon(MessageBoxIcon vrpIcon)
        {
            switch (vrpIcon)
            {
                case MessageBoxIcon.Error: return SystemIcons.Error;
                case MessageBoxIcon.Warning: return SystemIcons.Warning;
                case MessageBoxIcon.Question: return SystemIcons.Question;
                case MessageBoxIcon.Information: return SystemIcons.Information;
                default: return null;
            }
        }
    }
}
