/*
 * Signals that a price was used without a customer; Info keeps the offending price.
 */
using elmeTia.Product.Price.Interface;
using System;

namespace elmeTia.Product.Price.Utilities
{
    public class Cl_PriceCustomerMissingException : Exception
    {
        /// <summary>
        /// A null vrpInfo throws NullReferenceException while the message is being built.
        /// </summary>
        public Cl_PriceCustomerMissingException(I_PriceInfo vrpInfo) : base($"Brak podanego kontrahenta dla ceny: {vrpInfo.PriceName}")
        {
            Info = vrpInfo;
        }

        public I_PriceInfo Info { get; private set; }
    }
}
