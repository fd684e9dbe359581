using elmeTia.Product.Price.Business;
using elmeTia.Product.Price.Interface;
using elmeTia.Product.Price.Utilities;

namespace elmeTia.Product.Price
{
    public class Cl_LatestCustomerSalePriceInCurrency : I_PriceCalculation, I_PriceInfo, I_CustomerPrice, I_PriceInCurrency
    {
        public Cl_LatestCustomerSalePriceInCurrency(int vrpCustomerId, int vrpCurrencyId)
        {
            vrcCustomerId = vrpCustomerId;
            vrcCurrencyId = vrpCurrencyId;
        }

        internal Cl_LatestCustomerSalePriceInCurrency() { }

        public string Guid => "6DCD779C-A06F-4D34-867D-13EB8E44AEA6";

        public string PriceName => "Ostatnia cena sprzedaży dla kontrahenta w walucie";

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

            return new Cl_PriceFactory().GetCustomerPriceInCurrency(E_PriceType.LatestCustomerSalePriceInCurrency, vrpProductId, vrcCustomerId.Value, vrcCurrencyId.Value);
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
