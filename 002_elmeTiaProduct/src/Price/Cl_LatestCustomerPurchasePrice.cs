/*
 * Latest purchase price from one customer. The customer flag is on and the currency flag is off,
 * so Cl_ArgumentPrice uses the customer-only factory lookup.
 */
using elmeTia.Product.Price.Interface;
using elmeTia.Product.Price.Utilities;

namespace elmeTia.Product.Price
{
    public class Cl_LatestCustomerPurchasePrice : Cl_ArgumentPrice, I_PriceCalculation, I_CustomerPrice
    {
        public Cl_LatestCustomerPurchasePrice(int vrpCustomerId)
        {
            SetCustomer(vrpCustomerId);
        }

        /// <summary>
        /// Leaves the customer unset, so CalculatePrice throws Cl_PriceCustomerMissingException
        /// until SetCustomer is called.
        /// </summary>
        internal Cl_LatestCustomerPurchasePrice() { }

        public override string Guid => "51FC0C77-10F6-4517-AC02-1D52CE10C9F3";

        public override string PriceName => "Ostatnia cena zakupu od kontrahenta";

        public override bool CustomerRequires => true;

        public override bool CurrencyRequires => false;

        internal override E_PriceType PriceType => E_PriceType.LatestCustomerPurchasePrice;
    }
}
