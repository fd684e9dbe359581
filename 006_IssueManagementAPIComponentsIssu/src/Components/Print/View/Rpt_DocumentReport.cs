/*
 * Builds a DevExpress report in code as one detail band of stacked labels: header, the document's
 * lines, then a footer with the printing user and time. Every line goes through AddLine, which
 * places a label at the running vertical offset and then advances it, so the order of calls is the
 * order on the page. Descriptions can come from product records, and in protocol mode serial
 * numbers are loaded with a single query and listed under their lines.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using Dapper;
using DevExpress.XtraReports.UI;
using IssueManagement.DAL;
using IssueManagementAPI.Components.DocumentsUtilities.Entity;
using IssueManagementAPI.Components.DocumentsUtilities.LinesLoader;
using IssueManagementAPI.Components.Parameters;
using IssueManagementAPI.Components.UserGetter;

namespace IssueManagementAPI.Components.Print.View
{
    /// <summary>
    /// Wydruk kompletacji dokumentu: nagłówek i pozycje do skompletowania (kod kreskowy, usługi i opis z
    /// kartoteki towaru zamiast opisu pozycji wg parametrów wydruku); jako protokół kompletacji także
    /// przebieg kompletacji i numery seryjne pozycji.
    /// Jedna etykieta na wiersz wydruku.
    /// </summary>
    public class Rpt_DocumentReport : XtraReport
    {
        /// <summary>
        /// The only band, which holds every label; vrcTop is the y offset where the next label
        /// goes.
        /// </summary>
        private readonly DetailBand vrcDetail = new DetailBand { HeightF = 0f };
        private float vrcTop;

        public Rpt_DocumentReport(ClE_Document vrpDocument, I_IssueManagementParameters vrpParameters, I_WarrantyCardParameters vrpWarrantyCardParameters,
            int vrpUserId, string vrpConnectionString, bool vrpCompletionReport = false)
        {
            Bands.Add(vrcDetail);
            // The title is 30 high, and the other lines use the default height of 20.
            AddLine((vrpCompletionReport ? "Protokół kompletacji: " : "Kompletacja: ") + vrpDocument.FullNumber, new Font("Arial", 14f, FontStyle.Bold), 30f);
            AddLine("Kontrahent: " + vrpDocument.CustomerFullName);
            AddLine("Data wystawienia: " + vrpDocument.DraftDate.ToString("dd-MM-yyyy"));
            if (!string.IsNullOrEmpty(vrpDocument.Remarks)) AddLine("Uwagi: " + vrpDocument.Remarks);
            // The line with the completing user and times appears only in a protocol, and only
            // when a start date exists.
            if (vrpCompletionReport && vrpDocument.StartDate.HasValue)
                AddLine(string.Format("Kompletował: {0}, {1:dd-MM-yyyy HH:mm} - {2:HH:mm}", vrpDocument.User, vrpDocument.StartDate, vrpDocument.EndDate));
            // Leaves a 10-unit gap between the header and the lines.
            vrcTop += 10f;

            var vrlPrint = vrpParameters.PrintParameters;
            // The loader's defaults apply: lines are grouped when the parameter allows and ignored
            // products are skipped. Services stay only when PrintShowService is on.
            var vrlLines = new Cl_LinesLoader(vrpParameters).LoadExistedLinesFromDocument(vrpDocument).Where(l => !l.IsService || vrlPrint.PrintShowService).ToList();
            // Runs one query per line that has a product, on one connection. A null tw_Opis clears
            // the description, and lines without a product keep their own description.
            if (vrlPrint.PrintDescFromProduct)
                using (var vrlConnection = new SqlConnection(vrpConnectionString))
                    foreach (var vrlLine in vrlLines.Where(l => l.ProductId.HasValue))
                        vrlLine.LineDescription = vrlConnection.ExecuteScalar<string>("SELECT tw_Opis FROM tw_Towar WHERE tw_Id = @Id", new { Id = vrlLine.ProductId });
            // Queried only in a protocol with at least one line; otherwise the list stays empty
            // and no serial numbers are printed.
            var vrlSerialNumbers = vrpCompletionReport && vrlLines.Any() ? LoadSerialNumbers(vrpConnectionString, vrlLines.Select(l => l.Id)) : new List<ClE_SerialNumberLine>();
            foreach (var vrlLine in vrlLines)
            {
                // "0.###" prints up to three decimals with no trailing zeros. For example, Lp 3,
                // symbol A1, name Cable, quantity 2.500 and unit m prints "3. A1 Cable - 2 m"
                // (with a decimal separator from the current culture when one is needed).
                AddLine(string.Format("{0}. {1} {2} - {3:0.###} {4}", vrlLine.Lp, vrlLine.Symbol, vrlLine.Name, vrlLine.Quantity, vrlLine.UoM)
                    + (vrlPrint.PrintShowBarcode && !string.IsNullOrEmpty(vrlLine.Barcode) ? ", kod: " + vrlLine.Barcode : string.Empty));
                // The description is printed, indented, only when it is not empty and differs from
                // the name.
                if (!string.IsNullOrEmpty(vrlLine.LineDescription) && vrlLine.LineDescription != vrlLine.Name) AddLine("     " + vrlLine.LineDescription);
                // With grouping, vrlLine.Id is the id of the group's first line, so only serials
                // stored under that id are listed.
                var vrlSerials = vrlSerialNumbers.Where(s => s.SystemLineId == vrlLine.Id).Select(s => s.SerialNumber).ToList();
                if (vrlSerials.Any()) AddLine("     Numery seryjne: " + string.Join(", ", vrlSerials));
            }

            vrcTop += 10f;
            // If no user is found, the name part prints as empty.
            var vrlUser = new Cl_UserLoader(vrpConnectionString).LoadUser(vrpUserId);
            AddLine(string.Format("Wydrukował: {0}, {1:dd-MM-yyyy HH:mm}", vrlUser?.FullName, DateTime.Now));
        }

        private void AddLine(string vrpText, Font vrpFont = null, float vrpHeight = 20f)
        {
            // Labels are a fixed 650 wide, and the font is Arial 9 when none is given.
            vrcDetail.Controls.Add(new XRLabel { Text = vrpText, Font = vrpFont ?? new Font("Arial", 9f), LocationFloat = new DevExpress.Utils.PointFloat(0f, vrcTop), SizeF = new SizeF(650f, vrpHeight) });
            vrcTop += vrpHeight;
        }

        private static List<ClE_SerialNumberLine> LoadSerialNumbers(string vrpConnectionString, IEnumerable<int> vrpLineIds)
        {
            // Dapper expands the IN @Ids list into one parameter per id, and ORDER BY Id keeps
            // serials in stored order.
            using (var vrlConnection = new SqlConnection(vrpConnectionString))
                return vrlConnection.Query<ClE_SerialNumberLine>("SELECT SystemLineId, SerialNumber FROM zzt_ism_SerialNumberLine WHERE SystemLineId IN @Ids ORDER BY Id", new { Ids = vrpLineIds.ToList() }).ToList();
        }
    }
}
