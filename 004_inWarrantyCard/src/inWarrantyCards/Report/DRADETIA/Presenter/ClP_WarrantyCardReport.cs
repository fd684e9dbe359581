/*
 * Copies a Cl_ReportData onto an I_WarrantyCardReport view, converting the optional sales date to
 * text.
 */
using inWarrantyCards.Report.DRADETIA.Interface;

namespace inWarrantyCards.Report.DRADETIA.Presenter
{
    public class ClP_WarrantyCardReport
    {
        private readonly I_WarrantyCardReport vrcView;

        public ClP_WarrantyCardReport(I_WarrantyCardReport vrpView)
        {
            vrcView = vrpView;
        }

        public void LoadData(Cl_ReportData vrpData)
        {
           vrcView.Company = vrpData.Company;
           vrcView.Model = vrpData.Model;
           vrcView.SerialNumber = vrpData.SerialNumber;
           // The date is written as day-month-year with the time dropped; a null date writes an
           // empty string, which replaces the label's design-time text.
           if (vrpData.SalesDate != null)
           {
               vrcView.SalesDate = vrpData.SalesDate.Value.Date.ToString("dd-MM-yyyy");
           }
           else
           {
               vrcView.SalesDate = string.Empty;
           }
        }
    }
}
