using elmeTia.Product.Price.Business;
using elmeTia.Product.Price.Interface;
using elmeTia.Product.Price.Utilities;

namespace elmeTia.Product.Price
{
    public class Cl_LatestCustomerSalePrice : I_PriceCalculation, I_PriceInfo, I_CustomerPrice
    {
        public Cl_LatestCustomerSalePrice(int vrpCustomerId)
        {
            vrcCustomerId = vrpCustomerId;
        }

        internal Cl_LatestCustomerSalePrice() { }

        public string Guid => "27C8E963-CB76-48A4-B43C-F512C3E661E5";

        public string PriceName => "Ostatnia cena sprzedaży dla kontrahenta";

        public bool CustomerRequires => true;

        public bool CurrencyRequires => false;

        private int? vrcCustomerId;

        public decimal CalculatePrice(int vrpProductId)
        {
            if (!vrcCustomerId.HasValue)
                throw new Cl_PriceCustomerMissingException(this);

            return new Cl_PriceFactory().GetCustomerPrice(E_PriceType.LatestCustomerSalePrice, vrpProductId, vrcCustomerId.Value);
        }

        public void SetCustomer(int vrpCustomer)
        {
            vrcCustomerId = vrpCustomer;
        }
    }
}
