/*
 * Each loader passes its SQL and parameters to the private Query helper. The helper opens a
 * connection from Cl_Connection.ConnectionString, runs the Dapper query and disposes the
 * connection.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using Dapper;
using elmeTia.Document.Entity;
using elmeTia.Utilities;

namespace elmeTia.Document.Business
{
    /// <summary>
    /// Reads sales chances, their scenarios and the stages of a scenario; an id of 0 reads all.
    /// </summary>
    public class ClM_SalesChance
    {
        public IEnumerable<ClE_SalesChance> SalesChanceLoad(int vrpSalesChanceId)
        {
            // ISNULL turns missing customer, scenario and stage ids into 0, so rows with empty
            // links still map onto the int properties.
            return Query<ClE_SalesChance>("SELECT sz_Id AS Id, sz_Nazwa AS Name, ISNULL(sz_IdKontrahenta, 0) AS CustomerId, ISNULL(sz_IdScenariusza, 0) AS Scenario, ISNULL(sz_IdEtapu, 0) AS Stage, sz_Status AS Status FROM sz_Szansa WHERE @Id = 0 OR sz_Id = @Id ORDER BY sz_Nazwa", new { Id = vrpSalesChanceId });
        }

        public IEnumerable<ClE_SalesChanceScenario> SalesChanceScenarioLoad(int vrpScenarioId)
        {
            return Query<ClE_SalesChanceScenario>("SELECT scn_Id AS Id, scn_Nazwa AS Name FROM sz_Scenariusz WHERE @Id = 0 OR scn_Id = @Id ORDER BY scn_Nazwa", new { Id = vrpScenarioId });
        }

        public IEnumerable<ClE_SalesChanceScenarioStage> SalesChanceScenarioStageLoad(int vrpStageId, int vrpScenarioId)
        {
            // The two filters combine: (0, 5) returns every stage of scenario 5 in ety_Kolejnosc
            // order. [Order] is bracketed because ORDER is an SQL keyword.
            return Query<ClE_SalesChanceScenarioStage>("SELECT ety_Id AS Id, ety_Nazwa AS Name, ety_IdScenariusza AS ScenarioId, ety_Kolejnosc AS [Order], ety_Procent AS SuccessPercent, ety_DokZamowienie AS OrderDocument, ety_DokKoncowy AS EndDocument FROM sz_Etap WHERE (@Id = 0 OR ety_Id = @Id) AND (@ScenarioId = 0 OR ety_IdScenariusza = @ScenarioId) ORDER BY ety_Kolejnosc", new { Id = vrpStageId, ScenarioId = vrpScenarioId });
        }

        private static IEnumerable<T> Query<T>(string vrpSql, object vrpParameters)
        {
            using (var vrlConnection = new SqlConnection(Cl_Connection.ConnectionString))
            {
                // Dapper's default buffered Query reads all rows before the connection is
                // disposed, so the returned sequence stays usable after the method returns.
                return vrlConnection.Query<T>(vrpSql, vrpParameters);
            }
        }
    }
}
