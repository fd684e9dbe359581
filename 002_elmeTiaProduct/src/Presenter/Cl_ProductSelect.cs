using elmeTia.Product.Entity;
using elmeTia.Product.Presenter.Interface;
using elmeTia.Product.Utilities;
using elmeTia.Utilities;
using elmeTia.Utilities.Reflection;
using elmeTia.Product.Business;

namespace elmeTia.Product.Presenter
{
    /// <summary>
    /// Klasa <c>Cl_ProductSelect</c> seelct towaru
    /// </summary>
    public class Cl_ProductSelect
    {
        /// <summary>
        /// Pole wyboru parametrów towaru
        /// </summary>
        private I_ProductSelect vrcView;

        /// <summary>
        /// Konstruktor klasy <c>Cl_ProductSelect</c>
        /// </summary>
        /// <param name="vrpView">Przekazywany uchwyt widoku <see cref="I_ProductSelect"/></param>
        public Cl_ProductSelect(I_ProductSelect vrpView)
        {
            this.vrcView = vrpView;
        }

        /// <summary>
        /// Metoda pobiera typy produktów
        /// </summary>
        public void LoadProductType()
        {
            // Builds the type list by reflection from the members of Cl_ProductType, not from a
            // query.
            this.vrcView.ProductTypeDataSource = Cl_ReflectionManager.CreateListDictionaryTypeFromClass(typeof(Cl_ProductType));
        }

        /// <summary>
        /// Ładowanie listy z kategoriami
        /// </summary>
        public void LoadProductCategory()
        {
            this.vrcView.ProductCategoryDataSource = Cl_GroupManager.LoadGroupDictionary(Cl_Connection.Connection);
        }

        /// <summary>
        /// Ładowanie listy z atrybutami
        /// </summary>
        public void LoadProductAttribute()
        {
            this.vrcView.ProductAttributeDataSource = ClM_Attribute.LoadAttributeDictionary(Cl_Connection.Connection);
        }

        /// <summary>
        /// Ładowanie listy produktów
        /// </summary>
        public void LoadProducts()
        {
            ClM_Product vrlProduct = new ClM_Product();
            // The filter is read from the view at call time, so it must be set before this method
            // runs.
            this.vrcView.ProductDataSource = vrlProduct.GetProduct(Cl_Connection.Connection, this.vrcView.ProductFiltr);
        }
    }
}
