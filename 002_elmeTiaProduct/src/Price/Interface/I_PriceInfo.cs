/*
 * Describes a price source: its id string, display name, and flags telling whether a customer or
 * currency is required.
 */
using System;

namespace elmeTia.Product.Price.Interface
{
    public interface I_PriceInfo
    {
        String Guid { get; }

        String PriceName { get; }

        Boolean CustomerRequires { get; }

        Boolean CurrencyRequires { get; }
    }
}
