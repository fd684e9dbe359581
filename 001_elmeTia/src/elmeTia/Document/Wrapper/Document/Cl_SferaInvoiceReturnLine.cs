/*
 * Wraps a Sphere correction line (SuPozycjaKorekty), without own fields; Dispose releases the
 * wrapped line through Cl_ComObjectManager.
 */
using elmeTia.SystemInterfaces.Document;
using elmeTia.Utilities;
using InsERT;

namespace elmeTia.Document.Wrapper.Document
{
    /// <summary>
    /// Klasa opakowująca pozycję korekty Sfery.
    /// </summary>
    class Cl_SferaInvoiceReturnLine : I_DocumentPosition
    {
        public Cl_SferaInvoiceReturnLine(SuPozycjaKorekty vrpLine)
        {
            InsertLine = vrpLine;
        }

        internal SuPozycjaKorekty InsertLine { get; private set; }

        public bool LineOwnFieldsWasSet { get; set; }

        public void Dispose()
        {
            // The reference is cleared after release, so the line can no longer be reached through
            // this wrapper.
            Cl_ComObjectManager.ReleaseObject(InsertLine);
            InsertLine = null;
        }
    }
}
