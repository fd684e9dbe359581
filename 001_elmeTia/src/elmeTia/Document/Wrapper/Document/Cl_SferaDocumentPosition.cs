/*
 * Wraps one Sphere document or offer line (SuPozycja) together with its own fields. The document
 * factory writes changed fields back into the line by symbol, and Dispose releases the wrapped
 * line.
 */
using elmeTia.SystemInterfaces.Collection;
using elmeTia.SystemInterfaces.Document;
using elmeTia.SystemInterfaces.OwnField;
using elmeTia.Utilities;
using InsERT;

namespace elmeTia.Document.Wrapper.Document
{
    /// <summary>
    /// Klasa opakowująca pozycję dokumentu (lub oferty) Sfery.
    /// </summary>
    class Cl_SferaDocumentPosition : I_DocumentPosition
    {
        public Cl_SferaDocumentPosition(SuPozycja vrpPosition)
        {
            InsertPosition = vrpPosition;
            OwnFields = new Cl_BaseCollection<I_OwnField>();
        }

        internal SuPozycja InsertPosition { get; private set; }

        /// <summary>
        /// Pola własne pozycji, wczytane przez fabrykę dokumentów.
        /// </summary>
        public Cl_BaseCollection<I_OwnField> OwnFields { get; internal set; }

        public bool LineOwnFieldsWasSet { get; set; }

        public void Dispose()
        {
            // The reference is cleared after release, so the wrapper must not be used to save own
            // fields once it is disposed.
            Cl_ComObjectManager.ReleaseObject(InsertPosition);
            InsertPosition = null;
        }
    }
}
