using System.Drawing;
using System.Drawing.Printing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace inWarrantyCards.Report.DRADETIA
{
    partial class Rpt_WarrantyCard
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private XRLabel rptxtCompany;
        private XRLabel rptxtModel;
        private XRLabel rptxtSalesDate;
        private XRLabel rptxtSerialNumber;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.rptxtSalesDate = new DevExpress.XtraReports.UI.XRLabel();
            this.rptxtSerialNumber = new DevExpress.XtraReports.UI.XRLabel();
            this.rptxtModel = new DevExpress.XtraReports.UI.XRLabel();
            this.rptxtCompany = new DevExpress.XtraReports.UI.XRLabel();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.rptxtSalesDate,
            this.rptxtSerialNumber,
            this.rptxtModel,
            this.rptxtCompany});
            this.Detail.Dpi = 254F;
            this.Detail.HeightF = 1094.183F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // rptxtSalesDate
            // 
            this.rptxtSalesDate.Dpi = 254F;
            this.rptxtSalesDate.LocationFloat = new DevExpress.Utils.PointFloat(333.2F, 809.4F);
            this.rptxtSalesDate.Name = "rptxtSalesDate";
            this.rptxtSalesDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.rptxtSalesDate.SizeF = new System.Drawing.SizeF(1050.396F, 58.42004F);
            this.rptxtSalesDate.StylePriority.UseTextAlignment = false;
            this.rptxtSalesDate.Text = "Sales date";
            this.rptxtSalesDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // rptxtSerialNumber
            // 
            this.rptxtSerialNumber.Dpi = 254F;
            this.rptxtSerialNumber.LocationFloat = new DevExpress.Utils.PointFloat(333.2F, 413.14F);
            this.rptxtSerialNumber.Multiline = true;
            this.rptxtSerialNumber.Name = "rptxtSerialNumber";
            this.rptxtSerialNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.rptxtSerialNumber.SizeF = new System.Drawing.SizeF(1050.396F, 190.7117F);
            this.rptxtSerialNumber.StylePriority.UseTextAlignment = false;
            this.rptxtSerialNumber.Text = "Number";
            this.rptxtSerialNumber.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // rptxtModel
            // 
            this.rptxtModel.Dpi = 254F;
            this.rptxtModel.LocationFloat = new DevExpress.Utils.PointFloat(333.2F, 335.05F);
            this.rptxtModel.Name = "rptxtModel";
            this.rptxtModel.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.rptxtModel.SizeF = new System.Drawing.SizeF(1050.396F, 58.42001F);
            this.rptxtModel.StylePriority.UseTextAlignment = false;
            this.rptxtModel.Text = "Model";
            this.rptxtModel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // rptxtCompany
            // 
            this.rptxtCompany.Dpi = 254F;
            this.rptxtCompany.LocationFloat = new DevExpress.Utils.PointFloat(333.2F, 105.16F);
            this.rptxtCompany.Name = "rptxtCompany";
            this.rptxtCompany.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.rptxtCompany.SizeF = new System.Drawing.SizeF(1050.396F, 58.42001F);
            this.rptxtCompany.StylePriority.UseTextAlignment = false;
            this.rptxtCompany.Text = "Company";
            this.rptxtCompany.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // TopMargin
            // 
            this.TopMargin.Dpi = 254F;
            this.TopMargin.HeightF = 64F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            this.BottomMargin.Dpi = 254F;
            this.BottomMargin.HeightF = 64F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Rpt_WarrantyCard
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
            this.Dpi = 254F;
            this.Landscape = true;
            this.Margins = new System.Drawing.Printing.Margins(64, 64, 64, 64);
            this.PageHeight = 2100;
            this.PageWidth = 2970;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.ReportUnit = DevExpress.XtraReports.UI.ReportUnit.TenthsOfAMillimeter;
            this.Version = "13.2";
            this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(Rpt_WarrantyCard_BeforePrint);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion
    }
}
