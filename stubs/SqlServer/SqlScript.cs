// Part of the SQL Server stand-in: applies a T-SQL script, batches separated by lines that hold
// only GO, as sqlcmd -i does. The database file is created first when it does not exist yet.
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    public static class SqlScript
    {
        public static void Apply(string connectionString, string script)
        {
            using (var connection = new SqlConnection(connectionString))
            {
                if (!File.Exists(connection.FilePath))
                    SqliteConnection.CreateFile(connection.FilePath);
                connection.Open();
                foreach (string batch in Regex.Split(script, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                {
                    if (TSql.Rewrite(batch).Trim().Length > 0)
                        new SqlCommand(batch, connection).ExecuteNonQuery();
                }
            }
        }
    }
}
