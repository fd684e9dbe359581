/*
 * Lets a price source be bound to a customer by integer id.
 */
namespace elmeTia.Product.Price.Interface
{
    public interface I_CustomerPrice
    {
        void SetCustomer(int vrpCustomer);
    }
}
