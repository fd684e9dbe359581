/*
 * Tests for the warranty card API, run against a database fixture: saving and listing cards per
 * document, editing and deleting serials, printing single and batched cards, and promoting a card
 * to printed once all its serials are. Every test saves its own cards under fresh document numbers
 * and reads them back through GetWarrantyList. Print rows are counted with direct SQL, and print
 * calls are wrapped in DatabaseFixture.Printed, which returns the written page file names that
 * match a pattern.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using elmeTia.Utilities.User.Interface;
using inWarrantyCard;
using inWarrantyCard.Container;
using inWarrantyCard.WarrantyCard;
using inWarrantyCards.Report.DRADETIA;
using Xunit;

namespace IssueManagement.Tests
{
    /// <summary>004's Cl_WarrantyCardAPI on the stand-in database; prints go to the print-out folder.</summary>
    [Collection("Database")]
    public class WarrantyCardTests
    {
        /// <summary>
        /// Static so the counter carries across test instances, giving every saved card a distinct
        /// document number starting at 900001; the "Database" collection keeps these tests from
        /// running in parallel with each other.
        /// </summary>
        private static int vrsDocument = 900000;
        private readonly DatabaseFixture vrcDatabase;
        private readonly Cl_WarrantyCardAPI vrcApi;

        public WarrantyCardTests(DatabaseFixture vrpDatabase)
        {
            vrcDatabase = vrpDatabase;
            // The fixed user's Id 3 and full name are what the first test expects back as
            // UserIdInsert and UserNameInsert.
            vrcApi = new Cl_WarrantyCardAPI(new User(), vrpDatabase.ConnectionString);
        }

        internal class User : I_User
        {
            public int Id => 3;
            public string FirstName => "Anna";
            public string LastName => "Nowak";
            public string FullName => "Anna Nowak";
        }

        /// <summary>Saves a card of a new document: one line (document line 30) with the given serials.</summary>
        private int SaveCard(int vrpOrder, params string[] vrpSerials)
        {
            // The counter advances before the insert, so after a failed save vrsDocument still
            // names the attempted document, which the refusal test relies on.
            int vrlDocument = ++vrsDocument;
            var vrlCard = new Cl_WarrantyContainer(vrlDocument, "FS " + vrlDocument, 7, new DateTime(2024, 3, 1));
            // The serial count comes from the argument list, and 30 is the document line id the
            // tests later edit against; an order of 0 makes the insert throw.
            var vrlLine = new Cl_WarrantyLineContainer(20, 30, vrpSerials.Length, "Producent", "5900000000001", "TV-1", "Telewizor", null, vrpOrder);
            foreach (var vrlSerial in vrpSerials) vrlLine.AddSerialNumber(vrlSerial);
            vrlCard.AddWarrantyLine(vrlLine);
            vrcApi.InsertWarrantyCard(vrlCard);
            return vrlDocument;
        }

        /// <summary>
        /// Single throws unless the document has exactly one card.
        /// </summary>
        private int CardId(int vrpDocument) => vrcApi.GetWarrantyList(vrpDocument).Single().Id;

        /// <summary>
        /// Flattens the serials of all lines, sorted by their stored order, as "serial:order", so
        /// "A1","A2" read back as "A1:1","A2:2".
        /// </summary>
        private string[] Serials(int vrpDocument) => vrcApi.GetWarrantyList(vrpDocument).SelectMany(w => w.WarrantyLineList)
            .SelectMany(l => l.SerialNumberList).OrderBy(s => s.Order).Select(s => s.SerialNumber + ":" + s.Order).ToArray();

        /// <summary>
        /// Counts the print log rows for one card id, read straight from the table rather than
        /// through the API.
        /// </summary>
        private int Prints(int vrpCardId) => Convert.ToInt32(vrcDatabase.Sql("SELECT COUNT(*) FROM tb_war_Print WHERE wp_wa_Id = @p0", vrpCardId));

        /// <summary>The names of the card pages the print writes into the print-out folder (the files are removed).</summary>
        private static Rpt_WarrantyCard A4(string vrpSerial) => new Rpt_WarrantyCard(new Cl_ReportData("ABC", "TV-1", vrpSerial, new DateTime(2024, 3, 1)));

        /// <summary>
        /// Same report data as A4; its pages carry the "_a5" name, as the print test checks.
        /// </summary>
        private static Rpt_WarrantyCard_a5 A5(string vrpSerial) => new Rpt_WarrantyCard_a5(new Cl_ReportData("ABC", "TV-1", vrpSerial, new DateTime(2024, 3, 1)));

        [Fact]
        public void ASavedCardIsListedForItsDocumentWithLinesSerialsAndInsertingUser()
        {
            int vrlDocument = SaveCard(1, "A1", "A2");
            // A second document's card shows that the listing filters by document number.
            SaveCard(1, "B1");

            var vrlCard = vrcApi.GetWarrantyList(vrlDocument).Single();
            Assert.True(vrlCard.Active);
            Assert.Equal("FS " + vrlDocument, vrlCard.SystemDocumentNumber);
            Assert.Equal(3, vrlCard.UserIdInsert);
            Assert.Equal("Anna Nowak", vrlCard.UserNameInsert);
            // A loose window, since the insert time is set by the API, not the test.
            Assert.True(vrlCard.DateInsert > DateTime.Now.AddMinutes(-5));
            Assert.Equal(30, vrlCard.WarrantyLineList.Single().SystemDocumentLineId);
            Assert.Equal(new[] { "A1:1", "A2:2" }, Serials(vrlDocument));
        }

        [Fact]
        public void ALineWithoutOrderIsRefusedAndNothingIsSaved()
        {
            var vrlError = Assert.Throws<ArgumentException>(() => SaveCard(0, "Z1"));
            Assert.Equal("Należy ustawić pole order.", vrlError.Message);
            // Nothing is listed for the attempted document, so the refused line left no partial
            // card behind.
            Assert.Empty(vrcApi.GetWarrantyList(vrsDocument));
        }

        [Fact]
        public void ASerialIsEditedAndDeletedOnlyOnItsDocumentLine()
        {
            int vrlDocument = SaveCard(1, "C1", "C2");

            // The edited serial keeps its order position 1.
            vrcApi.EditWarrantySerialNumber(vrlDocument, 30, "C1", "C9");
            Assert.Equal(new[] { "C9:1", "C2:2" }, Serials(vrlDocument));

            vrcApi.DeleteWarrantySerialNumber(vrlDocument, 30, "C2");
            Assert.Equal(new[] { "C9:1" }, Serials(vrlDocument));

            var vrlError = Assert.Throws<InvalidOperationException>(() => vrcApi.EditWarrantySerialNumber(vrlDocument, 31, "C9", "C8"));
            Assert.Equal("Na wybranym dokumencie nie istnieje podany numer seryjny: C9", vrlError.Message);
            Assert.Throws<InvalidOperationException>(() => vrcApi.DeleteWarrantySerialNumber(vrlDocument, 30, "C2"));
            // Neither failed call changed the stored serials.
            Assert.Equal(new[] { "C9:1" }, Serials(vrlDocument));
        }

        [Fact]
        public void PrintingOneCardWritesItsPageAndLogsTheCardOrTheSerial()
        {
            int vrlCard = CardId(SaveCard(1, "D1"));

            var vrlPages = DatabaseFixture.Printed(() => vrcApi.PrintWarrantyCard(A4("D1"), vrlCard), "*Rpt_WarrantyCard*.png");
            Assert.Single(vrlPages);
            Assert.Contains("Rpt_WarrantyCard-p001", vrlPages[0]);
            // Printing by card id adds one print row for the card.
            Assert.Equal(1, Prints(vrlCard));

            Assert.False(vrcApi.CheckIfSerialNumberPrinted("D1"));
            // Printing by serial with a printer name puts that name, space turned into an
            // underscore, into the page name; it marks the serial printed but adds no card row.
            vrlPages = DatabaseFixture.Printed(() => vrcApi.PrintWarrantyCard(A5("D1"), "D1", "Drukarka 2"), "*Rpt_WarrantyCard*.png");
            Assert.Contains("Rpt_WarrantyCard_a5-Drukarka_2-p001", Assert.Single(vrlPages));
            Assert.True(vrcApi.CheckIfSerialNumberPrinted("D1"));
            Assert.Equal(1, Prints(vrlCard));
        }

        [Fact]
        public void PrintingManyCardsMakesOneJobAndLogsEachCardOrTheOneSerial()
        {
            int vrlFirst = CardId(SaveCard(1, "E1")), vrlSecond = CardId(SaveCard(1, "E2"));
            var vrlReports = new[] { new Cl_WarrantyCardReportContainer(A4("E1"), vrlFirst), new Cl_WarrantyCardReportContainer(A5("E2"), vrlSecond) };

            var vrlPages = DatabaseFixture.Printed(() => vrcApi.PrintWarrantyCards(vrlReports), "*Rpt_WarrantyCard*.png");
            Assert.Equal(2, vrlPages.Length);
            // Cutting each name at its last "-p" leaves one distinct prefix, so the mixed A4 and
            // A5 reports went out as one job.
            Assert.Single(vrlPages.Select(p => p.Substring(0, p.LastIndexOf("-p", StringComparison.Ordinal))).Distinct());
            Assert.Equal(new[] { 1, 1 }, new[] { Prints(vrlFirst), Prints(vrlSecond) });

            vrlReports = new[] { new Cl_WarrantyCardReportContainer(A4("E1"), vrlFirst), new Cl_WarrantyCardReportContainer(A4("E2"), vrlSecond) };
            // With a serial given, only that serial becomes printed and no card rows are added.
            Assert.Equal(2, DatabaseFixture.Printed(() => vrcApi.PrintWarrantyCards(vrlReports, "E2", ""), "*Rpt_WarrantyCard*.png").Length);
            Assert.True(vrcApi.CheckIfSerialNumberPrinted("E2"));
            Assert.False(vrcApi.CheckIfSerialNumberPrinted("E1"));
            Assert.Equal(new[] { 1, 1 }, new[] { Prints(vrlFirst), Prints(vrlSecond) });

            // An empty batch writes no pages and does not throw.
            Assert.Empty(DatabaseFixture.Printed(() => vrcApi.PrintWarrantyCards(new Cl_WarrantyCardReportContainer[0]), "*Rpt_WarrantyCard*.png"));
        }

        [Fact]
        public void ACardCountsAsPrintedOnlyWhenEachOfItsSerialsWasPrinted()
        {
            int vrlDocument = SaveCard(1, "F1", "F2");
            var vrlCard = vrcApi.GetWarrantyList(vrlDocument).Single();

            DatabaseFixture.Printed(() => vrcApi.PrintWarrantyCard(A4("F1"), "F1"), "*Rpt_WarrantyCard*.png");
            vrcApi.VerifyIfAllSerialNumberFromWarrantyCardPrinted(vrlCard);
            // One of two serials printed is not enough, so verification logs no card print.
            Assert.Equal(0, Prints(vrlCard.Id));

            DatabaseFixture.Printed(() => vrcApi.PrintWarrantyCard(A4("F2"), "F2"), "*Rpt_WarrantyCard*.png");
            vrcApi.VerifyIfAllSerialNumberFromWarrantyCardPrinted(vrlCard);
            // With both serials printed, verification logs exactly one card print row.
            Assert.Equal(1, Prints(vrlCard.Id));
        }
    }
}
