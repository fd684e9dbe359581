using System;
using System.Linq;
using Autofac;
using elmeTia.Utilities;
using inWarrantyCard;
using inWarrantyCard.Container;
using IssueManagement.DAL;
using IssueManagement.DAL.UnitOfWork;
using IssueManagement.InversionOfControl;
using IssueManagement.SerialNumber.Scanner.Utilities;
using IssueManagement.SerialNumber.Viewer.Utilities;
using Xunit;

namespace IssueManagement.Tests
{
    /// <summary>
    /// Editing and deleting a saved serial number keeps the warranty card of its document in step.
    /// </summary>
    [Collection("Database")]
    public class SerialNumberManagerTests
    {
        public SerialNumberManagerTests()
        {
            ModuleState.Set();
        }

        private static Cl_SerialNumberLineViewModel Line(string vrpSerialNumber)
        {
            using (var vrlUnit = new Cl_IssueManagementUnitOfWork(Cl_Connection.ConnectionString))
                return new Cl_SerialNumbersLoader(vrlUnit).LoadSerialNumbers(vrpSerialNumber).SingleOrDefault();
        }

        private static string[] CardSerials()
            => new Cl_WarrantyCardAPI(Cl_ProgramProperties.User, Cl_Connection.ConnectionString).GetWarrantyList(305)
                .SelectMany(w => w.WarrantyLineList).SelectMany(l => l.SerialNumberList).Select(s => s.SerialNumber).ToArray();

        private static void Manage(Action<I_SerialNumberManager> vrpAction)
        {
            using (var vrlScope = Cl_IssueManagementContainerBuilder.GetContainer().BeginLifetimeScope()) vrpAction(vrlScope.Resolve<I_SerialNumberManager>());
        }

        [Fact]
        public void EditAndDeleteChangeTheWarrantyCardToo()
        {
            // WZ 5 (went into no other document): its phone line 1020 picked with serial TST-1, and its card.
            using (var vrlUnit = new Cl_IssueManagementUnitOfWork(Cl_Connection.ConnectionString))
            {
                vrlUnit.SerialNumberLineRepository.Add(new ClE_SerialNumberLine { SystemLineId = 1020, SerialNumber = "TST-1" });
                vrlUnit.Commit();
            }
            var vrlCard = new Cl_WarrantyContainer(305, "WZ 5/2026", 2, new DateTime(2026, 12, 7));
            var vrlCardLine = new Cl_WarrantyLineContainer(1, 1020, 1, "Techno Import S.A.", "5901234123457", "TEL-01", "Telefon X1", null, 1);
            vrlCardLine.AddSerialNumber("TST-1");
            vrlCard.AddWarrantyLine(vrlCardLine);
            new Cl_WarrantyCardAPI(Cl_ProgramProperties.User, Cl_Connection.ConnectionString).InsertWarrantyCard(vrlCard);

            Manage(m => m.EditSerialNumber(Line("TST-1"), " TST-2 "));
            Assert.Null(Line("TST-1"));
            Assert.Equal(305, Line("TST-2").DocumentId);
            Assert.Equal(new[] { "TST-2" }, CardSerials());

            Manage(m => m.DeleteSerialNumber(Line("TST-2")));
            Assert.Null(Line("TST-2"));
            Assert.Empty(CardSerials());
        }
    }
}
