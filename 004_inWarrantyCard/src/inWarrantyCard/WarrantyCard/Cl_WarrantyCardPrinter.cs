/*
 * Sends warranty card reports to a printer and then records the print in the database. Single-card
 * printing records either a ClE_WarrantyPrint for the card or a ClE_SerialNumberPrint for one
 * serial; batch printing merges the pages of several reports into the first report's document and
 * prints it once. Every record is written through a new Cl_WarrantyCardMainContext built from the
 * stored user and connection string. In each printing method the print comes before the record, so
 * a failed print leaves no record.
 */
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using elmeTia.Utilities.User.Interface;
using System.Collections.Generic;
using System.Linq;
using inWarrantyCard.DAL;
using inWarrantyCard.DAL.Business;


namespace inWarrantyCard.WarrantyCard
{
    public class Cl_WarrantyCardPrinter
    {

        #region Members

        private readonly I_User vrcUser;

        private readonly string vrcConnectionString;

        #endregion


        #region Constructors

        public Cl_WarrantyCardPrinter(I_User vrpUser, string vrpConnectionString)
        {
            vrcUser = vrpUser;
            vrcConnectionString = vrpConnectionString;
        }


        #endregion


        #region Public Methods

        /// <summary>
        /// A WarrantyId of 0 or less prints the report without writing a card print record.
        /// </summary>
        public void PrintWarrantyCard(XtraReport vrpWarrantyReport, int vrpWarrantyId, string vrpPrinterName)
        {
            PrintReport(vrpWarrantyReport, vrpPrinterName);
            if (vrpWarrantyId > 0)
            {
                AddPrintWarrantyReportInfo(vrpWarrantyId);
            }
        }
        

        public void PrintWarrantyCard(XtraReport vrpWarrantyReport, string vrpSerialNumber, string vrpPrinterName)
        {
            PrintReport(vrpWarrantyReport, vrpPrinterName);

            AddSerialNumberPrintInfo(vrpSerialNumber);
        }

        /// <summary>
        /// An empty list does nothing; otherwise one merged job is printed and one
        /// ClE_WarrantyPrint is added per container, all saved together.
        /// </summary>
        public void PrintWarrantyCards(IEnumerable<Cl_WarrantyCardReportContainer> vrpWarrantyCardReportContainerList, string vrpPrinterName)
        {
            if (vrpWarrantyCardReportContainerList.Any())
            {
                PrintGroupReport(vrpWarrantyCardReportContainerList, vrpPrinterName);
                AddPrintWarrantyReportsInfo(vrpWarrantyCardReportContainerList.Select(wrc => wrc.WarrantyId));
            }
        }

        /// <summary>
        /// Records a single ClE_SerialNumberPrint for the whole batch, not one per card; an empty
        /// list prints and records nothing.
        /// </summary>
        public void PrintWarrantyCards(
            IEnumerable<Cl_WarrantyCardReportContainer> vrpWarrantyCardReportContainerList, 
            string vrpSerialNumber, 
            string vrpPrinterName)
        {
            if (vrpWarrantyCardReportContainerList.Any())
            {
                PrintGroupReport(vrpWarrantyCardReportContainerList, vrpPrinterName);
                AddSerialNumberPrintInfo(vrpSerialNumber);
            }
        }

        /// <summary>
        /// Records a card print without printing anything; the controller calls it once all serial
        /// numbers of the card are printed.
        /// </summary>
        public void SetWarrantyCardAsPrinted(int vrpWarrantyId)
        {
            AddPrintWarrantyReportInfo(vrpWarrantyId);
        }

        #endregion


        #region Private Methods

        /// <summary>
        /// Uses the first container's report as the base: its document is created, the pages of
        /// each other report are appended in list order, and the base is printed. Reports are
        /// compared by reference, so the base report object is never appended to itself.
        /// </summary>
        private void PrintGroupReport(IEnumerable<Cl_WarrantyCardReportContainer> vrpWarrantyCardReportContainerList, string vrpPrinterName)
        {
            var vrlGroupReport = vrpWarrantyCardReportContainerList.First().Report;
            vrlGroupReport.CreateDocument();

            foreach (var vrlReport in vrpWarrantyCardReportContainerList.Select(wcr => wcr.Report).Where(r => r != vrlGroupReport))
            {
                AddPageToGroupReport(vrlGroupReport, vrlReport);
            }

            PrintReport(vrlGroupReport, vrpPrinterName);
        }


        /// <summary>
        /// A printer name other than string.Empty is passed to Print; string.Empty uses the
        /// parameterless Print, which targets the default printer.
        /// </summary>
        private void PrintReport(XtraReport vrpWarrantyReport, string vrpPrinterName)
        {
            var vrlReportPrintTool = new ReportPrintTool(vrpWarrantyReport, false);

            if (vrpPrinterName != string.Empty)
            {
                vrlReportPrintTool.Print(vrpPrinterName);
            }
            else
            {
                vrlReportPrintTool.Print();
            }
        }

        /// <summary>
        /// Writes one ClE_WarrantyPrint for the current user in its own context and saves it
        /// immediately.
        /// </summary>
        private void AddPrintWarrantyReportInfo(int vrpWarrantyId)
        {
            var vrlWarrantyPrintData = new ClE_WarrantyPrint
            {
                WarrantyId = vrpWarrantyId,
                UserIdInsert = vrcUser.Id,
                UserNameInsert = vrcUser.FirstName + " " + vrcUser.LastName,
            };

            using (var vrlWarrantyCardMainContext = new Cl_WarrantyCardMainContext(vrcConnectionString, vrcUser))
            {
                using (var vrlWarrantyCard = new ClM_WarrantyCard(vrlWarrantyCardMainContext))
                {
                    vrlWarrantyCard.AddWarrantyPrintToContext(vrlWarrantyPrintData);
                    vrlWarrantyCard.Save();
                }
            }
        }


        /// <summary>
        /// Writes one ClE_SerialNumberPrint stamped with the current user and the local time from
        /// DateTime.Now.
        /// </summary>
        private void AddSerialNumberPrintInfo(string vrpSerialNumber)
        {
            var vrlSerialNumberPrintInfo = new ClE_SerialNumberPrint
            {
                SerialNumber = vrpSerialNumber,
                UserIdInsert = vrcUser.Id,
                UserNameInsert = vrcUser.FirstName + " " + vrcUser.LastName,
                DateInsert = System.DateTime.Now
            };

            using (var vrlWarrantyCardMainContext = new Cl_WarrantyCardMainContext(vrcConnectionString, vrcUser))
            {
                using (var vrlWarrantyCard = new ClM_WarrantyCard(vrlWarrantyCardMainContext))
                {
                    vrlWarrantyCard.AddWarrantySerialNumberPrint(vrlSerialNumberPrintInfo);
                    vrlWarrantyCard.Save();
                }
            }
        }


        /// <summary>
        /// CreateDocument must run first so the added report has pages to copy into the base
        /// report.
        /// </summary>
        private void AddPageToGroupReport(XtraReport vrpBaseReport, XtraReport vrpNewReportPage)
        {
            vrpNewReportPage.CreateDocument();
            vrpBaseReport.Pages.AddRange(vrpNewReportPage.Pages);
        }


        /// <summary>
        /// All print records go into one context and are saved with one Save call after the loop.
        /// </summary>
        private void AddPrintWarrantyReportsInfo(IEnumerable<int> vrpWarrantyIdList)
        {
            using (var vrlWarrantyCardMainContext = new Cl_WarrantyCardMainContext(vrcConnectionString, vrcUser))
            {
                using (var vrlWarrantyCard = new ClM_WarrantyCard(vrlWarrantyCardMainContext))
                {
                    foreach (int warrantyId in vrpWarrantyIdList)
                    {
                        var vrlWarrantyPrintData = new ClE_WarrantyPrint
                        {
                            WarrantyId = warrantyId,
                            UserIdInsert = vrcUser.Id,
                            UserNameInsert = vrcUser.FirstName + " " + vrcUser.LastName,
                        };

                        vrlWarrantyCard.AddWarrantyPrintToContext(vrlWarrantyPrintData);
                    }

                    vrlWarrantyCard.Save();
                }
            }
        }

        #endregion

    }
}
