using System.Data;
using System.Data.SqlClient;

namespace elmeTia.Utilities
{
    /// <summary>
    /// The program's database connection, set by the start from App.config.
    /// </summary>
    public static class Cl_Connection
    {
        private static string vrcConnectionString;
        private static SqlConnection vrcConnection;

        public static string ConnectionString
        {
            get { return vrcConnectionString; }
            set { vrcConnectionString = value; vrcConnection?.Dispose(); vrcConnection = null; }
        }

        /// <summary>
        /// The shared connection on the connection string, open: its users expect it so and leave it open.
        /// </summary>
        public static SqlConnection Connection
        {
            get
            {
                if (vrcConnection == null || string.IsNullOrEmpty(vrcConnection.ConnectionString))
                    vrcConnection = new SqlConnection(vrcConnectionString);
                if (vrcConnection.State != ConnectionState.Open)
                {
                    vrcConnection.Close();
                    vrcConnection.Open();
                }
                return vrcConnection;
            }
        }
    }
}
