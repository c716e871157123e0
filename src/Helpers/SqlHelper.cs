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

            // Remove string literals, block comments /* ... */ and line comments -- ... in one
            // left-to-right pass, so a quote inside a comment cannot pair with a later one
            var noStrings = Regex.Replace(sql, @"'([^']|'')*'|/\*.*?\*/|--[^\r\n]*", "", RegexOptions.Singleline);

            // Reject multiple statements
            if (noStrings.Contains(";"))
                return false;

            // Reject known DML/DDL, SELECT ... INTO, permission and server-control keywords anywhere
            if (Regex.IsMatch(noStrings, @"\b(INSERT|UPDATE|DELETE|MERGE|DROP|ALTER|CREATE|TRUNCATE|EXEC|EXECUTE|INTO|GRANT|REVOKE|DENY|SHUTDOWN|KILL|RECONFIGURE)\b", RegexOptions.IgnoreCase))
                return false;

            return true;
        }
    }

}
