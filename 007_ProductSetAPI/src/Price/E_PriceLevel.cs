/*
 * Lists the price levels that Cl_PriceManager can request. Each member's integer value becomes the
 * suffix of a stored procedure name, so renumbering a member changes which procedure runs.
 * Cl_PriceLevelGuidDictionary gives strings only to some members, and only those members can be
 * reached from a component's price settings.
 */
namespace ProductSet.API.Price
{
    public enum E_PriceLevel
    {
        BasePrice = 0,
        LatestDeliveryPrice = 1,
        WeightedAveragePriceFromExistingDeliveries = 2,
        ArithmeticalAveragePriceFromExistingDeliveries = 3,
        OldestExistingDeliveryPrice = 4,
        NewestExistingDeliveryPrice = 5,
        MinimumPriceFromExistingDeliveries = 6,
        MaximumPriceFromExistingDeliveries = 7,
        MinimumDeliveryPrice = 8,
        MaximumDeliveryPrice = 9,
        LatestSalePrice = 10,
        LatestCustomerSalePrice = 11,
        LatestPurchasePrice = 12,
        LatestCustomerPurchasePrice = 13,
        LatestReceiptPrice = 14,
        LatestCustomerSalePriceWithDiscount = 15,
        LatestCustomerDeliveryPrice = 16,
        LatestDeliveryPriceInCurrency = 17,
        LatestCustomerDeliveryPriceInCurrency = 18,
        LatestSalePriceInCurrency = 19,
        LatestCustomerSalePriceInCurrency = 20,
        LatestPurchasePriceInCurrency = 21,
        LatestCustomerPurchasePriceInCurrency = 22
    }
}
