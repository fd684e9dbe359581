/*
 * Finds price calculations by Guid and routes the raw price lookups to the active back-office
 * system. GetPricesList picks a provider from Cl_ProgramProperties.SystemType. GetPrice(string)
 * searches that list and pushes an optional customer and currency into the object it finds. The
 * price classes call the internal GetPrice, GetCustomerPrice, GetPriceInCurrency and
 * GetCustomerPriceInCurrency from their CalculatePrice; these switch on the system type again and
 * hand off to Cl_SubiektNavireoPriceManager. SubiektCdn and NavireoCdn share that manager, while
 * Sherlock and any other value raise ArgumentException.
 */
using elmeTia.Product.Price.Interface;
using elmeTia.Product.Price.Utilities;
using elmeTia.Utilities;
using elmeTia.Utilities.MultiSystem.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace elmeTia.Product.Price.Business
{
    public class Cl_PriceFactory
    {
        /// <summary>
        /// Returns a newly built instance, because each GetPricesList call creates new objects, so
        /// setting a customer or currency here never affects other callers. A customer or currency
        /// id is applied only when the price implements the matching interface; otherwise it is
        /// silently dropped. Without a currency id, a currency price comes back unset and its
        /// CalculatePrice throws later.
        /// </summary>
        public I_PriceCalculation GetPrice(string vrpGuid, int? vrpCustomerId = null, int? vrpCurrencyId = null)
        {
            // The match uses string ==, so it is exact and case-sensitive. SingleOrDefault throws
            // InvalidOperationException if two entries share a Guid.
            var vrlPrice = GetPricesList().Where(x => x.Guid == vrpGuid).SingleOrDefault();

            if (vrlPrice != null)
            {
                if (vrpCustomerId.HasValue && vrlPrice is I_CustomerPrice)
                    (vrlPrice as I_CustomerPrice).SetCustomer(vrpCustomerId.Value);

                if (vrpCurrencyId.HasValue && vrlPrice is I_PriceInCurrency)
                    (vrlPrice as I_PriceInCurrency).SetCurrency(vrpCurrencyId.Value);


                return vrlPrice;
            }



            // Reached only when no entry has the given Guid.
            throw new Cl_PriceNotFoundException(vrpGuid);
        }

        /// <summary>
        /// Gets the plain price for a level and a product. It throws ArgumentException at call time
        /// when the system type has no provider.
        /// </summary>
        internal decimal GetPrice(E_PriceType vrpPriceType, int vrpProductId)
        {
            switch (Cl_ProgramProperties.SystemType)
            {
                case E_SystemType.SubiektCdn:
                    return new Cl_SubiektNavireoPriceManager().GetPrice(vrpPriceType, vrpProductId);
                case E_SystemType.NavireoCdn:
                    return new Cl_SubiektNavireoPriceManager().GetPrice(vrpPriceType, vrpProductId);
                case E_SystemType.Sherlock:
                    throw new ArgumentException("Nieobsługiwany typ systemu");
                default:
                    throw new ArgumentException("Nieobsługiwany typ systemu");
            }
        }

        internal decimal GetCustomerPrice(E_PriceType vrpPriceType, int vrpProductId, int vrpCustomerId)
        {
            switch (Cl_ProgramProperties.SystemType)
            {
                case E_SystemType.SubiektCdn:
                    return new Cl_SubiektNavireoPriceManager().GetCustomerPrice(vrpPriceType, vrpProductId, vrpCustomerId);
                case E_SystemType.NavireoCdn:
                    return new Cl_SubiektNavireoPriceManager().GetCustomerPrice(vrpPriceType, vrpProductId, vrpCustomerId);
                case E_SystemType.Sherlock:
                    throw new ArgumentException("Nieobsługiwany typ systemu");
                default:
                    throw new ArgumentException("Nieobsługiwany typ systemu");
            }
        }

        internal decimal GetPriceInCurrency(E_PriceType vrpPriceType, int vrpProductId, int vrpCurrencyId)
        {
            switch (Cl_ProgramProperties.SystemType)
            {
                case E_SystemType.SubiektCdn:
                    return new Cl_SubiektNavireoPriceManager().GetPriceInCurrency(vrpPriceType, vrpProductId, vrpCurrencyId);
                case E_SystemType.NavireoCdn:
                    return new Cl_SubiektNavireoPriceManager().GetPriceInCurrency(vrpPriceType, vrpProductId, vrpCurrencyId);
                case E_SystemType.Sherlock:
                    throw new ArgumentException("Nieobsługiwany typ systemu");
                default:
                    throw new ArgumentException("Nieobsługiwany typ systemu");
            }
        }

        internal decimal GetCustomerPriceInCurrency(E_PriceType vrpPriceType, int vrpProductId, int vrpCustomerId, int vrpCurrencyId)
        {
            switch (Cl_ProgramProperties.SystemType)
            {
                case E_SystemType.SubiektCdn:
                    return new Cl_SubiektNavireoPriceManager().GetCustomerPriceInCurrency(vrpPriceType, vrpProductId, vrpCustomerId, vrpCurrencyId);
                case E_SystemType.NavireoCdn:
                    return new Cl_SubiektNavireoPriceManager().GetCustomerPriceInCurrency(vrpPriceType, vrpProductId, vrpCustomerId, vrpCurrencyId);
                case E_SystemType.Sherlock:
                    throw new ArgumentException("Nieobsługiwany typ systemu");
                default:
                    throw new ArgumentException("Nieobsługiwany typ systemu");
            }
        }

        /// <summary>
        /// Returns the same objects as GetPricesList, seen as I_PriceInfo. Cast is lazy, so an
        /// entry without I_PriceInfo would fail only during enumeration.
        /// </summary>
        public IEnumerable<I_PriceInfo> GetPricesInformation()
        {
            return GetPricesList().Cast<I_PriceInfo>();
        }

        /// <summary>
        /// This method is not an iterator, so an unsupported system type throws ArgumentException
        /// as soon as it is called, not when the result is enumerated.
        /// </summary>
        public IEnumerable<I_PriceCalculation> GetPricesList()
        {
            switch (Cl_ProgramProperties.SystemType)
            {
                case E_SystemType.SubiektCdn:
                    return new Cl_SubiektNavireoPriceManager().GetPricesList();
                case E_SystemType.NavireoCdn:
                    return new Cl_SubiektNavireoPriceManager().GetPricesList();
                case E_SystemType.Sherlock:
                    throw new ArgumentException("Nieobsługiwany typ systemu");
                default:
                    throw new ArgumentException("Nieobsługiwany typ systemu");
            }
        }
    }
}
