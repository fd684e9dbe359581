/*
 * Filterable list presenter for documents. LoadDataSource fetches rows from
 * ClM_DocumentModel.DocumentLoad using the view's Prefilter and hands the view a materialised
 * list.
 */
using elmeTia.Controls.BaseForms.Interface;
using elmeTia.Controls.BaseForms.Presenter;
using elmeTia.Document.Business;
using elmeTia.Document.Interface;
using elmeTia.Document.Model;
using System.Collections.Generic;
using System.Linq;

namespace elmeTia.Document.Presenter
{
    public class ClP_Document : ClP_FilterableBaseList<Cl_DocumentModel>
    {
        /// <summary>
        /// Casts the generic view to I_Document; a view that does not implement it yields null, and
        /// LoadData then throws NullReferenceException.
        /// </summary>
        protected I_Document View
        {
            get
            {
                return this.vrcView as I_Document;
            }
        }

        public ClP_Document(I_BaseList<Cl_DocumentModel> vrpView)
            : base(vrpView) { }

        protected override void LoadDataSource()
        {
            this.vrcView.DataSource = LoadData().ToList();
        }

        private IEnumerable<Cl_DocumentModel> LoadData()
        {
            return new ClM_DocumentModel().DocumentLoad(this.View.Prefilter);
        }
    }
}
