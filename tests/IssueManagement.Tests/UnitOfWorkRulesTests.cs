using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.SqlClient;
using System.Linq;
using elmeTia.UnitOfWork.EntityFramework.UnitOfWork;
using IssueManagement.DAL;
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
            private static readonly DbCompiledModel vrcModel = BuildModel();

            static Context()
            {
                System.Data.Entity.Database.SetInitializer<Context>(null);
            }

            public Context() : base(new SqlConnection("Data Source=127.0.0.1;Initial Catalog=none"), vrcModel, true)
            {
            }

            private static DbCompiledModel BuildModel()
            {
                var vrlBuilder = new DbModelBuilder();
                vrlBuilder.Entity<ClE_SerialNumberLine>();
                return vrlBuilder.Build(new DbProviderInfo("System.Data.SqlClient", "2008")).Compile();
            }
        }

        private class UnitOfWork : Cl_EFUnitOfWork, System.IDisposable
        {
            public UnitOfWork() : base("") { }

            protected override DbContext CreateContext(string vrpConnectionString) => new Context();

            public DbContext Tracker => Context;

            public DbEntityEntry[] Changed() => GetModifiedEntries().ToArray();
        }

        private static ClE_SerialNumberLine Tracked(UnitOfWork vrpUnit, int vrpId, string vrpSerial)
        {
            var vrlLine = new ClE_SerialNumberLine { Id = vrpId, SerialNumber = vrpSerial };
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
                vrlUnit.Tracker.ChangeTracker.DetectChanges();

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
                vrlUnit.Attach(vrlSame);
                vrlUnit.Tracker.ChangeTracker.DetectChanges();

                Assert.Equal(new object[] { vrlChanged }, vrlUnit.Changed().Select(e => e.Entity));
                Assert.Equal(EntityState.Unchanged, vrlUnit.Tracker.Entry(vrlSame).State);
            }
        }
    }
}
