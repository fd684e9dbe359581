/*
 * Checks how the product-set API splits a sales-order line of a set product into component lines,
 * each with a quantity, unit, net value and gross value. Products, a base price, an invoice and
 * the order go in once per test process behind a static flag and are never removed, so each test
 * adds its own order lines with distinct ids from 950021. Line writes an order line, a new recipe
 * and the link between them; Component adds a recipe component priced by its own value or by a
 * price level key. All SQL goes through the fixture's Sql, which binds the values as @p0, @p1 and
 * so on in order.
 */
using System;
using System.Globalization;
using System.Linq;
using ProductSet.API;
using ProductSet.API.Price;
using Xunit;

namespace IssueManagement.Tests
{
    /// <summary>007's split of a virtual product-set line into components, with their prices.</summary>
    [Collection("Database")]
    public class ProductSetTests
    {
        private readonly DatabaseFixture vrcDatabase;
        private readonly string vrcConnectionString;

        public ProductSetTests(DatabaseFixture vrpDatabase)
        {
            vrcDatabase = vrpDatabase;
            vrcConnectionString = vrpDatabase.ConnectionString;
        }

        private object Sql(string vrpSql, params object[] vrpValues) => vrcDatabase.Sql(vrpSql, vrpValues);

        private void Product(int vrpId, int vrpVat) =>
            Sql("INSERT INTO tw_Towar (tw_Id, tw_Symbol, tw_Nazwa, tw_Rodzaj, tw_JednMiary, tw_IdVatSp) VALUES (@p0, @p1, @p1, 1, N'szt', @p2)", vrpId, "T-" + vrpId, vrpVat);

        /// <summary>A sales-order line of the set product (quantity given) sold with a new recipe; returns the recipe id.</summary>
        private int Line(int vrpLineId, decimal vrpQuantity, decimal vrpRecipeQuantity, short vrpSetType)
        {
            // Every set line goes on order 95002 for set product 9500 in the unit "kpl".
            Sql("INSERT INTO dok_Pozycja (ob_Id, ob_DokId, ob_TowId, ob_Ilosc, ob_Jm) VALUES (@p0, 95002, 9500, @p1, N'kpl')", vrpLineId, vrpQuantity);
            // SCOPE_IDENTITY in the same batch yields the new recipe's identity, which Sql returns
            // and Convert.ToInt32 turns into the id.
            var vrlRecipe = Convert.ToInt32(Sql("INSERT INTO tb_prd_ProductSetRecipe (psr_pr_Id, psr_Name, psr_Quantity, psr_SetType) VALUES (9500, N'Zestaw', @p0, @p1); SELECT CAST(SCOPE_IDENTITY() AS int)", vrpRecipeQuantity, vrpSetType));
            // This link is what ties the line to its recipe; the second test copies such a link to
            // give one line two recipes.
            Sql("INSERT INTO tb_prd_DocumentLineRecipe (dlr_dl_Id, dlr_psr_Id) VALUES (@p0, @p1)", vrpLineId, vrlRecipe);
            return vrlRecipe;
        }

        /// <summary>
        /// The quantity type is always 1 here. The tests pair price type 2 with a value and no
        /// level, price type 1 with a level key and no value, and use type 3 to get a refusal.
        /// </summary>
        private void Component(int vrpRecipe, int vrpProduct, decimal vrpQuantity, short vrpPriceType, string vrpPriceLevel, decimal? vrpPrice) =>
            Sql("INSERT INTO tb_prd_ProductSetComponent (psc_psr_Id, psc_pr_Id, psc_QuanType, psc_Quantity, psc_PriceType, psc_PriceLevel, psc_PriceValue) VALUES (@p0, @p1, 1, @p2, @p3, @p4, @p5)",
                vrpRecipe, vrpProduct, vrpQuantity, vrpPriceType, vrpPriceLevel, vrpPrice);

        /// <summary>
        /// Static so the seed runs once per process; the seeded rows are never removed.
        /// </summary>
        private static bool vrsLoaded;

        /// <summary>Products 9501 (VAT 23%), 9502 (23%, base price 12.3456), 9503 (8%, last sold at 7.10), set 9500, sales order 95002.</summary>
        private void Products()
        {
            if (vrsLoaded) return;
            vrsLoaded = true;
            Product(9500, 1); Product(9501, 1); Product(9502, 1); Product(9503, 2);
            Sql("INSERT INTO tc_Cena (tc_IdTowar, tc_Poziom, tc_CenaNetto, tc_CenaBrutto) VALUES (9502, 0, 12.3456, 15.1851)");
            // Invoice 95001 holds the sale of 9503 at 7.10 net; order 95002 hosts every set line
            // the tests add.
            Sql("INSERT INTO dok_Dokument (dok_Id, dok_Typ, dok_Podtyp, dok_NrPelny, dok_DataWyst) VALUES (95001, 2, 0, N'FS 95001', '2030-01-01'), (95002, 16, 0, N'ZK 95002', '2030-01-02')");
            Sql("INSERT INTO dok_Pozycja (ob_Id, ob_DokId, ob_TowId, ob_Ilosc, ob_Jm, ob_CenaNetto) VALUES (950011, 95001, 9503, 1, N'szt', 7.10)");
        }

        /// <summary>
        /// Drops trailing zeros, keeps at most six decimals and always writes a dot: 36.90 gives
        /// "36.9", 30.00 gives "30".
        /// </summary>
        private static string Text(decimal vrpValue) => vrpValue.ToString("0.######", CultureInfo.InvariantCulture);

        [Fact]
        public void AVirtualSetLineIsSplitIntoComponentsScaledAndPricedByOwnPriceOrPriceLevel()
        {
            Products();
            // An order line of 6 sets against a recipe for 2 scales every component quantity by 3.
            int vrlRecipe = Line(950021, 6, 2, 2);
            Component(vrlRecipe, 9501, 4, 2, null, 2.50m);
            Component(vrlRecipe, 9502, 1, 1, "9F4AF937-A2F8-44C2-AFC3-ED6999E1DE98", null);
            Component(vrlRecipe, 9503, 0.5m, 1, "f4e449d0-90ef-42e4-949f-2ea582cb27b9", null);
            Component(vrlRecipe, 9501, 1, 1, "00000000-0000-0000-0000-000000000000", null);

            var vrlResult = new Cl_ProductSetAPI().ProductSetComponentContainerGet(vrcConnectionString, 950021);

            Assert.True(vrlResult.VirtualSetDecompletation);
            // Quantities are 4, 1, 0.5 and 1 times 3. Own price: 12 × 2.50 = 30, gross 30 × 1.23 =
            // 36.9. Product 9502: 3 × 12.3456 = 37.0368, gross × 1.23 = 45.555264. Product 9503:
            // 1.5 × 7.10 = 10.65, gross × 1.08 = 11.502. The last row stays at 0, each row keeps
            // the set line's id, and the unit is the component's "szt", not "kpl".
            Assert.Equal(new[]
                {
                    "950021 9501 12 szt 30 36.9", "950021 9502 3 szt 37.0368 45.555264",
                    "950021 9503 1.5 szt 10.65 11.502", "950021 9501 3 szt 0 0"
                },
                vrlResult.SetComponentQuantityList.Select(c => string.Join(" ", c.DocumentLineId, c.SystemProductId, Text(c.Quantity), c.UoM, Text(c.NetValue), Text(c.GrossValue))));
            // The price manager returns 12.3456 unrounded, the same four decimals seen in 37.0368
            // above.
            Assert.Equal(12.3456m, new Cl_PriceManager().GetPrice(E_PriceLevel.BasePrice, 9502, vrcConnectionString));
        }

        [Fact]
        public void OnlyALineWithOneVirtualRecipeThatHasComponentsIsSplit()
        {
            Products();
            // 950022 has a recipe of set type 1 with a component, 950023 set type 2 with no
            // components, 950024 set type 2 with a component, and 950029 has no line at all.
            Component(Line(950022, 1, 1, 1), 9501, 1, 2, null, 1m);
            Line(950023, 1, 1, 2);
            Component(Line(950024, 1, 1, 2), 9501, 1, 2, null, 1m);
            // Copies 950024's own link, so that line ends up linked to its recipe twice.
            Sql("INSERT INTO tb_prd_DocumentLineRecipe (dlr_dl_Id, dlr_psr_Id) SELECT 950024, dlr_psr_Id FROM tb_prd_DocumentLineRecipe WHERE dlr_dl_Id = 950024");

            foreach (var vrlLine in new[] { 950022, 950023, 950024, 950029 })
            {
                var vrlResult = new Cl_ProductSetAPI().ProductSetComponentContainerGet(vrcConnectionString, vrlLine);
                // Each case gives false and a null list, not an empty one.
                Assert.False(vrlResult.VirtualSetDecompletation);
                Assert.Null(vrlResult.SetComponentQuantityList);
            }
        }

        [Fact]
        public void AComponentOfAnUnknownPriceTypeStopsTheSplit()
        {
            Products();
            Component(Line(950025, 1, 1, 2), 9501, 1, 3, null, 1m);

            // The whole call throws, with this exact message, instead of returning the other
            // components.
            var vrlError = Assert.Throws<ArgumentException>(() => new Cl_ProductSetAPI().ProductSetComponentContainerGet(vrcConnectionString, 950025));
            Assert.Equal("Błędny typ ceny", vrlError.Message);
        }
    }
}
