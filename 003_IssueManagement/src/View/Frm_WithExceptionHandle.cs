using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using elmeTia.Utilities;
using IssueManagement.DAL.UnitOfWork;
using IssueManagement.Interface;
using IssueManagement.SerialNumber.Scanner.View;
using IssueManagementAPI.Components.DocumentsUtilities.Entity;
using IssueManagementAPI.Components.DocumentsUtilities.LinesLoader.Entity;
using IssueManagementAPI.Components.IssueManagement.SerialNumbersDuplicationChecker;

namespace IssueManagement.View
{
    /// <summary>
    /// Okno kompletacji dokumentu (lub dokumentów powiązanych z fakturą zbiorczą) na własnej jednostce
    /// pracy. Błąd, który wyjdzie z akcji okna, trafia do dziennika i do komunikatu (Cl_Common.Log),
    /// a okno działa dalej. Numery seryjne zbiera okno skanowania numerów.
    /// </summary>
    public class Frm_WithExceptionHandle : Frm_IssueManagerScanner, I_SerialNumbersScanning
    {
        public Frm_WithExceptionHandle(ClE_Document vrpDocument, I_DocumentProduct vrpDocumentProduct, List<ClE_Document> vrpRelatedDocuments)
            : base(vrpDocument, vrpDocumentProduct, new Cl_IssueManagementUnitOfWork(Cl_Connection.ConnectionString), vrpRelatedDocuments)
        {
            Application.ThreadException += OnThreadException;
        }

        /// <summary>
        /// Błąd zgłasza raz aktywne okno kompletacji, a gdy aktywne jest inne okno (komunikat, okno
        /// główne) - pierwsze otwarte okno kompletacji; żaden błąd nie przepada.
        /// </summary>
        private void OnThreadException(object sender, ThreadExceptionEventArgs e)
        {
            if ((ActiveForm as Frm_WithExceptionHandle ?? Application.OpenForms.OfType<Frm_WithExceptionHandle>().FirstOrDefault() ?? this) == this)
                Cl_Common.Log.HandleException(e.Exception);
        }

        public IEnumerable<string> ScanSerialNumbers(ClE_Product vrpProduct, decimal vrpCount, I_SerialNumberDuplicationChecker vrpDuplicationChecker)
        {
            // Po zamknięciu okna numerów fokus wraca do pola, z którego przyszło skanowanie.
            var vrlFocused = ActiveControl;
            using (var vrlScanner = new Frm_SerialNumberScanner(vrpProduct, vrpCount, vrpDuplicationChecker))
                try
                {
                    return vrlScanner.ShowDialog(this) == DialogResult.OK ? vrlScanner.SerialNumbers : null;
                }
                finally
                {
                    Activate();
                    vrlFocused?.Focus();
                }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Application.ThreadException -= OnThreadException;
            base.Dispose(disposing);
        }
    }
}
