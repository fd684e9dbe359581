/*
 * Reads products and price levels from the sales system's tables with Dapper. Where turns a
 * product filter into a WHERE clause plus named parameters, and both product queries append it.
 * GetProduct reuses that same clause and parameter set for three queries: products, prices and
 * summed stock. It then joins the three results in memory by product Id. LoadAttributes fills one
 * product's attribute list.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Dapper;
using elmeTia.Document.Price;
using elmeTia.Product.Entity;
using elmeTia.Product.FilterHelpers;
using elmeTia.Product.Utilities;
using elmeTia.Utilities;

namespace elmeTia.Product.Business
{
    /// <summary>
    /// Odczyt produktów (towarów) i poziomów cen z bazy systemu sprzedaży.
    /// </summary>
    public class ClM_Product
    {
        /// <summary>
        /// Nazwane poziomy cen (1..10); poziom 0, cena bazowa, nie jest poziomem do wyboru.
        /// </summary>
        public IEnumerable<ClE_ProductPriceLevel> ProductPriceLevelList()
        {
            // ToList runs inside the using block, so the rows are read before the connection is
            // disposed.
            using (var vrlConnection = new SqlConnection(Cl_Connection.ConnectionString))
            {
                // A NULL markup comes back as 0. Rows whose tpc_Id is at or below the base level
                // are left out.
                return vrlConnection.Query<ClE_ProductPriceLevel>(
                    "SELECT tpc_Id AS Id, tpc_Nazwa AS Name, ISNULL(tpc_Narzut, 0) AS Markup, tpc_Waluta AS Currency FROM tc_PoziomCeny WHERE tpc_Id > @BaseLevel ORDER BY tpc_Id",
                    new { BaseLevel = (int)E_PriceLevel.BasePrice }).ToList();
            }
        }

        /// <summary>
        /// Wiersze listy produktów spełniających filtr (symbol i nazwa - fragment, grupa, rodzaj i cecha - 0 to każda,
        /// status stanu - -1 to każdy, identyfikatory - pusta lista to wszystkie), według symbolu.
        /// </summary>
        public IEnumerable<ClE_ProductViewModel> LoadProductsViewModels(SqlConnection vrpConnection, Cl_ProductFilterEx vrpFilter)
        {
            // Where adds to this object while it builds the clause, so it must exist first and go
            // with the query.
            var vrlParameters = new DynamicParameters();
            // The LEFT JOIN keeps products that have no group; their Category comes back null.
            return vrpConnection.Query<ClE_ProductViewModel>(
                "SELECT t.tw_Id AS Id, t.tw_Symbol AS Symbol, t.tw_Nazwa AS Name, t.tw_Rodzaj AS ProductKindId, g.grt_Nazwa AS Category "
                + "FROM tw_Towar t LEFT JOIN tw_Grupa g ON g.grt_Id = t.tw_IdGrupa" + Where(vrpFilter, vrlParameters) + " ORDER BY t.tw_Symbol",
                vrlParameters).ToList();
        }

        /// <summary>
        /// Produkty spełniające filtr, z cenami na poziomach 0..10 i stanem ze wszystkich magazynów.
        /// </summary>
        public List<ClE_Product> GetProduct(SqlConnection vrpConnection, Cl_ProductFilter vrpFilter)
        {
            var vrlParameters = new DynamicParameters();
            // Built once and shared by all three queries below. Each query aliases tw_Towar as t,
            // which the clause refers to.
            string vrlWhere = Where(vrpFilter, vrlParameters);
            // Rows are read as dictionaries, so each column is taken by name. Active is the
            // inverse of tw_Zablokowany. The products are keyed by Id for the price and stock
            // lookups that follow.
            var vrlProducts = vrpConnection.Query(
                "SELECT t.* FROM tw_Towar t" + vrlWhere + " ORDER BY t.tw_Symbol", vrlParameters)
                .Cast<IDictionary<string, object>>()
                .Select(r => new ClE_Product
                {
                    Id = Convert.ToInt32(r["tw_Id"]),
                    Active = !Convert.ToBoolean(r["tw_Zablokowany"]),
                    Type = Convert.ToInt32(r["tw_Rodzaj"]),
                    Symbol = r["tw_Symbol"] as string,
                    Name = r["tw_Nazwa"] as string,
                    Description = r["tw_Opis"] as string,
                    SupplierSymbol = r["tw_DostSymbol"] as string,
                    DeviceName = r["tw_UrzNazwa"] as string,
                    BasicBarCode = r["tw_PodstKodKresk"] as string,
                    Warnings = r["tw_Uwagi"] as string,
                    CategoryId = Convert.ToInt32(r["tw_IdGrupa"]),
                    ProducerId = Convert.ToInt32(r["tw_IdProducenta"]),
                    PKWiU = r["tw_PKWiU"] as string,
                    SWW = r["tw_SWW"] as string,
                    SaleVatId = Convert.ToInt32(r["tw_IdVatSp"]),
                    PurchaseVatId = Convert.ToInt32(r["tw_IdVatZak"]),
                    UOM = r["tw_JednMiary"] as string,
                    Weight = Convert.ToDecimal(r["tw_Masa"])
                }).ToDictionary(p => p.Id);

            // tc_Cena is joined back to tw_Towar, so the same filter picks the prices of exactly
            // the filtered products.
            foreach (var vrlPrice in vrpConnection.Query(
                "SELECT c.tc_IdTowar AS ProductId, c.tc_Poziom AS Level, c.tc_CenaNetto AS Net, c.tc_CenaBrutto AS Gross FROM tc_Cena c JOIN tw_Towar t ON t.tw_Id = c.tc_IdTowar"
                + vrlWhere, vrlParameters).Cast<IDictionary<string, object>>())
            {
                int vrlLevel = Convert.ToInt32(vrlPrice["Level"]);
                // Prices whose product was not loaded above are skipped, as are levels above 10,
                // which keeps to the 0..10 range the method fills.
                if (!vrlProducts.TryGetValue(Convert.ToInt32(vrlPrice["ProductId"]), out ClE_Product vrlProduct) || vrlLevel > 10) continue;
                // The property is found by name: a price on level 3 sets NetPrice3 and GrosPrice3.
                typeof(ClE_Product).GetProperty("NetPrice" + vrlLevel).SetValue(vrlProduct, Convert.ToDecimal(vrlPrice["Net"]));
                typeof(ClE_Product).GetProperty("GrosPrice" + vrlLevel).SetValue(vrlProduct, Convert.ToDecimal(vrlPrice["Gross"]));
            }

            // Stock is summed over every tw_Stan row of a product, so GROUP BY gives one row per
            // product across all warehouses.
            foreach (var vrlStock in vrpConnection.Query(
                "SELECT s.st_TowId AS ProductId, SUM(s.st_Stan) AS State, SUM(s.st_Rezerwacja) AS Reservation FROM tw_Stan s JOIN tw_Towar t ON t.tw_Id = s.st_TowId"
                + vrlWhere + " GROUP BY s.st_TowId", vrlParameters).Cast<IDictionary<string, object>>())
            {
                if (!vrlProducts.TryGetValue(Convert.ToInt32(vrlStock["ProductId"]), out ClE_Product vrlProduct)) continue;
                vrlProduct.State = Convert.ToDecimal(vrlStock["State"]);
                vrlProduct.Reservation = Convert.ToDecimal(vrlStock["Reservation"]);
                // Available is stock minus reservations: State 10 and Reservation 3 give 7.
                // Products with no tw_Stan rows are not touched by this loop.
                vrlProduct.Available = vrlProduct.State - vrlProduct.Reservation;
            }

            return vrlProducts.Values.ToList();
        }

        /// <summary>
        /// Cechy produktu według nazwy (ClE_Product.GetAttributes zwraca je po tym wczytaniu).
        /// </summary>
        public void LoadAttributes(SqlConnection vrpConnection, ClE_Product vrpProduct)
        {
            // Attributes are linked through tw_CechaTw, so a product with no links gets an empty
            // list.
            vrpProduct.Attributes = vrpConnection.Query<ClE_ProdAttribute>(
                "SELECT c.ctw_Id AS Id, c.ctw_Nazwa AS Name FROM tw_Cecha c JOIN tw_CechaTw l ON l.cht_IdCecha = c.ctw_Id WHERE l.cht_IdTowar = @ProductId ORDER BY c.ctw_Nazwa",
                new { ProductId = vrpProduct.Id }).ToList();
        }

        private static string Where(Cl_ProductFilter vrpFilter, DynamicParameters vrpParameters)
        {
            // Conditions are joined with AND. A null filter, or one with every value at "any",
            // adds none.
            var vrlConditions = new List<string>();
            if (vrpFilter != null)
            {
                if (vrpFilter.ProductKindId != 0)
                {
                    vrlConditions.Add("t.tw_Rodzaj = @KindId");
                    vrpParameters.Add("KindId", vrpFilter.ProductKindId);
                }
                if (vrpFilter.AttributeId != 0)
                {
                    // A subquery rather than a join, so a product with several attributes still
                    // appears once.
                    vrlConditions.Add("t.tw_Id IN (SELECT cht_IdTowar FROM tw_CechaTw WHERE cht_IdCecha = @AttributeId)");
                    vrpParameters.Add("AttributeId", vrpFilter.AttributeId);
                }
                // ProductStatusId indexes the four-item suffix array, so it must be -1 or 0..3.
                // For example, 2 tests the summed stock against tw_StanMin, with a NULL minimum
                // taken as 0. A product with no stock rows counts as stock 0.
                if (vrpFilter.ProductStatusId != -1)
                {
                    // Statusy Cl_ProductStatusList: 0 zerowy, 1 niezerowy, 2 poniżej, 3 powyżej stanu minimalnego.
                    vrlConditions.Add("ISNULL((SELECT SUM(ts.st_Stan) FROM tw_Stan ts WHERE ts.st_TowId = t.tw_Id), 0)"
                        + new[] { " = 0", " <> 0", " < ISNULL(t.tw_StanMin, 0)", " > ISNULL(t.tw_StanMin, 0)" }[vrpFilter.ProductStatusId]);
                }
            }
            // The symbol, name, group and Id conditions apply only when the filter is a
            // Cl_ProductFilterEx; a plain Cl_ProductFilter gets only kind, attribute and status.
            if (vrpFilter is Cl_ProductFilterEx vrlFilter)
            {
                if (!string.IsNullOrEmpty(vrlFilter.Symbol))
                {
                    vrlConditions.Add("t.tw_Symbol LIKE @Symbol");
                    // Wrapped in % on both sides for a contains match: "AB" matches "XAB1".
                    vrpParameters.Add("Symbol", "%" + vrlFilter.Symbol + "%");
                }
                if (!string.IsNullOrEmpty(vrlFilter.Name))
                {
                    vrlConditions.Add("t.tw_Nazwa LIKE @Name");
                    vrpParameters.Add("Name", "%" + vrlFilter.Name + "%");
                }
                if (vrlFilter.TaxonomyGroupId != 0)
                {
                    vrlConditions.Add("t.tw_IdGrupa = @GroupId");
                    vrpParameters.Add("GroupId", vrlFilter.TaxonomyGroupId);
                }
                // An empty list adds no condition, so it never produces an empty IN list. Dapper
                // expands @ProductIds into one parameter per Id.
                if (vrlFilter.ProductIds != null && vrlFilter.ProductIds.Any())
                {
                    vrlConditions.Add("t.tw_Id IN @ProductIds");
                    vrpParameters.Add("ProductIds", vrlFilter.ProductIds.ToArray());
                }
            }
            // The leading space lets the clause be appended straight after the table alias. Kind 5
            // with symbol "AB" gives " WHERE t.tw_Rodzaj = @KindId AND t.tw_Symbol LIKE @Symbol".
            return vrlConditions.Count == 0 ? string.Empty : " WHERE " + string.Join(" AND ", vrlConditions);
        }
    }
}
