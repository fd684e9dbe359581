/*
 * A plain price calculation that needs neither customer nor currency; CalculatePrice asks
 * Cl_PriceFactory for the LatestReceiptPrice level of the product.
 */
using elmeTia.Product.Price.Business;
using elmeTia.Product.Price.Interface;
using elmeTia.Product.Price.Utilities;
using System;

namespace elmeTia.Product.Price
{
    public class Cl_LatestReceiptPrice : I_PriceCalculation, I_PriceInfo
    {
        /// <summary>
        /// Serves as the lookup's value member and is matched exactly by Cl_PriceFactory.GetPrice.
        /// </summary>
        public string Guid => "65263BC3-50C8-4776-8129-2BCAD4FD30E0";

        public string PriceName => "Ostatnia cena przychodu";

        public bool CustomerRequires => false;

        public bool CurrencyRequires => false;

        public decimal CalculatePrice(int vrpProductId)
        {
            return new Cl_PriceFactory().GetPrice(E_PriceType.LatestReceiptPrice, vrpProductId);
        }
    }
}
