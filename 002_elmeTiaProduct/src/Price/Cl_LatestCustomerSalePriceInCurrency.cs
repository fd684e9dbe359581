/*
 * Latest sale price for one customer in a given currency. Both flags are on, so Cl_ArgumentPrice
 * uses the customer-in-currency lookup.
 */
using elmeTia.Product.Price.Interface;
using elmeTia.Product.Price.Utilities;

namespace elmeTia.Product.Price
{
    public class Cl_LatestCustomerSalePriceInCurrency : Cl_ArgumentPrice, I_PriceCalculation, I_CustomerPrice, I_PriceInCurrency
    {
        public Cl_LatestCustomerSalePriceInCurrency(int vrpCustomerId, int vrpCurrencyId)
        {
            SetCustomer(vrpCustomerId);
            SetCurrency(vrpCurrencyId);
        }

        /// <summary>
        /// Leaves both values unset. CalculatePrice throws the customer exception first, then the
        /// currency one, until SetCustomer and SetCurrency are called.
        /// </summary>
        internal Cl_LatestCustomerSalePriceInCurrency() { }

        public override string Guid => "6DCD779C-A06F-4D34-867D-13EB8E44AEA6";

        public override string PriceName => "Ostatnia cena sprzedaży dla kontrahenta w walucie";

        public override bool CustomerRequires => true;

        public override bool CurrencyRequires => true;

        internal override E_PriceType PriceType => E_PriceType.LatestCustomerSalePriceInCurrency;
    }
}
