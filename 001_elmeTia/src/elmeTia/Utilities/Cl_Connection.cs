using System.Data;
using System.Data.SqlClient;

namespace elmeTia.Utilities
{
    /// <summary>
    /// The program's database connection, set by the start from App.config.
    /// </summary>
    public static class Cl_Connection
    {
        private static SqlConnection vrsConnection;
        private static string vrsConnectionString;

        public static string ConnectionString { get; set; }

        /// <summary>
        /// The program's shared connection, open; its users neither open nor close it (one is made
        /// anew when the connection string changes or the connection broke).
        /// </summary>
        public static SqlConnection Connection
        {
            get
            {
                if (vrsConnection == null || vrsConnectionString != ConnectionString)
                {
                    vrsConnection?.Dispose();
                    vrsConnection = new SqlConnection(ConnectionString);
                    vrsConnectionString = ConnectionString;
                }
                if (vrsConnection.State != ConnectionState.Open)
                {
                    vrsConnection.Close();
                    vrsConnection.Open();
                }
                return vrsConnection;
            }
        }
    }
}
