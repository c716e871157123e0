// Stands in for System.Data.SqlClient.SqlParameterCollection: the parameters of one SqlCommand.
using System.Collections.Generic;

namespace System.Data.SqlClient
{
    public class SqlParameterCollection
    {
        internal readonly List<SqlParameter> Items = new List<SqlParameter>();

        public SqlParameter Add(SqlParameter value)
        {
            Items.Add(value);
            return value;
        }

        /// <summary>
        /// sqlDbType is ignored; the real Add stores it on the new parameter.
        /// </summary>
        public SqlParameter Add(string parameterName, SqlDbType sqlDbType) => Add(new SqlParameter { ParameterName = parameterName });

        public SqlParameter AddWithValue(string parameterName, object value) => Add(new SqlParameter(parameterName, value));

        public void AddRange(SqlParameter[] values) => Items.AddRange(values);

        public void Clear() => Items.Clear();
    }
}
