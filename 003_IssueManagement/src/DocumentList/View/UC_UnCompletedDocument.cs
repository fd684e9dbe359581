/*
 * Panel that lists uncompleted documents: it fixes the panel type and base options, passes the
 * document types enabled in settings (via Cl_SupportedDocumentLoader) to the base Init, and
 * refreshes the list when the control loads.
 */
using System;
using System.Linq;
using IssueManagement.DocumentList.Data.SupportedDocument.Load;
using IssueManagement.DocumentList.Data.SupportedDocument.Load.Interface;
using IssueManagement.DocumentList.Presenter;
using IssueManagement.Panel.Enumeration;
using elmeTia.Document.Utilities;

namespace IssueManagement.DocumentList.View
{
    public partial class UC_UnCompletedDocument : UC_DocumentBase
    {
        #region Field(s)

        private readonly I_SupportedDocumentLoader vrcSupportedDocumentLoader;

        #endregion

        #region Constructors

        public UC_UnCompletedDocument()
            : base(true, false, false, E_PanelType.UncompletedDocument)
        {
            InitializeComponent();

            // This must be created before the Init call below, which receives its result as an
            // array of E_Type.
            vrcSupportedDocumentLoader = new Cl_SupportedDocumentLoader();

            Init(
                false, 
                true, 
                false, 
                vrcSupportedDocumentLoader.GetDocumentToDisplay().ToArray());
        }

        #endregion

        #region Overriden method(s)

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // This runs after base.OnLoad, so the base control's load handling completes first.
            // The three arguments are fields not declared in this class.
            Refresh(
                vrcCompleted,
                vrcUncompleted,
                vrcCompletingDocument);
        }

        #endregion
    }
}
