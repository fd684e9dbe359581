/*
 * Latest delivery price over all customers. It needs neither a customer nor a currency, so it
 * implements the interfaces directly and asks a new Cl_PriceFactory by product Id alone.
 */
using elmeTia.Product.Price.Business;
using elmeTia.Product.Price.Interface;
using elmeTia.Product.Price.Utilities;

namespace elmeTia.Product.Price
{
    public class Cl_LatestDeliveryPrice : I_PriceCalculation, I_PriceInfo
    {
        public string Guid => "8D2E89B6-6B2C-4141-AB46-E2FF6A80A9DF";

        public string PriceName => "Ostatnia cena dostawy";

        public bool CustomerRequires => false;

        public bool CurrencyRequires => false;

        public decimal CalculatePrice(int vrpProductId)
        {
            return new Cl_PriceFactory().GetPrice(E_PriceType.LatestDeliveryPrice, vrpProductId);
        }
    }
}
