/*
 * A plain price calculation that needs neither customer nor currency; CalculatePrice asks
 * Cl_PriceFactory for the MaximumDeliveryPrice level of the product.
 */
using elmeTia.Product.Price.Business;
using elmeTia.Product.Price.Interface;
using elmeTia.Product.Price.Utilities;
using System;

namespace elmeTia.Product.Price
{
    public class Cl_MaximumDeliveryPrice : I_PriceCalculation, I_PriceInfo
    {
        /// <summary>
        /// Serves as the lookup's value member and is matched exactly by Cl_PriceFactory.GetPrice.
        /// </summary>
        public string Guid => "8E8F89DA-5B1C-48B6-85B1-650852C11EDE";

        public string PriceName => "Maksymalna cena dostawy";

        public bool CustomerRequires => false;

        public bool CurrencyRequires => false;

        public decimal CalculatePrice(int vrpProductId)
        {
            return new Cl_PriceFactory().GetPrice(E_PriceType.MaximumDeliveryPrice, vrpProductId);
        }
    }
}
