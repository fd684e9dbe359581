/*
 * Latest sale price for one customer. The customer flag is on and the currency flag is off, so
 * Cl_ArgumentPrice uses the customer-only factory lookup.
 */
using elmeTia.Product.Price.Interface;
using elmeTia.Product.Price.Utilities;

namespace elmeTia.Product.Price
{
    public class Cl_LatestCustomerSalePrice : Cl_ArgumentPrice, I_PriceCalculation, I_CustomerPrice
    {
        public Cl_LatestCustomerSalePrice(int vrpCustomerId)
        {
            SetCustomer(vrpCustomerId);
        }

        /// <summary>
        /// Leaves the customer unset, so CalculatePrice throws Cl_PriceCustomerMissingException
        /// until SetCustomer is called.
        /// </summary>
        internal Cl_LatestCustomerSalePrice() { }

        public override string Guid => "27C8E963-CB76-48A4-B43C-F512C3E661E5";

        public override string PriceName => "Ostatnia cena sprzedaży dla kontrahenta";

        public override bool CustomerRequires => true;

        public override bool CurrencyRequires => false;

        internal override E_PriceType PriceType => E_PriceType.LatestCustomerSalePrice;
    }
}
