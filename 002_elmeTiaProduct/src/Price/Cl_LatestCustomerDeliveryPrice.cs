/*
 * Latest delivery price from one customer. The customer flag is on and the currency flag is off,
 * so Cl_ArgumentPrice sends it to the customer-only factory lookup.
 */
using elmeTia.Product.Price.Interface;
using elmeTia.Product.Price.Utilities;

namespace elmeTia.Product.Price
{
    public class Cl_LatestCustomerDeliveryPrice : Cl_ArgumentPrice, I_PriceCalculation, I_CustomerPrice
    {
        public Cl_LatestCustomerDeliveryPrice(int vrpCustomerId)
        {
            SetCustomer(vrpCustomerId);
        }

        /// <summary>
        /// Leaves the customer unset, so CalculatePrice throws Cl_PriceCustomerMissingException
        /// until SetCustomer is called.
        /// </summary>
        internal Cl_LatestCustomerDeliveryPrice() { }

        public override string Guid => "5C539A4F-1F2F-406A-B4A9-CBDFD8C95CE2";

        public override string PriceName => "Ostatnia cena dostawy od kontrahenta";

        public override bool CustomerRequires => true;

        public override bool CurrencyRequires => false;

        internal override E_PriceType PriceType => E_PriceType.LatestCustomerDeliveryPrice;
    }
}
