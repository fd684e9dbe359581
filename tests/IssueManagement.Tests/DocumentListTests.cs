/*
 * Drives the document-list presenter through a small panel class instead of a form, so each test
 * reads the presenter's output straight from the list it assigns. The presenter fills the panel's
 * DocumentDataSource, and SelectedDocument picks from that list by the Selected number. A test
 * therefore chooses the row to act on by setting Selected before calling the presenter.
 * ModuleState.Set runs for every test, so the user, licence and recording message sink are in
 * place before any presenter call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using elmeTia.Controls.ModulesFormManager.BasePanel.Presenter;
using elmeTia.Controls.ModulesFormManager.BasePanel.Utilities;
using elmeTia.Document.Utilities;
using elmeTia.Utilities;
using elmeTia.Utilities.MultiSystem.Utilities;
using IssueManagement.DocumentList.Presenter;
using IssueManagement.Interface;
using IssueManagement.Panel.Enumeration;
using IssueManagementAPI;
using IssueManagementAPI.Components.DocumentsUtilities.Entity;
using Xunit;

namespace IssueManagement.Tests
{
    /// <summary>
    /// The document list panels' presenter on the sample documents: lists, lock check and unlock, ignore
    /// and restore.
    /// </summary>
    [Collection("Database")]
    public class DocumentListTests
    {
        /// <summary>
        /// Supplies the values the presenter reads from a panel: a constant date range and
        /// Uncompleted always true. RefreshList does nothing, so only explicit
        /// LoadProductDataSource calls change the list.
        /// </summary>
        private class Panel : I_OperationMenuGetter, I_Document
        {
            public ClP_BasePanel MenuPresenter { get; set; }
            public List<ClE_Document> DocumentDataSource { get; set; }
            public DateTime DateFrom => new DateTime(2026, 11, 1);
            public DateTime DateTo => new DateTime(2026, 12, 31);
            public string Selected { get; set; }
            /// <summary>
            /// Looks the selected row up by full number in the list from the last load. It yields
            /// null when that load did not include the number.
            /// </summary>
            public ClE_Document SelectedDocument => DocumentDataSource.FirstOrDefault(d => d.FullNumber == Selected);
            public bool WarriantyCardsExists { get; set; }
            public bool Uncompleted => true;
            public void RefreshList() { }

            public string[] Numbers => DocumentDataSource.Select(d => d.FullNumber).ToArray();
        }

        public DocumentListTests()
        {
            ModuleState.Set();
        }

        [Fact]
        public void AnIgnoredOrderLeavesTheUncompletedListUntilRestored()
        {
            var vrlPanel = new Panel { Selected = "ZK 1/2026" };
            var vrlPresenter = new ClP_Document(vrlPanel, E_PanelType.UncompletedDocument, E_Type.SalesOrder);
            vrlPresenter.LoadProductDataSource(false, true, false);
            // ZK 3 went into an invoice (realized): the parameters hide it.
            Assert.Contains("ZK 1/2026", vrlPanel.Numbers);
            Assert.DoesNotContain("ZK 3/2026", vrlPanel.Numbers);

            vrlPresenter.IgnoreDocument();
            vrlPresenter.LoadProductDataSource(false, true, false);
            Assert.DoesNotContain("ZK 1/2026", vrlPanel.Numbers);

            // Reloads with other flags before restoring, so the list again holds ZK 1 for
            // SelectedDocument to find. The restore acts on that selection, and the final reload
            // with the first flags shows ZK 1 back in the uncompleted list.
            vrlPresenter.LoadProductDataSource(true, false, false);
            vrlPresenter.RestoreIgnoreDocument();
            vrlPresenter.LoadProductDataSource(false, true, false);
            Assert.Contains("ZK 1/2026", vrlPanel.Numbers);
        }

        [Fact]
        public void AShipmentLockedByAnotherUserIsRefusedUntilUnlocked()
        {
            // Blocks completion of document id 305 through a separate factory that is disposed at
            // once. The assertions that follow rely on that id being WZ 5 and on the block
            // belonging to a user other than ModuleState's user 2.
            using (var vrlFactory = new Cl_IssueManagementFactory(Cl_Connection.ConnectionString, Cl_Common.Parameters, Cl_Common.Parameters, E_SystemType.Integration, 1))
                vrlFactory.CreateCompletionBlocker().BlockCompletion(305);
            var vrlPanel = new Panel { Selected = "WZ 5/2026" };
            var vrlPresenter = new ClP_Document(vrlPanel, E_PanelType.CompletingDocuments, E_Type.WarehouseShipment);
            vrlPresenter.LoadProductDataSource(true, false, true);
            Assert.True(vrlPresenter.IsDocumentBlocked());

            // UnblockDocument reports through Cl_Common.Messages, which ModuleState points at its
            // recorder, so the success text is read back from Told.
            vrlPresenter.UnblockDocument();
            Assert.Equal("Poprawnie odblokowano dokument.", ModuleState.Messages.Told);
            Assert.False(vrlPresenter.IsDocumentBlocked());
        }
    }
}
