/*
 * Runs two Dapper queries, each on its own connection from Cl_Connection.ConnectionString that is
 * disposed when the method returns.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using Dapper;
using elmeTia.Customer.Entity;
using elmeTia.Customer.Utilities;
using elmeTia.Utilities;

namespace elmeTia.Customer.Business
{
    /// <summary>
    /// Reads customers and their address history from the program's database.
    /// </summary>
    public static class ClM_Customer
    {
        public static IEnumerable<ClE_Customer> LoadCustomer(Cl_CustomerFilter vrpFilter)
        {
            using (var vrlConnection = new SqlConnection(Cl_Connection.ConnectionString))
            {
                return vrlConnection.Query<ClE_Customer>("SELECT Id, Symbol FROM zzv_ism_Customer WHERE @Id IS NULL OR Id = @Id", new { vrpFilter.Id });
            }
        }

        /// <summary>
        /// Matches adrh_Id, the entry's own id rather than the customer's, and aliases the columns
        /// to the entity's property names; the result is empty when no row matches.
        /// </summary>
        public static IEnumerable<ClE_AddresHistory> LoadAddressHistory(int vrpAddressHistoryId)
        {
            using (var vrlConnection = new SqlConnection(Cl_Connection.ConnectionString))
            {
                return vrlConnection.Query<ClE_AddresHistory>("SELECT adrh_Id AS Id, adrh_KontrahentId AS CustomerId, adrh_Nazwa AS Name, adrh_Adres AS Address FROM adrh_HistoriaAdresu WHERE adrh_Id = @Id", new { Id = vrpAddressHistoryId });
            }
        }
    }
}
