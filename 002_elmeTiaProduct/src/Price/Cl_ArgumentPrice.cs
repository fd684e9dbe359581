/*
 * Concrete price kinds store a customer, a currency or both through SetCustomer and SetCurrency,
 * usually from their constructors. CalculatePrice then checks the kind's two flags and sends the
 * matching call to a new Cl_PriceFactory with the kind's PriceType.
 */
using elmeTia.Product.Price.Business;
using elmeTia.Product.Price.Interface;
using elmeTia.Product.Price.Utilities;

namespace elmeTia.Product.Price
{
    /// <summary>
    /// Base of the price kinds that need a customer, a currency or both: keeps them and refuses a
    /// price while what the kind requires is missing.
    /// </summary>
    public abstract class Cl_ArgumentPrice : I_PriceInfo
    {
        /// <summary>
        /// Nullable so that a value that was never set can be told apart from Id 0.
        /// </summary>
        private int? vrcCustomerId;
        private int? vrcCurrencyId;

        public abstract string Guid { get; }

        public abstract string PriceName { get; }

        public abstract bool CustomerRequires { get; }

        public abstract bool CurrencyRequires { get; }

        internal abstract E_PriceType PriceType { get; }

        public void SetCustomer(int vrpCustomer)
        {
            vrcCustomerId = vrpCustomer;
        }

        public void SetCurrency(int vrpCurrency)
        {
            vrcCurrencyId = vrpCurrency;
        }

        public decimal CalculatePrice(int vrpProductId)
        {
            // The customer is checked first, so when both values are missing the customer
            // exception is the one thrown.
            if (CustomerRequires && !vrcCustomerId.HasValue)
                throw new Cl_PriceCustomerMissingException(this);
            if (CurrencyRequires && !vrcCurrencyId.HasValue)
                throw new Cl_CurrencyForPriceMissingException(this);

            // When both flags are on, the customer-in-currency lookup is used; the customer flag
            // alone picks the customer lookup; any other kind falls through to the currency
            // lookup.
            if (CustomerRequires && CurrencyRequires)
                return new Cl_PriceFactory().GetCustomerPriceInCurrency(PriceType, vrpProductId, vrcCustomerId.Value, vrcCurrencyId.Value);
            if (CustomerRequires)
                return new Cl_PriceFactory().GetCustomerPrice(PriceType, vrpProductId, vrcCustomerId.Value);
            return new Cl_PriceFactory().GetPriceInCurrency(PriceType, vrpProductId, vrcCurrencyId.Value);
        }
    }
}
