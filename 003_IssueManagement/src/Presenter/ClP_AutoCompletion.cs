/*
 * Presenter for completing documents, with two modes chosen by the pa_AutoCompletionMode
 * parameter. In queue mode it loads recent sales orders into vrcDocuments and works through them.
 * For each one it claims the next eligible document by switching its flag to the completing flag,
 * then shows it in a modal form. It stops when the user cancels or nothing is left. In scan mode
 * the typed or scanned number is checked and that one document is shown. The factory created in
 * the constructor is shared by the loaders and released in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IssueManagement.Interface;
using elmeTia.Utilities;
using IssueManagement.Utilities;
using IssueManagementAPI;
using IssueManagementAPI.Components.DocumentsUtilities.Entity;
using System.Windows.Forms;
using elmeTia.Document.Utilities;

namespace IssueManagement.Presenter
{
    public class ClP_AutoCompletion : I_DocumentProduct, IDisposable
    {
        readonly I_AutoCompletion vrcView;
        /// <summary>
        /// Nullable flag ids from the additional parameters. A document qualifies only when its
        /// FlagId equals vrcToCompletionFlag. If vrcCompletingFlag is null, GetNextDocument drops
        /// every candidate and so returns null.
        /// </summary>
        readonly int? vrcToCompletionFlag;
        readonly int? vrcCompletingFlag;
        readonly bool vrcFullScreen;
        readonly bool vrcAutoCompletationMode;
        Cl_IssueManagementFactory vrcIssueManagement;
        /// <summary>
        /// Working queue filled by LoadDocumentsToCompletion and drained by Refresh, so it must be
        /// loaded before Refresh runs.
        /// </summary>
        List<ClE_Document> vrcDocuments;
        public ClP_AutoCompletion(I_AutoCompletion vrpView)
        {
            vrcView = vrpView;
            vrcToCompletionFlag = Cl_Common.Parameters.AddionalParameters.SOToCompletionFlag;
            vrcCompletingFlag = Cl_Common.Parameters.AddionalParameters.SOCompletingFlag;
            // Convert.ToBoolean turns a null parameter into false, so a missing setting means a
            // windowed form and queue mode.
            vrcFullScreen = Convert.ToBoolean(Cl_Common.Parameters["pa_AutoCompletatinFullScreen"]);
            vrcAutoCompletationMode = Convert.ToBoolean(Cl_Common.Parameters["pa_AutoCompletionMode"]);
            vrcIssueManagement = new Cl_IssueManagementFactory(Cl_Connection.ConnectionString,
                                            Cl_Common.Parameters, Cl_Common.Parameters,
                                            Cl_Common.Common.CurrentLicense.System, Cl_ProgramProperties.User.Id);
        }

        public void CheckMode(string vrpDocumentNumber)
        {
            vrcView.AutoCompletationMode = vrcAutoCompletationMode;
            if (vrcAutoCompletationMode)
            {
                Init();
            }
            else
            {
                LoadDocumentsToCompletion();
                Refresh();
            }
        }
        void LoadDocumentsToCompletion()
        {
            vrcView.RefreshVisible = false;
            vrcView.Title = "Kompletacja";
            vrcDocuments = GetSalesOrderToCompletation().ToList();
        }
        public void Refresh()
        {
            vrcView.RefreshVisible = false;
            vrcView.Title = "Kompletacja";
            ClE_Document vrlDocument = new ClE_Document();
            // The placeholder starts out non-null so the loop body runs at least once. The loop
            // ends when GetNextDocument finds no claimable document.
            while (vrlDocument != null)
            {
                vrlDocument = GetNextDocument(vrcDocuments);
                if (vrlDocument != null)
                {
                    // Any dialog result other than OK counts as a cancel. It ends the whole pass,
                    // and the remaining documents wait for the next refresh click, which reloads
                    // the list.
                    if (!CompleteDocument(vrlDocument))
                    {
                        vrcView.Title = "Anulowano kompletację";
                        vrcView.RefreshVisible = true;
                        vrcDocuments.Remove(vrlDocument);
                        return;
                    }
                    vrcDocuments.Remove(vrlDocument);

                }
            }
            vrcView.Title = "Brak dokumentów do kompletacji";
            vrcView.RefreshVisible = true;
        }


        /// <summary>
        /// Komunikat wyświetlany na początku w trybie automatycznym
        /// </summary>
        public void Init()
        {
            vrcView.Title = "Zeskanuj dokument do kompletacji";
            vrcView.RefreshVisible = true;
        }

        public void ShowDocument(string vrpDocumentNumber)
        {
            ClE_Document vrlDocument = GetDocumentByNumber(vrpDocumentNumber);
            if (vrlDocument != null)
            {
                if (!CompleteDocument(vrlDocument))
                {
                    vrcView.Title = "Anulowano kompletację";
                    vrcView.RefreshVisible = true;
                }
            }
        }
        ClE_Document GetDocumentByNumber(string vrpDocumentNumber)
        {
            // Each check throws InvalidOperationException to the caller, in this order: the
            // document exists, it is not completed, it carries the to-completion flag, and it has
            // lines.
            ClE_Document vrlDocument = vrcIssueManagement.CreateDocumentsLoader().LoadDocument(vrpDocumentNumber);
            if (vrlDocument == null)
            {
                throw new InvalidOperationException("Brak dokumentu o podanym numerze.");
            }
            if (vrlDocument.StatusEnum == IssueManagementAPI.Components.DocumentsUtilities.Utilities.E_DocumentStatus.Completed)
            {
                throw new InvalidOperationException("Podany dokument został już skompletowany.");
            }
            if (vrlDocument.FlagId != vrcToCompletionFlag)
            {
                throw new InvalidOperationException("Dokument nie jest przeznaczony do kompletacji.");
            }
            if (!vrcIssueManagement.CreateDocumentsLoader().LinesLoader.LoadExistedLinesFromDocument(vrlDocument, false, false).Any())
            {
                throw new InvalidOperationException("Brak pozycji na dokumencie.");
            }
            return vrlDocument;

        }

        IEnumerable<ClE_Document> GetSalesOrderToCompletation()
        {
            if (Cl_Common.Parameters.DocumentsParameters.ShowSalesOrder)
            {
                // The window covers whole days. For example, with pa_DaysForward = 3 it runs from
                // the start of day D-3 through day D, where D is today.
                return vrcIssueManagement.CreateDocumentsLoader().LoadAllDocuments
                                            (E_Type.SalesOrder, 
                                             DateTime.Now
                                             .AddDays(-Convert.ToInt32(Cl_Common.Parameters["pa_DaysForward"]))
                                             .Date,
                                             DateTime.Now.Date); 
            }
            return Enumerable.Empty<ClE_Document>();
        }
        ClE_Document GetNextDocument(List<ClE_Document> vrpSalesOrderToCompletation)
        {
            using (Cl_IssueManagementFactory vrlIssueManagement = new Cl_IssueManagementFactory(Cl_Connection.ConnectionString,
                                           Cl_Common.Parameters, Cl_Common.Parameters,
                                           Cl_Common.Common.CurrentLicense.System, Cl_ProgramProperties.User.Id))
            {
                // Every candidate's lines are loaded from the database here. OrderByDescending is
                // a stable sort, so the highest PriorityId comes first, and among equal priorities
                // the earliest DraftDate wins.
                ClE_Document vrlDocument = vrpSalesOrderToCompletation
                                                .Where(d => d.FlagId == vrcToCompletionFlag && 
                                                            vrlIssueManagement.CreateDocumentsLoader().LinesLoader.LoadExistedLinesFromDocument(d, false, false).Any())
                                                .OrderBy(d => d.DraftDate)
                                                .OrderByDescending(p => p.PriorityId)
                                                .FirstOrDefault();
                if (vrlDocument != null)
                {
                    elmeTia.Dictionary.Flags.Business.ClM_Flags vrlFlags = new elmeTia.Dictionary.Flags.Business.ClM_Flags();
                    // Changing the flag claims the document and takes it out of the to-completion
                    // set. If the change fails, the document is removed from the list and the
                    // search repeats. The recursion depth is bounded by the list size, because
                    // each call shrinks the list.
                    if (vrcCompletingFlag == null || !vrlFlags.ChangeFlag(Cl_Connection.ConnectionString, vrlDocument.Id, vrcCompletingFlag.Value,string.Empty))
                    {
                        vrpSalesOrderToCompletation.Remove(vrlDocument);
                        return GetNextDocument(vrpSalesOrderToCompletation);
                    }
                }
                return vrlDocument;
            }

        }
        bool CompleteDocument(ClE_Document vrpDocument)
        {
            // The form gets this presenter as its I_DocumentProduct, so it can call back into
            // OnFrmProductClose and FullScreen.
            using (View.Frm_WithExceptionHandle vrlFrmProduct = new View.Frm_WithExceptionHandle(vrpDocument, this, null))
            {
                // Full screen means a maximized window with no border. Otherwise the form is
                // normal-sized and resizable.
                if (vrcFullScreen)
                {
                    vrlFrmProduct.WindowState = FormWindowState.Maximized;
                    vrlFrmProduct.FormBorderStyle = FormBorderStyle.None;
                }
                else
                {
                    vrlFrmProduct.WindowState = FormWindowState.Normal;
                    vrlFrmProduct.FormBorderStyle = FormBorderStyle.Sizable;
                }
                return vrlFrmProduct.ShowDialog() == DialogResult.OK;
            }
        }

        /// <summary>
        /// Interface callback from the product form; no action is taken on close.
        /// </summary>
        public void OnFrmProductClose(ClE_Document vrpDocument)
        {

        }


        public bool FullScreen
        {
            get
            {
                return vrcFullScreen;
            }
        }

        /// <summary>
        /// In scan mode vrpText is the document number to show. In queue mode the text is ignored,
        /// and the list is reloaded before the queue is processed again.
        /// </summary>
        public void RefreshClicked(string vrpText)
        {
            if(vrcAutoCompletationMode)
            {
                ShowDocument(vrpText);
            }
            else
            {
                LoadDocumentsToCompletion();
                Refresh();
            }
        }

        /// <summary>
        /// Only the shared factory is released here. The factories made in GetNextDocument are
        /// disposed by their own using blocks.
        /// </summary>
        public void Dispose()
        {
            vrcIssueManagement.Dispose();
        }
    }
}
