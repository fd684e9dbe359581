using elmeTia.Product.Price.Business;
using elmeTia.Product.Price.Interface;
using elmeTia.Product.Price.Utilities;

namespace elmeTia.Product.Price
{
    public class Cl_LatestCustomerDeliveryPrice : I_PriceCalculation, I_PriceInfo, I_CustomerPrice
    {
        public Cl_LatestCustomerDeliveryPrice(int vrpCustomerId)
        {
            vrcCustomerId = vrpCustomerId;
        }

        internal Cl_LatestCustomerDeliveryPrice() { }

        public string Guid => "5C539A4F-1F2F-406A-B4A9-CBDFD8C95CE2";

        public string PriceName => "Ostatnia cena dostawy od kontrahenta";

        public bool CustomerRequires => true;

        public bool CurrencyRequires => false;

        private int? vrcCustomerId;

        public decimal CalculatePrice(int vrpProductId)
        {
            if (!vrcCustomerId.HasValue)
                throw new Cl_PriceCustomerMissingException(this);

            return new Cl_PriceFactory().GetCustomerPrice(E_PriceType.LatestCustomerDeliveryPrice, vrpProductId, vrcCustomerId.Value);
        }

        public void SetCustomer(int vrpCustomer)
        {
            vrcCustomerId = vrpCustomer;
        }
    }
}
