using System.Windows.Forms;
using DevExpress.XtraEditors;
using elmeTia.Controls.KeyboardScanner.Interface;
using elmeTia.Controls.KeyboardScanner.Utilities;

namespace elmeTia.Controls.KeyboardScanner.View
{
    /// <summary>
    /// Pole tekstowe czytnika kodów kreskowych działającego jak klawiatura. Czytnik wysyła
    /// prefiks, kod i sufiks (np. Enter, "\r"). Gdy wpisany tekst kończy się sufiksem, pole
    /// zostawia w sobie sam kod (bez prefiksu i sufiksu) i zgłasza go w CodeScanned; następny
    /// znak zaczyna nowy kod. Kod wpisany ręcznie i zakończony sufiksem działa tak samo.
    /// </summary>
    public class Cl_KeyboardScanner : TextEdit
    {
        private bool vrcScanned;

        public event ScannerEventHandler CodeScanned;

        public string Prefix { get; set; } = string.Empty;

        public string Suffix { get; set; } = "\r";

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (vrcScanned)
            {
                vrcScanned = false;
                Text = string.Empty;
            }
            string vrlInput = Text + e.KeyChar;
            if (!string.IsNullOrEmpty(Suffix) && vrlInput.EndsWith(Suffix))
            {
                e.Handled = true;
                string vrlCode = vrlInput.Substring(0, vrlInput.Length - Suffix.Length);
                if (!string.IsNullOrEmpty(Prefix) && vrlCode.StartsWith(Prefix)) vrlCode = vrlCode.Substring(Prefix.Length);
                Text = vrlCode;
                vrcScanned = true;
                CodeScanned?.Invoke(this, new Cl_ScannerEventArgs(vrlCode));
                return;
            }
            base.OnKeyPress(e);
        }
    }
}
