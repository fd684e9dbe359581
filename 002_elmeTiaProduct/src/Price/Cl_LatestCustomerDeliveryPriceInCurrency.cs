/*
 * Latest delivery price from one customer in a given currency. Both flags are on, so
 * Cl_ArgumentPrice uses the customer-in-currency lookup.
 */
using elmeTia.Product.Price.Interface;
using elmeTia.Product.Price.Utilities;

namespace elmeTia.Product.Price
{
    public class Cl_LatestCustomerDeliveryPriceInCurrency : Cl_ArgumentPrice, I_PriceCalculation, I_CustomerPrice, I_PriceInCurrency
    {
        public Cl_LatestCustomerDeliveryPriceInCurrency(int vrpCustomerId, int vrpCurrencyId)
        {
            SetCustomer(vrpCustomerId);
            SetCurrency(vrpCurrencyId);
        }

        /// <summary>
        /// Leaves both values unset. CalculatePrice throws the customer exception first, then the
        /// currency one, until SetCustomer and SetCurrency are called.
        /// </summary>
        internal Cl_LatestCustomerDeliveryPriceInCurrency() { }

        public override string Guid => "84E8E2BF-5AA7-4201-8AD4-A2B572524C4B";

        public override string PriceName => "Ostatnia cena dostawy od kontrahenta w walucie";

        public override bool CustomerRequires => true;

        public override bool CurrencyRequires => true;

        internal override E_PriceType PriceType => E_PriceType.LatestCustomerDeliveryPriceInCurrency;
    }
}
