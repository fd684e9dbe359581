using elmeTia.Product.Price.Business;
using elmeTia.Product.Price.Interface;
using elmeTia.Product.Price.Utilities;

namespace elmeTia.Product.Price
{
    public class Cl_LatestCustomerPurchasePriceInCurrency : I_PriceCalculation, I_PriceInfo, I_CustomerPrice, I_PriceInCurrency
    {
        public Cl_LatestCustomerPurchasePriceInCurrency(int vrpCustomerId, int vrpCurrencyId)
        {
            vrcCustomerId = vrpCustomerId;
            vrcCurrencyId = vrpCurrencyId;
        }

        internal Cl_LatestCustomerPurchasePriceInCurrency() { }

        public string Guid => "1DB2CF8C-E5FB-4063-AE76-0A9576E50985";

        public string PriceName => "Ostatnia cena zakupu od kontrahenta w walucie";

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

            return new Cl_PriceFactory().GetCustomerPriceInCurrency(E_PriceType.LatestCustomerPurchasePriceInCurrency, vrpProductId, vrcCustomerId.Value, vrcCurrencyId.Value);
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
