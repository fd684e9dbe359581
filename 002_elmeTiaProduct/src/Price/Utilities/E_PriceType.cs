namespace elmeTia.Product.Price.Utilities
{
    /// <summary>
    /// Price determination methods; no explicit values are given, so members are numbered by
    /// position and inserting one renumbers all later members.
    /// </summary>
    enum E_PriceType
    {
        BasePrice, //   - eintrag in r_basiseinheit (base unit)
        LatestDeliveryPrice, //   - letzer eingang in the warehouse/store, could be from various customers, managers, lagers
        WeightedAveragePriceFromExistingDeliveries, //   - Durchschnitlicher Preis der eingeangene ware im lagerbestand
        ArithmeticalAveragePriceFromExistingDeliveries, //   - Durchschnitlicher Preis der eingeangene ware im lagerbestand verteilt auf artikel mengen
        OldestExistingDeliveryPrice, //   - lagerbestande aus dem eltest eingang
        NewestExistingDeliveryPrice, //   - lagerbestande aus dem lezten eingang
        MinimumPriceFromExistingDeliveries, //   - mindestpreis im lagerbestand
        MaximumPriceFromExistingDeliveries, //   - hochtepreis im lagerbestand
        MinimumDeliveryPrice, //   - mindestpreis in eingehung ubersicht
        MaximumDeliveryPrice, //   - hochste preis in eingehung ubersicht
        LatestSalePrice, //   - letzte vekauf preis
        LatestCustomerSalePrice, //    - letzte kunden spezivischen vekauf preis
        LatestPurchasePrice, //    - letzte ankauf preis
        LatestCustomerPurchasePrice, //    - letzte kunden spezivischen ankauf preis
        //	 - beliebige eingehung, kann haupitsächlich verwendet werden beim warenübertragung zwischen lager
        LatestReceiptPrice,
        LatestCustomerSalePriceWithDiscount, //    - letzte kunden spezivischen vekauf preis mit discount
        LatestCustomerDeliveryPrice, //    - letzte kunden spezivischen eingang preis
        /// <summary>
        /// The InCurrency members need a currency set first; the Customer members also need a
        /// customer.
        /// </summary>
        LatestDeliveryPriceInCurrency,
        LatestCustomerDeliveryPriceInCurrency,
        LatestSalePriceInCurrency,
        LatestCustomerSalePriceInCurrency,
        LatestPurchasePriceInCurrency,
        LatestCustomerPurchasePriceInCurrency,
    }
}
