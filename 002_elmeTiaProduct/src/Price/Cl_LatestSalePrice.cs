/*
 * A plain price calculation that needs neither customer nor currency; CalculatePrice asks
 * Cl_PriceFactory for the LatestSalePrice level of the product.
 */
using elmeTia.Product.Price.Business;
using elmeTia.Product.Price.Interface;
using elmeTia.Product.Price.Utilities;
using System;

namespace elmeTia.Product.Price
{
    public class Cl_LatestSalePrice : I_PriceCalculation, I_PriceInfo
    {
        /// <summary>
        /// Serves as the lookup's value member and is matched exactly by Cl_PriceFactory.GetPrice.
        /// </summary>
        public string Guid => "F4E449D0-90EF-42E4-949F-2EA582CB27B9";

        public string PriceName => "Ostatnia cena sprzedaży";

        public bool CustomerRequires => false;

        public bool CurrencyRequires => false;

        public decimal CalculatePrice(int vrpProductId)
        {
            return new Cl_PriceFactory().GetPrice(E_PriceType.LatestSalePrice, vrpProductId);
        }
    }
}
