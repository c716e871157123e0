// Stands in for System.Data.SqlClient.SqlDataReader: reads the rows of a SQLite statement. SQLite
// gives whole numbers of untyped columns (count(1), last_insert_rowid(), INTEGER keys) as Int64;
// those in Int32 range come back as Int32, as SQL Server's int does.
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    public class SqlDataReader : IDisposable
    {
        private readonly SqliteCommand command;
        private readonly SqliteDataReader reader;

        internal SqlDataReader(SqliteCommand command, SqliteDataReader reader)
        {
            this.command = command;
            this.reader = reader;
        }

        public object this[string name] => AsSqlServer(reader[name]);

        public bool Read() => SqlException.Wrap(reader.Read);

        public int GetInt32(int i) => (int)AsSqlServer(reader.GetValue(i));

        public string GetString(int i) => (string)reader.GetValue(i);

        public bool IsDBNull(int i) => reader.IsDBNull(i);

        public void Dispose()
        {
            reader.Dispose();
            command.Dispose();
        }

        internal static object AsSqlServer(object value) =>
            value is long number && number >= int.MinValue && number <= int.MaxValue ? (int)number : value;
    }
}
