using System;
using System.Linq;
using Autofac;
using elmeTia.Document.Utilities;
using elmeTia.Utilities;
using elmeTia.Utilities.MultiSystem.Utilities;
using IssueManagementAPI;
using IssueManagementAPI.Components.IssueManagement.History;
using IssueManagementAPI.InversionOfControl;
using Xunit;

namespace IssueManagement.Tests
{
    /// <summary>
    /// The document list panels' jobs on the sample documents: list, lock check and unlock, ignore and restore.
    /// </summary>
    [Collection("Database")]
    public class DocumentListTests
    {
        private static readonly DateTime vrsFrom = new DateTime(2026, 11, 1), vrsTo = new DateTime(2026, 12, 31);

        public DocumentListTests()
        {
            ModuleState.Set();
        }

        private static Cl_IssueManagementFactory Factory(int vrpUserId = 2)
            => new Cl_IssueManagementFactory(Cl_Connection.ConnectionString, Cl_Common.Parameters, Cl_Common.Parameters, E_SystemType.Integration, vrpUserId);

        private static string[] Uncompleted()
        {
            using (var vrlFactory = Factory())
            {
                var vrlLoader = vrlFactory.CreateDocumentsLoader();
                vrlLoader.SetTypesToLoad(E_Type.SalesOrder);
                return vrlLoader.LoadUncompletedDocuments(vrsFrom, vrsTo).Select(d => d.FullNumber).ToArray();
            }
        }

        [Fact]
        public void AnIgnoredOrderLeavesTheUncompletedListUntilRestored()
        {
            // ZK 3 went into an invoice (realized): the parameters hide it.
            Assert.Contains("ZK 1/2026", Uncompleted());
            Assert.DoesNotContain("ZK 3/2026", Uncompleted());

            using (var vrlScope = Cl_IssueManagementAPIContainerBuilder.GetContainer(Cl_Connection.ConnectionString, Cl_Common.Parameters, Cl_Common.Parameters, 2).BeginLifetimeScope())
                vrlScope.Resolve<I_HistorySaver>().SaveHistoryFromIgnoredDocument(101);
            Assert.DoesNotContain("ZK 1/2026", Uncompleted());

            using (var vrlFactory = Factory())
            using (var vrlScope = Cl_IssueManagementAPIContainerBuilder.GetContainer(Cl_Connection.ConnectionString, Cl_Common.Parameters, Cl_Common.Parameters, 2).BeginLifetimeScope())
                vrlScope.Resolve<I_HistorySaver>().DeleteHistoryForRestoreIgnoredDocument(vrlFactory.CreateDocumentsLoader().GetRelatedDocuments(101));
            Assert.Contains("ZK 1/2026", Uncompleted());
        }

        [Fact]
        public void AShipmentLockedByAnotherUserIsRefusedUntilUnlocked()
        {
            using (var vrlFactory = Factory(1)) vrlFactory.CreateCompletionBlocker().BlockCompletion(305);

            using (var vrlFactory = Factory())
            {
                var vrlChecker = vrlFactory.CreateCompletionBlockadeChecker();
                Assert.True(vrlChecker.IsCompletionBlocked(305, "2").IsBlocked);
                Assert.False(vrlChecker.IsCompletionBlocked(305, "1").IsBlocked);
                Assert.Contains("WZ 5/2026", vrlFactory.CreateDocumentsLoader().LoadCompletingDocuments(vrsFrom, vrsTo).Select(d => d.FullNumber));

                vrlFactory.CreateCompletionBlocker().UnblockCompletion(305);
                Assert.False(vrlChecker.IsCompletionBlocked(305).IsBlocked);
            }
        }
    }
}
