/*
 * Binds warranty-card data to the A4 landscape report: the report implements I_WarrantyCardReport,
 * and its presenter writes the data into the report's labels through that interface. Filling
 * happens in the BeforePrint handler wired in InitializeComponent, so the labels are set when
 * printing starts, not in the constructor.
 */
using System.Drawing.Printing;
using DevExpress.XtraReports.UI;
using inWarrantyCards.Report.DRADETIA.Interface;
using inWarrantyCards.Report.DRADETIA.Presenter;

namespace inWarrantyCards.Report.DRADETIA
{
    public partial class Rpt_WarrantyCard : XtraReport, I_WarrantyCardReport
    {
        private readonly ClP_WarrantyCardReport vrcPresenter;
        private readonly Cl_ReportData vrcReportData;
        
        public Rpt_WarrantyCard()
        {
            InitializeComponent();
            vrcPresenter = new ClP_WarrantyCardReport(this);
            // With no data supplied, the report fills itself from these literal values, which is
            // what PRINTTEST prints for the A4 size.
            vrcReportData = new Cl_ReportData
            {
                Company = "FIRMA 7",
                Model = "MODEL 7",
                SalesDate = System.DateTime.Today,
                SerialNumber = "SERIALNUMBER11111111, SERIALNUMBER22222222, SERIALNUMBER33333333, SERIALNUMBER44444444, SERIALNUMBER55555555, SERIALNUMBER11111111, SERIALNUMBER22222222, SERIALNUMBER33333333, SERIALNUMBER44444444, SERIALNUMBER55555555"
            };
        }
        
        public Rpt_WarrantyCard(Cl_ReportData vrpData)
        {
            InitializeComponent();
            vrcPresenter = new ClP_WarrantyCardReport(this);
            // Stored by reference, so changes made to this object before printing show on the
            // card.
            vrcReportData = vrpData;
        }

        private void Rpt_WarrantyCard_BeforePrint(object sender, PrintEventArgs e)
        {
            vrcPresenter.LoadData(vrcReportData);
        }

        #region I_WarrantyCardReport

        /// <summary>
        /// Write-only properties: the presenter sets them and each one replaces the matching
        /// label's text.
        /// </summary>
        public string Company
        {
            set => rptxtCompany.Text = value;
        }
        public string Model
        {
            set => rptxtModel.Text = value;
        }
        public string SerialNumber
        {
            set => rptxtSerialNumber.Text = value;
        }
        public string SalesDate
        {
            set => rptxtSalesDate.Text = value;
        }

        #endregion

    }
}
