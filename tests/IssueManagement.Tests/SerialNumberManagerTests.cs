/*
 * Exercises the serial-number viewer presenter and manager against the shared database, checking
 * that editing or deleting a saved serial number also changes the warranty card of its document. A
 * small Panel class plays the view: it holds what the presenter loads, treats the first loaded row
 * as the selection and reloads through its MenuPresenter. The test saves a serial line and a card
 * holding the same number, edits through a manager resolved from the program's Autofac container,
 * deletes through the presenter, and compares panel rows with card serials after each step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autofac;
using elmeTia.Controls.ModulesFormManager.BasePanel.Presenter;
using elmeTia.Controls.ModulesFormManager.BasePanel.Utilities;
using elmeTia.Utilities;
using inWarrantyCard;
using inWarrantyCard.Container;
using IssueManagement.DAL;
using IssueManagement.DAL.UnitOfWork;
using IssueManagement.InversionOfControl;
using IssueManagement.SerialNumber.Scanner.Utilities;
using IssueManagement.SerialNumber.Viewer.Inteface;
using IssueManagement.SerialNumber.Viewer.Presenter;
using IssueManagement.SerialNumber.Viewer.Utilities;
using Xunit;

namespace IssueManagement.Tests
{
    /// <summary>
    /// The serial-number panel: filtering, and editing and deleting a saved serial number with the
    /// warranty card of its document kept in step.
    /// </summary>
    [Collection("Database")]
    public class SerialNumberManagerTests
    {
        private class Panel : I_OperationMenuGetter, I_SerialNumberPanel
        {
            public ClP_BasePanel MenuPresenter { get; set; }
            public IEnumerable<Cl_SerialNumberLineViewModel> SerialNumbersDataSource { get; set; }
            public string Filter { get; set; }
            /// <summary>
            /// The selection is always the first row, so the filter must narrow the list to the
            /// test's own row; with no data loaded it is null.
            /// </summary>
            public Cl_SerialNumberLineViewModel SelectedSerialNumberLine => SerialNumbersDataSource?.FirstOrDefault();
            /// <summary>
            /// Reloading casts MenuPresenter to the viewer presenter, so it throws if MenuPresenter
            /// is unset or holds another presenter.
            /// </summary>
            public void RefreshDataSource() => ((ClP_SerialNumberViewerPanel)MenuPresenter).LoadDataSource();
        }

        public SerialNumberManagerTests()
        {
            // Runs once per test, since xUnit constructs the class anew for each test.
            ModuleState.Set();
        }

        /// <summary>
        /// Every serial number on every line of every warranty card of document 305, flattened into
        /// one array.
        /// </summary>
        private static string[] CardSerials()
            => new Cl_WarrantyCardAPI(Cl_ProgramProperties.User, Cl_Connection.ConnectionString).GetWarrantyList(305)
                .SelectMany(w => w.WarrantyLineList).SelectMany(l => l.SerialNumberList).Select(s => s.SerialNumber).ToArray();

        [Fact]
        public void EditAndDeleteChangeTheWarrantyCardToo()
        {
            // WZ 5 (went into no other document): its phone line 1020 picked with serial TST-1, and its card.
            using (var vrlUnit = new Cl_IssueManagementUnitOfWork(Cl_Connection.ConnectionString))
            {
                // Committed before the card is written, so the serial line is saved on its own
                // unit of work.
                vrlUnit.SerialNumberLineRepository.Add(new ClE_SerialNumberLine { SystemLineId = 1020, SerialNumber = "TST-1" });
                vrlUnit.Commit();
            }
            var vrlCard = new Cl_WarrantyContainer(305, "WZ 5/2026", 2, new DateTime(2026, 12, 7));
            var vrlCardLine = new Cl_WarrantyLineContainer(1, 1020, 1, "Techno Import S.A.", "5901234123457", "TEL-01", "Telefon X1", null, 1);
            vrlCardLine.AddSerialNumber("TST-1");
            vrlCard.AddWarrantyLine(vrlCardLine);
            new Cl_WarrantyCardAPI(Cl_ProgramProperties.User, Cl_Connection.ConnectionString).InsertWarrantyCard(vrlCard);
            var vrlPanel = new Panel { Filter = "TST-" };
            var vrlPresenter = new ClP_SerialNumberViewerPanel(vrlPanel);
            vrlPresenter.LoadDataSource();
            // The panel must resolve the saved line's document as 305, the id the card was stored
            // under.
            Assert.Equal(305, vrlPanel.SelectedSerialNumberLine.DocumentId);

            // What the panel's edit does once the new number is typed.
            using (var vrlScope = Cl_IssueManagementContainerBuilder.GetContainer().BeginLifetimeScope())
                vrlScope.Resolve<I_SerialNumberManager>().EditSerialNumber(vrlPanel.SelectedSerialNumberLine, " TST-2 ");
            vrlPresenter.LoadDataSource();
            Assert.Equal(new[] { "TST-2" }, vrlPanel.SerialNumbersDataSource.Select(s => s.SerialNumber));
            Assert.Equal(new[] { "TST-2" }, CardSerials());

            // Deletes the selected, that is the first, row; afterwards both the panel list and the
            // card's serials are empty.
            vrlPresenter.DeleteSerialNumber();
            Assert.Empty(vrlPanel.SerialNumbersDataSource);
            Assert.Empty(CardSerials());
        }
    }
}
