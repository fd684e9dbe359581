/*
 * Loads a document's lines with a single Dapper query on a new connection, joining the line view,
 * the document line table and the product table, and returns them in line-id order. When skipping
 * is requested and an ignore attribute is set, products carrying that attribute are left out. When
 * both the caller's flag and the GroupSameProducts parameter are on, lines with the same product
 * and unit of measure are merged into one line with summed quantity and values.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using Dapper;
using elmeTia.Utilities;
using IssueManagementAPI.Components.DocumentsUtilities.Entity;
using IssueManagementAPI.Components.DocumentsUtilities.LinesLoader.Entity;
using IssueManagementAPI.Components.Parameters;

namespace IssueManagementAPI.Components.DocumentsUtilities.LinesLoader
{
    /// <summary>
    /// Pozycje dokumentu z widoku pozycji (ceny po rabacie) z towarem, jego kodem kreskowym i opisem pozycji.
    /// </summary>
    public class Cl_LinesLoader : I_LinesLoader
    {
        private readonly I_IssueManagementParameters vrcParameters;

        public Cl_LinesLoader(I_IssueManagementParameters vrpParameters)
        {
            vrcParameters = vrpParameters;
        }

        /// <summary>
        /// The SQL turns off the NOT EXISTS filter when IgnoreAttribute is 0. That happens when
        /// skipping is off, or when the attribute parameter is empty or 0, because Int then returns
        /// null and ?? turns it into 0.
        /// </summary>
        public IEnumerable<ClE_Product> LoadExistedLinesFromDocument(ClE_Document vrpDocument, bool vrpGroupSameProducts = true, bool vrpSkipIgnoredProducts = true)
        {
            List<ClE_Product> vrlLines;
            using (var vrlConnection = new SqlConnection(Cl_Connection.ConnectionString))
                vrlLines = vrlConnection.Query<ClE_Product>(
                    @"SELECT l.Id, p.ob_DokId AS DocumentId, ISNULL(l.NumberOnCommercialDocument, l.NumberOnWarehouseDocument) AS Lp, l.ProductId,
    t.tw_Symbol AS Symbol, ISNULL(t.tw_Nazwa, p.ob_UslJednNazwa) AS Name, t.tw_PodstKodKresk AS Barcode, l.Quantity, l.UoM,
    CAST(l.PriceNet * l.Quantity AS decimal(18,2)) AS ValueNet, CAST(l.PriceGross * l.Quantity AS decimal(18,2)) AS ValueGross,
    CASE l.ProductKind WHEN 2 THEN N'Usługa' WHEN 8 THEN N'Komplet' ELSE N'Towar' END AS TypeName,
    CAST(CASE WHEN l.ProductKind = 2 THEN 1 ELSE 0 END AS bit) AS IsService, p.ob_Opis AS LineDescription
FROM zzv_ism_DocumentLine l JOIN dok_Pozycja p ON p.ob_Id = l.Id LEFT JOIN tw_Towar t ON t.tw_Id = l.ProductId
WHERE p.ob_DokId = @DocumentId
    AND (@IgnoreAttribute = 0 OR NOT EXISTS (SELECT 1 FROM tw_CechaTw c WHERE c.cht_IdTowar = l.ProductId AND c.cht_IdCecha = @IgnoreAttribute))
ORDER BY l.Id",
                    new { DocumentId = vrpDocument.Id, IgnoreAttribute = vrpSkipIgnoredProducts ? vrcParameters.Main.ProductIgnoreAttribute ?? 0 : 0 }).ToList();

            // If either flag is false, the lines come back ungrouped, in query order.
            if (!vrpGroupSameProducts || !vrcParameters.Main.GroupSameProducts) return vrlLines;
            // Łączone są pozycje tego samego towaru w tej samej jednostce; pozycje bez towaru zostają osobno.
            return vrlLines.GroupBy(l => new { Product = l.ProductId ?? -l.Id, l.UoM }).Select(g =>
            {
                // The first line of each group keeps its Id, Lp, names and description and is
                // changed in place, so the result shares objects with vrlLines. A line with no
                // product is keyed on its negated Id, which keeps product-less lines apart from
                // each other.
                var vrlLine = g.First();
                // Example: product 7 in "szt" with quantity 2 and net 10.00, plus product 7 in
                // "szt" with quantity 3 and net 15.00, becomes one line with the first line's Id,
                // quantity 5 and net 25.00.
                vrlLine.Quantity = g.Sum(l => l.Quantity);
                vrlLine.ValueNet = g.Sum(l => l.ValueNet);
                vrlLine.ValueGross = g.Sum(l => l.ValueGross);
                return vrlLine;
            }).ToList();
        }
    }
}
