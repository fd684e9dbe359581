/*
 * Presents a serial-number list: it loads lines into the view using the view's filter and offers
 * menu actions that work on the selected line. Each of those actions does nothing when no line is
 * selected. Each action resolves its services from a new Autofac lifetime scope that is disposed
 * when the action ends. Editing and deleting refresh the view only after the manager call
 * succeeds, and they log manager failures, as printing does. Showing a document rethrows its
 * failure instead. CreateMenu uses the settings to decide which of these actions are offered.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Autofac;
using elmeTia.Controls.ModulesFormManager.BasePanel.Presenter;
using elmeTia.Controls.ModulesFormManager.BasePanel.Utilities;
using elmeTia.Controls.ModulesFormManager.BasePanel.Utilities.Menu;
using elmeTia.Controls.ModulesFormManager.BasePanel.Utilities.Menu.Fluent;
using elmeTia.Utilities;
using IssueManagement.DAL.UnitOfWork;
using IssueManagement.InversionOfControl;
using IssueManagement.SerialNumber.Scanner.Utilities;
using IssueManagement.SerialNumber.Scanner.View;
using IssueManagement.SerialNumber.Viewer.Inteface;
using IssueManagement.SerialNumber.Viewer.Utilities;
using IssueManagement.Utilities;
using IssueManagementAPI.Components.WarrantyCard;

namespace IssueManagement.SerialNumber.Viewer.Presenter
{
    using IssueManagement.Properties;
    public class ClP_SerialNumberViewerPanel : ClP_BasePanel
    {
        /// <summary>
        /// Kept as the menu-getter type passed to the base; the View property casts it to the panel
        /// interface.
        /// </summary>
        private readonly I_OperationMenuGetter vrcView;

        public ClP_SerialNumberViewerPanel(I_OperationMenuGetter vrpView)
            : base(vrpView)
        {
            vrcView = vrpView;
        }       

        public void LoadDataSource()
        {
            // SQL errors, Win32 errors and timeouts all show the same timeout warning and leave
            // the current data source unchanged. Any other exception propagates to the caller.
            try
            {
                using (I_IssueManagementUnitOfWork vrlUnit = new Cl_IssueManagementUnitOfWork(Cl_Connection.ConnectionString))
                {
                    Cl_SerialNumbersLoader vrlLoader = new Cl_SerialNumbersLoader(vrlUnit);
                    // ToList runs inside the using block, so the lines are fully read before the
                    // unit of work is disposed.
                    var vrlSource = vrlLoader.LoadSerialNumbers(View.Filter).ToList();

                    View.SerialNumbersDataSource = vrlSource;
                }
            }
            catch (SqlException)
            {
                Cl_Common.Messages.Warning("Upłynął limit czasu oczekiwania.");
            }
            catch (System.ComponentModel.Win32Exception)
            {
                Cl_Common.Messages.Warning("Upłynął limit czasu oczekiwania.");
            }
            catch (System.TimeoutException)
            {
                Cl_Common.Messages.Warning("Upłynął limit czasu oczekiwania.");
            }
        }

        public void ShowSelectedDocument()
        {
            // The document is shown on an STA thread. An exception there is caught inside the
            // delegate and stored here, so it can be rethrown below on the calling thread.
            Exception vrlException = null;
            if (View.SelectedSerialNumberLine != null)
            {
                Cl_Common.StartInSTAThread(() =>
                {
                    try
                    {
                        using (var vrlScope = Cl_IssueManagementContainerBuilder.GetContainer().BeginLifetimeScope())
                        {
                            var vrlDocumentFactory = vrlScope.Resolve<elmeTia.SystemInterfaces.Document.I_DocumentFactory>();
                            // A MainDocumentId of null or 0 falls back to DocumentId. For example,
                            // MainDocumentId 0 with DocumentId 15 opens document 15, while
                            // MainDocumentId 42 opens document 42.
                            int vrlDocumentId = View.SelectedSerialNumberLine.MainDocumentId == null || View.SelectedSerialNumberLine.MainDocumentId == 0 ?
                                View.SelectedSerialNumberLine.DocumentId : Convert.ToInt32(View.SelectedSerialNumberLine.MainDocumentId);
                            vrlDocumentFactory.ShowDocument(vrlDocumentId, true);
                        }
                    }
                    catch (Exception vrlEx)
                    {
                        vrlException = vrlEx;
                    }
                });
            }

            if (vrlException != null)
            {
                throw vrlException;
            }
        }

        public void PrintWarrantyCard()
        {
            if (View.SelectedSerialNumberLine != null)
            {
                try
                {
                    using (var vrlScope = Cl_IssueManagementContainerBuilder.GetContainer().BeginLifetimeScope())
                    {
                        I_WarrantyPrinterManager vrlWarrantyCardPrinter = vrlScope.Resolve<I_WarrantyPrinterManager>();
                        // Here only a null MainDocumentId falls back to DocumentId; any value
                        // present is used, 0 included.
                        int vrlDocumentId = View.SelectedSerialNumberLine.MainDocumentId.HasValue ? View.SelectedSerialNumberLine.MainDocumentId.Value : View.SelectedSerialNumberLine.DocumentId;
                        // The printer name comes from the print settings manager, resolved from
                        // the same scope.
                        string vrlPrinterName = vrlScope.Resolve<IssueManagementAPI.Components.PrintSettings.Interface.I_SettingsPrinterManager>().GetPrinterName();
                        vrlWarrantyCardPrinter.PrintSerialNumber(vrlDocumentId, View.SelectedSerialNumberLine.SerialNumber, vrlPrinterName);
                    }
                }
                catch (Exception vrlEx)
                {
                    // Failures go to the log handler and are not rethrown to the menu action.
                    Cl_Common.Log.HandleException(vrlEx);
                }
            }
        }

        public void EditSerialNumber()
        {
            if (View.SelectedSerialNumberLine != null)
            {
                // Stays null unless the dialog closes with OK, which skips the edit on cancel. The
                // form is disposed before any database work starts.
                string vrlScannedCode = null;
                using (Frm_SerialNumberChanger vrlSerialNumberChanger = new Frm_SerialNumberChanger(View.SelectedSerialNumberLine))
                {
                    if (vrlSerialNumberChanger.ShowDialog() == DialogResult.OK)
                    {
                        vrlScannedCode = vrlSerialNumberChanger.ScannedCode;
                    }
                }

                if (vrlScannedCode != null)
                {
                    try
                    {
                        using (var vrlScope = Cl_IssueManagementContainerBuilder.GetContainer().BeginLifetimeScope())
                        {
                            I_SerialNumberManager vrlSerManag = vrlScope.Resolve<I_SerialNumberManager>();
                            vrlSerManag.EditSerialNumber(View.SelectedSerialNumberLine, vrlScannedCode);
                        }

                        // Reached only when the manager call did not throw, so a failed edit
                        // leaves the list as it was.
                        View.RefreshDataSource();
                    }
                    catch (Exception vrlEx)
                    {
                        Cl_Common.Log.HandleException(vrlEx);
                    }
                }
            }
        }

        public void DeleteSerialNumber()
        {
            if (View.SelectedSerialNumberLine != null)
            {
                // Nothing is deleted unless the user confirms the question that names the selected
                // serial number.
                if (Cl_Common.Messages.Question(String.Format("Czy na pewno chcesz usunąć numer seryjny: {0}", View.SelectedSerialNumberLine.SerialNumber)))
                {
                    try
                    {
                        using (var vrlScope = Cl_IssueManagementContainerBuilder.GetContainer().BeginLifetimeScope())
                        {
                            I_SerialNumberManager vrlSerManag = vrlScope.Resolve<I_SerialNumberManager>();
                            vrlSerManag.DeleteSerialNumber(View.SelectedSerialNumberLine);
                        }

                        View.RefreshDataSource();
                    }
                    catch (Exception vrlEx)
                    {
                        Cl_Common.Log.HandleException(vrlEx);
                    }
                }
            }
        }

        #region Panel Base

        /// <summary>
        /// The document group is always added. The serial-number group requires
        /// HandleSerialNumbers. The print group requires HandleWarrantyCards and an existing
        /// warranty-card program.
        /// </summary>
        public override IEnumerable<I_PanelMenuGroup> CreateMenu()
        {
            Cl_OperationMenuCreator vrlOperation = new Cl_OperationMenuCreator();
            vrlOperation.AddGroup("Dokumenty")
                .AddItem("Wyświetl dokument")
                    .SetClickAction(ShowSelectedDocument)
                    .SetIcon(Resources.clip_16)
                .EndCreateItem().EndCreateGroup();



            if (Cl_Common.Parameters.SerialNumbersParameters.HandleSerialNumbers)
            {
                vrlOperation.AddGroup("Numer seryjny")
                    .AddItem("Edytuj numer seryjny")
                        .SetClickAction(EditSerialNumber)
                        .SetIcon(Resources.edit_16)
                    .EndCreateItem()
                    .AddItem("Usuń numer seryjny")
                        .SetClickAction(DeleteSerialNumber)
                        .SetIcon(Resources.delete_16)
                    .EndCreateItem()
                .EndCreateGroup();
            }

            if (Cl_Common.Parameters.IntegrationParameters.HandleWarrantyCards && Cl_Common.Parameters.IntegrationParameters.IsWarrantyCardProgramExists())
            {
                vrlOperation.AddGroup("Wydruk")
                    .AddItem("Drukuj kartę gwarancyjną")
                        .SetClickAction(PrintWarrantyCard)
                        .SetIcon(Resources.print_16)
                    .EndCreateItem()
                .EndCreateGroup();
            }

            return vrlOperation.GetOperationMenu();
        }

        public I_SerialNumberPanel View
        {
            // The as cast yields null when the view given to the constructor does not implement
            // I_SerialNumberPanel, and every member access through View then throws
            // NullReferenceException.
            get { return vrcView as I_SerialNumberPanel; }
        }

        #endregion
    }
}
