/*
 * Latest purchase price from one customer in a given currency. Both flags are on, so
 * Cl_ArgumentPrice uses the customer-in-currency lookup.
 */
using elmeTia.Product.Price.Interface;
using elmeTia.Product.Price.Utilities;

namespace elmeTia.Product.Price
{
    public class Cl_LatestCustomerPurchasePriceInCurrency : Cl_ArgumentPrice, I_PriceCalculation, I_CustomerPrice, I_PriceInCurrency
    {
        public Cl_LatestCustomerPurchasePriceInCurrency(int vrpCustomerId, int vrpCurrencyId)
        {
            SetCustomer(vrpCustomerId);
            SetCurrency(vrpCurrencyId);
        }

        /// <summary>
        /// Leaves both values unset. CalculatePrice throws the customer exception first, then the
        /// currency one, until SetCustomer and SetCurrency are called.
        /// </summary>
        internal Cl_LatestCustomerPurchasePriceInCurrency() { }

        public override string Guid => "1DB2CF8C-E5FB-4063-AE76-0A9576E50985";

        public override string PriceName => "Ostatnia cena zakupu od kontrahenta w walucie";

        public override bool CustomerRequires => true;

        public override bool CurrencyRequires => true;

        internal override E_PriceType PriceType => E_PriceType.LatestCustomerPurchasePriceInCurrency;
    }
}
