/*
 * Declares the operations on warranty cards. They store a warranty document with its lines, list
 * the warranties of a system document and print cards by warranty id, by serial number or from a
 * list of report containers. They also change or remove a serial number on a document line and
 * check whether serial numbers were printed. Each print overload takes an optional printer name as
 * its last parameter.
 */
using inWarrantyCard.Container;
using inWarrantyCard.DAL;
using inWarrantyCard.WarrantyCard;
using DevExpress.XtraReports.UI;
using System.Collections.Generic;

namespace inWarrantyCard {
    public interface I_WarrantyCardAPI {
        void InsertWarrantyCard(Cl_WarrantyContainer vrpWarrantyContainer);
        IEnumerable<ClE_Warranty> GetWarrantyList(int vrpSystemDocumentId);
        void PrintWarrantyCard(XtraReport vrpWarrantyReport, int vrpWarrantyId, string vrpPrinterName = "");
        void PrintWarrantyCard(XtraReport vrpWarrantyReport, string vrpSerialNumber, string vrpPrinterName = "");
        void PrintWarrantyCards(IEnumerable<Cl_WarrantyCardReportContainer> vrpWarrantyCardReportContainerList, string vrpPrinterName = "");
        void PrintWarrantyCards(IEnumerable<Cl_WarrantyCardReportContainer> vrpWarrantyCardReportContainerList, string vrpSerialNumber, string vrpPrinterName = "");
        void EditWarrantySerialNumber(int vrpSystemDocumentId, int vrpDocumentLineId, string vrpOldSerialNumber, string vrpNewSerialNumber);
        void DeleteWarrantySerialNumber(int vrpSystemDocumentId, int vrpDocumentLineId, string vrpSerialNumberToRemove);
        bool CheckIfSerialNumberPrinted(string vrpSerialNumber);
        void VerifyIfAllSerialNumberFromWarrantyCardPrinted(ClE_Warranty vrpWarranty);
    }
}
