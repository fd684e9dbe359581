using elmeTia.Product.Presenter.Interface;
using elmeTia.Product.Business;
using elmeTia.Utilities;
using elmeTia.Product.ComboboxHelpers;
using elmeTia.Controls.Utilities;

namespace elmeTia.Product.Presenter
{
	/// <summary>
	/// Prezenter filtra produktow
	/// </summary>
	public class ClP_ProductFilter
	{
		/// <summary>
		/// Pole obiektu widoku filtra produktów
		/// </summary>
		private readonly I_ProductFilter vrcView;

		/// <summary>
		/// Inicjalizuje nową instancję obiektu <see cref="ClP_ProductFilter"/>.
		/// </summary>
		/// <param name="vrpView">Przekazywany uchwyt widoku <see cref="I_ProductFilter"/>.</param>
		public ClP_ProductFilter(I_ProductFilter vrpView)
		{
			// The view is kept for the presenter's lifetime; LoadDataSource writes the four filter
			// lists into it.
			this.vrcView = vrpView;
		}

		/// <summary>
		/// Ładowanie list rozwijanych filtra
		/// </summary>
		public void LoadDataSource()
		{
			// In the designer no data is loaded, so the form can be opened in design mode without
			// any database access.
			if (!Cl_Utilities.IsInDesignMode())
			{
				this.vrcView.AttributeDatasource = ClM_Attribute.LoadAttributeDictionary(
						   Cl_Connection.Connection);
				this.vrcView.GroupDatasource = Cl_GroupManager.LoadGroupDictionary(
						   Cl_Connection.Connection);
				// Kind and status lists are built in memory and need no connection, but they are
				// still skipped in design mode.
				this.vrcView.ProductKindDatasource = new Cl_ProductKindList();
				this.vrcView.ProductStatusDataSource = new Cl_ProductStatusList();
			}
		}
	}
}
