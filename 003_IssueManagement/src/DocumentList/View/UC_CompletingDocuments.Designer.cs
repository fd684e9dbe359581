namespace IssueManagement.DocumentList.View
{
    partial class UC_CompletingDocuments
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
            // btnSearch
            // 
            this.btnSearch.Appearance.BackColor = System.Drawing.Color.White;
            this.btnSearch.Appearance.BorderColor = System.Drawing.Color.FromArgb(178, 178, 178);
            this.btnSearch.Appearance.Options.UseBackColor = true;
            this.btnSearch.Appearance.Options.UseBorderColor = true;
            this.btnSearch.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.btnSearch.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // UC_CompletingDocuments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UC_CompletingDocuments";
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
    }
}
