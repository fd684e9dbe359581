/*
 * Values match the PriceType column; GetComponentPrice throws on anything else.
 */
namespace ProductSet.API.Price
{
    enum E_PriceType
    {
        PriceLevel = 1,
        OwnPrice = 2
    }
}
