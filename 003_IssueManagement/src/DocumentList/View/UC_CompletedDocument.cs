/*
 * Completed-documents panel on UC_DocumentBase. Both constructors call Init with completed-only
 * flags, and a ClP_CompletedDocument presenter is built from the panel type and document types.
 * Refresh reloads the list with the base's flags.
 */
using DevExpress.XtraBars;
using IssueManagement.DocumentList.Data.SupportedDocument.Load;
using IssueManagement.DocumentList.Data.SupportedDocument.Load.Interface;
using IssueManagement.DocumentList.Presenter;
using IssueManagement.Panel.Enumeration;
using IssueManagement.Properties;
using IssueManagement.Utilities.Cl_Common;
using elmeTia.Controls.ModulesFormManager.BasePanel.Presenter;
using elmeTia.Controls.Utilities;
using elmeTia.Document.Utilities;
using System;
using System.Linq;

namespace IssueManagement.DocumentList.View
{
    public partial class UC_CompletedDocument : UC_DocumentBase
    {
        /// <summary>
        /// Supplies the document types to display; only the parameterless constructor assigns it.
        /// </summary>
        private readonly I_SupportedDocumentLoader vrcSupportedDocumentLoader;

        public UC_CompletedDocument()
        {
            InitializeComponent();
            vrcSupportedDocumentLoader = new Cl_SupportedDocumentLoader();
            vrcPanelType = E_PanelType.CompletedDocuments;
            // In the designer, or with no license loaded, Init is not called here at all.
            if (!Cl_Utilities.IsInDesignMode() && ClH_Common.Common.CurrentLicense != null)
            {
                Init(true, false, false, vrcSupportedDocumentLoader.GetDocumentToDisplay().ToArray());
            }
        }

        /// <summary>
        /// Takes the caller's panel type and document types, but Init still gets completed-only
        /// flags. The list loads here at once, and OnLoad refreshes it again if a license is
        /// present.
        /// </summary>
        public UC_CompletedDocument(bool vrpCompletedDocuments, bool vrpUncompletedDocuments, bool vrpCompletingDocuments, E_PanelType vrpPanelType, params E_Type[] vrpDocumentTypes)
        {
            InitializeComponent();
            vrcPanelType = vrpPanelType;
            Init(true, false, false, vrpDocumentTypes);
            Refresh(vrcCompleted, vrcUncompleted, vrcCompletingDocument);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Without a license the list is never loaded.
            if (ClH_Common.Common.CurrentLicense != null)
                Refresh(vrcCompleted, vrcUncompleted, vrcCompletingDocument);
        }

        protected override ClP_BasePanel CreatePresenter()
        {
            return new ClP_CompletedDocument(this, vrcPanelType, vrcDocumentTypes);
        }

        /// <summary>
        /// The as cast yields null if the base holds a presenter of another type.
        /// </summary>
        private ClP_CompletedDocument Presenter => vrcPresenter as ClP_CompletedDocument;

        public override void SetColumns()
        {
            base.SetColumns();

            // Hidden only for uncompleted-only listings; any other mix of flags leaves the
            // button's visibility as it was.
            if (vrcCompleted == false && vrcUncompleted == true)
            {
                btnPrintRelatedDocuments.Visibility = BarItemVisibility.Never;
            }
        }
    }
}
