using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using elmeTia.Utilities;
using SqlServerStandIn;
using Xunit;

namespace IssueManagement.Tests
{
    /// <summary>
    /// Starts the SQL Server stand-in in-process on a new database loaded with stubs/SqlServer/scripts.txt,
    /// and points the program's connection at it. Tests add their own rows.
    /// </summary>
    public sealed class DatabaseFixture : IDisposable
    {
        public TdsServer Server { get; }
        public string ConnectionString { get; }

        public DatabaseFixture()
        {
            var root = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(root.FullName, "stubs", "SqlServer", "scripts.txt"))) root = root.Parent;
            var scripts = File.ReadAllLines(Path.Combine(root.FullName, "stubs", "SqlServer", "scripts.txt"))
                .Where(l => l.Trim().Length > 0 && !l.StartsWith("#"))
                .Select(l => Path.Combine(root.FullName, l.Trim())).ToArray();
            Server = new TdsServer(null, scripts);
            Server.Start();
            ConnectionString = Server.ConnectionString("IssueManagement");
            Cl_Connection.ConnectionString = ConnectionString;
        }

        /// <summary>Runs SQL with the values as @p0, @p1, ...; returns the first column of the first row.</summary>
        public object Sql(string vrpSql, params object[] vrpValues)
        {
            using (var vrlConnection = new SqlConnection(ConnectionString))
            using (var vrlCommand = new SqlCommand(vrpSql, vrlConnection))
            {
                vrlConnection.Open();
                for (int i = 0; i < vrpValues.Length; i++) vrlCommand.Parameters.AddWithValue("@p" + i, vrpValues[i] ?? DBNull.Value);
                return vrlCommand.ExecuteScalar();
            }
        }

        /// <summary>
        /// The pages (file names) a print wrote into the print-out folder; they are deleted again.
        /// </summary>
        public static string[] Printed(System.Action vrpPrint, string vrpPattern = "*.png")
        {
            var vrlFolder = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, System.Configuration.ConfigurationManager.AppSettings["PrintOutFolder"]));
            Directory.CreateDirectory(vrlFolder);
            var vrlBefore = Directory.GetFiles(vrlFolder, vrpPattern);
            vrpPrint();
            var vrlNew = Directory.GetFiles(vrlFolder, vrpPattern).Except(vrlBefore).OrderBy(f => f).ToArray();
            Array.ForEach(vrlNew, File.Delete);
            return vrlNew.Select(Path.GetFileName).ToArray();
        }

        public void Dispose()
        {
            Cl_Connection.ConnectionString = null;
            Server.Stop();
        }
    }

    [CollectionDefinition("Database")]
    public class DatabaseCollection : ICollectionFixture<DatabaseFixture> { }
}
