namespace IssueManagement.DocumentList.View
{
    partial class UC_CompletedDocument
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnPrintRelatedDocuments = new DevExpress.XtraBars.BarButtonItem();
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
            // grcDocuments
            // 
            this.grcDocuments.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grcDocuments.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grcDocuments.Size = new System.Drawing.Size(698, 305);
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
            // colNo
            // 
            this.colNo.FieldName = "";
            // 
            // colValNet
            // 
            this.colValNet.DisplayFormat.FormatString = "c";
            this.colValNet.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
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
            // grpLoadDocument
            // 
            this.grpLoadDocument.Appearance.BackColor = System.Drawing.Color.FromArgb(235, 236, 240);
            this.grpLoadDocument.Appearance.Options.UseBackColor = true;
            this.grpLoadDocument.Size = new System.Drawing.Size(698, 60);
            // 
            // groupControl1
            // 
            this.groupControl1.Appearance.BackColor = System.Drawing.Color.FromArgb(235, 236, 240);
            this.groupControl1.Appearance.Options.UseBackColor = true;
            this.groupControl1.Size = new System.Drawing.Size(698, 70);
            // 
            // frdatTo
            // 
            this.frdatTo.EditValue = null;
            this.frdatTo.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(32, 31, 54);
            this.frdatTo.Properties.Appearance.Options.UseForeColor = true;
            this.frdatTo.Properties.Mask.UseMaskAsDisplayFormat = true;
            // 
            // lblDateTo
            // 
            this.lblDateTo.Appearance.ForeColor = System.Drawing.Color.FromArgb(32, 31, 54);
            // 
            // frdatFrom
            // 
            this.frdatFrom.EditValue = null;
            this.frdatFrom.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(32, 31, 54);
            this.frdatFrom.Properties.Appearance.Options.UseForeColor = true;
            this.frdatFrom.Properties.Mask.UseMaskAsDisplayFormat = true;
            // 
            // lblDateFrom
            // 
            this.lblDateFrom.Appearance.ForeColor = System.Drawing.Color.FromArgb(32, 31, 54);
            // 
            // btnSearch
            // 
            this.btnSearch.Appearance.BackColor = System.Drawing.Color.White;
            this.btnSearch.Appearance.BorderColor = System.Drawing.Color.FromArgb(178, 178, 178);
            this.btnSearch.Appearance.Options.UseBackColor = true;
            this.btnSearch.Appearance.Options.UseBorderColor = true;
            this.btnSearch.Location = new System.Drawing.Point(376, 23);
            this.btnSearch.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.btnSearch.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // vruOperationMenu
            // 
            this.vruOperationMenu.Size = new System.Drawing.Size(146, 435);
            // 
            // btnPrintRelatedDocuments
            // 
            this.btnPrintRelatedDocuments.Caption = "Drukuj dokumenty powiązane";
            this.btnPrintRelatedDocuments.Glyph = global::IssueManagement.Properties.Resources.realvista_electricalappliances_printer_16;
            this.btnPrintRelatedDocuments.Id = 8;
            this.btnPrintRelatedDocuments.Name = "btnPrintRelatedDocuments";
            this.btnPrintRelatedDocuments.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // UC_CompletedDocument
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "UC_CompletedDocument";
            this.Size = new System.Drawing.Size(844, 435);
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

        protected DevExpress.XtraBars.BarButtonItem btnPrintRelatedDocuments;
    }
}
