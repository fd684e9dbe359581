/*
 * Checks the SQL look-ups on rows the constructor inserts once: warehouses 96 and 97, two
 * customers, one address-history row, four documents, two definable documents, two categories and
 * price level 7. All documents but FS 96004 fall in one month. The May helper limits a filter to
 * that month and to warehouses 96 and 97, which keeps the shared sample data out of the results.
 * Results are asserted by position, so the order DocumentLoad returns is part of what these tests
 * pin down.
 */
using System;
using System.Linq;
using elmeTia.Document.Business;
using elmeTia.Document.Category.Business;
using elmeTia.Document.Price;
using elmeTia.Document.Price.Business;
using elmeTia.Document.Utilities;
using Xunit;

namespace IssueManagement.Tests
{
    /// <summary>001's SQL look-ups of documents, definable documents, categories and price levels.</summary>
    [Collection("Database")]
    public class DocumentLookupTests
    {
        /// <summary>
        /// Static because xUnit builds a new instance for every test while the collection's
        /// database lives for the whole run. The flag keeps the same ids from being inserted a
        /// second time.
        /// </summary>
        private static bool vrsLoaded;
        private readonly string vrcConnectionString;

        /// <summary>
        /// Warehouses 96, 97; customers 9601, 9602; May 2031: FS 96001 (warehouse 96, went into ZK 96003), WZ 96002 (96,
        /// payer, recipient and address 9699 that are not in the database), ZK 96003 (97); FS 96004 (97) in June.
        /// </summary>
        public DocumentLookupTests(DatabaseFixture vrpDatabase)
        {
            // Taken before the guard so that every instance has the connection string, including
            // those that skip the inserts.
            vrcConnectionString = vrpDatabase.ConnectionString;
            if (vrsLoaded) return;
            vrsLoaded = true;
            vrpDatabase.Sql("INSERT INTO mag_Magazyn (mag_Id, mag_Symbol, mag_Nazwa) VALUES (96, N'W96', N'Magazyn 96'), (97, N'W97', N'Magazyn 97')");
            vrpDatabase.Sql("INSERT INTO kh_Kontrahent (kh_Id, kh_Symbol, kh_Nazwa) VALUES (9601, N'K9601', N'Klient 9601'), (9602, N'K9602', N'Klient 9602')");
            vrpDatabase.Sql("INSERT INTO adrh_HistoriaAdresu (adrh_Id, adrh_KontrahentId, adrh_Nazwa, adrh_Adres) VALUES (9601, 9602, N'Odbiorca 9602', N'ul. Leśna 1')");
            // FS 96001 points at ZK 96003 through dok_DoDokId, which the first test reads back as
            // the related number and id. WZ 96002 refers to party and address id 9699, which has
            // no row, to give the null cases of the attach test.
            vrpDatabase.Sql(@"INSERT INTO dok_Dokument (dok_Id, dok_Typ, dok_Podtyp, dok_NrPelny, dok_DataWyst, dok_MagId, dok_PlatnikId, dok_OdbiorcaId, dok_OdbiorcaAdreshId, dok_DoDokId, dok_WartNetto) VALUES
                (96001, 2, 0, N'FS 96001', '2031-05-01', 96, 9601, 9602, 9601, 96003, 100.50), (96002, 11, 0, N'WZ 96002', '2031-05-10', 96, 9699, 9699, 9699, NULL, NULL),
                (96003, 16, 0, N'ZK 96003', '2031-05-20', 97, 9601, NULL, NULL, NULL, NULL), (96004, 2, 0, N'FS 96004', '2031-06-30', 97, 9602, NULL, NULL, NULL, NULL)");
            vrpDatabase.Sql("INSERT INTO dd_DokumentDefiniowalny (dd_Id, dd_Skrot, dd_Nazwa, dd_DokTyp, dd_DokPodtyp) VALUES (961, N'XZ1', N'Zamówienie X', 16, 0), (962, N'XW1', N'Wydanie X', 11, 0)");
            vrpDatabase.Sql("INSERT INTO kat_Kategoria (kat_Id, kat_Nazwa, kat_Podtytul, kat_Typ) VALUES (961, N'Sprzedaż X', N'X', 2), (962, N'Zakup X', N'X', 1)");
            vrpDatabase.Sql("INSERT INTO tc_PoziomCeny (tpc_Id, tpc_Nazwa) VALUES (7, N'Eksport')");
        }

        /// <summary>
        /// Builds the shared filter from the given types, both test warehouses and a one-month
        /// window, which leaves FS 96004 outside.
        /// </summary>
        private static Cl_DocumentFilter May(params E_Type[] vrpTypes) => new Cl_DocumentFilter
        {
            Type = vrpTypes, Warehouse = new[] { 96, 97 }, DateFrom = new DateTime(2031, 5, 1), DateTo = new DateTime(2031, 5, 31)
        };

        [Fact]
        public void DocumentsAreLoadedByTypeWarehouseAndDatesOrById()
        {
            // With FS and WZ requested, the ids come back as 96001 then 96002. ZK 96003 is in
            // range but is excluded by its type.
            var vrlDocuments = new ClM_Document().DocumentLoad(May(E_Type.FS, E_Type.WZ)).ToList();

            Assert.Equal(new[] { 96001, 96002 }, vrlDocuments.Select(d => d.Id));
            var vrlInvoice = vrlDocuments[0];
            // Expected values by position: type 2, warehouse 96, number, related id and number
            // taken from ZK 96003, payer 9601, recipient 9602, address history 9601, net value
            // 100.50 as a decimal, and the issue date.
            Assert.Equal(new object[] { 2, 96, "FS 96001", 96003, "ZK 96003", 9601, 9602, 9601, 100.50m, new DateTime(2031, 5, 1) },
                new object[] { vrlInvoice.Type, vrlInvoice.WarehouseId, vrlInvoice.FullNumber, vrlInvoice.RelatedDocumentId, vrlInvoice.RelatedDocumentFullNumber,
                    vrlInvoice.PayerId, vrlInvoice.RecipientId, vrlInvoice.AddressHistoryId, vrlInvoice.NetValue, vrlInvoice.Date });

            // A filter holding only DocumentId finds the document without any type, warehouse or
            // date criteria, and TypeEnum maps type 16 to ZK.
            Assert.Equal(E_Type.ZK, Assert.Single(new ClM_Document().DocumentLoad(new Cl_DocumentFilter { DocumentId = 96003 })).TypeEnum);
            // An empty type array gives an empty result instead of every type.
            Assert.Empty(new ClM_Document().DocumentLoad(new Cl_DocumentFilter { Type = new E_Type[0] }));
        }

        [Fact]
        public void PayersRecipientsWarehousesAndAddressesAreAttachedAlsoAfterMissingOnes()
        {
            // The test expects the requested type order (WZ, FS, ZK) and not id order. The
            // index-based assertions below depend on this.
            var vrlDocuments = new ClM_Document().DocumentLoad(May(E_Type.WZ, E_Type.FS, E_Type.ZK)).ToList();
            Assert.Equal(new[] { 96002, 96001, 96003 }, vrlDocuments.Select(d => d.Id));
            var vrlManager = new ClM_Document();

            // The four calls fill Payer, Recipient, Warehouse and Client on the documents in
            // place. They run on a different ClM_Document instance than the one that loaded them.
            vrlManager.GetPayer(vrlDocuments);
            vrlManager.GetRecipient(vrlDocuments);
            vrlManager.GetWarehouse(vrlDocuments);
            vrlManager.GetClient(vrlDocuments);

            // WZ 96002's id 9699 matches no row, so its payer, recipient and client stay null
            // while the other documents still get theirs. FS 96001 and ZK 96003 share payer 9601
            // and receive the same object.
            Assert.Equal(new[] { null, "K9601", "K9601" }, vrlDocuments.Select(d => d.Payer?.Symbol));
            Assert.Same(vrlDocuments[1].Payer, vrlDocuments[2].Payer);
            Assert.Equal(new[] { null, "K9602", null }, vrlDocuments.Select(d => d.Recipient?.Symbol));
            Assert.Equal(new[] { "W96", "W96", "W97" }, vrlDocuments.Select(d => d.Warehouse.Symbol));
            // Only FS 96001 carries an address-history id, so only it gets a client, whose address
            // comes from row 9601.
            Assert.Equal(new[] { null, "ul. Leśna 1", null }, vrlDocuments.Select(d => d.Client?.Address));
        }

        [Fact]
        public void TheDocumentModelListSendsTypesAndWarehousesAsLists()
        {
            // The model list's Client holds the payer's name. The strings combine id, number and
            // that name for the FS and ZK rows, and the WZ is not requested.
            var vrlDocuments = new ClM_DocumentModel().DocumentLoad(May(E_Type.FS, E_Type.ZK)).ToList();

            Assert.Equal(new[] { "96001 FS 96001 Klient 9601", "96003 ZK 96003 Klient 9601" }, vrlDocuments.Select(d => d.Id + " " + d.FullNumber + " " + d.Client));
        }

        [Fact]
        public void DefinableDocumentsAreFoundBySymbolBaseTypeOrId()
        {
            var vrlManager = new ClM_DefinableDocument();

            // Lookup by symbol returns the id. An unknown symbol gives 0 instead of throwing, here
            // through the overload that takes an explicit connection string.
            Assert.Equal(961, vrlManager.GetDefinableDocumentId("XZ1"));
            Assert.Equal(0, vrlManager.GetDefinableDocumentId(vrcConnectionString, "BRAK"));
            // Loading by base type ZK (document type 16) keeps 961 and leaves out 962, whose type
            // is 11.
            var vrlOrders = vrlManager.DocumentDefinableLoad(E_Type.ZK).ToList();
            Assert.Contains(vrlOrders, d => d.Id == 961 && d.Name == "Zamówienie X" && d.Symbol == "XZ1" && d.DocumentType == 16);
            Assert.DoesNotContain(vrlOrders, d => d.Id == 962);
            // The int overload loads a single definable document by its id.
            Assert.Equal("Wydanie X", Assert.Single(vrlManager.DocumentDefinableLoad(962)).Name);
        }

        [Fact]
        public void CategoriesAreListedByTypeAndPriceLevelsOneOrAll()
        {
            // Category type 2 returns 961 but not 962, which has type 1.
            var vrlCategories = new ClM_DocumentCategory().DocumentCategoryList(2).ToList();
            Assert.Contains(vrlCategories, c => c.Id == 961 && c.Name == "Sprzedaż X" && c.SubName == "X" && c.Type == 2);
            Assert.DoesNotContain(vrlCategories, c => c.Id == 962);

            // CustomPrice7 selects the level with id 7. The parameterless call returns every
            // level, and at least two are expected.
            Assert.Equal("Eksport", Assert.Single(new ClM_PriceLevel().PriceLevelList(E_PriceLevel.CustomPrice7)).Name);
            var vrlAll = new ClM_PriceLevel().PriceLevelList().ToList();
            Assert.True(vrlAll.Count > 1 && vrlAll.Any(l => l.Id == 7));
        }
    }
}
