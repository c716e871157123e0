// Stands in for System.Data.SqlClient.SqlConnection (the SQL Server client in System.Data.dll).
// The database is a SQLite file, reached through Mono.Data.Sqlite. The connection string is the
// SQL Server one FrmMain.CheckDB builds: "Data Source=<server>;User ID=..;Password=..;Initial Catalog=<database>;".
// The file is "<database>.db" in the folder named by Data Source when that folder exists, otherwise
// in the program's base folder (AppDomain.CurrentDomain.BaseDirectory). User ID and Password are not
// used. As a login to a missing database does, Open fails when the file does not exist;
// SqlScript.Apply (SqlCmd.exe) creates it from schema.sql.
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    public class SqlConnection : IDisposable
    {
        internal SqliteConnection Inner;

        public SqlConnection()
        {
        }

        public SqlConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; set; }

        internal string FilePath
        {
            get
            {
                var builder = new DbConnectionStringBuilder { ConnectionString = ConnectionString };
                builder.TryGetValue("Data Source", out object server);
                builder.TryGetValue("Initial Catalog", out object database);
                string folder = Directory.Exists(server as string) ? (string)server : AppDomain.CurrentDomain.BaseDirectory;
                return Path.Combine(folder, database + ".db");
            }
        }

        public void Open()
        {
            Inner = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = FilePath, FailIfMissing = true }.ToString());
            SqlException.Wrap(() => { Inner.Open(); return 0; });
        }

        public void Close()
        {
            Inner?.Dispose();
            Inner = null;
        }

        public void Dispose() => Close();

        public SqlCommand CreateCommand() => new SqlCommand { Connection = this };

        public SqlTransaction BeginTransaction() => new SqlTransaction(SqlException.Wrap(Inner.BeginTransaction));

        public SqlTransaction BeginTransaction(string transactionName) => BeginTransaction();
    }
}
