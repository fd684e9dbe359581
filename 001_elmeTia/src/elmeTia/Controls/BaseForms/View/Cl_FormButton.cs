using System.Drawing;
using DevExpress.XtraEditors;

namespace elmeTia.Controls.BaseForms.View
{
    /// <summary>
    /// Przycisk formularzy programu (Zapisz, Anuluj, przyciski paneli).
    /// </summary>
    public class Cl_FormButton : DropDownButton
    {
        public Cl_FormButton()
        {
            Size = new Size(75, 23);
        }
    }
}
