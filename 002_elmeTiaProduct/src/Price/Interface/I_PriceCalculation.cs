/*
 * A price source that also computes a decimal price for a product id.
 */
namespace elmeTia.Product.Price.Interface
{
    public interface I_PriceCalculation : I_PriceInfo
    {
        decimal CalculatePrice(int vrpProductId);
    }
}
