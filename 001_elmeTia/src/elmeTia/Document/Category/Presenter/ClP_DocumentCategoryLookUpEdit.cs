/*
 * Feeds a lookup control with document categories. The constructor adds one grid column showing
 * each category's Name, and LoadDataSource replaces the view's data source with a list from
 * ClM_DocumentCategory.DocumentCategoryList(2). A selection shows Name and stores Id, and an empty
 * control shows a Polish prompt.
 */
using elmeTia.Controls.BaseForms.Interface;
using elmeTia.Controls.BaseLookUp.Presenter;
using elmeTia.Document.Category.Business;
using elmeTia.Document.Category.Entity;
using System.Linq;
using System.Reflection;

namespace elmeTia.Document.Category.Presenter
{
    public class ClP_DocumentCategoryLookUpEdit : ClP_BaseLookUp<ClE_DocCategory>
    {
        public ClP_DocumentCategoryLookUpEdit(I_BaseList<ClE_DocCategory> vrpView)
            : base(vrpView)
        {
            AddColumn(GetProperty<string>(e => e.Name), "Kategoria dokumentu");
        }

        public override void LoadDataSource()
        {
            // ToList reads the whole result at once, so the view gets a fixed list rather than a
            // lazily evaluated query.
            vrcView.DataSource = new ClM_DocumentCategory().DocumentCategoryList(2).ToList();
        }

        protected override PropertyInfo DisplayMember
        {
            get
            {
                return GetProperty<string>(p => p.Name);
            }
        }

        protected override PropertyInfo ValueMember
        {
            get
            {
                return GetProperty<int>(p => p.Id);
            }
        }

        protected override string NullText
        {
            get
            {
                return "Wybierz kategorię";
            }
        }
    }
}
