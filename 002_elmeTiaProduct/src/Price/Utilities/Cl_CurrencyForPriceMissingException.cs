/*
 * Signals that a currency-dependent price was used without a currency; Info keeps the offending
 * price.
 */
using elmeTia.Product.Price.Interface;
using System;

namespace elmeTia.Product.Price.Utilities
{
    public class Cl_CurrencyForPriceMissingException : Exception
    {
        /// <summary>
        /// A null vrpInfo throws NullReferenceException while the message is being built.
        /// </summary>
        public Cl_CurrencyForPriceMissingException(I_PriceInfo vrpInfo) : base($"Brak podanej waluty dla ceny: {vrpInfo.PriceName}")
        {
            Info = vrpInfo;
        }

        public I_PriceInfo Info { get; private set; }
    }
}
