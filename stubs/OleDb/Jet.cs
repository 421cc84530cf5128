// Stand-in for the Jet 4.0 SQL dialect as System.Data.OleDb hands it to the engine: the
// statement text the program writes for Jet is turned into SQLite's before it runs.
using System;
using System.Text;
using System.Text.RegularExpressions;

namespace JetOleDb
{
    internal static class Jet
    {
        private static readonly Regex TopCount = new Regex(@"\G\s+(\d+)");
        private static readonly Regex AlterPassword = new Regex(@"^\s*ALTER\s+DATABASE\s+PASSWORD\b", RegexOptions.IgnoreCase);

        /// <summary>
        /// Jet keeps the database password itself; SQLite has none, so the statement does nothing.
        /// </summary>
        public static bool IsAlterPassword(string sql)
        {
            return AlterPassword.IsMatch(sql);
        }

        /// <summary>
        /// Rewrites, outside quoted text and [names]: every @name (and ?) to a positional ?, as
        /// OleDb binds by position whatever the names; @@IDENTITY to last_insert_rowid(); a +
        /// next to a quoted string to ||; Mid( to substr(; SELECT TOP n to LIMIT n.
        /// </summary>
        public static string ToSqlite(string sql, out int placeholders)
        {
            StringBuilder sb = new StringBuilder();
            placeholders = 0;
            string lastWord = "", limit = null;
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                int j = i + 1;
                if (c == '\'' || c == '[')
                {
                    char end = c == '[' ? ']' : '\'';
                    while (j < sql.Length && !(sql[j] == end && !(end == '\'' && j + 1 < sql.Length && sql[j + 1] == '\'')))
                        j += sql[j] == end ? 2 : 1;
                    j = Math.Min(j + 1, sql.Length);
                    sb.Append(sql, i, j - i);
                }
                else if (c == '@' && string.Compare(sql, i, "@@IDENTITY", 0, 10, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    sb.Append("last_insert_rowid()");
                    j = i + 10;
                }
                else if (c == '@' || c == '?')
                {
                    while (c == '@' && j < sql.Length && (char.IsLetterOrDigit(sql[j]) || sql[j] == '_'))
                        j++;
                    sb.Append('?');
                    placeholders++;
                }
                else if (c == '+' && (LastNonSpace(sb) == '\'' || NextNonSpace(sql, j) == '\''))
                {
                    sb.Append("||");
                }
                else if (char.IsLetter(c) || c == '_')
                {
                    while (j < sql.Length && (char.IsLetterOrDigit(sql[j]) || sql[j] == '_'))
                        j++;
                    string word = sql.Substring(i, j - i);
                    Match top = TopCount.Match(sql, j);
                    if (word.Equals("mid", StringComparison.OrdinalIgnoreCase) && NextNonSpace(sql, j) == '(')
                        sb.Append("substr");
                    else if (word.Equals("top", StringComparison.OrdinalIgnoreCase) && top.Success
                        && Regex.IsMatch(lastWord, "^(select|distinct)$", RegexOptions.IgnoreCase))
                    {
                        limit = top.Groups[1].Value;
                        j += top.Length;
                    }
                    else
                        sb.Append(word);
                    lastWord = word;
                }
                else
                    sb.Append(c);
                i = j;
            }
            string result = sb.ToString();
            if (limit != null)
                result = result.TrimEnd(' ', '\t', '\r', '\n', ';') + " LIMIT " + limit;
            return result;
        }

        private static char LastNonSpace(StringBuilder sb)
        {
            for (int k = sb.Length - 1; k >= 0; k--)
                if (!char.IsWhiteSpace(sb[k]))
                    return sb[k];
            return '\0';
        }

        private static char NextNonSpace(string s, int from)
        {
            for (int k = from; k < s.Length; k++)
                if (!char.IsWhiteSpace(s[k]))
                    return s[k];
            return '\0';
        }
    }
}
