using elmeTia.Product.Price.Business;
using elmeTia.Product.Price.Interface;
using elmeTia.Product.Price.Utilities;

namespace elmeTia.Product.Price
{
    public class Cl_LatestCustomerSalePriceWithDiscount : I_PriceCalculation, I_PriceInfo, I_CustomerPrice
    {
        public Cl_LatestCustomerSalePriceWithDiscount(int vrpCustomerId)
        {
            vrcCustomerId = vrpCustomerId;
        }

        internal Cl_LatestCustomerSalePriceWithDiscount() { }

        public string Guid => "BB8539ED-17C8-4EBF-AB06-2247B9A552D6";

        public string PriceName => "Ostatnia cena sprzedaży dla kontrahenta z rabatem";

        public bool CustomerRequires => true;

        public bool CurrencyRequires => false;

        private int? vrcCustomerId;

        public decimal CalculatePrice(int vrpProductId)
        {
            if (!vrcCustomerId.HasValue)
                throw new Cl_PriceCustomerMissingException(this);

            return new Cl_PriceFactory().GetCustomerPrice(E_PriceType.LatestCustomerSalePriceWithDiscount, vrpProductId, vrcCustomerId.Value);
        }

        public void SetCustomer(int vrpCustomer)
        {
            vrcCustomerId = vrpCustomer;
        }
    }
}
