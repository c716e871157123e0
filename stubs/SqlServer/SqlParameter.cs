// Stands in for System.Data.SqlClient.SqlParameter. The value alone decides how SQLite stores it
// (see SqlCommand.Build); the declared DbType is kept only because the program sets it.
namespace System.Data.SqlClient
{
    public class SqlParameter
    {
        public SqlParameter()
        {
        }

        public SqlParameter(string parameterName, object value)
        {
            ParameterName = parameterName;
            Value = value;
        }

        public string ParameterName { get; set; }

        public DbType DbType { get; set; }

        public object Value { get; set; }
    }
}
