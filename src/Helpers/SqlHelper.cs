using System;
using System.Data.SqlClient;
using System.Linq;
using System.Security.Cryptography;
using System.Text.RegularExpressions;

namespace PD2015.Helpers
{
    internal static class SqlHelper
    {
        /// <summary>
        /// Returns true only if the text starts with SELECT or WITH and, once literals and comments
        /// are removed, contains no semicolon and none of the listed keywords.
        /// </summary>
        internal static bool IsSafeSelectQuery(string sql)
        {
            // Normalize input
            var trimmed = sql.TrimStart();

            // Must start with SELECT (or WITH for CTE queries)
            if (!Regex.IsMatch(trimmed, @"^\s*(SELECT|WITH)\b", RegexOptions.IgnoreCase))
                return false;

            // Remove string literals to avoid false positives
            var noStrings = Regex.Replace(sql, @"'([^']|'')*'", "");

            // Remove block comments /* ... */
            noStrings = Regex.Replace(noStrings, @"/\*.*?\*/", "", RegexOptions.Singleline);

            // Remove line comments -- ...
            noStrings = Regex.Replace(noStrings, @"--.*$", "", RegexOptions.Multiline);

            // Reject multiple statements
            if (noStrings.Contains(";"))
                return false;

            // Reject known DML/DDL keywords anywhere
            if (Regex.IsMatch(noStrings, @"\b(INSERT|UPDATE|DELETE|MERGE|DROP|ALTER|CREATE|TRUNCATE|EXEC|EXECUTE)\b", RegexOptions.IgnoreCase))
                return false;

            return true;
        }
    }

}
