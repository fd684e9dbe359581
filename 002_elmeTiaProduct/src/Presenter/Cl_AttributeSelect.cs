using System.Collections.Generic;

using elmeTia.Product.Business;
using elmeTia.Product.Entity;
using elmeTia.Product.Presenter.Interface;
using elmeTia.Utilities;

namespace elmeTia.Product.Presenter
{
    /// <summary>
    /// Presenter widoku wyboru Cechy
    /// </summary>
    public class Cl_AttributeSelect
    {
        /// <summary>
        /// Pole wyboru parametrów atrybutu
        /// </summary>
        private I_AttributeSelect vrcView;

        /// <summary>
        /// Pole przechowujące ciąg połaczeniowy z bazą danych
        /// </summary>
        private string vrcConnectionString = string.Empty;

        /// <summary>
        /// Konstruktor parametryczny, Inicjalizuje instancję klasy <see cref="Cl_AttributeSelect"/>
        /// </summary>
        /// <param name="vrpView">Interface widoku <see cref="I_AttributeSelect"/></param>
        /// <param name="vrpConnectionString">Parametr ciąg połączeniowy z bazą danych</param>
        public Cl_AttributeSelect(I_AttributeSelect vrpView, string vrpConnectionString)
        {
            // With this constructor the given connection string is used instead of the shared
            // connection.
            this.vrcView = vrpView;
            this.vrcConnectionString = vrpConnectionString;
        }

        /// <summary>
        /// Konstruktor parametryczny, Inicjalizuje instancję klasy <see cref="Cl_AttributeSelect"/>
        /// </summary>
        /// <param name="vrpView">Interface widoku <see cref="I_AttributeSelect"/></param>
        public Cl_AttributeSelect(I_AttributeSelect vrpView)
        {
            // The connection string stays empty, so LoadAttribute falls back to the shared
            // Cl_Connection.Connection.
            this.vrcView = vrpView;
        }

        /// <summary>
        /// Ładowanie listy z atrybutami
        /// </summary>
        public void LoadAttribute()
        {
            List<ClE_ProdAttribute> vrlAttributes = new List<ClE_ProdAttribute>();
            // An empty or null string means the shared connection is used.
            if (!string.IsNullOrEmpty(this.vrcConnectionString))
            {
                vrlAttributes = ClM_Attribute.LoadAttributeDictionary(this.vrcConnectionString);
            }
            else
            {
                vrlAttributes = ClM_Attribute.LoadAttributeDictionary(Cl_Connection.Connection);
            }

            // When the view does not allow an "any" choice, the first entry of the dictionary is
            // dropped; this assumes that entry is the "any" item and that the list is not empty.
            if (!this.vrcView.IsAny)
            {
                // RemoveAt throws on an empty list, so the dictionary must hold at least one entry
                // when IsAny is false.
                vrlAttributes.RemoveAt(0);
            }

            this.vrcView.AttributeDataSource = vrlAttributes;
        }
    }
}
