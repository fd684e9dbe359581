/*
 * A plain price calculation that needs neither customer nor currency; CalculatePrice asks
 * Cl_PriceFactory for the WeightedAveragePriceFromExistingDeliveries level of the product.
 */
using elmeTia.Product.Price.Business;
using elmeTia.Product.Price.Interface;
using elmeTia.Product.Price.Utilities;
using System;

namespace elmeTia.Product.Price
{
    public class Cl_WeightedAveragePriceFromExistingDeliveries : I_PriceCalculation,I_PriceInfo
    {
        /// <summary>
        /// Serves as the lookup's value member and is matched exactly by Cl_PriceFactory.GetPrice.
        /// </summary>
        public string Guid => "F13D6969-D41A-4968-9515-E6D23CA6F766";

        public string PriceName => "Średnia ważona cena z istniejących dostaw";

        public bool CustomerRequires => false;

        public bool CurrencyRequires => false;

        public decimal CalculatePrice(int vrpProductId)
        {
            return new Cl_PriceFactory().GetPrice(E_PriceType.WeightedAveragePriceFromExistingDeliveries, vrpProductId);
        }
    }
}
