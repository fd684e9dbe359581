/*
 * Presenter of the product-attribute drop-down. It loads the attribute dictionary, binds Name as
 * the shown text and Id as the value, and shows NullText while nothing is picked.
 */
using System.Linq;
using System.Reflection;
using elmeTia.Controls.BaseForms.Interface;
using elmeTia.Controls.BaseLookUp.Presenter;
using elmeTia.Product.Business;
using elmeTia.Product.Entity;
using elmeTia.Utilities;

namespace elmeTia.Product.AttributeLookUpEdit.Presenter
{
    /// <summary>
    /// Lista cech produktów (bez pozycji "dowolna"); pokazuje nazwę, wartością jest Id cechy.
    /// </summary>
    public class ClP_ProductAttributeLookUpEdit : ClP_BaseLookUp<ClE_ProdAttribute>
    {
        public ClP_ProductAttributeLookUpEdit(I_BaseList<ClE_ProdAttribute> vrpView) : base(vrpView)
        {
            AddColumn(e => e.Name, "Cecha");
        }

        public override void LoadDataSource()
        {
            // Id 0 is the "(dowolna)" entry that ClM_Attribute puts first. It is removed so that
            // only real attributes can be chosen, and the list is materialised before binding.
            vrcView.DataSource = ClM_Attribute.LoadAttributeDictionary(Cl_Connection.ConnectionString).Where(a => a.Id != 0).ToList();
        }

        protected override PropertyInfo DisplayMember => GetProperty(e => e.Name);

        protected override PropertyInfo ValueMember => GetProperty(e => e.Id);

        protected override string NullText => "Wybierz cechę";
    }
}
