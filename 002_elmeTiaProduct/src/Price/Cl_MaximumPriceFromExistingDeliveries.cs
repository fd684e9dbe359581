/*
 * A plain price calculation that needs neither customer nor currency; CalculatePrice asks
 * Cl_PriceFactory for the MaximumPriceFromExistingDeliveries level of the product.
 */
using elmeTia.Product.Price.Business;
using elmeTia.Product.Price.Interface;
using elmeTia.Product.Price.Utilities;
using System;

namespace elmeTia.Product.Price
{
    public class Cl_MaximumPriceFromExistingDeliveries : I_PriceCalculation, I_PriceInfo
    {
        /// <summary>
        /// Serves as the lookup's value member and is matched exactly by Cl_PriceFactory.GetPrice.
        /// </summary>
        public string Guid => "DFE4E811-CD6B-4DC8-9B7F-422E52F33439";

        public string PriceName => "Maksymalna cena z istniejących dostaw";

        public bool CustomerRequires => false;

        public bool CurrencyRequires => false;

        public decimal CalculatePrice(int vrpProductId)
        {
            return new Cl_PriceFactory().GetPrice(E_PriceType.MaximumPriceFromExistingDeliveries, vrpProductId);
        }
    }
}
