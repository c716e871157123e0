// Stands in for SQL Server's sqlcmd utility, for its one use here: applying a script file.
//   mono SqlCmd.exe -S <server> -d <database> -i <file.sql>
// -S and -d name the database file as SqlConnection does: <database>.db in the folder -S when that
// folder exists, otherwise next to SqlCmd.exe. The file is created when missing.
using System.Collections.Generic;
using System.IO;

namespace System.Data.SqlClient
{
    internal static class SqlCmd
    {
        private static int Main(string[] args)
        {
            var options = new Dictionary<string, string>();
            for (int i = 0; i + 1 < args.Length; i += 2)
                options[args[i]] = args[i + 1];
            if (!options.ContainsKey("-S") || !options.ContainsKey("-d") || !options.ContainsKey("-i"))
            {
                Console.Error.WriteLine("usage: SqlCmd.exe -S <server> -d <database> -i <file.sql>");
                return 1;
            }

            try
            {
                SqlScript.Apply($"Data Source={options["-S"]};Initial Catalog={options["-d"]};", File.ReadAllText(options["-i"]));
                return 0;
            }
            catch (Exception e) when (e is SqlException || e is IOException)
            {
                Console.Error.WriteLine(e.Message);
                return 1;
            }
        }
    }
}
