using System.Collections.Generic;
using System.Data.SqlClient;
using Dapper;
using elmeTia.Warehouse.Entity;

namespace elmeTia.Warehouse.Business
{
    public static class ClM_Warehouse
    {
        /// <summary>
        /// Every warehouse, by symbol. A closed connection is opened for the read and closed again.
        /// </summary>
        public static IEnumerable<ClE_Warehouse> LoadWarehouseDictionary(SqlConnection vrpConnection)
        {
            return vrpConnection.Query<ClE_Warehouse>("SELECT mag_Id AS Id, mag_Symbol AS Symbol, mag_Nazwa AS Name FROM mag_Magazyn ORDER BY mag_Symbol");
        }
    }
}
