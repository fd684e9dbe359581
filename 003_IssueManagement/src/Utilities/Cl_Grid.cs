using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace IssueManagement.Utilities
{
    /// <summary>
    /// Siatka programu: jej ustawienia zapisu układu (program, przywrócenie, zapis) i menu podręczne
    /// dołączane do widoku.
    /// </summary>
    public class Cl_Grid : GridControl
    {
        public bool IsControlDisposed { get; set; }

        public bool IsRestored { get; set; }

        public bool IsViewControl { get; set; }

        public int ProgramId { get; set; }

        public bool SaveAs { get; set; }

        /// <summary>
        /// Prawy przycisk myszy na siatce widoku otwiera to menu w miejscu kursora.
        /// </summary>
        public void MergePopup(GridView vrpView, PopupMenu vrpMenu)
        {
            MouseUp += (s, e) =>
            {
                if (e.Button == MouseButtons.Right && MainView == vrpView) vrpMenu.ShowPopup(Control.MousePosition);
            };
        }
    }
}
