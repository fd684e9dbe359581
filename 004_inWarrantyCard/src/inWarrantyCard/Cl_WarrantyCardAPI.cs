/*
 * Exposes warranty-card operations (inserting, listing, printing, editing and deleting serial
 * numbers, print-status checks) as one facade that forwards each call to a new
 * Cl_WarrantyCardControler. The only state kept between calls is the user and connection string
 * given at construction, which are handed to every controller it creates. PRINTTEST is separate:
 * it prints one of the two report layouts directly through DevExpress without going through the
 * controller.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraReports.UI;
using elmeTia.Utilities.User.Interface;
using inWarrantyCard.Container;
using inWarrantyCard.DAL;
using inWarrantyCard.WarrantyCard;
using inWarrantyCards.Report.DRADETIA;

namespace inWarrantyCard
{
    public class Cl_WarrantyCardAPI : I_WarrantyCardAPI
    {
        /// <summary>
        /// Set only by the two-argument constructor and passed unchanged to each controller; the
        /// parameterless constructor leaves this and the connection string null.
        /// </summary>
        private readonly I_User vrcUser;
        private readonly string vrcConnectionString;

        public Cl_WarrantyCardAPI() { }

        public Cl_WarrantyCardAPI(I_User vrpUser, string vrpConnectionString)
        {
            vrcUser = vrpUser;
            vrcConnectionString = vrpConnectionString;
        }

        public void InsertWarrantyCard(Cl_WarrantyContainer vrpWarrantyContainer)
        {
            // A fresh controller per call means no controller state carries from one call to the
            // next.
            var mrcWarrantyCardControler = new Cl_WarrantyCardControler(vrcUser, vrcConnectionString);
            mrcWarrantyCardControler.InsertWarrantyCard(vrpWarrantyContainer);
        }

        public IEnumerable<ClE_Warranty> GetWarrantyList(int vrpSystemDocumentId)
        {
            var mrcWarrantyCardControler = new Cl_WarrantyCardControler(vrcUser, vrcConnectionString);
            // ToList enumerates the controller's result before returning, so the caller gets a
            // filled list rather than a deferred sequence.
            return mrcWarrantyCardControler.GetWarrantyList(vrpSystemDocumentId).ToList();
        }
        
        /// <summary>
        /// The empty-string printer name is passed through unchanged; this overload identifies the
        /// card by warranty id, the next one by serial number.
        /// </summary>
        public void PrintWarrantyCard(XtraReport vrpWarrantyReport, int vrpWarrantyId, string vrpPrinterName = "")
        {
            var mrcWarrantyCardControler = new Cl_WarrantyCardControler(vrcUser, vrcConnectionString);
            mrcWarrantyCardControler.PrintWarrantyCard(vrpWarrantyReport, vrpWarrantyId, vrpPrinterName);
        }

        public void PrintWarrantyCard(XtraReport vrpWarrantyReport, string vrpSerialNumber, string vrpPrinterName = "")
        {
            var mrcWarrantyCardControler = new Cl_WarrantyCardControler(vrcUser, vrcConnectionString);
            mrcWarrantyCardControler.PrintWarrantyCard(vrpWarrantyReport, vrpSerialNumber, vrpPrinterName);
        }

        public void PrintWarrantyCards(IEnumerable<Cl_WarrantyCardReportContainer> vrpWarrantyCardReportContainerList,
            string vrpPrinterName = "")
        {
            // Any() throws on a null sequence; on an empty one no controller is created and
            // nothing is sent to print.
            if (vrpWarrantyCardReportContainerList.Any())
            {
                var mrcWarrantyCardControler = new Cl_WarrantyCardControler(vrcUser, vrcConnectionString);
                mrcWarrantyCardControler.PrintWarrantyCards(vrpWarrantyCardReportContainerList, vrpPrinterName);
            }
        }

        public void PrintWarrantyCards(IEnumerable<Cl_WarrantyCardReportContainer> vrpWarrantyCardReportContainerList,
            string vrpSerialNumber, string vrpPrinterName = "")
        {
            // Same empty-list guard as the overload above; the serial number is forwarded
            // alongside the list.
            if (vrpWarrantyCardReportContainerList.Any())
            {
                var mrcWarrantyCardControler = new Cl_WarrantyCardControler(vrcUser, vrcConnectionString);
                mrcWarrantyCardControler.PrintWarrantyCards(vrpWarrantyCardReportContainerList, vrpSerialNumber, vrpPrinterName);
            }
        }

        public void EditWarrantySerialNumber(int vrpSystemDocumentId, int vrpDocumentLineId, string vrpOldSerialNumber, string vrpNewSerialNumber)
        {
            var mrcWarrantyCardControler = new Cl_WarrantyCardControler(vrcUser, vrcConnectionString);
            mrcWarrantyCardControler.EditWarrantySerialNumber(vrpSystemDocumentId, vrpDocumentLineId, vrpOldSerialNumber, vrpNewSerialNumber);
        }

        public void DeleteWarrantySerialNumber(int vrpSystemDocumentId, int vrpDocumentLineId, string vrpSerialNumberToRemove)
        {
            var mrcWarrantyCardControler = new Cl_WarrantyCardControler(vrcUser, vrcConnectionString);
            mrcWarrantyCardControler.DeleteWarrantySerialNumber(vrpSystemDocumentId, vrpDocumentLineId, vrpSerialNumberToRemove);
        }

        public bool CheckIfSerialNumberPrinted(string vrpSerialNumber)
        {
            var mrcWarrantyCardControler = new Cl_WarrantyCardControler(vrcUser, vrcConnectionString);
            return mrcWarrantyCardControler.CheckIfSerialNumberPrinted(vrpSerialNumber);
        }

        public void VerifyIfAllSerialNumberFromWarrantyCardPrinted(ClE_Warranty vrpWarranty)
        {
            var mrcWarrantyCardControler = new Cl_WarrantyCardControler(vrcUser, vrcConnectionString);
            // Delegates to SetWarrantyCardAsPrinted with the whole warranty object; nothing is
            // returned, so the outcome shows only through the controller's side effects.
            mrcWarrantyCardControler.SetWarrantyCardAsPrinted(vrpWarranty);
        }

        /// <summary>
        /// Numbered from 1, so the default value 0 matches neither member.
        /// </summary>
        public enum E_WarrantyCardReportSize
        {
            A4 = 1,
            A5 = 2
        }

        public void PRINTTEST(E_WarrantyCardReportSize vrpSize)
        {
            // Each case builds its report with the parameterless constructor, so the card shows
            // the literal values set there, and sends it through ReportPrintTool.Print to the
            // default printer; a value other than A4 or A5 matches no case and prints nothing.
            switch (vrpSize)
            {
                case E_WarrantyCardReportSize.A4:
                    var mrcWarrantyCardReport = new Rpt_WarrantyCard();
                    var mrcReportPrintToolMaxi = new DevExpress.XtraReports.UI.ReportPrintTool(mrcWarrantyCardReport, false);
                    mrcReportPrintToolMaxi.Print();
                    break;

                case E_WarrantyCardReportSize.A5:
                    var mrcWarrantyCardReportA5 = new Rpt_WarrantyCard_a5();
                    var mrcReportPrintToolMiddle = new DevExpress.XtraReports.UI.ReportPrintTool(mrcWarrantyCardReportA5, false);
                    mrcReportPrintToolMiddle.Print();
                    break;
            }
        }
    }
}
