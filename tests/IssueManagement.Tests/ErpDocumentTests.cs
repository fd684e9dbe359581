using System;
using System.Configuration;
using System.IO;
using System.Linq;
using elmeTia.Document.Wrapper.Document;
using elmeTia.Document.Wrapper.SalesChance;
using elmeTia.SystemInterfaces.Document;
using Xunit;

namespace IssueManagement.Tests
{
    /// <summary>J14: ERP documents and sales chances through 001's interop wrappers, on the ERP stand-in.</summary>
    [Collection("Database")]
    public class ErpDocumentTests
    {
        private static bool vrsLoaded;

        /// <summary>Sales order ZK 97001 of customer 1, reserved (status 7), with two lines.</summary>
        public ErpDocumentTests(DatabaseFixture vrpDatabase)
        {
            if (vrsLoaded) return;
            vrsLoaded = true;
            vrpDatabase.Sql(@"INSERT INTO dok_Dokument (dok_Id, dok_Typ, dok_Podtyp, dok_NrPelny, dok_DataWyst, dok_MagId, dok_PlatnikId, dok_Status, dok_Uwagi)
                VALUES (97001, 16, 0, N'ZK 97001', '2031-07-01', 1, 1, 7, N'Do wysyłki');
                INSERT INTO dok_Pozycja (ob_Id, ob_DokId, ob_TowId, ob_Ilosc, ob_Jm, ob_CenaNetto) VALUES (970011, 97001, 1, 1, N'szt', 800), (970012, 97001, 2, 3, N'szt', 30)");
        }

        [Fact]
        public void ANewDocumentIsEditedSavedLoadedAgainAndDeleted()
        {
            using (var vrlFactory = new Cl_SferaDocumentFactory())
            {
                var vrlOrder = vrlFactory.CreateSalesOrder(1);
                vrlOrder.CustomerId = 2;
                vrlOrder.Remarks = "Pilne";
                vrlFactory.AddPositionToDocument(vrlOrder, 1);
                vrlFactory.RemovePositionFromDocument(vrlOrder, vrlFactory.AddPositionToDocument(vrlOrder, 2));
                vrlOrder.OwnFields.Single(f => f.Symbol == "Skompletował").Value = "Jan";
                vrlFactory.SaveDocument(vrlOrder);

                Assert.True(vrlOrder.Id > 0);
                var vrlLoaded = vrlFactory.LoadDocument(vrlOrder.Id);
                Assert.Equal(new object[] { vrlOrder.FullNumber, 2, "Pilne", 1, 1, "Jan" }, new object[] { vrlLoaded.FullNumber, vrlLoaded.CustomerId,
                    vrlLoaded.Remarks, vrlLoaded.WarehouseId, vrlLoaded.Positions.Count(), vrlLoaded.OwnFields.Single(f => f.Symbol == "Skompletował").Value });
                Assert.StartsWith("ZK ", vrlLoaded.FullNumber);

                vrlFactory.DeleteDocument(vrlLoaded);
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
            var vrlFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["PrintOutFolder"]);
            var vrlPdf = Path.Combine(Path.GetTempPath(), "ZK97001-" + Guid.NewGuid().ToString("N") + ".pdf");
            Directory.CreateDirectory(vrlFolder);
            var vrlBefore = Directory.GetFiles(vrlFolder, "ZK_97001_*");
            using (var vrlFactory = new Cl_SferaDocumentFactory())
            {
                var vrlOrder = vrlFactory.LoadDocument(97001);
                vrlFactory.PrintDocument(vrlOrder, false);
                vrlFactory.PrintDocumentByTemplate(vrlOrder, 2);
                vrlFactory.PrintDocumentToPDF(vrlOrder, vrlPdf);
            }

            var vrlPages = Directory.GetFiles(vrlFolder, "ZK_97001_*").Except(vrlBefore).ToArray();
            Array.ForEach(vrlPages, File.Delete);
            Assert.Equal(2, vrlPages.Length);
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
                vrlFactory.RemovePositionFromSalesChance(vrlChance, vrlFactory.AddPositionToSalesChance(vrlChance, 2));
                vrlChance.ScenarioId = 1;
                vrlChance.StageId = 2;
                vrlFactory.SaveSalesChance(vrlChance);

                var vrlLoaded = vrlFactory.LoadSalesChance(vrlChance.Id);
                Assert.Equal(new[] { 1, 2 }, new[] { vrlLoaded.ScenarioId, vrlLoaded.StageId });
                Assert.Throws<ArgumentException>(() => vrlFactory.LoadSalesChance(vrlChance.Id + 1));
            }
        }
    }
}
