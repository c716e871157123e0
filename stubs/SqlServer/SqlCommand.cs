// Stands in for System.Data.SqlClient.SqlCommand: the T-SQL text is rewritten into SQLite's
// dialect (TSql.Rewrite) and run on the connection's SQLite database.
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    public class SqlCommand : IDisposable
    {
        public SqlCommand()
        {
        }

        public SqlCommand(string cmdText, SqlConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
        }

        public SqlCommand(string cmdText, SqlConnection connection, SqlTransaction transaction) : this(cmdText, connection)
        {
            Transaction = transaction;
        }

        public string CommandText { get; set; }

        public SqlConnection Connection { get; set; }

        public SqlTransaction Transaction { get; set; }

        public SqlParameterCollection Parameters { get; } = new SqlParameterCollection();

        public SqlParameter CreateParameter() => new SqlParameter();

        public int ExecuteNonQuery()
        {
            using (var command = Build())
                return SqlException.Wrap(command.ExecuteNonQuery);
        }

        public object ExecuteScalar()
        {
            using (var command = Build())
                return SqlDataReader.AsSqlServer(SqlException.Wrap(command.ExecuteScalar));
        }

        public SqlDataReader ExecuteReader()
        {
            var command = Build();
            return new SqlDataReader(command, SqlException.Wrap(command.ExecuteReader));
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// A parameter whose Value is null is not sent, as SqlClient does, so a statement that uses
        /// it fails. Guids are stored as their text, which uniqueidentifier columns read back as
        /// Guid; a name without "@" gets it.
        /// </summary>
        internal SqliteCommand Build()
        {
            var command = new SqliteCommand(TSql.Rewrite(CommandText), Connection.Inner, Transaction?.Inner);
            foreach (SqlParameter parameter in Parameters.Items)
            {
                if (parameter.Value == null)
                    continue;
                string name = parameter.ParameterName.StartsWith("@") ? parameter.ParameterName : "@" + parameter.ParameterName;
                command.Parameters.Add(new SqliteParameter(name, parameter.Value is Guid ? parameter.Value.ToString() : parameter.Value));
            }
            return command;
        }
    }
}
