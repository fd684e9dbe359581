/*
 * Maps price levels to fixed string identifiers, and GetComponentPrice searches this map in
 * reverse, going from a component's stored string back to an E_PriceLevel. Only 13 of the enum's
 * 23 levels have an entry, so the other levels can never be chosen through a component's
 * PriceLevel text. A new instance, with the map rebuilt, is created for each component priced by
 * level.
 */
namespace ProductSet.API.Price
{
    using System.Collections.Generic;

    public class Cl_PriceLevelGuidDictionary
    {
        private Dictionary<E_PriceLevel, string> vrcPriceLevelGuidDictionary;

        public Cl_PriceLevelGuidDictionary()
        {
            vrcPriceLevelGuidDictionary = new Dictionary<E_PriceLevel, string>();

            // Add throws on a repeated key, so each level may appear only once; the values must
            // also be distinct for the reverse Single lookup to succeed.
            vrcPriceLevelGuidDictionary.Add(E_PriceLevel.BasePrice, "9F4AF937-A2F8-44C2-AFC3-ED6999E1DE98");
            vrcPriceLevelGuidDictionary.Add(E_PriceLevel.LatestDeliveryPrice, "8D2E89B6-6B2C-4141-AB46-E2FF6A80A9DF");
            vrcPriceLevelGuidDictionary.Add(E_PriceLevel.WeightedAveragePriceFromExistingDeliveries, "F13D6969-D41A-4968-9515-E6D23CA6F766");
            vrcPriceLevelGuidDictionary.Add(E_PriceLevel.ArithmeticalAveragePriceFromExistingDeliveries, "E51EA194-F732-4297-996D-0714CBDCB949");
            vrcPriceLevelGuidDictionary.Add(E_PriceLevel.OldestExistingDeliveryPrice, "F5294873-6E84-4DEB-8836-8BFC38A70E73");
            vrcPriceLevelGuidDictionary.Add(E_PriceLevel.NewestExistingDeliveryPrice, "A72B434F-4F7E-413C-9F64-8F87F25BB6C9");
            vrcPriceLevelGuidDictionary.Add(E_PriceLevel.MinimumPriceFromExistingDeliveries, "00554045-5E74-4046-AE43-DC424BA48A66");
            vrcPriceLevelGuidDictionary.Add(E_PriceLevel.MaximumPriceFromExistingDeliveries, "DFE4E811-CD6B-4DC8-9B7F-422E52F33439");
            vrcPriceLevelGuidDictionary.Add(E_PriceLevel.MinimumDeliveryPrice, "9458C54C-777F-491B-BEF8-F7850CAB9B1A");
            vrcPriceLevelGuidDictionary.Add(E_PriceLevel.MaximumDeliveryPrice, "8E8F89DA-5B1C-48B6-85B1-650852C11EDE");
            vrcPriceLevelGuidDictionary.Add(E_PriceLevel.LatestSalePrice, "F4E449D0-90EF-42E4-949F-2EA582CB27B9");
            vrcPriceLevelGuidDictionary.Add(E_PriceLevel.LatestPurchasePrice, "DD14BE65-F4DC-4899-ABFF-7831DE6EEB57");
            vrcPriceLevelGuidDictionary.Add(E_PriceLevel.LatestReceiptPrice, "65263BC3-50C8-4776-8129-2BCAD4FD30E0");
        }

        public Dictionary<E_PriceLevel, string> PriceLevelGuidDictionary
        {
            // Returns the instance's own dictionary rather than a copy; each new instance builds a
            // separate one.
            get { return vrcPriceLevelGuidDictionary; }
        }
    }
}
