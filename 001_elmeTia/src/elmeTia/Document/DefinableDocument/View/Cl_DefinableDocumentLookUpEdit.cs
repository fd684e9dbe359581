/*
 * Designer-placeable lookup for definable documents that carries the document type filter its
 * presenter reads when loading. The control implements I_DefinableDocumentLookup so the presenter
 * can cast its view and read DocumentDefinableType.
 */
using elmeTia.Document.DefinableDocument.Interface;
using elmeTia.Controls.BaseLookUp.Presenter;
using elmeTia.Document.DefinableDocument.Presenter;
using elmeTia.Document.DefinableDocument.View;
using elmeTia.Document.DefinableDocument.Entity;
using elmeTia.Controls.BaseLookUp.View;
using System.ComponentModel;
using elmeTia.Document.Utilities;

namespace elmeTia.Document.DefinableDocument.View
{
    [ToolboxItem(true)]
    public class Cl_DefinableDocumentLookUpEdit : Cl_BaseLookUpEdit<ClE_DefinableDocument>, I_DefinableDocumentLookup
    {
        public Cl_DefinableDocumentLookUpEdit()
        {
            // Starting at NoType matches the DefaultValue attribute on the property, so the
            // designer treats an untouched control as default and does not serialize the property.
            this.DocumentDefinableType = E_Type.NoType;
        }

        protected override ClP_BaseLookUp<ClE_DefinableDocument> CreatePresenter()
        {
            return new ClP_DefinableDocumentLookup(this);
        }

        [Category("elmeTia")]
        [Description("Ustawiany typ dokumentu definiowalnego, jaki ma się ładować. Domyślnie ładowane są wszystkie typy dokumentó definiowalnych")]
        [DefaultValue(E_Type.NoType)]
        public E_Type DocumentDefinableType { get; set; }
    }
}
