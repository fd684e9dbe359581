using System;
using DevExpress.XtraReports.UI;
using inWarrantyCards.Report.DRADETIA;

namespace IssueManagementAPI.Components.WarrantyCard
{
    /// <summary>
    /// Tworzy raport karty gwarancyjnej: producent, model, numery seryjne i data sprzedaży.
    /// </summary>
    public interface I_WarrantyReportCreator
    {
        XtraReport CreateReport(string vrpCompany, string vrpModel, string vrpSerialNumbers, DateTime vrpSalesDate);
    }

    /// <summary>
    /// Karta gwarancyjna DRADETIA (A4).
    /// </summary>
    public class Cl_DRADETIAWarrantyReportCreator : I_WarrantyReportCreator
    {
        public XtraReport CreateReport(string vrpCompany, string vrpModel, string vrpSerialNumbers, DateTime vrpSalesDate)
            => new Rpt_WarrantyCard(new Cl_ReportData(vrpCompany, vrpModel, vrpSerialNumbers, vrpSalesDate));
    }
}
