using elmeTia.Product.Price.Business;
using elmeTia.Product.Price.Interface;
using elmeTia.Product.Price.Utilities;

namespace elmeTia.Product.Price
{
    public class Cl_LatestCustomerPurchasePrice : I_PriceCalculation, I_PriceInfo, I_CustomerPrice
    {
        public Cl_LatestCustomerPurchasePrice(int vrpCustomerId)
        {
            vrcCustomerId = vrpCustomerId;
        }

        internal Cl_LatestCustomerPurchasePrice() { }

        public string Guid => "51FC0C77-10F6-4517-AC02-1D52CE10C9F3";

        public string PriceName => "Ostatnia cena zakupu od kontrahenta";

        public bool CustomerRequires => true;

        public bool CurrencyRequires => false;

        private int? vrcCustomerId;

        public decimal CalculatePrice(int vrpProductId)
        {
            if (!vrcCustomerId.HasValue)
                throw new Cl_PriceCustomerMissingException(this);

            return new Cl_PriceFactory().GetCustomerPrice(E_PriceType.LatestCustomerPurchasePrice, vrpProductId, vrcCustomerId.Value);
        }

        public void SetCustomer(int vrpCustomer)
        {
            vrcCustomerId = vrpCustomer;
        }
    }
}
