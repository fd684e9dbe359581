/*
 * Checks the entity-framework unit of work's rollback and modified-entry rules through the EF
 * change tracker alone. A private DbContext gets a model built in code for the serial-number line
 * entity only, with provider and version given so no server is asked, plus a connection the tests
 * never use. A private UnitOfWork subclass swaps in that context and exposes it and the modified
 * entries to the tests. The second class runs the program's unit of work on the shared database:
 * the related-document procedure, the collective-invoice function import, committing, finding and
 * deleting serial numbers, and batch deletes of document buffers.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.SqlClient;
using System.Linq;
using elmeTia.UnitOfWork.EntityFramework.UnitOfWork;
using elmeTia.Utilities;
using IssueManagement.DAL;
using IssueManagement.DAL.UnitOfWork;
using Xunit;

namespace IssueManagement.Tests
{
    /// <summary>
    /// 005's unit of work over a context whose model is built here (no database is touched: only
    /// the change tracker is used).
    /// </summary>
    public class UnitOfWorkRulesTests
    {
        private class Context : DbContext
        {
            /// <summary>
            /// Built once for the type and shared by every context instance, so the model is
            /// compiled a single time.
            /// </summary>
            private static readonly DbCompiledModel vrcModel = BuildModel();

            static Context()
            {
                // A null initializer stops EF from checking or creating a database for this
                // context.
                System.Data.Entity.Database.SetInitializer<Context>(null);
            }

            /// <summary>
            /// The true argument makes the context own the connection and dispose it with itself.
            /// </summary>
            public Context() : base(new SqlConnection("Data Source=127.0.0.1;Initial Catalog=none"), vrcModel, true)
            {
            }

            private static DbCompiledModel BuildModel()
            {
                var vrlBuilder = new DbModelBuilder();
                vrlBuilder.Entity<ClE_SerialNumberLine>();
                // The "2008" manifest token together with the provider name lets Build run without
                // connecting to ask for the server version; Compile gives the DbCompiledModel the
                // constructor needs.
                return vrlBuilder.Build(new DbProviderInfo("System.Data.SqlClient", "2008")).Compile();
            }
        }

        private class UnitOfWork : Cl_EFUnitOfWork, System.IDisposable
        {
            /// <summary>
            /// The empty connection string reaches the base class, but CreateContext below ignores
            /// it.
            /// </summary>
            public UnitOfWork() : base("") { }

            protected override DbContext CreateContext(string vrpConnectionString) => new Context();

            /// <summary>
            /// Exposes the base class's Context so tests can reach the change tracker.
            /// </summary>
            public DbContext Tracker => Context;

            public DbEntityEntry[] Changed() => GetModifiedEntries().ToArray();
        }

        private static ClE_SerialNumberLine Tracked(UnitOfWork vrpUnit, int vrpId, string vrpSerial)
        {
            var vrlLine = new ClE_SerialNumberLine { Id = vrpId, SerialNumber = vrpSerial };
            // Attaching as Unchanged records the given values as originals, so a later edit counts
            // as a change against them.
            vrpUnit.Tracker.Entry(vrlLine).State = EntityState.Unchanged;
            return vrlLine;
        }

        [Fact]
        public void RollBackRestoresTheValuesOfChangedEntities()
        {
            using (var vrlUnit = new UnitOfWork())
            {
                var vrlLine = Tracked(vrlUnit, 5, "SN-1");
                vrlLine.SerialNumber = "SN-2";
                // Plain entities are compared with their snapshot only when DetectChanges runs, so
                // the edit is registered as Modified before RollBack.
                vrlUnit.Tracker.ChangeTracker.DetectChanges();

                // Rollback must put back the original "SN-1" and leave the entry Unchanged.
                vrlUnit.RollBack();

                Assert.Equal("SN-1", vrlLine.SerialNumber);
                Assert.Equal(EntityState.Unchanged, vrlUnit.Tracker.Entry(vrlLine).State);
            }
        }

        [Fact]
        public void OnlyEntitiesWithChangedValuesCountAsModified()
        {
            using (var vrlUnit = new UnitOfWork())
            {
                var vrlChanged = Tracked(vrlUnit, 5, "SN-1");
                vrlChanged.SerialNumber = "SN-2";
                var vrlSame = Tracked(vrlUnit, 6, "SN-3");
                // Attaching an entity that is already tracked and unedited must leave it
                // Unchanged.
                vrlUnit.Attach(vrlSame);
                vrlUnit.Tracker.ChangeTracker.DetectChanges();

                Assert.Equal(new object[] { vrlChanged }, vrlUnit.Changed().Select(e => e.Entity));
                Assert.Equal(EntityState.Unchanged, vrlUnit.Tracker.Entry(vrlSame).State);
            }
        }
    }

    /// <summary>
    /// 005's unit of work on the stand-in database: repositories, Commit, the Dapper procedure call and the EF
    /// function import that the program runs.
    /// </summary>
    [Collection("Database")]
    public class UnitOfWorkTests
    {
        /// <summary>
        /// Static so the documents are inserted once per test process.
        /// </summary>
        private static bool vrsLoaded;
        private readonly string vrcConnectionString;

        /// <summary>Collective invoice FS 98001 over WZ 98002 and WZ 98003 (and ZK 98004), FS 98005 alone.</summary>
        public UnitOfWorkTests(DatabaseFixture vrpDatabase)
        {
            vrcConnectionString = vrpDatabase.ConnectionString;
            // Set for every test; the saved serial number later carries this user's id 3 and name.
            Cl_ProgramProperties.User = new WarrantyCardTests.User();
            if (vrsLoaded) return;
            vrsLoaded = true;
            vrpDatabase.Sql(@"INSERT INTO dok_Dokument (dok_Id, dok_Typ, dok_Podtyp, dok_NrPelny, dok_DoDokId) VALUES
                (98001, 2, 5, N'FS 98001', NULL), (98002, 11, 0, N'WZ 98002', 98001), (98003, 11, 0, N'WZ 98003', 98001), (98004, 16, 0, N'ZK 98004', 98001),
                (98005, 2, 0, N'FS 98005', NULL)");
        }

        [Fact]
        public void TheRelatedDocumentComesFromItsProcedureThroughDapper()
        {
            using (var vrlUnit = new Cl_IssueManagementUnitOfWork(vrcConnectionString))
            {
                // WZ 98002 points at 98001 through dok_DoDokId, so the procedure returns one row
                // with that invoice's id and number.
                var vrlRelated = vrlUnit.GetRalatedDocumentNumber(98002).Single();
                Assert.Equal(new object[] { 98001, "FS 98001" }, new object[] { vrlRelated.Id, vrlRelated.DocumentNumber });
                // FS 98005 has no related document, yet the procedure still returns one row, with
                // id 0.
                Assert.Equal(0, vrlUnit.GetRalatedDocumentNumber(98005).Single().Id);
            }
        }

        [Fact]
        public void TheDocumentsOfAKindInACollectiveInvoiceComeFromTheFunctionImport()
        {
            using (var vrlUnit = new Cl_IssueManagementUnitOfWork(vrcConnectionString))
            {
                // Kind 11 selects the two WZ documents and leaves ZK 98004 of kind 16 out; an
                // invoice with no such documents gives an empty list.
                Assert.Equal(new[] { "WZ 98002", "WZ 98003" }, vrlUnit.CollectiveInvoiceRelatedDocumentsList(98001, 11).Select(d => d.FullNumber));
                Assert.Empty(vrlUnit.CollectiveInvoiceRelatedDocumentsList(98005, 11));
            }
        }

        [Fact]
        public void ACommittedSerialNumberCarriesTheUserAndServerTimeAndIsFoundAndDeleted()
        {
            // The insert time is checked against local time with 5 s of slack on each side.
            var vrlStart = DateTime.Now.AddSeconds(-5);
            using (var vrlUnit = new Cl_IssueManagementUnitOfWork(vrcConnectionString))
            {
                vrlUnit.SerialNumberLineRepository.Add(new ClE_SerialNumberLine { SystemLineId = 98011, SerialNumber = "SN-U1" });
                // Commit returns the number of rows written, here the single serial line.
                Assert.Equal(1, vrlUnit.Commit());
            }

            using (var vrlUnit = new Cl_IssueManagementUnitOfWork(vrcConnectionString))
            {
                var vrlLine = vrlUnit.SerialNumberLineRepository.Find(s => s.SystemLineId == 98011).Single();
                // UserIdInsert and UserNameInsert come from the user set in the constructor, and
                // Timestamp equals DateInsert.
                Assert.Equal(new object[] { "SN-U1", 3, "Anna Nowak", vrlLine.DateInsert }, new object[] { vrlLine.SerialNumber, vrlLine.UserIdInsert, vrlLine.UserNameInsert, vrlLine.Timestamp });
                Assert.InRange(vrlLine.DateInsert, vrlStart, DateTime.Now.AddSeconds(5));
                // Assert.Same holds because one unit of work returns the instance it already
                // tracks; a range starting at vrlStart includes the line, one ending at vrlStart
                // excludes it.
                Assert.Same(vrlLine, vrlUnit.SerialNumberLineRepository.GetSerialNumbers(vrlStart, null).Single(s => s.SerialNumber == "SN-U1"));
                Assert.Empty(vrlUnit.SerialNumberLineRepository.GetSerialNumbers(null, vrlStart).Where(s => s.SerialNumber == "SN-U1"));

                vrlUnit.SerialNumberLineRepository.Delete(vrlLine);
                vrlUnit.Commit();
            }

            // A fresh unit of work confirms the delete was committed, looking the line up by its
            // serial text.
            using (var vrlUnit = new Cl_IssueManagementUnitOfWork(vrcConnectionString))
                Assert.Empty(vrlUnit.SerialNumberLineRepository.GetSerialNumbers("SN-U1"));
        }

        [Fact]
        public void ADocumentsBufferIsDeletedWithItsSerialNumbersAndOtherDocumentsKeepTheirs()
        {
            using (var vrlUnit = new Cl_IssueManagementUnitOfWork(vrcConnectionString))
            {
                // Two buffers for document 98001 and one for 98005, each carrying one serial
                // buffer named "SB-" plus its document id.
                foreach (var vrlDocument in new[] { 98001, 98001, 98005 })
                {
                    var vrlBuffer = new ClE_Buffer { UserId = 3, SystemDocumentId = vrlDocument, ProductId = 1, LineId = 1, Quantity = 2 };
                    vrlBuffer.BufferedSerialNumbers.Add(new ClE_SerialNumberBuffer { SerialNumber = "SB-" + vrlDocument });
                    vrlUnit.BufferRepository.Add(vrlBuffer);
                }
                vrlUnit.Commit();
            }

            using (var vrlUnit = new Cl_IssueManagementUnitOfWork(vrcConnectionString))
            {
                var vrlIds = vrlUnit.BufferRepository.Find(b => b.SystemDocumentId == 98001).Select(b => b.Id).ToList();
                // The serial buffers are removed by their buffers' ids before the buffers are
                // removed by document; Commit returns 4 = 2 buffers + 2 serial buffers.
                vrlUnit.SerialNumberBufferRepository.BatchDelete(vrlIds);
                vrlUnit.BufferRepository.BatchDelete(98001);
                Assert.Equal(4, vrlUnit.Commit());
            }

            using (var vrlUnit = new Cl_IssueManagementUnitOfWork(vrcConnectionString))
            {
                // Filtered to ids from 98001 and the "SB-" prefix so rows written by other tests
                // are ignored.
                Assert.Equal(new[] { 98005 }, vrlUnit.BufferRepository.GetAll().Select(b => b.SystemDocumentId).Where(d => d >= 98001));
                Assert.Equal(new[] { "SB-98005" }, vrlUnit.SerialNumberBufferRepository.GetSerialNumbers().Select(s => s.SerialNumber).Where(s => s.StartsWith("SB-")));
            }
        }
    }
}
