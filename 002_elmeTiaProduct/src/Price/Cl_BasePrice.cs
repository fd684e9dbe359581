/*
 * The base price kind needs no customer or currency, so CalculatePrice passes only the product Id
 * and E_PriceType.BasePrice to a new Cl_PriceFactory.
 */
using elmeTia.Product.Price.Business;
using elmeTia.Product.Price.Interface;
using elmeTia.Product.Price.Utilities;

namespace elmeTia.Product.Price
{
    public class Cl_BasePrice : I_PriceCalculation, I_PriceInfo
    {
        public string Guid => "9F4AF937-A2F8-44C2-AFC3-ED6999E1DE98";

        public string PriceName => "Cena bazowa";

        public bool CustomerRequires => false;

        public bool CurrencyRequires => false;

        public decimal CalculatePrice(int vrpProductId)
        {
            return new Cl_PriceFactory().GetPrice(E_PriceType.BasePrice, vrpProductId);
        }
    }
}
