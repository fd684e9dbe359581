/*
 * Finds the warranty cards stored for a document and prints them through the warranty-card API,
 * building each report with the injected report creator. PrintWarrantyCards reads the cards of the
 * document's DocumentRelativeId when that is nonzero, or else of its own Id, and prints one report
 * per card line with all of that line's serial numbers. PrintSerialNumber prints one line's report
 * carrying only the requested number. Both methods ask the wrapper for the API on each call and
 * throw InvalidOperationException when nothing is found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraReports.UI;
using inWarrantyCard.DAL;
using inWarrantyCard.WarrantyCard;
using IssueManagementAPI.Components.DocumentsUtilities.Entity;
using IssueManagementAPI.Components.IssueManagement.CompletionManagers.EndManager.EndCompletionDatabaseActions.WarriantyCards;

namespace IssueManagementAPI.Components.WarrantyCard
{
    /// <summary>
    /// Drukuje karty gwarancyjne (jedna karta na pozycję karty) zapisane dla dokumentu głównego: tego, do
    /// którego dokument trafił, albo samego dokumentu.
    /// </summary>
    public interface I_WarrantyPrinterManager
    {
        void PrintWarrantyCards(ClE_Document vrpDocument, string vrpPrinterName);

        /// <summary>
        /// Drukuje kartę z jednym numerem seryjnym z kart dokumentu głównego.
        /// </summary>
        void PrintSerialNumber(int vrpMainDocumentId, string vrpSerialNumber, string vrpPrinterName);
    }

    public class Cl_WarrantyPrinterManager : I_WarrantyPrinterManager
    {
        private readonly I_WarriantyCardAPIWrapper vrcAPIWrapper;
        private readonly I_WarrantyReportCreator vrcReportCreator;

        public Cl_WarrantyPrinterManager(I_WarriantyCardAPIWrapper vrpAPIWrapper, I_WarrantyReportCreator vrpReportCreator)
        {
            vrcAPIWrapper = vrpAPIWrapper;
            vrcReportCreator = vrpReportCreator;
        }

        public void PrintWarrantyCards(ClE_Document vrpDocument, string vrpPrinterName)
        {
            var vrlAPI = vrcAPIWrapper.GetAPI();
            // Id 15 with DocumentRelativeId 9 reads the cards of document 9. Each report carries
            // its card's Id, so a card with three lines gives three reports with the same Id.
            var vrlReports = vrlAPI.GetWarrantyList(vrpDocument.DocumentRelativeId != 0 ? vrpDocument.DocumentRelativeId : vrpDocument.Id)
                .SelectMany(w => w.WarrantyLineList.Select(l => new Cl_WarrantyCardReportContainer(CreateReport(w, l, l.SerialNumberList.Select(s => s.SerialNumber)), w.Id)))
                .ToList();
            if (!vrlReports.Any()) throw new InvalidOperationException(string.Format("Dokument {0} nie ma kart gwarancyjnych.", vrpDocument.FullNumber));
            vrlAPI.PrintWarrantyCards(vrlReports, vrpPrinterName);
        }

        public void PrintSerialNumber(int vrpMainDocumentId, string vrpSerialNumber, string vrpPrinterName)
        {
            var vrlAPI = vrcAPIWrapper.GetAPI();
            // The first line in list order that holds exactly this serial number wins; matches on
            // later lines are ignored.
            var vrlCard = vrlAPI.GetWarrantyList(vrpMainDocumentId).SelectMany(w => w.WarrantyLineList.Select(l => new { Warranty = w, Line = l }))
                .FirstOrDefault(c => c.Line.SerialNumberList.Any(s => s.SerialNumber == vrpSerialNumber));
            if (vrlCard == null) throw new InvalidOperationException(string.Format("Brak karty gwarancyjnej z numerem seryjnym {0}.", vrpSerialNumber));
            vrlAPI.PrintWarrantyCard(CreateReport(vrlCard.Warranty, vrlCard.Line, new[] { vrpSerialNumber }), vrpSerialNumber, vrpPrinterName);
        }

        /// <summary>
        /// Serial numbers are joined with ", ", and the card's IssueDate is passed as the sales
        /// date.
        /// </summary>
        private XtraReport CreateReport(ClE_Warranty vrpWarranty, ClE_Line vrpLine, IEnumerable<string> vrpSerialNumbers)
            => vrcReportCreator.CreateReport(vrpLine.Manufacturer, vrpLine.Name, string.Join(", ", vrpSerialNumbers), vrpWarranty.IssueDate);
    }
}
