using System;
using System.Data.SqlClient;

namespace elmeTia.Utilities
{
    /// <summary>
    /// Questions about the program's database (Cl_Connection).
    /// </summary>
    public class Cl_DatabaseManager
    {
        /// <summary>
        /// True when the database has a table of that name (e.g. an add-on's table).
        /// </summary>
        public bool IsTableExists(string vrpTableName)
        {
            using (var vrlConnection = new SqlConnection(Cl_Connection.ConnectionString))
            using (var vrlCommand = new SqlCommand("SELECT OBJECT_ID(@TableName, 'U')", vrlConnection))
            {
                vrlCommand.Parameters.AddWithValue("@TableName", vrpTableName);
                vrlConnection.Open();
                return !(vrlCommand.ExecuteScalar() is DBNull);
            }
        }
    }
}
