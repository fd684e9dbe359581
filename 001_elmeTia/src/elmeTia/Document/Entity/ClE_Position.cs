using elmeTia.Product.Entity;
using System;

namespace elmeTia.Document.Entity
{
    /// <summary>
    /// Encja pozycji dokumentu
    /// </summary>
    public class ClE_Position
    {
        /// <summary>
        /// Pole zapisu używane przez GetProduct
        /// </summary>
        private ClE_Product vrcProduct;

        /// <summary>
        /// The position does not load its product itself. Reading Product before it is assigned
        /// throws ArgumentException instead of returning null. ProductId is separate and is not
        /// updated when Product is set.
        /// </summary>
        public ClE_Product Product
        {
            get
            {
                if (vrcProduct != null) return vrcProduct;

                // Because this throws from a getter, any code that reads all public properties
                // hits it on a position without a product. Such code includes data binding or
                // reflection. Code that needs only the Id should read ProductId.
                throw new ArgumentException("Należy najpierw wykonać metodę elmeTia.Product.Business.GetProduct");
            }
            set
            {
                // Null is accepted and puts the position back into the state in which the getter
                // throws.
                vrcProduct = value;
            }
        }

        /// <summary>
        /// Numer ID pozycji.
        /// </summary>
        public int Id { set; get; }

        /// <summary>
        /// Id pakka dla łączenia dokumentów.
        /// </summary>
        public int DocumentPositionId { set; get; }

        /// <summary>
        /// Znaczniki dla łączenia dokumentów.
        /// </summary>
        public short Mark { set; get; }

        /// <summary>
        /// Status rezerwacji towaru.
        /// </summary>
        public int Status { set; get; }

        /// <summary>
        /// Numer ID dokumentu sprzedaży.
        /// </summary>
        public int SalesDocumentId { set; get; }

        /// <summary>
        /// Numer ID dokumentu magazynowego.
        /// </summary>
        public int WarehouseDocumentId { set; get; }

        /// <summary>
        /// Numer ID produktu.
        /// </summary>
        public int ProductId { set; get; }

        /// <summary>
        /// Przynależność produktów.
        /// </summary>
        public int ProductKindId { set; get; }

        /// <summary>
        /// Opis.
        /// </summary>
        public string Description { set; get; }

        /// <summary>
        /// Numer dokumentu sprzedaży.
        /// </summary>
        public int SalesDocumentNo { set; get; }

        /// <summary>
        /// Numer dokumentu magazynowego.
        /// </summary>
        public int WarehouseDocumentNo { set; get; }

        /// <summary>
        /// Ilość produktów.
        /// </summary>
        public decimal Quantity { set; get; }

        /// <summary>
        /// Ilość produktów na magazynie.
        /// </summary>
        public decimal WarehouseQuantity { set; get; }

        /// <summary>
        /// Jednostka miary.
        /// </summary>
        public string UoM { set; get; }

        /// <summary>
        /// Cena produktów wyrażona w walucie magazynu.
        /// </summary>
        public decimal WarehousePrice { set; get; }

        /// <summary>
        /// Cena produktów wyrażona w walucie dokumentu.
        /// </summary>
        public decimal CurrencyPrice { set; get; }

        /// <summary>
        /// Cena netto.
        /// </summary>
        public decimal NetPrice { set; get; }

        /// <summary>
        /// Cena brutto.
        /// </summary>
        public decimal GrossPrice { set; get; }

        /// <summary>
        /// Rabat.
        /// </summary>
        public decimal Discount { set; get; }

        /// <summary>
        /// Wartość w magazynu.
        /// </summary>
        public decimal WarehouseValue { set; get; }

        /// <summary>
        /// Wartość netto.
        /// </summary>
        public decimal NetValue { set; get; }

        /// <summary>
        /// Wartość VAT.
        /// </summary>
        public decimal VatValue { set; get; }

        /// <summary>
        /// Wartość brutto.
        /// </summary>
        public decimal GrossValue { set; get; }

        /// <summary>
        /// Numer ID stawki podatku VAT.
        /// </summary>
        public int VatId { set; get; }

        /// <summary>
        /// Wartość stawki podatku VAT.
        /// </summary>
        public decimal VatPercent { set; get; }

        /// <summary>
        /// Okres ważności wyrobu.
        /// </summary>
        public DateTime Term { set; get; }

        /// <summary>
        /// Numer ID magazynu.
        /// </summary>
        public int WarehouseId { set; get; }

        /// <summary>
        /// Numer seryjny wyrobu.
        /// </summary>
        public string SerialNumber { set; get; }
        
        /// <summary>
        /// Numer ID kategorii.
        /// </summary>
        public int CategoryId { set; get; }
    }
}
