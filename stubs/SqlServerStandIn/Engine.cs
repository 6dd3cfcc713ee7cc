// Stand-in for SQL Server used only on machines without it: speaks TDS (as Mono's System.Data.SqlClient uses it) and runs the SQL on SQLite.
// This file runs statements on SQLite (one connection, one lock), types the result columns and maps errors to SQL Server's numbers.
using System.Globalization;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using SQLitePCL;

enum SqlType { Int, BigInt, Bit, Decimal, Float, Date, DateTime, Time, NVarChar }

class Column { public string Name; public SqlType Type; public byte Precision, Scale; public int MaxChars; } // MaxChars -1: nvarchar(max)

// Columns null when the statement returns no rows; Count null when no count is reported.
class StatementResult { public List<Column> Columns; public List<object[]> Rows; public long? Count; public ushort CurCmd; }

class SqlError(int number, byte cls, string message) : Exception(message) { public int Number = number; public byte Class = cls; }

static class Engine
{
    static readonly object Lock = new object();
    static SqliteConnection conn;
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

    public static void Open(string file, string schemaScript)
    {
        conn = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = file, Pooling = false }.ToString());
        conn.Open();
        // Registered before anything runs: the conversion triggers in the file call them.
        conn.CreateFunction("tsql_fecha", (object v, string kind) => ToIsoText(v, kind));
        conn.CreateFunction("tsql_numero", (object v, string kind) => ToNumber(v, kind));
        // TSQL_CI folds case and compares by code point, so text sorts in ordinal order, with an
        // accented letter after z. SQL Server's collations sort by language instead.
        conn.CreateCollation("TSQL_CI", (x, y) => string.Compare(x, y, StringComparison.OrdinalIgnoreCase));
        if (schemaScript == null) return;
        try
        {
            Run("BEGIN");
            foreach (var batch in Regex.Split(File.ReadAllText(schemaScript), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
            {
                // Text columns compare ignoring case, accented letters included, as SQL Server's default collation does.
                string sql = Regex.IsMatch(batch, @"\bCREATE\s+TABLE\b", RegexOptions.IgnoreCase)
                    ? Regex.Replace(batch, @"\bN?(VAR)?CHAR\s*\([^)]*\)", "$0 COLLATE TSQL_CI", RegexOptions.IgnoreCase) : batch;
                Execute(sql, null, out var err);
                if (err != null) throw new Exception($"schema batch failed: {err.Message}\n{batch.Trim()}");
            }
            CreateConversionTriggers();
            Run("COMMIT");
        }
        catch
        {
            conn.Close();
            File.Delete(file);
            throw;
        }
    }

    static void Run(string sql)
    {
        Execute(sql, null, out var err, translate: false);
        if (err != null) throw err;
    }

    // SQL Server converts strings into date/time and number columns, or refuses them; these triggers do the same
    // through tsql_fecha and tsql_numero.
    static void CreateConversionTriggers()
    {
        var cols = new List<(string Table, string Col, string Func, string Kind)>();
        foreach (var t in Execute("SELECT name FROM sqlite_master WHERE type='table' AND name NOT LIKE 'sqlite%'", null, out _, false)[0].Rows)
            foreach (var c in Execute($"PRAGMA table_info(\"{t[0]}\")", null, out _, false)[0].Rows)
                if (Translator.DateFunc((string)c[2] ?? "")?.ToUpperInvariant() is string kind) cols.Add(((string)t[0], (string)c[1], "tsql_fecha", kind));
                else if (Regex.Match((string)c[2] ?? "", @"^\s*(INT|DECIMAL|NUMERIC|BIT)\b", RegexOptions.IgnoreCase) is { Success: true } m)
                    cols.Add(((string)t[0], (string)c[1], "tsql_numero", m.Groups[1].Value.ToUpperInvariant()));
        foreach (var (t, c, f, kind) in cols)
            foreach (var ev in new[] { "INSERT", "UPDATE" })
                Run($"CREATE TRIGGER \"tsql_{t}_{c}_{ev}\" AFTER {ev}{(ev == "UPDATE" ? $" OF \"{c}\"" : "")} ON \"{t}\" " +
                    $"WHEN NEW.\"{c}\" IS NOT {f}(NEW.\"{c}\", '{kind}') " +
                    $"BEGIN UPDATE \"{t}\" SET \"{c}\" = {f}(NEW.\"{c}\", '{kind}') WHERE rowid = NEW.rowid; END");
    }

    // A text that SQLite left as text in a number column: converted as SQL Server does, or refused with its error.
    static object ToNumber(object v, string kind)
    {
        // Non-text values pass unchanged here. A BIT column therefore keeps 5, and an INT column
        // keeps a value beyond int's range, where SQL Server stores 1 or raises an overflow error.
        // DECIMAL values are neither rounded to their scale nor checked against their precision.
        if (v is not string s) return v;
        string t = s.Trim();
        if (kind == "DECIMAL" || kind == "NUMERIC")
            return decimal.TryParse(t, NumberStyles.Float, Inv, out var d) ? (double)d : throw new FormatException("Error converting data type nvarchar to numeric.");
        if (t.Length == 0) return 0L;
        if (long.TryParse(t, NumberStyles.AllowLeadingSign, Inv, out var l)) return kind == "BIT" ? (l != 0 ? 1L : 0L) : l;
        if (kind == "BIT" && bool.TryParse(t, out var b)) return b ? 1L : 0L;
        throw new FormatException($"Conversion failed when converting the nvarchar value '{s}' to data type {kind.ToLowerInvariant()}.");
    }

    const string ConversionFailed = "Conversion failed when converting date and/or time from character string.";

    static string ToIsoText(object v, string kind)
    {
        if (v == null || v is DBNull) return null;
        string s = Convert.ToString(v, Inv).Trim();
        if (s.Length == 0) s = "1900-01-01"; // as SQL Server does for ''
        if (kind == "TIME")
        {
            // Fractional seconds are dropped here, whereas SQL Server's time keeps them up to the
            // column's scale, which is 7 digits by default.
            if (ParseTime(s) is TimeSpan ts) return ts.ToString(@"hh\:mm\:ss", Inv);
        }
        else if (ParseDateTime(s) is DateTime d)
            return kind == "DATE" ? d.ToString("yyyy-MM-dd", Inv) : IsoDateTime(d);
        throw new FormatException(ConversionFailed);
    }

    public static string IsoDateTime(DateTime d) =>
        d.ToString(d.Millisecond != 0 ? "yyyy-MM-dd HH:mm:ss.fff" : "yyyy-MM-dd HH:mm:ss", Inv);

    static readonly string[] DateFormats =
    {
        "yyyy-MM-dd", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm:ss.FFFFFFF",
        "yyyy-MM-dd HH:mm", "yyyyMMdd", "yyyy/MM/dd", "yyyy/MM/dd HH:mm:ss",
        // en-US and invariant culture's ToString() forms
        "M/d/yyyy", "M/d/yyyy H:mm:ss", "M/d/yyyy h:mm:ss tt", "M/d/yyyy H:mm", "M/d/yyyy h:mm tt", "M/d/yyyy H:mm:ss.FFFFFFF",
        // day first (es-MX), tried only when the month-first forms fail
        "d/M/yyyy", "d/M/yyyy H:mm:ss", "d/M/yyyy h:mm:ss tt", "d/M/yyyy H:mm", "d-M-yyyy", "d.M.yyyy",
    };

    public static DateTime? ParseDateTime(string s)
    {
        s = Regex.Replace(s.Trim(), @"\s+", " ");
        s = Regex.Replace(s, @"(?i)\s*([ap])\.?\s?m\.?$", m => " " + m.Groups[1].Value.ToUpperInvariant() + "M"); // "a. m." -> "AM"
        if (DateTime.TryParseExact(s, DateFormats, Inv, DateTimeStyles.AllowWhiteSpaces, out var d)) return d;
        if (DateTime.TryParse(s, Inv, DateTimeStyles.AllowWhiteSpaces, out d)) return d;
        return null;
    }

    public static TimeSpan? ParseTime(string s)
    {
        s = s.Trim();
        if (TimeSpan.TryParseExact(s, new[] { @"hh\:mm\:ss", @"h\:mm\:ss", @"hh\:mm", @"h\:mm", @"hh\:mm\:ss\.FFFFFFF" }, Inv, out var ts)
            && ts >= TimeSpan.Zero && ts.TotalDays < 1) return ts;
        if (ParseDateTime(s) is DateTime d) return d.TimeOfDay;
        if (DateTime.TryParseExact(s, new[] { "h:mm tt", "h:mm:ss tt", "htt", "h tt" }, Inv, DateTimeStyles.AllowWhiteSpaces, out d)) return d.TimeOfDay;
        return null;
    }

    // Runs every statement of a T-SQL text; results up to the first error, which comes back in error.
    public static List<StatementResult> Execute(string tsql, Dictionary<string, object> pars, out SqlError error, bool translate = true)
    {
        var results = new List<StatementResult>();
        error = null;
        string rest;
        try { rest = translate ? Translator.Translate(tsql) : tsql; }
        catch (Exception e) { error = new SqlError(50000, 16, "Translation failed: " + e.Message); return results; }
        lock (Lock)
        {
            var db = conn.Handle;
            // The batch stops at the first error. SQL Server goes on with the following statements
            // after a statement-level error such as a duplicate key, unless XACT_ABORT is on.
            while (!string.IsNullOrWhiteSpace(rest) && error == null)
            {
                int rc = raw.sqlite3_prepare_v2(db, rest, out sqlite3_stmt st, out string tail);
                if (rc != raw.SQLITE_OK) { error = MapError(db, null); break; }
                rest = tail;
                using (st)
                {
                    if (st.IsInvalid) continue; // only whitespace/comments
                    var r = Step(db, st, pars, out error);
                    if (r != null) results.Add(r);
                }
            }
        }
        return results;
    }

    static StatementResult Step(sqlite3 db, sqlite3_stmt st, Dictionary<string, object> pars, out SqlError error)
    {
        error = null;
        for (int i = 1; i <= raw.sqlite3_bind_parameter_count(st); i++)
        {
            string name = raw.sqlite3_bind_parameter_name(st, i).utf8_to_string();
            if (name == null || pars == null || !pars.TryGetValue(name, out var v))
            {
                error = new SqlError(137, 15, $"Must declare the scalar variable \"{name}\".");
                return null;
            }
            switch (v)
            {
                case null: raw.sqlite3_bind_null(st, i); break;
                case long l: raw.sqlite3_bind_int64(st, i, l); break;
                case double d: raw.sqlite3_bind_double(st, i, d); break;
                case byte[] b: raw.sqlite3_bind_blob(st, i, b); break;
                default: raw.sqlite3_bind_text(st, i, Convert.ToString(v, Inv)); break;
            }
        }
        int n = raw.sqlite3_column_count(st);
        var rows = new List<object[]>();
        int rc;
        while ((rc = raw.sqlite3_step(st)) == raw.SQLITE_ROW)
        {
            if (n == 0) continue;
            var row = new object[n];
            for (int i = 0; i < n; i++)
                row[i] = raw.sqlite3_column_type(st, i) switch
                {
                    raw.SQLITE_INTEGER => raw.sqlite3_column_int64(st, i),
                    raw.SQLITE_FLOAT => raw.sqlite3_column_double(st, i),
                    raw.SQLITE_TEXT => raw.sqlite3_column_text(st, i).utf8_to_string(),
                    raw.SQLITE_BLOB => raw.sqlite3_column_blob(st, i).ToArray(),
                    _ => null
                };
            rows.Add(row);
        }
        string sql = raw.sqlite3_sql(st).utf8_to_string() ?? "";
        string verb = Regex.Match(sql, @"^\s*(\w+)").Groups[1].Value.ToUpperInvariant();
        if (rc != raw.SQLITE_DONE) { error = MapError(db, verb); return null; }
        if (n > 0)
        {
            var cols = new List<Column>();
            for (int i = 0; i < n; i++)
                cols.Add(TypeColumn(raw.sqlite3_column_name(st, i).utf8_to_string(), raw.sqlite3_column_decltype(st, i).utf8_to_string(), rows, i));
            return new StatementResult { Columns = cols, Rows = rows, Count = rows.Count, CurCmd = 0xC1 };
        }
        ushort cur = verb switch { "INSERT" or "REPLACE" => 0xC3, "DELETE" => 0xC4, "UPDATE" => 0xC5, _ => 0 };
        return new StatementResult { Count = cur != 0 ? raw.sqlite3_changes(db) : null, CurCmd = cur };
    }

    // ---- column types: declared type when there is one, else inferred from the values ----

    static readonly Regex DeclRe = new Regex(@"^\s*(\w+)\s*(?:\(\s*(-?\d+)\s*(?:,\s*(\d+)\s*)?\))?");

    static Column TypeColumn(string name, string decl, List<object[]> rows, int i)
    {
        var c = new Column { Name = name ?? "", Type = SqlType.NVarChar, MaxChars = 4000 };
        if (decl != null)
        {
            var m = DeclRe.Match(decl);
            string b = m.Groups[1].Value.ToUpperInvariant();
            int a1 = m.Groups[2].Success ? int.Parse(m.Groups[2].Value) : -2;
            int a2 = m.Groups[3].Success ? int.Parse(m.Groups[3].Value) : 0;
            // SMALLINT and TINYINT are reported as int, and REAL as float. SMALLDATETIME and
            // DATETIME2 share one date-time type, and VARCHAR, CHAR and TEXT are reported as
            // nvarchar. SQL Server reports each column's own type.
            switch (b)
            {
                case "INT": case "INTEGER": case "SMALLINT": case "TINYINT": c.Type = SqlType.Int; break;
                case "BIGINT": c.Type = SqlType.BigInt; break;
                case "BIT": c.Type = SqlType.Bit; break;
                case "DECIMAL": case "NUMERIC":
                    // Precision is capped at 28 here, where SQL Server allows up to 38. A wider
                    // column is reported and range-checked at 28, so a value that fits in SQL
                    // Server can fail the check here and turn the column into nvarchar.
                    c.Type = SqlType.Decimal; c.Precision = (byte)(a1 > 0 ? Math.Min(a1, 28) : 18); c.Scale = (byte)Math.Min(a2, c.Precision); break;
                case "FLOAT": case "REAL": case "DOUBLE": c.Type = SqlType.Float; break;
                case "DATE": c.Type = SqlType.Date; break;
                case "DATETIME": case "DATETIME2": case "SMALLDATETIME": c.Type = SqlType.DateTime; break;
                case "TIME": c.Type = SqlType.Time; c.Scale = (byte)(a1 >= 0 && a1 <= 7 ? a1 : 7); break;
                case "NVARCHAR": case "VARCHAR": case "NCHAR": case "CHAR": case "TEXT": case "NTEXT":
                    c.MaxChars = a1 == -1 ? -1 : a1 > 0 ? a1 : 4000; break;
            }
        }
        else c.Type = Infer(rows, i);
        if (!ConvertAll(c, rows, i))
        {
            c.Type = SqlType.NVarChar;
            ConvertAll(c, rows, i);
        }
        if (c.Type == SqlType.NVarChar)
        {
            int longest = rows.Select(r => (r[i] as string)?.Length ?? 0).DefaultIfEmpty(0).Max();
            if (c.MaxChars != -1 && longest > c.MaxChars) c.MaxChars = longest <= 4000 ? 4000 : -1;
        }
        return c;
    }

    static SqlType Infer(List<object[]> rows, int i)
    {
        var vals = rows.Select(r => r[i]).Where(v => v != null).ToList();
        if (vals.Count == 0) return SqlType.NVarChar;
        if (vals.All(v => v is long)) return vals.All(v => (long)v is >= int.MinValue and <= int.MaxValue) ? SqlType.Int : SqlType.BigInt;
        if (vals.All(v => v is long || v is double)) return SqlType.Float;
        return SqlType.NVarChar;
    }

    // Converts the column's values in place to the CLR type the TDS writer expects; false if one does not fit.
    static bool ConvertAll(Column c, List<object[]> rows, int i)
    {
        var converted = new object[rows.Count];
        for (int r = 0; r < rows.Count; r++)
        {
            object v = rows[r][i];
            if (v == null) continue;
            try { converted[r] = ConvertValue(c, v); } catch { return false; }
            if (converted[r] == null) return false;
        }
        for (int r = 0; r < rows.Count; r++) rows[r][i] = converted[r];
        return true;
    }

    static object ConvertValue(Column c, object v)
    {
        string s = v as string;
        switch (c.Type)
        {
            case SqlType.Int: return checked((int)ToLong(v));
            case SqlType.BigInt: return ToLong(v);
            case SqlType.Bit:
                if (s != null) return s.Trim() == "1" || s.Trim().Equals("true", StringComparison.OrdinalIgnoreCase);
                return ToLong(v) != 0;
            case SqlType.Float: return s != null ? double.Parse(s, Inv) : Convert.ToDouble(v, Inv);
            case SqlType.Decimal:
                decimal d = Math.Round(s != null ? decimal.Parse(s, NumberStyles.Float, Inv) : Convert.ToDecimal(v, Inv), c.Scale);
                decimal limit = 1;
                for (int k = 0; k < c.Precision - c.Scale; k++) limit *= 10;
                return Math.Abs(d) < limit ? d : null;
            case SqlType.Date: return s != null ? ParseDateTime(s)?.Date : null;
            case SqlType.DateTime: return s != null ? ParseDateTime(s) : null;
            case SqlType.Time: return s != null ? ParseTime(s) : null;
            default:
                return v switch
                {
                    double dbl => dbl.ToString("R", Inv),
                    byte[] b => "0x" + Convert.ToHexString(b),
                    _ => Convert.ToString(v, Inv)
                };
        }
    }

    static long ToLong(object v) => v switch
    {
        long l => l,
        double d when d == Math.Floor(d) => checked((long)d),
        string s => long.Parse(s.Trim(), Inv),
        _ => throw new InvalidCastException()
    };

    // ---- errors ----

    static SqlError MapError(sqlite3 db, string verb)
    {
        string msg = raw.sqlite3_errmsg(db).utf8_to_string() ?? "unknown error";
        int ext = raw.sqlite3_extended_errcode(db);
        Match m;
        if (msg.Contains(ConversionFailed)) return new SqlError(241, 16, ConversionFailed);
        if (msg.StartsWith("Conversion failed when converting the nvarchar value")) return new SqlError(245, 16, msg);
        if (msg.StartsWith("Error converting data type nvarchar to numeric.")) return new SqlError(8114, 16, msg);
        if ((ext == 2067 || ext == 1555) && (m = Regex.Match(msg, @"failed: (\w+)\.(\w+)")).Success)
        {
            bool pk = ext == 1555;
            string table = m.Groups[1].Value, col = m.Groups[2].Value;
            // This fallback name lacks the hex suffix that SQL Server adds to the constraint names
            // it generates.
            string name = ConstraintName(table, col, pk) ?? (pk ? "PK__" : "UQ__") + table;
            return new SqlError(2627, 14, $"Violation of {(pk ? "PRIMARY KEY" : "UNIQUE KEY")} constraint '{name}'. " +
                $"Cannot insert duplicate key in object 'dbo.{table}'.");
        }
        if (ext == 1299 && (m = Regex.Match(msg, @"failed: (\w+)\.(\w+)")).Success)
            return new SqlError(515, 16, $"Cannot insert the value NULL into column '{m.Groups[2].Value}', table 'TeltaLin.dbo.{m.Groups[1].Value}'; " +
                $"column does not allow nulls. {(verb == "UPDATE" ? "UPDATE" : "INSERT")} fails.");
        if ((m = Regex.Match(msg, @"^no such table: (?:\w+\.)?(.*)")).Success) return new SqlError(208, 16, $"Invalid object name '{m.Groups[1].Value}'.");
        if ((m = Regex.Match(msg, @"^no such column: (?:\w+\.)?(.*)")).Success) return new SqlError(207, 16, $"Invalid column name '{m.Groups[1].Value}'.");
        if ((m = Regex.Match(msg, @"near ""(.*)"": syntax error")).Success) return new SqlError(102, 15, $"Incorrect syntax near '{m.Groups[1].Value}'.");
        if (msg.StartsWith("incomplete input")) return new SqlError(102, 15, "Incorrect syntax near the end of the batch.");
        return new SqlError(50000, 16, msg);
    }

    static string ConstraintName(string table, string col, bool pk)
    {
        using var cmd = conn.CreateCommand();
        cmd.CommandText = "SELECT sql FROM sqlite_master WHERE type='table' AND name=$t";
        cmd.Parameters.AddWithValue("$t", table);
        string sql = cmd.ExecuteScalar() as string ?? "";
        string kind = pk ? @"PRIMARY\s+KEY" : "UNIQUE";
        var m = Regex.Match(sql, $@"\b{col}\b[^,]*?\bCONSTRAINT\s+(\w+)\s+{kind}", RegexOptions.IgnoreCase);
        if (!m.Success) m = Regex.Match(sql, $@"\bCONSTRAINT\s+(\w+)\s+{kind}\s*\([^)]*\b{col}\b", RegexOptions.IgnoreCase);
        return m.Success ? m.Groups[1].Value : null;
    }
}
