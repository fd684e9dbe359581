/*
 * Differs from Cl_LatestCustomerSalePrice only in its Guid, its name and its E_PriceType value.
 * With the currency flag off, Cl_ArgumentPrice still routes it to the customer-only lookup.
 */
using elmeTia.Product.Price.Interface;
using elmeTia.Product.Price.Utilities;

namespace elmeTia.Product.Price
{
    public class Cl_LatestCustomerSalePriceWithDiscount : Cl_ArgumentPrice, I_PriceCalculation, I_CustomerPrice
    {
        public Cl_LatestCustomerSalePriceWithDiscount(int vrpCustomerId)
        {
            SetCustomer(vrpCustomerId);
        }

        /// <summary>
        /// Leaves the customer unset, so CalculatePrice throws Cl_PriceCustomerMissingException
        /// until SetCustomer is called.
        /// </summary>
        internal Cl_LatestCustomerSalePriceWithDiscount() { }

        public override string Guid => "BB8539ED-17C8-4EBF-AB06-2247B9A552D6";

        public override string PriceName => "Ostatnia cena sprzedaży dla kontrahenta z rabatem";

        public override bool CustomerRequires => true;

        public override bool CurrencyRequires => false;

        internal override E_PriceType PriceType => E_PriceType.LatestCustomerSalePriceWithDiscount;
    }
}
