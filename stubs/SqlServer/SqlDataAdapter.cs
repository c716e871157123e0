// Stands in for System.Data.SqlClient.SqlDataAdapter: fills a DataSet from the command's SQLite
// result sets.
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    public class SqlDataAdapter
    {
        private readonly SqlCommand selectCommand;

        public SqlDataAdapter(SqlCommand selectCommand)
        {
            this.selectCommand = selectCommand;
        }

        public SqlDataAdapter(string selectCommandText, SqlConnection selectConnection)
            : this(new SqlCommand(selectCommandText, selectConnection))
        {
        }

        public int Fill(DataSet dataSet)
        {
            using (var command = selectCommand.Build())
            using (var adapter = new SqliteDataAdapter(command))
                return SqlException.Wrap(() => adapter.Fill(dataSet));
        }
    }
}
