// Stand-in for SQL Server used only on machines without it: speaks TDS (as Mono's System.Data.SqlClient uses it) and runs the SQL on SQLite.
// This file rewrites the T-SQL that TeltaLin uses into SQLite SQL.
using System.Text;
using System.Text.RegularExpressions;

static class Translator
{
    const char Open = '\u0001', Close = '\u0002'; // marks around a string literal's index

    static readonly (Regex, string)[] Simple =
    {
        (R(@"\bINT\s+IDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\)\s+PRIMARY\s+KEY"), "INTEGER PRIMARY KEY AUTOINCREMENT"),
        (R(@"\bIDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\)"), ""),
        (R(@"\bGETDATE\s*\(\s*\)"), "datetime('now','localtime')"),
    };

    static Regex R(string p) => new Regex(p, RegexOptions.IgnoreCase);

    static readonly Regex Calls = new Regex(@"\b(CAST|DATEADD)\s*\(", RegexOptions.IgnoreCase | RegexOptions.RightToLeft);

    public static string Translate(string sql)
    {
        var literals = new List<string>();
        string code = Protect(sql, literals);
        foreach (var (re, rep) in Simple) code = re.Replace(code, rep);
        code = RewriteCalls(code);
        return Regex.Replace(code, Open + @"(\d+)" + Close, m => literals[int.Parse(m.Groups[1].Value)]);
    }

    // Drops comments and N prefixes; replaces string literals by numbered marks so that rewrites never touch them.
    static string Protect(string s, List<string> literals)
    {
        var sb = new StringBuilder(s.Length);
        int i = 0;
        while (i < s.Length)
        {
            char c = s[i];
            char next = i + 1 < s.Length ? s[i + 1] : '\0';
            if (c == '-' && next == '-') { int e = s.IndexOf('\n', i); i = e < 0 ? s.Length : e; continue; }
            if (c == '/' && next == '*') { int e = s.IndexOf("*/", i + 2); i = e < 0 ? s.Length : e + 2; sb.Append(' '); continue; }
            if (c == '\'')
            {
                int j = i + 1;
                while (j < s.Length && !(s[j] == '\'' && (j + 1 >= s.Length || s[j + 1] != '\''))) j += s[j] == '\'' ? 2 : 1;
                j = Math.Min(j, s.Length - 1);
                if (sb.Length > 0 && char.ToUpperInvariant(sb[^1]) == 'N' && (sb.Length == 1 || !IsIdent(sb[^2]))) sb.Length--;
                sb.Append(Open).Append(literals.Count).Append(Close);
                literals.Add(s.Substring(i, j - i + 1));
                i = j + 1;
                continue;
            }
            if (c == '[' || c == '"')
            {
                int e = s.IndexOf(c == '[' ? ']' : '"', i + 1);
                e = e < 0 ? s.Length - 1 : e;
                sb.Append(s, i, e - i + 1);
                i = e + 1;
                continue;
            }
            sb.Append(c);
            i++;
        }
        return sb.ToString();
    }

    static bool IsIdent(char c) => char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '#' || c == '$';

    // CAST to date/time types and DATEADD, innermost (rightmost) first so nested calls work.
    static string RewriteCalls(string s)
    {
        int pos = s.Length;
        while (true)
        {
            var m = Calls.Match(s, pos);
            if (!m.Success) return s;
            pos = m.Index;
            int open = m.Index + m.Length - 1, close = MatchingParen(s, open);
            if (close < 0) continue;
            var args = SplitTopLevel(s.Substring(open + 1, close - open - 1));
            string rep = Rewrite(m.Groups[1].Value.ToUpperInvariant(), args);
            if (rep != null) s = s.Substring(0, m.Index) + rep + s.Substring(close + 1);
        }
    }

    static string Rewrite(string fn, List<string> args)
    {
        if (fn == "CAST" && args.Count == 1)
        {
            var parts = Regex.Split(args[0], @"\s+AS\s+", RegexOptions.IgnoreCase);
            if (parts.Length < 2) return null;
            string type = parts[^1], expr = string.Join(" AS ", parts[..^1]);
            // CAST to any type that is not a date or time type is left as written for SQLite's own
            // CAST, which follows SQLite's type affinity rules rather than SQL Server's types.
            return DateFunc(type) is string f ? $"{f}({expr})" : null;
        }
        if (fn == "DATEADD" && args.Count == 3)
        {
            string part = args[0].Trim().ToUpperInvariant(), n = args[1], d = args[2];
            (string f, string unit) = part switch
            {
                "DAY" => ("date", "days"),
                "HOUR" => ("time", "hours"),
                _ => (null, null)
            };
            // Only DAY and HOUR are rewritten; any other datepart that SQL Server's DATEADD
            // accepts, such as MINUTE or MONTH, is passed to SQLite untranslated.
            return f == null ? null : $"{f}({d}, ({n}) || ' {unit}')";
        }
        return null;
    }

    public static string DateFunc(string type)
    {
        string t = type.Trim().ToUpperInvariant();
        if (t.StartsWith("DATETIME") || t.StartsWith("SMALLDATETIME")) return "datetime";
        if (t.StartsWith("DATE")) return "date";
        if (t.StartsWith("TIME")) return "time";
        return null;
    }

    static int MatchingParen(string s, int open)
    {
        int depth = 0;
        for (int i = open; i < s.Length; i++)
        {
            if (s[i] == '(') depth++;
            else if (s[i] == ')' && --depth == 0) return i;
        }
        return -1;
    }

    static List<string> SplitTopLevel(string s)
    {
        var list = new List<string>();
        int depth = 0, start = 0;
        for (int i = 0; i < s.Length; i++)
        {
            if (s[i] == '(') depth++;
            else if (s[i] == ')') depth--;
            else if (s[i] == ',' && depth == 0) { list.Add(s.Substring(start, i - start).Trim()); start = i + 1; }
        }
        list.Add(s.Substring(start).Trim());
        return list;
    }
}
