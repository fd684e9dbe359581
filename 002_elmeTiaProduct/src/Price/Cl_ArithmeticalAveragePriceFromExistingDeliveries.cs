/*
 * A price kind that needs neither a customer nor a currency, so it implements the interfaces
 * directly instead of going through Cl_ArgumentPrice. Each call asks a new Cl_PriceFactory for the
 * arithmetical average over existing deliveries.
 */
using elmeTia.Product.Price.Business;
using elmeTia.Product.Price.Interface;
using elmeTia.Product.Price.Utilities;

namespace elmeTia.Product.Price
{
    public class Cl_ArithmeticalAveragePriceFromExistingDeliveries : I_PriceCalculation, I_PriceInfo
    {
        public string Guid => "E51EA194-F732-4297-996D-0714CBDCB949";

        public string PriceName => "Średnia arytmetyczna cena z istniejących dostaw";

        public bool CustomerRequires => false;

        public bool CurrencyRequires => false;

        public decimal CalculatePrice(int vrpProductId)
        {
            return new Cl_PriceFactory().GetPrice(E_PriceType.ArithmeticalAveragePriceFromExistingDeliveries, vrpProductId);
        }
    }
}
