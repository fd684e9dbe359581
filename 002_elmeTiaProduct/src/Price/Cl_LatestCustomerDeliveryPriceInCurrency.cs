using elmeTia.Product.Price.Business;
using elmeTia.Product.Price.Interface;
using elmeTia.Product.Price.Utilities;

namespace elmeTia.Product.Price
{
    public class Cl_LatestCustomerDeliveryPriceInCurrency : I_PriceCalculation, I_PriceInfo, I_CustomerPrice, I_PriceInCurrency
    {
        public Cl_LatestCustomerDeliveryPriceInCurrency(int vrpCustomerId, int vrpCurrencyId)
        {
            vrcCustomerId = vrpCustomerId;
            vrcCurrencyId = vrpCurrencyId;
        }

        internal Cl_LatestCustomerDeliveryPriceInCurrency() { }

        public string Guid => "84E8E2BF-5AA7-4201-8AD4-A2B572524C4B";

        public string PriceName => "Ostatnia cena dostawy od kontrahenta w walucie";

        public bool CustomerRequires => true;

        public bool CurrencyRequires => true;

        private int? vrcCustomerId;
        private int? vrcCurrencyId;

        public decimal CalculatePrice(int vrpProductId)
        {
            if (!vrcCustomerId.HasValue)
                throw new Cl_PriceCustomerMissingException(this);
            if (!vrcCurrencyId.HasValue)
                throw new Cl_CurrencyForPriceMissingException(this);

            return new Cl_PriceFactory().GetCustomerPriceInCurrency(E_PriceType.LatestCustomerDeliveryPriceInCurrency, vrpProductId, vrcCustomerId.Value, vrcCurrencyId.Value);
        }

        public void SetCustomer(int vrpCustomer)
        {
            vrcCustomerId = vrpCustomer;
        }

        public void SetCurrency(int vrpCurrency)
        {
            vrcCurrencyId = vrpCurrency;
        }
    }
}
