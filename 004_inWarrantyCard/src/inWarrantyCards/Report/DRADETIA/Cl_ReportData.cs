/*
 * Carries the four values shown on a printed warranty card; SalesDate is nullable, so the
 * parameterless constructor leaves it null while the four-argument constructor always sets it.
 */
using System;

namespace inWarrantyCards.Report.DRADETIA
{
    public class Cl_ReportData
    {
        public Cl_ReportData() { }

        public Cl_ReportData(string vrpCompany, string vrpModel, string vrpSerialNumber, DateTime vrpSalesDate)
        {
            Company = vrpCompany;
            Model = vrpModel;
            SerialNumber = vrpSerialNumber;
            SalesDate = vrpSalesDate;
        }

        public string Company { get; set; }
        public string Model { get; set; }
        public string SerialNumber { get; set; }
        public DateTime? SalesDate { get; set; }
    }
}
