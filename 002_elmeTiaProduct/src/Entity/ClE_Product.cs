using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using elmeTia.Product.Business;
using elmeTia.Product.Interface;

namespace elmeTia.Product.Entity
{
    /// <summary>
    /// Encja Produkt
    /// </summary>
    [Serializable]
    public class ClE_Product : I_ProductEntity
    {
        #region Pola
        /// <summary>
        /// Pole przechowujące główny obraz produktu
        /// </summary>
        private Image vrcMainImage;

        /// <summary>
        /// Pole przechowujące pozostałe obrazy produktu
        /// </summary>
        private IEnumerable<Image> vrcAddionalImages;
        #endregion

        /// <summary>
        /// Gets or sets a value indicating whether Id
        /// Pole przechowujące indetyfikator produktu
        /// </summary>
        public int Id
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether Aktywny
        /// Pole oznaczające dostępność produktu
        /// Parametr opcjonalny
        /// Wartość domyślna 1
        /// </summary>
        public bool Active
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether Typ
        /// Pole przechowujące typ produktu {0} - Towar, {1} - Usługa, {2} - Opakowanie
        /// Parametr wymagany z wartościami: {0 = Towar, 1 = Usługa, 2 = Opakowanie}
        /// Wartość domyślna 0
        /// </summary>
        public int Type
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether Symbol
        /// Pole przechowujące symol
        /// Parametr opcjonalny
        /// </summary>
        public string Symbol
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether Name
        /// Pole przechowujące nazwę
        /// Parametr opcjonalny
        /// </summary>
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether Description
        /// Pole przechowujące opis
        /// Parametr opcjonalny
        /// </summary>
        public string Description
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether SupplierSymbol
        /// Pole przechowujące symbol u dostawcy
        /// Parametr opcjonalny
        /// </summary>
        public string SupplierSymbol
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether DeviceName
        /// Pole przechowujące nazwę skrótową
        /// Parametr opcjonalny
        /// </summary>
        public string DeviceName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether BasicBarCode
        /// Pole przechowujące kod podstawowy
        /// Parametr opcjonalny
        /// </summary>
        public string BasicBarCode
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether Field1
        /// Pole przechowujące definicja użytkownika1
        /// Parametr opcjonalny
        /// </summary>
        public string Field1
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether Field2
        /// Pole przechowujące definicja użytkownika2
        /// Parametr opcjonalny
        /// </summary>
        public string Field2
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether Field3
        /// Pole przechowujące definicja użytkownika3
        /// Parametr opcjonalny
        /// </summary>
        public string Field3
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether Field4
        /// Pole przechowujące definicja użytkownika4
        /// Parametr opcjonalny
        /// </summary>
        public string Field4
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether Field5
        /// Pole przechowujące definicja użytkownika5
        /// Parametr opcjonalny
        /// </summary>
        public string Field5
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether Field6
        /// Pole przechowujące definicja użytkownika6
        /// Parametr opcjonalny
        /// </summary>
        public string Field6
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether Field7
        /// Pole przechowujące definicja użytkownika7
        /// Parametr opcjonalny
        /// </summary>
        public string Field7
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether Field8
        /// Pole przechowujące definicja użytkownika8
        /// Parametr opcjonalny
        /// </summary>
        public string Field8
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether Warnings
        /// Pole przechowujące uwagi
        /// Parametr opcjonalny
        /// </summary>
        public string Warnings
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether CategoryId
        /// Pole przechowujące id kategorii
        /// Parametr opcjonalny
        /// </summary>
        public int CategoryId
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether ProducerId
        /// Pole przechowujące id producenta
        /// Parametr opcjonalny
        /// </summary>
        public int ProducerId
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether NetPrice0
        /// Pole przechowujące wartość ceny netto0
        /// Parametr  required
        /// Wartość domyślna 0
        /// </summary>
        public decimal NetPrice0
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether GrosPrice0
        /// Pole przechowujące wartość ceny brutto 0
        /// Parametr  required
        /// Wartość domyślna 0
        /// </summary>
        public decimal GrosPrice0
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether NetPrice1
        /// Pole przechowujące na wartość ceny netto1
        /// Parametr  required
        /// Wartość domyślna 0
        /// </summary>
        public decimal NetPrice1
        {
            get; 
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether NetPrice2
        /// Pole przechowujące na wartość ceny netto2
        /// Parametr  required
        /// Wartość domyślna 0
        /// </summary>
        public decimal NetPrice2
        {
            get; 
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether NetPrice3
        /// Pole przechowujące na wartośc ceny netto3
        /// Parametr  required
        /// Wartość domyślna 0
        /// </summary>
        public decimal NetPrice3
        {
            get; 
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether NetPrice4
        /// Pole przechowujące na wartść ceny netto4
        /// Parametr  required
        /// Wartość domyślna 0
        /// </summary>
        public decimal NetPrice4
        {
            get; 
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether NetPrice5
        /// Pole przechowujące na wartość ceny netto5
        /// Parametr  required
        /// Wartość domyślna 0
        /// </summary>
        public decimal NetPrice5
        {
            get; 
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether NetPrice6
        /// Pole przechowujące wartość ceny netto6
        /// Parametr  required
        /// Wartość domyślna 0
        /// </summary>
        public decimal NetPrice6
        {
            get; 
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether NetPrice7
        /// Pole przechowujące wartość ceny netto7
        /// Parametr  required
        /// Wartość domyślna 0
        /// </summary>
        public decimal NetPrice7
        {
            get; 
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether NetPrice8
        /// Pole przechowujące wartość ceny netto8
        /// Parametr  required
        /// Wartość domyślna 0
        /// </summary>
        public decimal NetPrice8
        {
            get; 
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether NetPrice9
        /// Pole przechowujące wartość ceny netto9
        /// Parametr  required
        /// Wartość domyślna 0
        /// </summary>
        public decimal NetPrice9
        {
            get; 
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether NetPrice10
        /// Pole przechowujące wartość ceny netto10
        /// Parametr  required
        /// Wartość domyślna 0
        /// </summary>
        public decimal NetPrice10
        {
            get; 
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether GrosPrice1
        /// Pole przechowujące wartość ceny brutto 1
        /// Parametr  required
        /// Wartość domyślna 0
        /// </summary>
        public decimal GrosPrice1
        {
            get; 
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether GrosPrice2
        /// Pole przechowujących wartość ceny brutto2
        /// Parametr  required
        /// Wartość domyślna 0
        /// </summary>
        public decimal GrosPrice2
        {
            get; 
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether GrosPrice3
        /// Pole przechowujące wartość ceny brutto3
        /// Parametr  required
        /// Wartość domyślna 0
        /// </summary>
        public decimal GrosPrice3
        {
            get; 
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether GrosPrice4
        /// Pole przechowujące wartość ceny brutto4
        /// Parametr  required
        /// Wartość domyślna 0
        /// </summary>
        public decimal GrosPrice4
        {
            get; 
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether GrosPrice5
        /// Pole przechowujące wartość ceny brutto5
        /// Parametr  required
        /// Wartość domyślna 0
        /// </summary>
        public decimal GrosPrice5
        {
            get; 
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether GrosPrice6
        /// Pole przechowujące wartość ceny brutto6
        /// Parametr  required
        /// Wartość domyślna 0
        /// </summary>
        public decimal GrosPrice6
        {
            get; 
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether GrosPrice7
        /// Pole przechowujące wartość ceny brutto7
        /// Parametr  required
        /// Wartość domyślna 0
        /// </summary>
        public decimal GrosPrice7
        {
            get; 
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether GrosPrice8
        /// Pole przechowujące wartość ceny brutto8
        /// Parametr  required
        /// Wartość domyślna 0
        /// </summary>
        public decimal GrosPrice8
        {
            get; 
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether GrosPrice9
        /// Pole przechowujące wartość ceny brutto9
        /// Parametr  required
        /// Wartość domyślna 0
        /// </summary>
        public decimal GrosPrice9
        {
            get; 
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether GrosPrice10
        /// Pole przechowujące wartość ceny brutto10
        ///  Parametr  required
        ///  Wartość domyślna 0
        /// </summary>
        public decimal GrosPrice10
        {
            get; 
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether PKWiU
        /// Pole przechowujące Polska Klasyfikacja Wyrobów i Usług
        /// Parametr opcjonalny
        /// </summary>
        public string PKWiU
        {
            get; 
            set;
        }

	    /// <summary>
	    /// Gets or sets a value indicating whether SWW
	    /// Pole przechowujące Symbol Wyrobów i Usług
	    /// Parametr opcjonalny
	    /// </summary>
	    public string SWW
	    {
		    get;
		    set;
	    }

        /// <summary>
        /// Gets or sets a value indicating whether State
        /// Pole przechowujące stan
        /// </summary>
        public decimal State
        {
            get; 
            set;
        }

        /// <summary>
        /// Reserved quantity, kept next to State and Available.
        /// </summary>
        public decimal Reservation
        {
            get;
            set;
        }

        /// <summary>
        /// Available quantity; it is stored as given and never derived from State and Reservation
        /// here.
        /// </summary>
        public decimal Available
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether WarehouseId
        /// Pole przechowujące id magazynu
        /// Parametr opcjonalny
        /// </summary>
        public int WarehouseId
        {
            get; 
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether SaleVatId
        /// Pole przechowujące VAT, na który produkt jest sprzedawany
        /// Parametr opcjonalny
        /// </summary>
        public int SaleVatId
        {
            get; 
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether PurchaseVatId
        /// Pole przechowujące VAT, na który produkt jest kupowany
        /// Parametr opcjonalny
        /// </summary>
        public int PurchaseVatId
        {
            get; 
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether UOM
        /// Pole przechowujące jednostkę miary
        /// Parametr opcjonalny
        /// </summary>
        public string UOM
        {
            get; 
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether Weight
        /// Pole przechowujące wagę jednostkową produktu
        /// </summary>
        public decimal Weight
        {
            get; 
            set;
        }

        #region Przeciążenie metod
        /// <summary>
        /// Metoda służąca do zwrócenia informacji czytelnej dla użytkownika
        /// </summary>
        /// <returns>
        /// Łańcuch znaków, który można wyświetlić użytkownikowi
        /// </returns>
        /// <filterpriority>2</filterpriority>
        public override string ToString()
        {
            // Format is Id;Symbol;Name. Example: 12;AB;Pen. A null symbol or name gives an empty
            // part.
            return string.Format(
                            "{0};{1};{2}",
                            this.Id,
                            this.Symbol,
                            this.Name);
        }
        #endregion

        #region Atrybuty
        /// <summary>
        /// Attributes are not loaded by default; this fails fast instead of returning null.
        /// </summary>
        public IEnumerable<ClE_ProdAttribute> GetAttributes()
        {
            if (this.Attributes == null)
            {
                // Thrown only while Attributes is null; an empty loaded list is returned without
                // error.
                throw new ArgumentException("Należy wywołać metodę ClM_Product.LoadAttributes");
            }

            return this.Attributes;
        }
        #endregion

        /// <summary>
        /// Gets or sets a value indicating whether Attributes
        /// Pole przechowujące atrybuty produktu
        /// </summary>
        public IEnumerable<ClE_ProdAttribute> Attributes
        {
            get;
            set;
        }

        public Image MainImage
        {
            get
            {
                // Loaded on first read and then cached; if there is no main image, every read
                // queries again.
                if (vrcMainImage == null)
                {
                    // Looked up by the current Id, so the Id must be set before the first read.
                    var vrlImage = ClM_ProductImage.MainImageLoad(Id);

                    if (vrlImage != null)
                    {
                        // The image is cached, so a later change of Id still returns the image of
                        // the earlier product.
                        vrcMainImage = vrlImage.ProductImage;
                    }
                }

                return vrcMainImage;
            }
        }

        public IEnumerable<Image> AddionalImages
        {
            get
            {
                // Cached on first read; a null result is not cached, so the next read queries
                // again.
                if (vrcAddionalImages == null)
                {
                    var vrlList = ClM_ProductImage.AddionalImagesLoad(Id);

                    if (vrlList != null)
                    {
                        // Select is deferred, so the images are projected again each time the
                        // sequence is enumerated.
                        vrcAddionalImages = vrlList.Select(i => i.ProductImage);
                    }

                }
                return vrcAddionalImages;
            }
        }
    }
}
