using elmeTia.Product.Price.Business;
using elmeTia.Product.Price.Interface;
using elmeTia.Product.Price.Utilities;

namespace elmeTia.Product.Price
{
    public class Cl_LatestDeliveryPriceInCurrency : I_PriceCalculation, I_PriceInfo, I_PriceInCurrency
    {
        public Cl_LatestDeliveryPriceInCurrency(int vrpCurrencyId)
        {
            vrcCurrencyId = vrpCurrencyId;
        }

        internal Cl_LatestDeliveryPriceInCurrency() { }

        public string Guid => "FC77432E-8EFA-495D-8473-13D4656689AD";

        public string PriceName => "Ostatnia cena dostawy w walucie";

        public bool CustomerRequires => false;

        public bool CurrencyRequires => true;

        private int? vrcCurrencyId;

        public decimal CalculatePrice(int vrpProductId)
        {
            if (!vrcCurrencyId.HasValue)
                throw new Cl_CurrencyForPriceMissingException(this);

            return new Cl_PriceFactory().GetPriceInCurrency(E_PriceType.LatestDeliveryPriceInCurrency, vrpProductId, vrcCurrencyId.Value);
        }

        public void SetCurrency(int vrpCurrency)
        {
            vrcCurrencyId = vrpCurrency;
        }
    }
}
