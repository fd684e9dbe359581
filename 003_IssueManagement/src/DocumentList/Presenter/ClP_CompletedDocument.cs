/*
 * Presents the list of completed documents: it hands the view, panel type and document types to
 * ClP_Document, builds the operations menu and prints the documents tied to the selected entry.
 * The constructor builds one Cl_IssueManagementFactory from the shared connection, parameters,
 * license system and user id. Both printers reuse the finder and completion printer that this
 * factory creates. PrintRelatedDocuments reads these fields, so it relies on the constructor
 * having run with a license loaded.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IssueManagement.Panel.Enumeration;
using IssueManagement.Print;
using IssueManagement.Print.Interface;
using IssueManagement.Utilities;
using IssueManagementAPI;
using IssueManagementAPI.Components.IssueManagement.DocumentOperations;
using IssueManagementAPI.Components.Parameters;
using IssueManagementAPI.Components.Print.Completion.Interface;
using IssueManagementAPI.Components.PrintSettings.Interface;
using elmeTia.Controls.Loader.Utilities;
using elmeTia.Controls.ModulesFormManager.BasePanel.Utilities;
using elmeTia.Controls.ModulesFormManager.BasePanel.Utilities.Menu;
using elmeTia.Controls.ModulesFormManager.BasePanel.Utilities.Menu.Fluent;
using elmeTia.Document.Utilities;
using elmeTia.Utilities;

namespace IssueManagement.DocumentList.Presenter
{
    using IssueManagement.Properties;
    public class ClP_CompletedDocument : ClP_Document
    {
        #region Field(s)

        /// <summary>
        /// These are set only in the constructor and only when a license exists; otherwise they
        /// stay null.
        /// </summary>
        private readonly I_DocumentFinder vrcDocumentFinder;
        private readonly I_CompletionReportPrinter vrcCompletionReportPrinter;
        private readonly I_CompletionDocumentPrinter vrcCompletionDocumentPrinter;
        private readonly I_IssueManagementParameters vrcParameters;
        private readonly I_SettingsPrinterManager vrcSettingsPrinterManager;
        private readonly I_CompletionPrinter vrcCompletionPrinter;

        #endregion

        #region Constructors

        public ClP_CompletedDocument(
            I_OperationMenuGetter vrpView,
            E_PanelType vrpPanelType,
            params E_Type[] vrpDocumentTypes)
            : base(
                vrpView,
                vrpPanelType,
                vrpDocumentTypes)
        {
            // Without a current license none of the finder or printer fields are assigned; the
            // panel creates this presenter only once a license is loaded (UC_DocumentBase.Init).
            if (Cl_Common.Common.CurrentLicense != null)
            {
                var vrcIssueManagementFactory = new Cl_IssueManagementFactory(
                    Cl_Connection.ConnectionString,
                    Cl_Common.Parameters,
                    Cl_Common.Parameters,
                    Cl_Common.Common.CurrentLicense.System,
                    Cl_ProgramProperties.User.Id);

                // The finder is created once and shared: the report printer and the document
                // printer below both read documents through this same instance.
                vrcDocumentFinder = vrcIssueManagementFactory.CreateDocumentFinder();
                vrcParameters = vrcIssueManagementFactory.Parameters;
                vrcSettingsPrinterManager = vrcIssueManagementFactory.CreateSettingsPrintManager();
                vrcCompletionPrinter = vrcIssueManagementFactory.CreateCompletionPrinter();
                vrcCompletionReportPrinter = new Cl_CompletionReportPrinter(vrcDocumentFinder);
                // This printer also receives vrcCompletionPrinter, so printing of generated
                // documents goes through the factory's completion printer.
                vrcCompletionDocumentPrinter = new Cl_CompletionDocumentPrinter(
                    vrcDocumentFinder,
                    vrcCompletionPrinter);
            }
        }

        #endregion

        #region Virtual method(s)

        #region Public method

        /// <summary>
        /// Does nothing when no document is selected. Otherwise it builds a Cl_Loader action that
        /// holds up to two independent print jobs for the selected document: the report first, then
        /// the generated documents.
        /// </summary>
        public virtual void PrintRelatedDocuments()
        {
            if (vrcView.SelectedDocument == null)
            {
                return;
            }

            var vrcLoader = new Cl_Loader(x =>
            {
                // The setting is read by raw key rather than a typed property. The flag goes
                // through Convert.ToBoolean, and the options value goes through Convert.ToInt32
                // before the cast to E_PrintOptions. A stored value that cannot convert therefore
                // throws when the action runs.
                if (Convert.ToBoolean(Cl_Common.Parameters["pa_PrintAfterCompletionStarted"]))
                {
                    vrcCompletionReportPrinter.PrintDocument(
                        vrcView.SelectedDocument,
                        (E_PrintOptions)Convert.ToInt32(Cl_Common.Parameters["pa_PrintAfterCompletionStartedOptions"]),
                        vrcSettingsPrinterManager.GetPrinterName());
                }

                // This is checked separately from the flag above, so with both settings on, the
                // selected document gets both the report and its generated documents printed.
                if (Cl_Common.Parameters.PrintParameters.AutoPrintAfterCompletionEnded)
                {
                    vrcCompletionDocumentPrinter.PrintGeneratedDocument(
                    vrcView.SelectedDocument);
                }
            })
            {
                Sfera = true
            };

            // Execute is given the Polish wait text for printing documents.
            vrcLoader.Execute("Trwa drukowanie dokumentów. Proszę czekać");
        }

        #endregion

        /// <summary>
        /// Builds two groups with the fluent creator, each item pairing a caption and an icon with
        /// a click handler. Each AddItem is closed by EndCreateItem and each group by
        /// EndCreateGroup, which returns the chain to the level above, before GetOperationMenu
        /// produces the result.
        /// </summary>
        public override IEnumerable<I_PanelMenuGroup> CreateMenu()
        {
            return new Cl_OperationMenuCreator().AddGroup("Dokumenty")
                                .AddItem("Pokaż dokument")
                                    .SetClickAction(ShowCompletedDocument)
                                    .SetIcon(Resources.clip_16)
                                .EndCreateItem()
                                .AddItem("Przywróć ignorowany dokument")
                                    .SetClickAction(RestoreIgnoreDocument)
                                    .SetIcon(Resources.arrow_left_16)
                                .EndCreateItem()
                                .AddItem("Drukuj powiązane dokumenty")
                                    .SetClickAction(PrintRelatedDocuments)
                                    .SetIcon(Resources.print_16)
                                .EndCreateItem()
                            .EndCreateGroup()
                            .AddGroup("Wydruk")
                                .AddItem("Pokaż wydruk")
                                    .SetClickAction(ShowPrint)
                                    .SetIcon(Resources.print_16)
                                .EndCreateItem()
                                .AddItem("Drukuj karty gwarancyjne")
                                    .SetClickAction(PrintWarriantyCards)
                                    .SetIcon(Resources.print_16)
                                .EndCreateItem()
                           .EndCreateGroup().GetOperationMenu();
        }

        #endregion
    }
}
