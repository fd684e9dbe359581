using System.Drawing;
using System.Drawing.Printing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace inWarrantyCards.Report.DRADETIA
{
    partial class Rpt_WarrantyCard_a5
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DetailBand Detail;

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
            this.Detail.HeightF = 320.8333F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // rptxtSalesDate
            // 
            this.rptxtSalesDate.Font = new System.Drawing.Font("Times New Roman", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rptxtSalesDate.LocationFloat = new DevExpress.Utils.PointFloat(87.50021F, 212.5F);
            this.rptxtSalesDate.Name = "rptxtSalesDate";
            this.rptxtSalesDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.rptxtSalesDate.SizeF = new System.Drawing.SizeF(353.1248F, 23F);
            this.rptxtSalesDate.StylePriority.UseFont = false;
            this.rptxtSalesDate.StylePriority.UseTextAlignment = false;
            this.rptxtSalesDate.Text = "Sales date";
            this.rptxtSalesDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // rptxtSerialNumber
            // 
            this.rptxtSerialNumber.Font = new System.Drawing.Font("Times New Roman", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rptxtSerialNumber.LocationFloat = new DevExpress.Utils.PointFloat(87.50009F, 96.16502F);
            this.rptxtSerialNumber.Name = "rptxtSerialNumber";
            this.rptxtSerialNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.rptxtSerialNumber.SizeF = new System.Drawing.SizeF(353.12F, 68F);
            this.rptxtSerialNumber.StylePriority.UseFont = false;
            this.rptxtSerialNumber.StylePriority.UseTextAlignment = false;
            this.rptxtSerialNumber.Text = "Number";
            this.rptxtSerialNumber.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // rptxtModel
            // 
            this.rptxtModel.Font = new System.Drawing.Font("Times New Roman", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rptxtModel.LocationFloat = new DevExpress.Utils.PointFloat(87.50009F, 78.12503F);
            this.rptxtModel.Name = "rptxtModel";
            this.rptxtModel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.rptxtModel.SizeF = new System.Drawing.SizeF(353.1249F, 18.04F);
            this.rptxtModel.StylePriority.UseFont = false;
            this.rptxtModel.StylePriority.UseTextAlignment = false;
            this.rptxtModel.Text = "Model";
            this.rptxtModel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // rptxtCompany
            // 
            this.rptxtCompany.Font = new System.Drawing.Font("Times New Roman", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rptxtCompany.LocationFloat = new DevExpress.Utils.PointFloat(87.50009F, 10.00001F);
            this.rptxtCompany.Name = "rptxtCompany";
            this.rptxtCompany.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.rptxtCompany.SizeF = new System.Drawing.SizeF(353.1249F, 23F);
            this.rptxtCompany.StylePriority.UseFont = false;
            this.rptxtCompany.StylePriority.UseTextAlignment = false;
            this.rptxtCompany.Text = "Company";
            this.rptxtCompany.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // TopMargin
            // 
            this.TopMargin.HeightF = 25F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 25F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Rpt_WarrantyCard_a5
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
            this.Landscape = true;
            this.Margins = new System.Drawing.Printing.Margins(25, 25, 25, 25);
            this.PageHeight = 583;
            this.PageWidth = 827;
            this.PaperKind = System.Drawing.Printing.PaperKind.A5;
            this.Version = "13.2";
            this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(Rpt_WarrantyCard_BeforePrint);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion

        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private XRLabel rptxtCompany;
        private XRLabel rptxtModel;
        private XRLabel rptxtSalesDate;
        private XRLabel rptxtSerialNumber;
    }
}
