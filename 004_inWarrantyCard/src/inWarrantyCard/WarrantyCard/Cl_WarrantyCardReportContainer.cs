/*
 * Pairs a report with the warranty id it shows, fixed at construction; the printer prints the
 * Report values as one batch and records a card print for each WarrantyId.
 */
using DevExpress.XtraReports.UI;

namespace inWarrantyCard.WarrantyCard
{
    public class Cl_WarrantyCardReportContainer
    {

        #region Members

        private readonly XtraReport vrcReport;

        private readonly int vrcWarrantyId;

        #endregion


        #region Constructors

        public Cl_WarrantyCardReportContainer(XtraReport vrpReport, int vrpWarrantyId)
        {
            vrcReport = vrpReport;

            vrcWarrantyId = vrpWarrantyId;
        }

        #endregion


        #region Public Properties

        public XtraReport Report
        {
            get
            {
                return vrcReport;
            }
        }


        public int WarrantyId
        {
            get
            {
                return vrcWarrantyId;
            }
        }

        #endregion

    }
}
