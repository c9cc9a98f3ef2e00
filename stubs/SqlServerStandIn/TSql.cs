// Part of the SQL Server stand-in: turns the T-SQL forms that the project's SQL uses into
// SQLite statements.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
    /// <summary>One statement of a batch; Condition is set for "if [not] exists (…) begin … end".</summary>
    public class Statement
    {
        public string Sql;
        public string Condition;
        public List<Statement> Body;
        public int ParameterCount;
    }

    public static class TSql
    {
        const char Open = '\u0002', Close = '\u0003';
        const RegexOptions I = RegexOptions.IgnoreCase | RegexOptions.Singleline;

        /// <summary>Splits a batch into SQLite statements.</summary>
        public static List<Statement> Translate(string batch)
        {
            var literals = new List<string>();
            string code = HideLiterals(batch, literals);
            return Split(code).Select(s => Build(s, literals)).Where(s => s != null).ToList();
        }

        /// <summary>Replaces each '…' literal by a marker, so rewrites see code only.</summary>
        static string HideLiterals(string sql, List<string> literals)
        {
            var result = new StringBuilder();
            for (int i = 0; i < sql.Length; i++)
            {
                if (sql[i] != '\'')
                {
                    result.Append(sql[i]);
                    continue;
                }
                int end = i + 1;
                while (end < sql.Length && !(sql[end] == '\'' && (end + 1 >= sql.Length || sql[end + 1] != '\'')))
                    end += sql[end] == '\'' ? 2 : 1;
                literals.Add(sql.Substring(i, Math.Min(end, sql.Length - 1) - i + 1));
                result.Append(Open).Append(literals.Count - 1).Append(Close);
                i = end;
            }
            // N'…' is a Unicode literal in T-SQL; SQLite has no prefix.
            return Regex.Replace(result.ToString(), @"\bN" + Open, Open.ToString());
        }

        static string ShowLiterals(string code, List<string> literals)
        {
            return Regex.Replace(code, Open + @"(\d+)" + Close, m => literals[int.Parse(m.Groups[1].Value)]);
        }

        /// <summary>Statements end at ';' or where a new one starts on a new line; if … begin … end is one.</summary>
        static readonly Regex NextStatement = new Regex(@"\G\s*(insert|update|delete|alter|create|drop|if)\b", I);
        static readonly Regex IfStart = new Regex(@"\Gif\b", I);
        static readonly Regex BlockEnd = new Regex(@"\bbegin\b.*?\bend\b", I);

        static List<string> Split(string code)
        {
            var parts = new List<string>();
            int start = 0, depth = 0;
            bool atStart = true;
            for (int i = 0; i < code.Length; i++)
            {
                char c = code[i];
                if (atStart && char.IsWhiteSpace(c)) continue;
                if (atStart && IfStart.Match(code, i).Success)
                {
                    var end = BlockEnd.Match(code, i);
                    i = end.Index + end.Length - 1;
                    parts.Add(code.Substring(start, i + 1 - start));
                    start = i + 1;
                    continue;
                }
                atStart = false;
                if (c == '(') depth++;
                else if (c == ')') depth--;
                else if (depth == 0 && (c == ';' || (c == '\n' && NextStatement.Match(code, i + 1).Success)))
                {
                    parts.Add(code.Substring(start, i - start));
                    start = i + 1;
                    atStart = true;
                }
            }
            parts.Add(code.Substring(start));
            return parts.Where(p => p.Trim().Length > 0).ToList();
        }

        static Statement Build(string code, List<string> literals)
        {
            var block = Regex.Match(code, @"^\s*if\s+(not\s+)?exists\s*\((.*?)\)\s*begin\b(.*)\bend\s*$", I);
            if (block.Success)
                return new Statement
                {
                    Condition = "SELECT CASE WHEN " + block.Groups[1].Value + "EXISTS(" + ShowLiterals(Rewrite(block.Groups[2].Value), literals) + ") THEN 1 ELSE 0 END",
                    Body = Split(block.Groups[3].Value).Select(s => Build(s, literals)).ToList()
                };
            string sql = Rewrite(code);
            return new Statement { Sql = ShowLiterals(sql, literals), ParameterCount = sql.Count(c => c == '?') };
        }

        static string Rewrite(string code)
        {
            code = Regex.Replace(code, @"(\[dbo\]|\bdbo)\.", "", I);
            code = Regex.Replace(code, @"\bisnull\s*\(", "IFNULL(", I);
            code = Regex.Replace(code, @"FROM\s+syscolumns\s+WHERE\s+name\s*=\s*(" + Open + @"\d+" + Close + @")\s+AND\s+id\s*=\s*OBJECT_ID\s*\(\s*(" + Open + @"\d+" + Close + @")\s*\)",
                "FROM pragma_table_info($2) WHERE name = $1", I);
            // String concatenation: '+' beside a literal or a cast to text.
            code = Regex.Replace(code, "(" + Close + @"|as\s+n?varchar\s*(\(\d+\))?\s*\))\s*\+", "$1 ||", I);
            // Only '+' beside a literal or a cast becomes '||'; between two string columns it
            // stays '+', which SQLite evaluates as numeric addition while SQL Server concatenates
            // the strings.
            code = Regex.Replace(code, @"\+(\s*(" + Open + @"|cast\s*\())", "||$1", I);
            code = BitNot(code);
            code = Round(code);
            code = Top(code);
            code = Aliases(code);
            return code;
        }

        /// <summary>Index of the ')' that closes the group open at start, or the end.</summary>
        static int GroupEnd(string code, int start)
        {
            int depth = 0;
            for (int i = start; i < code.Length; i++)
            {
                if (code[i] == '(') depth++;
                else if (code[i] == ')' && --depth < 0) return i;
            }
            return code.Length;
        }

        /// <summary>~x on a bit is 1-x.</summary>
        static string BitNot(string code)
        {
            // SQL Server's ~ is a bitwise NOT on any integer type and equals 1-x only on bit
            // values; here every ~(…) or ~word(…) becomes 1-x, so ~(5) gives -4 where SQL Server
            // gives -6.
            var m = Regex.Match(code, @"~\s*(\w+\s*)?\(");
            while (m.Success)
            {
                int close = GroupEnd(code, m.Index + m.Length);
                code = code.Substring(0, m.Index) + "(1-" + code.Substring(m.Index + 1, close - m.Index) + ")" + code.Substring(close + 1);
                m = Regex.Match(code, @"~\s*(\w+\s*)?\(");
            }
            return code;
        }

        /// <summary>round(x,0,1) truncates.</summary>
        static string Round(string code)
        {
            var m = Regex.Match(code, @"\bround\s*\(", I);
            while (m.Success)
            {
                int close = GroupEnd(code, m.Index + m.Length);
                var args = TopLevelSplit(code.Substring(m.Index + m.Length, close - m.Index - m.Length), ',');
                // SQL Server's ROUND with a nonzero third argument truncates to the given length,
                // but here any nonzero third argument gives CAST(x AS INTEGER) and drops the
                // length: round(1.567, 2, 1) gives 1 here and 1.560 in SQL Server.
                string text = args.Count == 3 && args[2].Trim() != "0"
                    ? "CAST(" + args[0] + " AS INTEGER)"
                    : "ROUND(" + string.Join(",", args.Take(2)) + ")";
                code = code.Substring(0, m.Index) + text + code.Substring(close + 1);
                m = new Regex(@"\bround\s*\(", I).Match(code, m.Index + 1);
            }
            return code;
        }

        /// <summary>SELECT TOP n … becomes SELECT … LIMIT n, at the end of that select.</summary>
        static string Top(string code)
        {
            var m = Regex.Match(code, @"\bselect\s+top\s+(\d+)\s", I);
            while (m.Success)
            {
                int from = m.Index + m.Length;
                int end = GroupEnd(code, from);
                code = code.Substring(0, end).TrimEnd() + " LIMIT " + m.Groups[1].Value + " " + code.Substring(end);
                code = code.Substring(0, m.Index) + "SELECT " + code.Substring(from);
                m = Regex.Match(code, @"\bselect\s+top\s+(\d+)\s", I);
            }
            return code;
        }

        static readonly Regex FromWord = new Regex(@"\Gfrom\b", I);

        /// <summary>"name = expr" in a select list becomes "expr AS name".</summary>
        static string Aliases(string code)
        {
            foreach (Match select in Regex.Matches(code, @"\bselect\b", I).Cast<Match>().Reverse())
            {
                int start = select.Index + select.Length, depth = 0, end = code.Length;
                for (int i = start; i < code.Length; i++)
                {
                    if (code[i] == '(') depth++;
                    else if (code[i] == ')' && --depth < 0) { end = i; break; }
                    else if (depth == 0 && FromWord.Match(code, i).Success && !char.IsLetterOrDigit(code[i - 1]) && code[i - 1] != '_') { end = i; break; }
                }
                var items = TopLevelSplit(code.Substring(start, end - start), ',')
                    .Select(item => Regex.Replace(item, @"^(\s*)(\[?[A-Za-z_]\w*\]?)\s*=\s*(.+?)(\s*)$", "$1$3 AS $2$4", RegexOptions.Singleline));
                code = code.Substring(0, start) + string.Join(",", items) + code.Substring(end);
            }
            return code;
        }

        static List<string> TopLevelSplit(string text, char separator)
        {
            var parts = new List<string>();
            int depth = 0, start = 0;
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == '(') depth++;
                else if (text[i] == ')') depth--;
                else if (depth == 0 && text[i] == separator)
                {
                    parts.Add(text.Substring(start, i - start));
                    start = i + 1;
                }
            }
            parts.Add(text.Substring(start));
            return parts;
        }
    }
}
