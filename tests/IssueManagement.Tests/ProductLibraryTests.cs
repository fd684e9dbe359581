/*
 * Checks the product library's price kinds, look-up presenters, product filter and product list
 * against rows written into the shared test database. The constructor removes and re-inserts the
 * same products, group, attribute links, stock, price and deliveries, and xUnit builds a new
 * instance for each test, so every test starts from identical rows. Presenters are given small
 * view classes that only store what they are handed, so a test reads DataSource and the other
 * properties straight back. Membership of the Database collection keeps these tests from running
 * in parallel with the others that share the database.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Dapper;
using elmeTia.Controls.BaseForms.Interface;
using elmeTia.Product.Business;
using elmeTia.Product.ComboboxHelpers;
using elmeTia.Product.Entity;
using elmeTia.Product.FilterHelpers;
using elmeTia.Product.GroupLookUpEdit.Presenter;
using elmeTia.Product.Interface;
using elmeTia.Product.Presenter;
using elmeTia.Product.Presenter.Interface;
using elmeTia.Product.Price;
using elmeTia.Product.Price.Business;
using elmeTia.Product.Price.Interface;
using elmeTia.Product.Price.Presenter;
using elmeTia.Product.Price.Utilities;
using elmeTia.Product.PriceLevel.Presenter;
using elmeTia.Product.Utilities;
using elmeTia.Utilities;
using elmeTia.Utilities.MultiSystem.Utilities;
using Xunit;

namespace IssueManagement.Tests
{
    /// <summary>
    /// 002's prices by kind, its look-up presenters and product list on the stand-in database,
    /// through views of the tests' own. Rows of their own have ids from 9100.
    /// </summary>
    [Collection("Database")]
    public class ProductLibraryTests
    {
        /// <summary>
        /// Serves both the base-list and the look-up view interfaces with plain auto-properties, so
        /// whatever a presenter assigns to DataSource is read back unchanged; ShowDefaultValue
        /// starts false and is set by the test before a load.
        /// </summary>
        private class ListView<T> : I_BaseList<T>, I_ProductLookupView<T>
        {
            public List<T> DataSource { get; set; }
            public bool ShowDefaultValue { get; set; }
        }

        private class ProductListView : ListView<ClE_ProductViewModel>, I_ProductListView
        {
            /// <summary>
            /// Counts RefreshDataSource calls on this view; after one LoadProducts the list test
            /// expects exactly 1.
            /// </summary>
            public int Refreshed;
            public void RefreshDataSource() => Refreshed++;
        }

        private class ProductsView : ListView<ClE_Product>, I_Products
        {
            /// <summary>
            /// Written by the status test before each refresh; the ClP_Products presenter is
            /// expected to pick it up.
            /// </summary>
            public Cl_ProductFilter Prefilter { get; set; }
            public System.Func<ClE_Product, bool> Filter { get; set; }
        }

        private class FilterView : I_ProductFilter
        {
            public Cl_ProductFilterEx CreateFilter() => null;
            public ICollection<ClE_Group> GroupDatasource { get; set; }
            public ICollection<ClE_ProdAttribute> AttributeDatasource { get; set; }
            public Cl_ProductStatusList ProductStatusDataSource { get; set; }
            public Cl_ProductKindList ProductKindDatasource { get; set; }
        }

        private readonly DatabaseFixture vrcDatabase;

        /// <summary>
        /// SystemType is static program state shared by every test, so it is set again on each
        /// construction before the seed batch runs.
        /// </summary>
        public ProductLibraryTests(DatabaseFixture vrpDatabase)
        {
            vrcDatabase = vrpDatabase;
            Cl_ProgramProperties.SystemType = E_SystemType.SubiektCdn;
            // TST-A gets three deliveries priced 180, 190 and 200 in date order; the first has
            // nothing left and only the second comes from supplier 2. Product 9101 is also linked
            // to attribute 1, a row this batch does not create.
            Execute(@"DELETE FROM tw_Towar WHERE tw_Id >= 9100; DELETE FROM tc_Cena WHERE tc_IdTowar >= 9100;
                DELETE FROM dv_Dostawa WHERE dv_Id >= 9100; DELETE FROM tw_Grupa WHERE grt_Id >= 9100; DELETE FROM tw_Cecha WHERE ctw_Id >= 9100;
                DELETE FROM tw_CechaTw WHERE cht_Id >= 9100; DELETE FROM tw_Stan WHERE st_TowId >= 9100;
                INSERT INTO tw_Grupa (grt_Id, grt_Nazwa) VALUES (9100, N'Grupa testowa');
                INSERT INTO tw_Towar (tw_Id, tw_Symbol, tw_Nazwa, tw_Rodzaj, tw_JednMiary, tw_IdGrupa, tw_StanMin) VALUES
                    (9100, N'TST-A', N'Wiertarka testowa', 1, N'szt', 9100, 5), (9101, N'TST-B', N'Wiertło testowe', 1, N'szt', 9100, 5),
                    (9102, N'TST-C', N'Wiertarka inna', 2, N'usł', NULL, NULL);
                INSERT INTO tw_Cecha (ctw_Id, ctw_Nazwa) VALUES (9100, N'Testowa');
                INSERT INTO tw_CechaTw (cht_Id, cht_IdTowar, cht_IdCecha) VALUES (9100, 9101, 9100), (9101, 9101, 1);
                INSERT INTO tw_Stan (st_TowId, st_MagId, st_Stan, st_Rezerwacja) VALUES (9100, 1, 3, 0), (9101, 1, 4, 0), (9101, 2, 6, 0);
                INSERT INTO tc_Cena (tc_IdTowar, tc_Poziom, tc_CenaNetto, tc_CenaBrutto) VALUES (9100, 0, 250, 307.5);
                INSERT INTO dv_Dostawa (dv_Id, dv_IdTowar, dv_IdMagazynu, dv_IdKontrahenta, dv_Data, dv_Ilosc, dv_IloscPozostala, dv_Cena) VALUES
                    (9100, 9100, 1, 1, '2024-01-10', 5, 0, 180), (9101, 9100, 1, 2, '2024-02-10', 5, 5, 190), (9102, 9100, 1, 1, '2024-03-10', 5, 5, 200);");
        }

        /// <summary>
        /// Opens its own connection for each batch and disposes it once Dapper has run the SQL.
        /// </summary>
        private void Execute(string vrpSql)
        {
            using (var vrlConnection = new SqlConnection(vrcDatabase.ConnectionString)) vrlConnection.Execute(vrpSql);
        }

        [Fact]
        public void PriceByKindReadsTheProductsPrice()
        {
            var vrlFactory = new Cl_PriceFactory();
            // 250 is the seeded level-0 net price and 200 the latest delivery. 195 = (5 × 190 + 5
            // × 200) / 10 over the two deliveries with stock left; counting the exhausted 180
            // delivery as well would give 190.
            Assert.Equal(250m, vrlFactory.GetPrice(new Cl_BasePrice().Guid).CalculatePrice(9100));
            Assert.Equal(200m, vrlFactory.GetPrice(new Cl_LatestDeliveryPrice().Guid).CalculatePrice(9100));
            Assert.Equal(195m, vrlFactory.GetPrice(new Cl_WeightedAveragePriceFromExistingDeliveries().Guid).CalculatePrice(9100));
        }

        [Fact]
        public void CustomerPriceTakesTheCustomerGivenAndIsRefusedWithoutOne()
        {
            // The Guid comes from an instance built for customer 1, yet GetPrice with customer 2
            // yields 190, so the result follows the customer passed to the factory.
            string vrlGuid = new Cl_LatestCustomerDeliveryPrice(1).Guid;
            // 190 is delivery 9101, the only one from supplier 2; customer 1's latest delivery
            // would give 200.
            Assert.Equal(190m, new Cl_PriceFactory().GetPrice(vrlGuid, 2).CalculatePrice(9100));
            // The refusal carries the price kind's Guid in Info, so the failing kind can be
            // identified from the exception.
            var vrlError = Assert.Throws<Cl_PriceCustomerMissingException>(() => new Cl_PriceFactory().GetPrice(vrlGuid).CalculatePrice(9100));
            Assert.Equal(vrlGuid, vrlError.Info.Guid);
        }

        [Fact]
        public void UnknownPriceKindIsRefused()
        {
            // GetPrice itself throws, before any calculation, and InvalidGuid holds exactly the
            // string passed in.
            Assert.Equal("X", Assert.Throws<Cl_PriceNotFoundException>(() => new Cl_PriceFactory().GetPrice("X")).InvalidGuid);
        }

        [Fact]
        public void PriceKindLookUpListsEveryKindByNameWithItsGuid()
        {
            var vrlView = new ListView<I_PriceInfo>();
            // 23 is the number of distinct Guids the look-up must offer, so adding or removing a
            // price kind changes this test; names must already be in the order OrderBy gives under
            // the current culture.
            new ClP_PriceLookUpEdit(vrlView).LoadDataSource();
            var vrlNames = vrlView.DataSource.Select(p => p.PriceName).ToList();
            Assert.Equal(23, vrlView.DataSource.Select(p => p.Guid).Distinct().Count());
            Assert.Equal(vrlNames.OrderBy(n => n).ToList(), vrlNames);
        }

        [Fact]
        public void PriceLevelAndGroupLookUpsFillFromTheDatabase()
        {
            var vrlLevels = new ListView<ClE_ProductPriceLevel>();
            // With ShowDefaultValue left false neither look-up adds an id-0 entry; setting it and
            // loading again through a new presenter on the same view puts the id-0 entry first.
            new ClP_ProductPriceLevelLookUpEdit(vrlLevels).LoadDataSource();
            Assert.Contains(vrlLevels.DataSource, l => l.Id == 1);
            Assert.DoesNotContain(vrlLevels.DataSource, l => l.Id == 0);

            var vrlGroups = new ListView<ClE_Group>();
            new ClP_ProductGroupLookUpEdit(vrlGroups).LoadDataSource();
            Assert.Contains(vrlGroups.DataSource, g => g.Id == 9100 && g.Name == "Grupa testowa");
            Assert.DoesNotContain(vrlGroups.DataSource, g => g.Id == 0);
            vrlGroups.ShowDefaultValue = true;
            new ClP_ProductGroupLookUpEdit(vrlGroups).LoadDataSource();
            Assert.Equal(0, vrlGroups.DataSource.First().Id);
        }

        [Fact]
        public void ProductFilterOffersAnyGroupAndAttributeFirst()
        {
            var vrlView = new FilterView();
            // FilterView has no ShowDefaultValue, yet the group and attribute lists still start
            // with an id-0 entry.
            new ClP_ProductFilter(vrlView).LoadDataSource();
            Assert.Equal(0, vrlView.GroupDatasource.First().Id);
            Assert.Contains(vrlView.GroupDatasource, g => g.Id == 9100);
            Assert.Equal(0, vrlView.AttributeDatasource.First().Id);
            Assert.NotNull(vrlView.ProductKindDatasource);
        }

        [Fact]
        public void ProductListShowsTheProductsTheFilterSelects()
        {
            var vrlView = new ProductListView();
            // "wiertar" matches both "Wiertarka" names whatever their case, but not TST-B's
            // "Wiertło"; only ids from 9100 are compared because products already in the database
            // may match too.
            new ClP_ProductList(vrlView).LoadProducts(new Cl_ProductFilterEx { Name = "wiertar" });
            Assert.Equal(new[] { "TST-A", "TST-C" }, vrlView.DataSource.Where(p => p.Id >= 9100).Select(p => p.Symbol));
            Assert.Equal(1, vrlView.Refreshed);

            // Adding group 9100 drops TST-C, which has no group; here the whole list is compared,
            // so no other product may be both in group 9100 and matching "wiert". Category shows
            // the group's name and kind 1 reads "Towar".
            new ClP_ProductList(vrlView).LoadProducts(new Cl_ProductFilterEx { Name = "wiert", TaxonomyGroupId = 9100 });
            var vrlRow = vrlView.DataSource.First();
            Assert.Equal(new[] { "TST-A", "TST-B" }, vrlView.DataSource.Select(p => p.Symbol));
            Assert.Equal("Grupa testowa", vrlRow.Category);
            Assert.Equal("Towar", vrlRow.ProductKind);

            // Upper-case "WIERTŁO" still finds "Wiertło testowe", so matching ignores case for Ł
            // too, and Single requires that no other product matches.
            new ClP_ProductList(vrlView).LoadProducts(new Cl_ProductFilterEx { Name = "WIERTŁO" });
            Assert.Equal("TST-B", vrlView.DataSource.Single().Symbol);
        }

        [Fact]
        public void ProductListsFilterByKindAttributeAndStockStatus()
        {
            var vrlList = new ProductListView();
            // TST-C is the only seeded product of kind 2, and attribute 9100 is linked only to
            // product 9101.
            new ClP_ProductList(vrlList).LoadProducts(new Cl_ProductFilterEx { ProductKindId = 2, Name = "wiert" });
            Assert.Equal("TST-C", vrlList.DataSource.Single().Symbol);
            new ClP_ProductList(vrlList).LoadProducts(new Cl_ProductFilterEx { AttributeId = 9100 });
            Assert.Equal("TST-B", vrlList.DataSource.Single().Symbol);

            var vrlProducts = new ProductsView();
            // Each status is paired with the seeded products it must return: TST-C has no stock
            // rows and no minimum, TST-A holds 3 under its minimum of 5, TST-B holds 4 + 6 = 10
            // over two warehouses against the same minimum.
            foreach (var (vrlStatus, vrlSymbols) in new[] { (0, "TST-C"), (1, "TST-A TST-B"), (2, "TST-A"), (3, "TST-B") })
            {
                vrlProducts.Prefilter = new Cl_ProductFilter { ProductStatusId = vrlStatus };
                new ClP_Products(vrlProducts).Refresh();
                Assert.Equal(vrlSymbols, string.Join(" ", vrlProducts.DataSource.Where(p => p.Id >= 9100).Select(p => p.Symbol)));
            }
        }

        [Fact]
        public void ProductAttributesAreLoadedByName()
        {
            var vrlProduct = new ClE_Product { Id = 9101 };
            // Names come back in order "Testowa" and then attribute 1's name, the two attributes
            // the constructor links to product 9101.
            new ClM_Product().LoadAttributes(Cl_Connection.Connection, vrlProduct);
            Assert.Equal(new[] { "Testowa", "Wieloczęściowy" }, vrlProduct.GetAttributes().Select(a => a.Name));
        }
    }
}
