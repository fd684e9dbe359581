/*
 * Cl_PriceFactory.GetPrice throws this when no price matches a Guid; InvalidGuid keeps the
 * unmatched value.
 */
using System;

namespace elmeTia.Product.Price.Utilities
{
    public class Cl_PriceNotFoundException : Exception
    {
        public Cl_PriceNotFoundException(string vrpGuid) : base($"Nie udało się pobrać ceny o GUID: {vrpGuid}")
        {
            InvalidGuid = vrpGuid;
        }

        public string InvalidGuid { get; private set; }
    }
}
