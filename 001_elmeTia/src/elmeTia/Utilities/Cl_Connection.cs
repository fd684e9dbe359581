using System.Data.SqlClient;

namespace elmeTia.Utilities
{
    /// <summary>
    /// The program's database connection, set by the start from App.config.
    /// </summary>
    public static class Cl_Connection
    {
        public static string ConnectionString { get; set; }

        /// <summary>
        /// A new connection on the connection string; its users open and close it.
        /// </summary>
        public static SqlConnection Connection
        {
            get { return new SqlConnection(ConnectionString); }
        }
    }
}
