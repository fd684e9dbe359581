using System;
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

        public void Dispose()
        {
            Cl_Connection.ConnectionString = null;
            Server.Stop();
        }
    }

    [CollectionDefinition("Database")]
    public class DatabaseCollection : ICollectionFixture<DatabaseFixture> { }
}
