/*
 * A base list of ClE_DefinableDocument entries that also exposes a read-only E_Type value.
 */
using elmeTia.Controls.BaseForms.Interface;
using elmeTia.Document.DefinableDocument.Entity;
using elmeTia.Document.Utilities;

namespace elmeTia.Document.DefinableDocument.Interface
{
    public interface I_DefinableDocumentLookup : I_BaseList<ClE_DefinableDocument>
    {
        E_Type DocumentDefinableType { get; }
    }
}
