/*
 * A plain price calculation that needs neither customer nor currency; CalculatePrice asks
 * Cl_PriceFactory for the LatestPurchasePrice level of the product.
 */
using elmeTia.Product.Price.Business;
using elmeTia.Product.Price.Interface;
using elmeTia.Product.Price.Utilities;
using System;

namespace elmeTia.Product.Price
{
    public class Cl_LatestPurchasePrice : I_PriceCalculation, I_PriceInfo
    {
        /// <summary>
        /// Serves as the lookup's value member and is matched exactly by Cl_PriceFactory.GetPrice.
        /// </summary>
        public string Guid => "DD14BE65-F4DC-4899-ABFF-7831DE6EEB57";

        public string PriceName => "Ostatnia cena zakupu";

        public bool CustomerRequires => false;

        public bool CurrencyRequires => false;

        public decimal CalculatePrice(int vrpProductId)
        {
            return new Cl_PriceFactory().GetPrice(E_PriceType.LatestPurchasePrice, vrpProductId);
        }
    }
}
