/*
 * Latest delivery price in one currency. Only the currency flag is on, so Cl_ArgumentPrice skips
 * the customer check and goes to the currency lookup.
 */
using elmeTia.Product.Price.Interface;
using elmeTia.Product.Price.Utilities;

namespace elmeTia.Product.Price
{
    public class Cl_LatestDeliveryPriceInCurrency : Cl_ArgumentPrice, I_PriceCalculation, I_PriceInCurrency
    {
        public Cl_LatestDeliveryPriceInCurrency(int vrpCurrencyId)
        {
            SetCurrency(vrpCurrencyId);
        }

        /// <summary>
        /// Leaves the currency unset, so CalculatePrice throws Cl_CurrencyForPriceMissingException
        /// until SetCurrency is called.
        /// </summary>
        internal Cl_LatestDeliveryPriceInCurrency() { }

        public override string Guid => "FC77432E-8EFA-495D-8473-13D4656689AD";

        public override string PriceName => "Ostatnia cena dostawy w walucie";

        public override bool CustomerRequires => false;

        public override bool CurrencyRequires => true;

        internal override E_PriceType PriceType => E_PriceType.LatestDeliveryPriceInCurrency;
    }
}
