/*
 * Presenter that loads full product entities through the view's Prefilter and binds them to the
 * view.
 */
using System.Collections.Generic;
using elmeTia.Controls.BaseForms.Presenter;
using elmeTia.Controls.Loader.Utilities;
using elmeTia.Product.Business;
using elmeTia.Product.Entity;
using elmeTia.Product.Interface;
using elmeTia.Product.Properties;
using elmeTia.Utilities;

namespace elmeTia.Product.Presenter
{
	public class ClP_Products : ClP_FilterableBaseList<ClE_Product>
	{
		private List<ClE_Product> vrcProducts;

		public ClP_Products(I_Products vrpView) : base(vrpView)
		{ }

		#region Overrides of ClP_BaseList<ClE_Product>

		protected override void LoadDataSource()
		{
			new Cl_Loader(Cl_Message.Messages, (x) =>
			{
				LoadData();
			}).Execute(Resources.LoadingProducts);

			// vrcProducts is set by LoadData inside the loader and is handed to the view only
			// after Execute returns.
			this.vrcView.DataSource = vrcProducts;
		}

		private void LoadData()
		{
			// The view is cast to I_Products on each call to reach its Prefilter.
			vrcProducts = new ClM_Product().GetProduct(Cl_Connection.Connection, (this.vrcView as I_Products).Prefilter);
		}
		#endregion
	}
}
