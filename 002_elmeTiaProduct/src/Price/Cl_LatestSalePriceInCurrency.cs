/*
 * A currency-dependent price calculation whose currency id comes from the public constructor or
 * from SetCurrency, which Cl_PriceFactory.GetPrice calls when given a currency. CalculatePrice
 * refuses to run without a currency, then fetches the LatestSalePriceInCurrency level in that
 * currency.
 */
using elmeTia.Product.Price.Business;
using elmeTia.Product.Price.Interface;
using elmeTia.Product.Price.Utilities;
using System;

namespace elmeTia.Product.Price
{
    public class Cl_LatestSalePriceInCurrency : I_PriceCalculation, I_PriceInfo, I_PriceInCurrency
    {
        public Cl_LatestSalePriceInCurrency(int vrpCurrencyId)
        {
            vrcCurrencyId = vrpCurrencyId;
        }

        /// <summary>
        /// Leaves the currency unset; Cl_SubiektNavireoPriceManager.GetPricesList builds instances
        /// this way.
        /// </summary>
        internal Cl_LatestSalePriceInCurrency() {}

        public string Guid => "6E161B52-9F69-4111-BD53-5B6E8FA437AF";

        public string PriceName => "Ostatnia cena sprzedaży w walucie";

        public bool CustomerRequires => false;

        public bool CurrencyRequires => true;

        private int? vrcCurrencyId;

        public decimal CalculatePrice(int vrpProductId)
        {
            // Fails before any database call when no currency has been set.
            if (!vrcCurrencyId.HasValue)
                throw new Cl_CurrencyForPriceMissingException(this);


            return new Cl_PriceFactory().GetPriceInCurrency(E_PriceType.LatestSalePriceInCurrency, vrpProductId, vrcCurrencyId.Value);
        }

        public void SetCurrency(int vrpCurrency)
        {
            vrcCurrencyId = vrpCurrency;
        }
    }
}
