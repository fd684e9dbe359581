/*
 * Exercises the ERP document and sales-chance factories end to end against the test database. The
 * tests cover creating, editing, saving, reloading, deleting, basing one document on another,
 * printing, and the ERP helper's connect and disconnect. Tests open a second factory to reload, so
 * the assertions check what was written to the database and not the first factory's in-memory
 * object. The constructor inserts order ZK 97001 with two lines once per run; the tests read it
 * and do not change it.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using elmeTia.Controls.BaseForms.Interface;
using elmeTia.Controls.BaseLookUp.Presenter;
using elmeTia.Document.Business;
using elmeTia.Document.Entity;
using elmeTia.Document.Utilities;
using elmeTia.Document.Wrapper.Document;
using elmeTia.Document.Wrapper.SalesChance;
using elmeTia.SystemInterfaces.Document;
using elmeTia.Utilities;
using IssueManagement.Sfera.Utilities;
using Xunit;

namespace IssueManagement.Tests
{
    /// <summary>ERP documents and sales chances through 001's interop wrappers, on the ERP stand-in; the ERP helper's log-in.</summary>
    [Collection("Database")]
    public class ErpDocumentTests
    {
        /// <summary>
        /// Static so the insert runs once, although xUnit creates a new instance of the class for
        /// each test.
        /// </summary>
        private static bool vrsLoaded;

        /// <summary>Sales order ZK 97001 of customer 1, reserved (status 7), with two lines.</summary>
        public ErpDocumentTests(DatabaseFixture vrpDatabase)
        {
            if (vrsLoaded) return;
            vrsLoaded = true;
            // Status 7 is what the loaded order reports as Reserved. The two line rows give
            // Positions a count of 2, and the remark is read back unchanged.
            vrpDatabase.Sql(@"INSERT INTO dok_Dokument (dok_Id, dok_Typ, dok_Podtyp, dok_NrPelny, dok_DataWyst, dok_MagId, dok_PlatnikId, dok_Status, dok_Uwagi)
                VALUES (97001, 16, 0, N'ZK 97001', '2031-07-01', 1, 1, 7, N'Do wysyłki');
                INSERT INTO dok_Pozycja (ob_Id, ob_DokId, ob_TowId, ob_Ilosc, ob_Jm, ob_CenaNetto) VALUES (970011, 97001, 1, 1, N'szt', 800), (970012, 97001, 2, 3, N'szt', 30)");
        }

        [Fact]
        public void ANewDocumentIsEditedSavedLoadedAgainAndDeleted()
        {
            using (var vrlFactory = new Cl_SferaDocumentFactory())
            {
                // The reload below expects WarehouseId 1, which matches the argument given here.
                var vrlOrder = vrlFactory.CreateSalesOrder(1);
                vrlOrder.IssueDate = new DateTime(2026, 12, 20);
                vrlOrder.CustomerId = 2;
                vrlOrder.Remarks = "Pilne";
                vrlFactory.AddPositionToDocument(vrlOrder, 1);
                // The second line is added and at once removed through the returned line, so only
                // product 1 remains and the reload counts one line.
                vrlFactory.RemovePositionFromDocument(vrlOrder, vrlFactory.AddPositionToDocument(vrlOrder, 2));
                // Own fields are found by symbol. Single throws if that field is absent or appears
                // twice.
                vrlOrder.OwnFields.Single(f => f.Symbol == "Skompletował").Value = "Jan";
                vrlFactory.SaveDocument(vrlOrder);

                // The number continues the series after the last ZK in the sample data.
                Assert.Equal("ZK 5/2026", vrlOrder.FullNumber);   // after ZK 4/2026
                // The line is filled from the product card (retail price level 1), and the document's value follows it.
                Assert.Equal((1m, "szt", 999m, 999m), PickingTests.Query<(decimal, string, decimal, decimal)>(
                    "SELECT ob_Ilosc, ob_Jm, ob_CenaNetto, dok_WartNetto FROM dok_Pozycja JOIN dok_Dokument ON dok_Id = ob_DokId WHERE ob_DokId = @Id", new { vrlOrder.Id }));
                // The saved document is also found by id through the plain SQL look-up.
                Assert.Equal(vrlOrder.FullNumber, Assert.Single(new ClM_Document().DocumentLoad(new Cl_DocumentFilter { DocumentId = vrlOrder.Id })).FullNumber);
                // A second factory reloads the document so its values come from the database, and
                // then deletes it. After that, the first factory's LoadDocument returns null.
                using (var vrlSession = new Cl_SferaDocumentFactory())
                {
                    var vrlLoaded = vrlSession.LoadDocument(vrlOrder.Id);
                    Assert.Equal(new object[] { vrlOrder.FullNumber, 2, "Pilne", 1, 1, "Jan" }, new object[] { vrlLoaded.FullNumber, vrlLoaded.CustomerId,
                        vrlLoaded.Remarks, vrlLoaded.WarehouseId, vrlLoaded.Positions.Count(), vrlLoaded.OwnFields.Single(f => f.Symbol == "Skompletował").Value });
                    vrlSession.DeleteDocument(vrlLoaded);
                }
                Assert.Null(vrlFactory.LoadDocument(vrlOrder.Id));
            }
        }

        [Fact]
        public void ADatabaseDocumentIsLoadedAndANewOneWithALineIsFilledFromIt()
        {
            using (var vrlFactory = new Cl_SferaDocumentFactory())
            {
                var vrlOrder = vrlFactory.LoadDocument(97001);
                Assert.Equal(new object[] { "ZK 97001", 1, "Do wysyłki", E_DocumentStatus.Reserved, 2 },
                    new object[] { vrlOrder.FullNumber, vrlOrder.CustomerId, vrlOrder.Remarks, vrlOrder.Status, vrlOrder.Positions.Count() });

                // The shipment gets its own line for product 3 first. Basing it on ZK 97001 then
                // adds the order's two lines for a total of three, records 97001 as its source and
                // takes over customer 1.
                var vrlShipment = vrlFactory.CreateWarehouseShipment(1);
                vrlFactory.AddPositionToDocument(vrlShipment, 3);
                vrlFactory.BasedOnAnotherDocument(vrlShipment, 97001);

                Assert.Equal(3, vrlShipment.Positions.Count());
                Assert.Equal(new[] { 97001 }, vrlShipment.SourceDocuments);
                Assert.Equal(1, vrlShipment.CustomerId);
            }
        }

        [Fact]
        public void ADocumentIsPrintedToThePrinterAndToAPdfFile()
        {
            // The folder is listed before and after, and only new files named for ZK 97001 are
            // counted, so pages from other tests do not change the count.
            var vrlFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["PrintOutFolder"]);
            // A unique name in the temp folder keeps runs apart; the file is deleted once its
            // header has been checked.
            var vrlPdf = Path.Combine(Path.GetTempPath(), "ZK97001-" + Guid.NewGuid().ToString("N") + ".pdf");
            Directory.CreateDirectory(vrlFolder);
            var vrlBefore = Directory.GetFiles(vrlFolder, "ZK_97001_*");
            using (var vrlFactory = new Cl_SferaDocumentFactory())
            {
                var vrlOrder = vrlFactory.LoadDocument(97001);
                // Two print calls are expected to write pages into the folder, so two new files
                // are counted. The PDF call writes to the temp path instead.
                vrlFactory.PrintDocument(vrlOrder, false);
                vrlFactory.PrintDocumentByTemplate(vrlOrder, 2);
                vrlFactory.PrintDocumentToPDF(vrlOrder, vrlPdf);
            }

            var vrlPages = Directory.GetFiles(vrlFolder, "ZK_97001_*").Except(vrlBefore).ToArray();
            Array.ForEach(vrlPages, File.Delete);
            Assert.Equal(2, vrlPages.Length);
            // Only the first four characters are compared with the PDF file signature.
            Assert.StartsWith("%PDF", File.ReadAllText(vrlPdf).Substring(0, 4));
            File.Delete(vrlPdf);
        }

        [Fact]
        public void ASalesChanceGetsOfferLinesAndIsSavedWithItsScenarioAndStage()
        {
            using (var vrlFactory = new Cl_SferaSalesChanceFactory())
            {
                var vrlChance = vrlFactory.CreateSalesChance();
                vrlFactory.AddPositionToSalesChance(vrlChance, 1);
                // The same add-then-remove pattern leaves exactly one offer line.
                vrlFactory.RemovePositionFromSalesChance(vrlChance, vrlFactory.AddPositionToSalesChance(vrlChance, 2));
                vrlChance.ScenarioId = 1;
                vrlChance.StageId = 2;
                vrlFactory.SaveSalesChance(vrlChance);

                using (var vrlSession = new Cl_SferaSalesChanceFactory())
                {
                    var vrlLoaded = vrlSession.LoadSalesChance(vrlChance.Id);
                    // Positions is read by reflection from the runtime type of Offer, and its
                    // lines are then counted.
                    var vrlLines = (IEnumerable<I_DocumentPosition>)vrlLoaded.Offer.GetType().GetProperty("Positions").GetValue(vrlLoaded.Offer);
                    Assert.Equal(new[] { 1, 2, 1 }, new[] { vrlLoaded.ScenarioId, vrlLoaded.StageId, vrlLines.Count() });
                }
                // The test expects the next id to have no sales chance and the load to throw
                // ArgumentException instead of returning null.
                Assert.Throws<ArgumentException>(() => vrlFactory.LoadSalesChance(vrlChance.Id + 1));
                var vrlList = new Cl_List();
                ((ClP_BaseLookUp<ClE_SalesChance>)Activator.CreateInstance(typeof(ClM_SalesChance).Assembly.GetType("elmeTia.Document.SalesChance.Presenter.ClP_SalesChanceLookUp"), vrlList)).LoadDataSource();
                Assert.Contains(vrlList.DataSource, c => c.Id == vrlChance.Id && c.Scenario == 1 && c.Stage == 2);
            }
        }

        /// <summary>
        /// The smallest view the look-up presenter accepts; it only receives the loaded data
        /// source.
        /// </summary>
        private class Cl_List : I_BaseList<ClE_SalesChance>
        {
            public List<ClE_SalesChance> DataSource { get; set; }
        }

        /// <summary>Cl_Sfera logs into the ERP stand-in and disconnects from it.</summary>
        [Fact]
        public void TheErpHelperConnectsAddsATransferAndDisconnects()
        {
            var vrlSfera = new Cl_Sfera(Cl_Sfera.E_System.SubiektGT);
            // Connecting with the test connection string and the shown user is expected to return
            // 0.
            Assert.Equal(0, vrlSfera.Connect(Cl_Connection.ConnectionString, "Szef", "", 1));
            // While connected, DodajMM returns an object whose Typ is 9. After Disconnect, the
            // same call throws a plain Exception.
            Assert.Equal(9, vrlSfera.DodajMM().Typ);
            vrlSfera.Disconnect();
            Assert.Throws<Exception>(() => vrlSfera.DodajMM());   // "Niezainicjowana Sfera."
        }
    }
}
