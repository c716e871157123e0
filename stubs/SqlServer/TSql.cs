// Part of the SQL Server stand-in: rewrites the T-SQL the program sends into SQLite's dialect.
// String literals are set aside first (and comments dropped), so the rules only see SQL text.
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace System.Data.SqlClient
{
    internal static class TSql
    {
        private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.CultureInvariant;

        private static readonly Regex LiteralOrComment = new Regex(@"'(?:[^']|'')*'|--[^\n]*|/\*.*?\*/", RegexOptions.Singleline);

        private static readonly Regex Placeholder = new Regex("\u0001(\\d+)\u0002");

        private static readonly Regex CreateTable = new Regex(@"\bCREATE\s+TABLE\b", Options);

        private const string NewGuid = "(lower(hex(randomblob(4))) || '-' || lower(hex(randomblob(2))) || '-' || lower(hex(randomblob(2))) || '-' || lower(hex(randomblob(2))) || '-' || lower(hex(randomblob(6))))";

        private static readonly (Regex Pattern, string Replacement)[] Rules =
        {
            // N'text' is 'text'; [dbo].X and dbo.X are X.
            (new Regex("\\bN(?=\u0001)", Options), ""),
            (new Regex(@"(?:\[dbo\]|\bdbo)\s*\.\s*", Options), ""),
            (new Regex(@"\bSCOPE_IDENTITY\s*\(\s*\)", Options), "last_insert_rowid()"),
            (new Regex(@"\bNEWID\s*\(\s*\)", Options), NewGuid),
            // Statements of one batch separated only by a line break get a ";".
            (new Regex(@"(?<=[^;\s(,])(?=\s*\n\s*(?:INSERT|DELETE|UPDATE|CREATE|DROP)\b)", Options), ";"),
            // SELECT TOP (n) ... becomes SELECT ... LIMIT n.
            (new Regex(@"\bSELECT\s+TOP\s*\(?\s*(\d+)\s*\)?([^;]*)", Options), "SELECT $2 LIMIT $1"),
            // #Temp tables get a quoted name. SQL Server drops them after each parameterised batch;
            // here CREATE replaces one an earlier batch left on the same connection.
            (new Regex(@"#(\w+)", Options), "\"#$1\""),
            (new Regex(@"\bCREATE\s+TABLE\s+(""#\w+"")", Options), "DROP TABLE IF EXISTS temp.$1; CREATE TEMP TABLE $1"),
            // DELETE a FROM T a INNER JOIN U b ON cond  =>  DELETE FROM T AS a WHERE EXISTS (...).
            (new Regex(@"\bDELETE\s+(\w+)\s+FROM\s+(\S+)\s+(?:AS\s+)?(\w+)\s+(?:INNER\s+)?JOIN\s+(\S+)\s+(?:AS\s+)?(\w+)\s+ON\s+([^;]*)", Options),
                "DELETE FROM $2 AS $3 WHERE EXISTS (SELECT 1 FROM $4 AS $5 WHERE $6)"),
            // DELETE T WHERE ... is DELETE FROM T WHERE ...
            (new Regex(@"\bDELETE\s+(?!FROM\b)(\S+)\s+WHERE\b", Options), "DELETE FROM $1 WHERE"),
        };

        private static readonly (Regex Pattern, string Replacement)[] TableRules =
        {
            (new Regex(@"\bint\s+IDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\)(?:\s+NOT\s+NULL)?\s+PRIMARY\s+KEY", Options), "INTEGER PRIMARY KEY AUTOINCREMENT"),
            (new Regex(@"\(\s*max\s*\)", Options), ""),
            // Text and uniqueidentifier columns compare case-insensitively, as under SQL Server's
            // default collation.
            (new Regex(@"\b(?:n?varchar|n?char|uniqueidentifier)\b(?:\s*\(\s*\d+\s*\))?", Options), "$0 COLLATE NOCASE"),
        };

        internal static string Rewrite(string sql)
        {
            var literals = new List<string>();
            string text = LiteralOrComment.Replace(sql, m =>
            {
                if (m.Value[0] != '\'')
                    return " ";
                literals.Add(m.Value);
                return "\u0001" + (literals.Count - 1) + "\u0002";
            });

            foreach (var (pattern, replacement) in Rules)
                text = pattern.Replace(text, replacement);
            if (CreateTable.IsMatch(text))
            {
                foreach (var (pattern, replacement) in TableRules)
                    text = pattern.Replace(text, replacement);
            }

            return Placeholder.Replace(text, m => literals[int.Parse(m.Groups[1].Value)]);
        }
    }
}
