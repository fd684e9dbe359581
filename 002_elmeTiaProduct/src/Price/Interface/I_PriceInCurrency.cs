/*
 * Lets a price source be bound to a currency by integer id.
 */
namespace elmeTia.Product.Price.Interface
{
    public interface I_PriceInCurrency
    {
        void SetCurrency(int vrpCurrency);
    }
}
