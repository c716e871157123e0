// Stands in for System.Data.SqlClient.SqlTransaction: a SQLite transaction on the connection.
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    /// <summary>
    /// Lacks the real class's Connection and IsolationLevel properties.
    /// </summary>
    public class SqlTransaction : IDisposable
    {
        internal readonly SqliteTransaction Inner;

        internal SqlTransaction(SqliteTransaction inner)
        {
            Inner = inner;
        }

        public void Commit() => SqlException.Wrap(() => { Inner.Commit(); return 0; });

        public void Rollback() => SqlException.Wrap(() => { Inner.Rollback(); return 0; });

        public void Dispose() => Inner.Dispose();
    }
}
