// Stands in for System.Data.SqlClient.SqlException: every error SQLite reports surfaces as this.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    /// <summary>
    /// Lacks the real class's Number and Errors properties.
    /// </summary>
    public class SqlException : DbException
    {
        internal SqlException(string message, Exception innerException) : base(message, innerException)
        {
        }

        internal static T Wrap<T>(Func<T> action)
        {
            try
            {
                return action();
            }
            catch (SqliteException e)
            {
                throw new SqlException(e.Message, e);
            }
        }
    }
}
