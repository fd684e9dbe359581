/*
 * Clicking a picture that has an image opens a modal preview window over the owning form. The
 * window is sized to the image, capped at four fifths of the current screen's working area.
 * Clicking the picture or pressing Escape closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace elmeTia.Controls.Image.ImageControl.View
{
    /// <summary>
    /// Obraz, który po kliknięciu pokazuje się powiększony w osobnym oknie (zamykanym kliknięciem lub Esc).
    /// </summary>
    public class Cl_PictureEnlargeEdit : PictureEdit
    {
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // With no image, there is nothing to preview and no window opens.
            if (Image == null) return;
            var vrlArea = Screen.FromControl(this).WorkingArea;
            // Disposing the window after ShowDialog returns releases it. The image is shared with
            // the editor.
            using (var vrlWindow = new Form
            {
                Text = "Podgląd",
                StartPosition = FormStartPosition.CenterScreen,
                KeyPreview = true,
                ClientSize = new Size(Math.Min(Image.Width, vrlArea.Width * 4 / 5), Math.Min(Image.Height, vrlArea.Height * 4 / 5))
            })
            {
                var vrlPicture = new PictureBox { Dock = DockStyle.Fill, Image = Image, SizeMode = PictureBoxSizeMode.Zoom };
                vrlPicture.Click += (s, a) => vrlWindow.Close();
                // KeyPreview lets the form see Escape before the picture box does.
                vrlWindow.KeyDown += (s, a) => { if (a.KeyCode == Keys.Escape) vrlWindow.Close(); };
                vrlWindow.Controls.Add(vrlPicture);
                vrlWindow.ShowDialog(FindForm());
            }
        }
    }
}
