/*
 * Presenter that fills a product list view with view-model rows chosen by a filter, and can empty
 * that list. LoadProducts runs the query inside a Cl_Loader, then binds the result to the view and
 * refreshes it.
 */
using System.Collections.Generic;
using System.Linq;
using elmeTia.Controls.BaseForms.Presenter;
using elmeTia.Controls.Loader.Utilities;
using elmeTia.Product.Business;
using elmeTia.Product.Entity;
using elmeTia.Product.Presenter.Interface;
using elmeTia.Utilities;
using elmeTia.Utilities.DataAccess.UnitOfWork;
using elmeTia.Product.FilterHelpers;

namespace elmeTia.Product.Presenter
{
	public class ClP_ProductList : ClP_SimpleFilterableList<ClE_ProductViewModel>
	{
		public ClP_ProductList(I_ProductListView vrpView) : base(vrpView)
		{ }

		public void LoadProducts(Cl_ProductFilterEx vrpProductFilter)
		{
			// Starting with an empty list gives ToList below a non-null source even if the loader
			// body never assigns it.
			IEnumerable<ClE_ProductViewModel> vrlProductListLoadedByFilter = new List<ClE_ProductViewModel>();

			new Cl_Loader(Cl_Message.Messages, (l) =>
			{
				var vrlProduct = new ClM_Product();
				vrlProductListLoadedByFilter = vrlProduct.LoadProductsViewModels(Cl_Connection.Connection, vrpProductFilter);
			}).Execute();

			// The result is read only after Execute returns, and ToList materializes it before it
			// is bound.
			this.View.DataSource = vrlProductListLoadedByFilter.ToList();
			this.View.RefreshDataSource();
		}

		public void LoadSelectedProducts(I_UnitOfWork vrpUnitOfWork, IEnumerable<int> vrpProductIds)
		{
			this.View.RefreshDataSource();
		}

		protected override void LoadDataSource()
		{
		}

		internal void ClearList()
		{
			// Clearing is skipped while no data source has been set.
			if (View.DataSource != null)
			{
				View.DataSource.Clear();
				View.RefreshDataSource();
			}
		}

		private I_ProductListView View { get { return vrcView as I_ProductListView; } }
	}
}
