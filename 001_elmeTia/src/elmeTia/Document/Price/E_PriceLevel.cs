/*
 * Numbers price levels and gives them Polish labels in Description attributes. Negative values
 * name prices taken from delivery, sale or purchase history, 0 is the base price, 1 to 10 are
 * custom levels, and 999 is any price.
 */
using System.ComponentModel;

namespace elmeTia.Document.Price
{
    /// <summary>
    /// The sign separates the groups: value &lt; 0 picks out every history level from -22 to -1,
    /// and value &gt; 0 takes the custom levels together with Any.
    /// </summary>
    public enum E_PriceLevel
    {
        /// <summary>
        /// The members from -22 to -17 are the 'w walucie' counterparts of history levels further
        /// down the list.
        /// </summary>
        [Description("Ostatnia cena zakupu od klienta w walucie")]
        LastestCustomerPurchasePriceInForeignCurrency = -22,

        [Description("Ostatnia cena zakupu w walucie")]
        LastestPurchasePriceInForeignCurrency = -21,

        [Description("Ostatnia cena sprzedaży do klienta w walucie")]
        LastestCustomerSalePriceInForeignCurrency = -20,

        [Description("Ostatnia cena sprzedaży w walucie")]
        LastestSalePriceInForeignCurrency = -19,

        [Description("Ostatnia cena dostawy od klienta w walucie")]
        LastestCustomerDeliveryInForeignCurrency = -18,

        [Description("Ostatnia cena dostawy w walucie")]
        LastestDeliveryInForeignCurrency = -17,

        [Description("Ostatnia cena dostawy od klienta")]
        LastestCustomerDelivery = -16,

        [Description("Ostatnia cena sprzedaży od klienta z uwzględnionym rabatem")]
        LastCustomerSalePriceWithDiscount = -15,

        /// <summary>
        /// %ls is a C-style wide-string placeholder, so this label is a format that must be filled
        /// in before it is shown.
        /// </summary>
        [Description("Ostatni przychód za %ls")]
        LastIncomePrice = -14,

        [Description("Ostatnia cena zakupu od klienta")]
        LastCustomerPurchasePrice = -13,

        [Description("Ostatnia cena zakupu")]
        LastPurchasePrice = -12,

        [Description("Ostatnia cena sprzedaży do klienta")]
        LastSaleToCustomerPrice = -11,

        [Description("Ostatnia cena sprzedaży")]
        LastSalePrice = -10,

        [Description("Najwyższa cena zakupu z istniejącej dostawy ")]
        MaximumDeliveryPrice = -9,

        [Description("Najniższa cena zakupu z istniejącej dostawy ")]
        MinimumDeliveryPrice = -8,

        [Description("Najwyższa cena zakupu z istniejącej dostawy")]
        HighestPriceFromExistingDeliveries = -7,

        [Description("Najniższa cena zakupu z istniejącej dostawy")]
        LowestPriceFromExistingDeliveries = -6,

        [Description("Cena istniejącej dostawy w pierwszej kolejności najstarszej")]
        LatestExistingDeliveryPrice = -5,

        [Description("Cena istniejącej dostawy w pierwszej kolejności najnowszej")]
        OldestExistingDeliveryPrice = -4,

        [Description("Cena średnia arytmetyczna z istniejących dostaw")]
        ArithmeticAverageOfExistingDeliveriesPrice = -3,

        [Description("Cena średnia ważona wartością z istniejących dostaw")]
        WeightedAverageOfExistingDeliveriesPrice = -2,

        [Description("Cena ostatniej dostawy")]
        LastDelivery = -1,

        [Description("Cena bazowa ")]
        BasePrice = 0,

        /// <summary>
        /// All ten custom levels share the bare placeholder, so their Descriptions cannot tell them
        /// apart.
        /// </summary>
        [Description("%ls")]
        CustomPrice1 = 1,

        [Description("%ls")]
        CustomPrice2 = 2,

        [Description("%ls")]
        CustomPrice3 = 3,

        [Description("%ls")]
        CustomPrice4 = 4,

        [Description("%ls")]
        CustomPrice5 = 5,

        [Description("%ls")]
        CustomPrice6 = 6,

        [Description("%ls")]
        CustomPrice7 = 7,

        [Description("%ls")]
        CustomPrice8 = 8,

        [Description("%ls")]
        CustomPrice9 = 9,

        [Description("%ls")]
        CustomPrice10 = 10,

        /// <summary>
        /// 999 sits above the custom range, so a check for levels 1 to 10 must bound both ends, as
        /// in value &gt;= 1 &amp;&amp; value &lt;= 10, or Any gets included.
        /// </summary>
        [Description("Dowolna cena")]
        Any = 999
    }
}
