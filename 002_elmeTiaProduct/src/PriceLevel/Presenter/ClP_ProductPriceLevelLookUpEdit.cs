/*
 * Presenter for a drop-down of price levels: it shows a single Name column, binds Name as the
 * display text and Id as the value, and loads every level from ClM_Product.
 */
using System.Linq;
using System.Reflection;
using elmeTia.Controls.BaseLookUp.Presenter;
using elmeTia.Product.Business;
using elmeTia.Product.Entity;
using elmeTia.Controls.BaseForms.Interface;

namespace elmeTia.Product.PriceLevel.Presenter
{
	/// <summary>
	/// Klasa <c>ClP_ProductPriceLevelLookUpEdit</c> klasa prezentera listy rozwijanej listy zawierającej poziomy cen
	/// </summary>
	public class ClP_ProductPriceLevelLookUpEdit : ClP_BaseLookUp<ClE_ProductPriceLevel>
	{
		public ClP_ProductPriceLevelLookUpEdit(I_BaseList<ClE_ProductPriceLevel> vrpView)
			: base(vrpView)
		{
			// This column and DisplayMember both point at the same Name property.
			this.AddColumn(this.GetProperty<string>(e => e.Name), "Nazwa poziomu cen");
		}

		public override void LoadDataSource()
		{
			this.vrcView.DataSource = new ClM_Product().ProductPriceLevelList().ToList();
		}

		protected override PropertyInfo DisplayMember
		{
			get { return this.GetProperty<string>(e => e.Name); }
		}

		protected override PropertyInfo ValueMember
		{
			get { return this.GetProperty<int>(e => e.Id); }
		}

		/// <summary>
		/// Text shown while nothing is selected.
		/// </summary>
		protected override string NullText
		{
			get { return "Wybierz poziom cen"; }
		}
	}
}
