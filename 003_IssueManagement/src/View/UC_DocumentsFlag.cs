/*
 * Provides a document list panel that narrows the base control's document list to the flag ids
 * given in Flag. Assigning DocumentDataSource applies the filter once, so Flag must be set first.
 * Changing Flag later has no effect until the source is assigned again.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using IssueManagement.Panel.Enumeration;
using IssueManagementAPI.Components.DocumentsUtilities.Entity;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace IssueManagement.View
{
    public class UC_DocumentsFlag : DocumentList.View.UC_DocumentBase
    {
        #region Field
        private System.ComponentModel.IContainer components;
        #endregion

        #region Properties

        public override List<ClE_Document> DocumentDataSource
        {
            get
            {
                return base.DocumentDataSource;
            }

            set
            {
                // Keeps a document when Flag is empty or contains its FlagId. For example, Flag
                // {2,5} with documents flagged 1, 2 and 5 keeps the last two, and an empty Flag
                // keeps all three. A null Flag or value makes the LINQ calls throw.
                base.DocumentDataSource = value.Where(d => Flag.Any(x => x == d.FlagId) || !Flag.Any()).ToList<ClE_Document>();
            }
        }

        /// <summary>
        /// Ids used by the DocumentDataSource setter; an empty sequence disables filtering.
        /// </summary>
        public IEnumerable<int> Flag { get; set; }
        #endregion

        public UC_DocumentsFlag(bool vrpCompletedDocuments, bool vrpUncompletedDocuments, bool vrpCompletingDocument,
                                E_PanelType vrpPanelType, params elmeTia.Document.Utilities.E_Type[] vrpDocumentTypes) : base(vrpCompletedDocuments, vrpUncompletedDocuments, vrpCompletingDocument, vrpPanelType, vrpDocumentTypes)
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // The base load runs first so that RefreshPanel works on a control that has already
            // been set up.
            base.OnLoad(e);
            RefreshPanel();
        }


        private BarButtonItem mmiAutoCompletion;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container exists only when components were added, so it is checked
            // before disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.grcDocuments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvDocuments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpLoadDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frdatTo.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frdatTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frdatFrom.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frdatFrom.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // grvDocuments
            // 
            this.grvDocuments.OptionsBehavior.AutoExpandAllGroups = true;
            this.grvDocuments.OptionsBehavior.Editable = false;
            this.grvDocuments.OptionsMenu.EnableColumnMenu = false;
            this.grvDocuments.OptionsMenu.EnableFooterMenu = false;
            this.grvDocuments.OptionsMenu.EnableGroupPanelMenu = false;
            this.grvDocuments.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grvDocuments.OptionsView.ShowAutoFilterRow = true;
            this.grvDocuments.OptionsView.ShowGroupPanel = false;
            // 
            // colValNet
            // 
            this.colValNet.DisplayFormat.FormatString = "c";
            this.colValNet.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // 
            // colStartDate
            // 
            this.colStartDate.DisplayFormat.FormatString = "G";
            this.colStartDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            // 
            // colEndDate
            // 
            this.colEndDate.DisplayFormat.FormatString = "G";
            this.colEndDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            // 
            // colCompletionTime
            // 
            this.colCompletionTime.DisplayFormat.FormatString = "t";
            this.colCompletionTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            // 
            // frdatTo
            // 
            this.frdatTo.EditValue = null;
            this.frdatTo.Properties.Mask.UseMaskAsDisplayFormat = true;
            // 
            // frdatFrom
            // 
            this.frdatFrom.EditValue = null;
            this.frdatFrom.Properties.Mask.UseMaskAsDisplayFormat = true;
            // 
            // UC_DocumentsFlag
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UC_DocumentsFlag";
            ((System.ComponentModel.ISupportInitialize)(this.grcDocuments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvDocuments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpLoadDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frdatTo.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frdatTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frdatFrom.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frdatFrom.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
