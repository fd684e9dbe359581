using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using elmeTia.Utilities;

namespace IssueManagement.View
{
    /// <summary>
    /// Okno komunikatu programu: ikona, tekst i przycisk OK; zamyka je też Enter i Esc, więc kolejny
    /// skan po komunikacie trafia z powrotem do okna, które go pokazało.
    /// </summary>
    public class Frm_MessageBox : XtraForm
    {
        public Frm_MessageBox(string vrpText, MessageBoxIcon vrpIcon)
        {
            var vrlIcon = vrpIcon == MessageBoxIcon.Warning ? SystemIcons.Warning : vrpIcon == MessageBoxIcon.Error ? SystemIcons.Error
                : vrpIcon == MessageBoxIcon.Question ? SystemIcons.Question : SystemIcons.Information;
            // Najpierw rozmiar: przycisk zakotwiczony w prawym dolnym rogu zostaje wtedy w oknie.
            ClientSize = new Size(392, 130);
            var vrlOk = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK, Anchor = AnchorStyles.Bottom | AnchorStyles.Right, Location = new Point(305, 95), Size = new Size(75, 23) };
            Controls.Add(new PictureBox { Image = vrlIcon.ToBitmap(), Location = new Point(12, 12), Size = new Size(32, 32) });
            Controls.Add(new Label { Text = vrpText, Location = new Point(56, 12), Size = new Size(324, 75) });
            Controls.Add(vrlOk);
            AcceptButton = CancelButton = vrlOk;
            Text = "Kompletacja";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            // Po zamknięciu fokus wraca do kontrolki, która go miała (jak w Windows).
            var vrlFocused = Application.OpenForms.Cast<Control>().Select(Cl_Message.FocusedControl).FirstOrDefault(c => c != null);
            FormClosed += (s, e) => vrlFocused?.BeginInvoke((Action)(() => vrlFocused.Focus()));
        }
    }
}
