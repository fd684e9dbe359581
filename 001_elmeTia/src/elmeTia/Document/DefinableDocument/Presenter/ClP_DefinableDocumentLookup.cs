/*
 * Lookup presenter for definable documents that shows Symbol and Name columns, displays Name and
 * stores Id. LoadDataSource reads the document type filter from its own view, passes it to
 * ClM_DefinableDocument.DocumentDefinableLoad and keeps only rows with a non-zero Id.
 */
using elmeTia.Controls.BaseForms.Interface;
using elmeTia.Controls.BaseLookUp.Presenter;
using elmeTia.Document.Business;
using elmeTia.Document.DefinableDocument.Entity;
using elmeTia.Document.DefinableDocument.Interface;
using System.Linq;
using System.Reflection;

namespace elmeTia.Document.DefinableDocument.Presenter
{
    public class ClP_DefinableDocumentLookup : ClP_BaseLookUp<ClE_DefinableDocument>
    {
        public ClP_DefinableDocumentLookup(I_BaseList<ClE_DefinableDocument> vrpDefinableDocumentLookup)
            : base(vrpDefinableDocumentLookup)
        {
            AddColumn(GetProperty<string>(e => e.Symbol), "Symbol");
            AddColumn(GetProperty<string>(e => e.Name), "Nazwa");
        }

        public override void LoadDataSource()
        {
            // The view must implement I_DefinableDocumentLookup, otherwise the as-cast yields null
            // and reading the type throws NullReferenceException. Example: loaded rows with Ids 0,
            // 3 and 7 leave a list of 3 and 7.
            vrcView.DataSource = new ClM_DefinableDocument().DocumentDefinableLoad((vrcView as I_DefinableDocumentLookup).DocumentDefinableType).Where(w => w.Id != 0).ToList();
        }

        protected override PropertyInfo DisplayMember
        {
            get
            {
                return GetProperty<string>(e => e.Name);
            }
        }

        protected override PropertyInfo ValueMember
        {
            get
            {
                return GetProperty<int>(e => e.Id);
            }
        }

        protected override string NullText
        {
            get
            {
                return "Wybierz dokument definiowalny";
            }
        }
    }
}
