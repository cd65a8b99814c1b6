// Part of the SQL Server stand-in: rewrites the T-SQL forms that this project's code sends into MariaDB SQL.
// The project's own SQL text stays as written; only what reaches MariaDB is changed.
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServer.MariaDb
{
    /// <summary>
    /// T-SQL -> MariaDB, only for what the code sends:
    /// "with(nolock)" hints are dropped; "delete T where" gets its FROM; "default values" becomes "() values ()";
    /// "if @@ROWCOUNT > 0 select ... where" becomes "select ... where row_count() > 0 and", which reads the count
    /// of the statement before; statements run together
    /// ("insert ... values (...) select ...", "update ... select ...") are split with ';';
    /// "Select Top n ..." becomes "select ... limit n", and inside "in (...)" it is wrapped as
    /// "in (select * from (select ... limit n) as t)" since MariaDB forbids LIMIT in IN subqueries.
    /// Quoted literals are left untouched.
    /// </summary>
    public static class TSqlRewriter
    {
        private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.CultureInvariant;
        private static readonly Regex Literal = new Regex(@"'(?:[^'\\]|\\.|'')*'", Options);
        private static readonly Regex Placeholder = new Regex("\u0001(\\d+)\u0001", Options);
        private static readonly Regex NoLock = new Regex(@"\s*\bwith\s*\(\s*nolock\s*\)", Options);
        private static readonly Regex DeleteWithoutFrom = new Regex(@"\bdelete\s+(?!from\b)", Options);
        private static readonly Regex DefaultValues = new Regex(@"\bdefault\s+values\b", Options);
        private static readonly Regex IfRowCount = new Regex(@"\bif\s+@@rowcount\s*>\s*0\s+(select\s[^;]*?\swhere\s)", Options);
        private static readonly Regex Word = new Regex(@"[A-Za-z_]\w*|[();]", Options);
        private static readonly Regex SelectTop = new Regex(@"\bselect\s+top\s+(\d+)\s+", Options);
        private static readonly Regex InBefore = new Regex(@"\bin\s*\(\s*$", Options);

        public static string Rewrite(string sql)
        {
            if (string.IsNullOrEmpty(sql))
            {
                return sql;
            }
            List<string> literals = new List<string>();
            string text = Literal.Replace(sql, m =>
            {
                literals.Add(m.Value);
                return "\u0001" + (literals.Count - 1) + "\u0001";
            });
            text = NoLock.Replace(text, "");
            text = DeleteWithoutFrom.Replace(text, "delete from ");
            text = DefaultValues.Replace(text, "() values ()");
            text = IfRowCount.Replace(text, "$1row_count() > 0 and ");
            text = SplitBatch(text);
            text = RewriteTop(text);
            return Placeholder.Replace(text, m => literals[int.Parse(m.Groups[1].Value)]);
        }

        // Puts ';' before a select that follows an insert/update/delete at the outermost level.
        private static string SplitBatch(string text)
        {
            StringBuilder result = new StringBuilder(text.Length + 8);
            int last = 0;
            int depth = 0;
            bool statementStart = true;
            bool dataStatement = false;
            foreach (Match token in Word.Matches(text))
            {
                string value = token.Value.ToLowerInvariant();
                if (value == "(")
                {
                    depth++;
                }
                else if (value == ")")
                {
                    depth--;
                }
                else if (value == ";")
                {
                    statementStart = true;
                }
                else if (statementStart)
                {
                    dataStatement = value == "insert" || value == "update" || value == "delete";
                    statementStart = false;
                }
                else if (depth == 0 && dataStatement && value == "select")
                {
                    result.Append(text, last, token.Index - last).Append(';');
                    last = token.Index;
                    dataStatement = false;
                }
            }
            return result.Append(text, last, text.Length - last).ToString();
        }

        // Rewrites the last "select top n" first, so inner subqueries are done before the query holding them.
        private static string RewriteTop(string text)
        {
            MatchCollection matches;
            while ((matches = SelectTop.Matches(text)).Count > 0)
            {
                Match match = matches[matches.Count - 1];
                int start = match.Index + match.Length;
                int end = EndOfQuery(text, start);
                string query = "select " + text.Substring(start, end - start).TrimEnd() + " limit " + match.Groups[1].Value;
                if (InBefore.IsMatch(text.Substring(0, match.Index)))
                {
                    query = "select * from (" + query + ") as t";
                }
                text = text.Substring(0, match.Index) + query + text.Substring(end);
            }
            return text;
        }

        // The end of the query starting at 'start': the ')' closing its enclosing parenthesis, a ';', or the end.
        private static int EndOfQuery(string text, int start)
        {
            int depth = 0;
            for (int i = start; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '(')
                {
                    depth++;
                }
                else if (c == ')')
                {
                    if (depth == 0)
                    {
                        return i;
                    }
                    depth--;
                }
                else if (c == ';' && depth == 0)
                {
                    return i;
                }
            }
            return text.Length;
        }
    }
}
