using IssueManagement.DocumentList.Data.SupportedDocument.Load;
using IssueManagement.DocumentList.Data.SupportedDocument.Load.Interface;
using IssueManagement.DocumentList.Presenter;
using IssueManagement.Panel.Enumeration;
using elmeTia.Controls.ModulesFormManager.BasePanel.Presenter;
using elmeTia.Document.Utilities;
using System;
using System.Linq;
using System.Windows.Forms;

namespace IssueManagement.DocumentList.View
{
    public partial class UC_CompletingDocuments : UC_DocumentBase
    {
        private readonly I_SupportedDocumentLoader vrcSupportedDocumentLoader;

        /// <summary>
        /// Parameterless constructor for the designer: it sets only the panel type and loads no
        /// documents.
        /// </summary>
        public UC_CompletingDocuments()
        {
            vrcPanelType = E_PanelType.CompletingDocuments;
            InitializeComponent();
        }

        /// <summary>
        /// The flags passed to the base are used for its setup; Init then restricts the view to the
        /// supported document types, and Refresh lists by the caller's completing flag (the main
        /// window passes true: documents being picked).
        /// </summary>
        public UC_CompletingDocuments(bool vrpCompletedDocuments, bool vrpUncompletedDocuments, bool vrpCompletingDocuments, E_PanelType vrpPanelType, params E_Type[] vrpDocumentTypes) : base(vrpCompletedDocuments,
               vrpUncompletedDocuments, vrpCompletingDocuments, vrpPanelType, vrpDocumentTypes)
        {
            InitializeComponent();
            vrcSupportedDocumentLoader = new Cl_SupportedDocumentLoader();
            // Init must run before Refresh so the document types and flags that Refresh reads are
            // set.
            Init(true, false, false, vrcSupportedDocumentLoader.GetDocumentToDisplay().ToArray());
            Refresh(vrcCompleted, vrcUncompleted, vrpCompletingDocuments);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        /// <summary>
        /// Uses the general document presenter, built with the panel type and document types
        /// already set.
        /// </summary>
        protected override ClP_BasePanel CreatePresenter()
        {
            return new ClP_Document(this, vrcPanelType, vrcDocumentTypes);
        }
    }
}
