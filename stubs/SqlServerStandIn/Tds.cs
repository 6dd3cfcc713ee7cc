// Stand-in for SQL Server used only on machines without it: speaks TDS (as Mono's System.Data.SqlClient uses it) and runs the SQL on SQLite.
// This file is the TDS 7.4 side: packets, PRELOGIN/LOGIN7, SQL batches, RPC sp_executesql, typed result sets.
using System.Net.Sockets;
using System.Numerics;
using System.Text;

// Little-endian reader over one request's payload.
class TdsReader
{
    readonly byte[] b; public int Pos;
    public TdsReader(byte[] data, int pos = 0) { b = data; Pos = pos; }
    public bool End => Pos >= b.Length;
    public byte Byte() => b[Pos++];
    public ushort UShort() { Pos += 2; return BitConverter.ToUInt16(b, Pos - 2); }
    public int Int() { Pos += 4; return BitConverter.ToInt32(b, Pos - 4); }
    public long Long() { Pos += 8; return BitConverter.ToInt64(b, Pos - 8); }
    public byte[] Bytes(int n) { var r = new byte[n]; Array.Copy(b, Pos, r, 0, n); Pos += n; return r; }
    public string Unicode(int chars) => Encoding.Unicode.GetString(Bytes(chars * 2));
    public long UIntN(int n) { long v = 0; for (int i = 0; i < n; i++) v |= (long)Byte() << (8 * i); return v; }
}

// Little-endian writer for one response's tokens.
class TdsWriter
{
    public readonly MemoryStream Ms = new MemoryStream();
    public void Byte(int v) => Ms.WriteByte((byte)v);
    public void UShort(int v) => Ms.Write(BitConverter.GetBytes((ushort)v));
    public void Int(int v) => Ms.Write(BitConverter.GetBytes(v));
    public void UInt(uint v) => Ms.Write(BitConverter.GetBytes(v));
    public void Long(long v) => Ms.Write(BitConverter.GetBytes(v));
    public void Bytes(byte[] v) => Ms.Write(v);
    public void UIntN(long v, int n) { for (int i = 0; i < n; i++) Byte((int)(v >> (8 * i))); }
    public void BVarChar(string s) { s ??= ""; if (s.Length > 255) s = s[..255]; Byte(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    public void UsVarChar(string s) { s ??= ""; UShort(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
}

class TdsSession
{
    // LCID 0x0409, CI_AS flags, sort id 52: SQL_Latin1_General_CP1_CI_AS
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    const int DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttn = 0x20;
    static readonly DateTime Base1900 = new DateTime(1900, 1, 1);

    readonly TcpClient client;
    readonly NetworkStream net;
    readonly ushort spid;
    int packetSize = 4096;
    string database = "master";

    public TdsSession(TcpClient c, ushort spid) { client = c; net = c.GetStream(); this.spid = spid; }

    public void Run()
    {
        try { while (true) Handle(ReadMessage(out int type), type); }
        catch (Exception e) when (e is IOException || e is SocketException || e is ObjectDisposedException || e is EndOfStreamException) { }
        catch (Exception e) { Console.Error.WriteLine("connection dropped: " + e); }
        finally { client.Close(); }
    }

    // One request: packets up to the one with the EOM status bit. The RESETCONNECTION bit needs nothing here.
    byte[] ReadMessage(out int type)
    {
        var body = new MemoryStream();
        var header = new byte[8];
        do
        {
            net.ReadExactly(header);
            type = header[0];
            var payload = new byte[Math.Max(0, ((header[2] << 8) | header[3]) - 8)];
            net.ReadExactly(payload);
            body.Write(payload);
        } while ((header[1] & 0x01) == 0);
        return body.ToArray();
    }

    // Splits a response into packets of the negotiated size (type 4 = tabular result).
    void Send(TdsWriter w, int size)
    {
        byte[] data = w.Ms.ToArray();
        var buf = new MemoryStream();
        int pos = 0;
        byte id = 1;
        do
        {
            int n = Math.Min(size - 8, data.Length - pos);
            bool last = pos + n >= data.Length;
            buf.Write(new byte[] { 4, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), (byte)(spid >> 8), (byte)spid, id++, 0 });
            buf.Write(data, pos, n);
            pos += n;
        } while (pos < data.Length);
        net.Write(buf.GetBuffer(), 0, (int)buf.Length);
    }

    void Handle(byte[] data, int type)
    {
        var w = new TdsWriter();
        try
        {
            switch (type)
            {
                case 18: PreLogin(w); Send(w, 4096); return;
                case 16: Login(data, w); Send(w, 4096); return;
                case 6: Done(w, 0xFD, DoneAttn, 0, 0); break; // ATTENTION
                case 1: Batch(data, w); break;
                case 3: Rpc(data, w); break;
                default: throw new NotSupportedException($"TDS message type {type}");
            }
        }
        catch (Exception e) when (e is not IOException)
        {
            w = new TdsWriter();
            // Any exception here becomes user error 50000 with class 16, not the specific error
            // number SQL Server would give for the same failure.
            Error(w, new SqlError(50000, 16, "Not supported by the SQL Server stand-in: " + e.Message));
            Done(w, 0xFD, DoneError, 0, 0);
        }
        Send(w, packetSize);
    }

    void PreLogin(TdsWriter w)
    {
        // options: VERSION, ENCRYPTION (2 = not supported, so LOGIN7 comes in clear), INSTOPT, THREADID, MARS
        byte[][] values = { new byte[] { 16, 0, 0x10, 0x09, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, Array.Empty<byte>(), new byte[] { 0 } };
        int offset = values.Length * 5 + 1;
        for (int i = 0; i < values.Length; i++)
        {
            w.Byte(i); w.Byte(offset >> 8); w.Byte(offset); w.Byte(values[i].Length >> 8); w.Byte(values[i].Length);
            offset += values[i].Length;
        }
        w.Byte(0xFF);
        foreach (var v in values) w.Bytes(v);
    }

    void Login(byte[] data, TdsWriter w)
    {
        // Only the packet size and database name are read from LOGIN7; user name and password are
        // not checked, so every login succeeds, whereas SQL Server rejects wrong credentials.
        var r = new TdsReader(data, 8);
        int requested = r.Int();
        r.Pos = 68;
        int dbOffset = r.UShort(), dbLen = r.UShort();
        if (dbLen > 0) { r.Pos = dbOffset; database = r.Unicode(dbLen); }
        int size = requested >= 512 && requested <= 32767 ? requested : 4096;

        // The requested database name is echoed back without checking that it exists; SQL Server
        // fails the login for a database it does not have.
        EnvChange(w, 1, database, "master");
        w.Byte(0xE3); w.UShort(3 + Collation.Length); w.Byte(7); w.Byte(Collation.Length); w.Bytes(Collation); w.Byte(0);
        // LOGINACK: interface 1 (T-SQL), TDS 7.4, program name and version 16.0.4105
        string prog = "Microsoft SQL Server";
        w.Byte(0xAD); w.UShort(1 + 4 + 1 + prog.Length * 2 + 4);
        w.Byte(1); w.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 }); w.BVarChar(prog); w.Bytes(new byte[] { 16, 0, 0x10, 0x09 });
        EnvChange(w, 4, size.ToString(), "4096");
        Done(w, 0xFD, 0, 0, 0);
        packetSize = size;
    }

    void EnvChange(TdsWriter w, int type, string newValue, string oldValue)
    {
        w.Byte(0xE3); w.UShort(3 + 2 * (newValue.Length + oldValue.Length)); w.Byte(type); w.BVarChar(newValue); w.BVarChar(oldValue);
    }

    static int SkipAllHeaders(byte[] data) => data.Length >= 4 ? BitConverter.ToInt32(data, 0) : 0;

    void Batch(byte[] data, TdsWriter w)
    {
        int start = SkipAllHeaders(data);
        string sql = Encoding.Unicode.GetString(data, start, data.Length - start);
        var results = Engine.Execute(sql, null, out var err);
        for (int i = 0; i < results.Count; i++)
            WriteResult(w, results[i], 0xFD, i < results.Count - 1 || err != null);
        if (err != null) { Log(err, sql); Error(w, err); Done(w, 0xFD, DoneError, 0, 0); }
        else if (results.Count == 0) Done(w, 0xFD, 0, 0, 0);
    }

    void Rpc(byte[] data, TdsWriter w)
    {
        var r = new TdsReader(data, SkipAllHeaders(data));
        while (!r.End)
        {
            int nameLen = r.UShort();
            // Only sp_executesql, by name or as special procedure id 10, is run; any other
            // procedure or special id ends in error 2812 below, while SQL Server runs them.
            string proc = nameLen == 0xFFFF ? (r.UShort() == 10 ? "sp_executesql" : "procid") : r.Unicode(nameLen);
            r.UShort(); // option flags
            var values = new List<(string Name, object Value)>();
            while (!r.End && r.Byte() is byte b && b != 0x80 && b != 0xFF)
            {
                r.Pos--;
                string name = r.Unicode(r.Byte());
                r.Byte(); // status flags (output parameters are not supported)
                values.Add((name, ReadValue(r)));
            }
            bool more = !r.End;
            SqlError err;
            string sql = null;
            List<StatementResult> results = new();
            if (!proc.EndsWith("sp_executesql", StringComparison.OrdinalIgnoreCase) || values.Count == 0)
                err = new SqlError(2812, 16, $"Could not find stored procedure '{proc}'.");
            else
            {
                sql = values[0].Value as string ?? "";
                var pars = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                // Skip(2) drops the statement and the parameter declaration string, so declared
                // types are ignored and each value keeps the type it was sent with, while SQL
                // Server converts values to the declared types.
                foreach (var (name, value) in values.Skip(2)) pars[name.StartsWith("@") ? name : "@" + name] = value;
                results = Engine.Execute(sql, pars, out err);
            }
            foreach (var res in results) WriteResult(w, res, 0xFF, true);
            if (err != null)
            {
                Log(err, sql ?? proc);
                Error(w, err);
                Done(w, 0xFE, DoneError, 0, 0);
                return;
            }
            w.Byte(0x79); w.Int(0); // RETURNSTATUS
            Done(w, 0xFE, more ? DoneMore : 0, 0, 0);
        }
    }

    static void Log(SqlError e, string sql) => Console.Error.WriteLine($"error {e.Number}: {e.Message} -- {sql?.Trim()}");

    // ---- RPC parameter values (TYPE_INFO + value) into what SQLite binds ----

    static object ReadValue(TdsReader r)
    {
        byte t = r.Byte();
        switch (t)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6F: // INTN BITN FLTN DATETIMN (the client sends only nullable types)
            {
                r.Byte();
                int len = r.Byte();
                if (len == 0) return null;
                return t switch
                {
                    0x26 => len == 1 ? r.Byte() : len == 2 ? (short)r.UShort() : len == 4 ? r.Int() : r.Long(),
                    0x68 => (long)(r.Byte() != 0 ? 1 : 0),
                    0x6D => len == 4 ? BitConverter.Int32BitsToSingle(r.Int()) : BitConverter.Int64BitsToDouble(r.Long()),
                    _ => DateText(ReadDateTime(r, len)),
                };
            }
            case 0x6A: case 0x6C: // DECIMALN NUMERICN
            {
                r.Byte(); r.Byte();
                int scale = r.Byte(), len = r.Byte();
                if (len == 0) return null;
                bool positive = r.Byte() == 1;
                decimal d = (decimal)new BigInteger(r.Bytes(len - 1), isUnsigned: true);
                for (int i = 0; i < scale; i++) d /= 10;
                return Number(positive ? d : -d);
            }
            case 0x28: // DATEN
                return r.Byte() == 0 ? null : new DateTime(r.UIntN(3) * TimeSpan.TicksPerDay).ToString("yyyy-MM-dd");
            case 0x29: case 0x2A: // TIMEN DATETIME2N
            {
                int scale = r.Byte(), len = r.Byte();
                if (len == 0) return null;
                int timeLen = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                long ticks = r.UIntN(timeLen);
                for (int i = scale; i < 7; i++) ticks *= 10;
                if (t == 0x29) return new TimeSpan(ticks).ToString(@"hh\:mm\:ss");
                return DateText(new DateTime(r.UIntN(3) * TimeSpan.TicksPerDay + ticks));
            }
            case 0xE7: case 0xEF: case 0xA7: case 0xAF: // NVARCHAR NCHAR VARCHAR CHAR (max length 0xFFFF: PLP)
            {
                int max = r.UShort(), len;
                r.Bytes(5); // collation
                byte[] bytes = max == 0xFFFF ? ReadPlp(r) : (len = r.UShort()) == 0xFFFF ? null : r.Bytes(len);
                return bytes == null ? null : t >= 0xE7 ? Encoding.Unicode.GetString(bytes) : Encoding.Latin1.GetString(bytes);
            }
            case 0x63: // NTEXT: statements over 4000 characters come so
            {
                r.Int(); r.Bytes(5);
                int len = r.Int();
                return len == -1 ? null : Encoding.Unicode.GetString(r.Bytes(len));
            }
            default: throw new NotSupportedException($"parameter type 0x{t:X2}");
        }
    }

    static byte[] ReadPlp(TdsReader r)
    {
        if (r.Long() == -1) return null;
        var ms = new MemoryStream();
        for (int n; (n = r.Int()) != 0;) ms.Write(r.Bytes(n));
        return ms.ToArray();
    }

    static DateTime ReadDateTime(TdsReader r, int len)
    {
        if (len == 4) return Base1900.AddDays(r.UShort()).AddMinutes(r.UShort());
        int days = r.Int();
        return Base1900.AddDays(days).AddMilliseconds(Math.Round((uint)r.Int() * 10 / 3.0));
    }

    // Midnight goes as a bare date so that it also equals DATE columns in comparisons.
    static string DateText(DateTime d) => d.TimeOfDay == TimeSpan.Zero ? d.ToString("yyyy-MM-dd") : Engine.IsoDateTime(d);

    static object Number(decimal d) => d == decimal.Truncate(d) && d >= long.MinValue && d <= long.MaxValue ? (long)d : (double)d;

    // ---- results ----

    void WriteResult(TdsWriter w, StatementResult res, int doneToken, bool more)
    {
        if (res.Columns != null)
        {
            w.Byte(0x81); w.UShort(res.Columns.Count);
            foreach (var c in res.Columns)
            {
                // Every column is announced as nullable and updatable whatever the table says,
                // while SQL Server sends each column's real flags.
                w.UInt(0); w.UShort(0x0001 | 0x0008); // nullable, updatable
                TypeInfo(w, c);
                w.BVarChar(c.Name);
            }
            foreach (var row in res.Rows)
            {
                w.Byte(0xD1);
                for (int i = 0; i < row.Length; i++) Value(w, res.Columns[i], row[i]);
            }
        }
        Done(w, doneToken, (more ? DoneMore : 0) | (res.Count.HasValue ? DoneCount : 0), res.CurCmd, res.Count ?? 0);
    }

    static int DecimalLength(byte p) => p <= 9 ? 5 : p <= 19 ? 9 : p <= 28 ? 13 : 17;
    static int TimeLength(byte s) => s <= 2 ? 3 : s <= 4 ? 4 : 5;

    static void TypeInfo(TdsWriter w, Column c)
    {
        switch (c.Type)
        {
            case SqlType.Int: w.Byte(0x26); w.Byte(4); break;
            case SqlType.BigInt: w.Byte(0x26); w.Byte(8); break;
            case SqlType.Bit: w.Byte(0x68); w.Byte(1); break;
            case SqlType.Float: w.Byte(0x6D); w.Byte(8); break;
            case SqlType.Decimal: w.Byte(0x6A); w.Byte(DecimalLength(c.Precision)); w.Byte(c.Precision); w.Byte(c.Scale); break;
            case SqlType.Date: w.Byte(0x28); break;
            case SqlType.DateTime: w.Byte(0x6F); w.Byte(8); break;
            case SqlType.Time: w.Byte(0x29); w.Byte(c.Scale); break;
            // Every other column type is described as NVARCHAR with this one collation, so clients
            // read such columns as strings where SQL Server would send their own type.
            default: w.Byte(0xE7); w.UShort(c.MaxChars == -1 ? 0xFFFF : c.MaxChars * 2); w.Bytes(Collation); break;
        }
    }

    static void Value(TdsWriter w, Column c, object v)
    {
        if (v == null)
        {
            if (c.Type != SqlType.NVarChar) w.Byte(0);
            else if (c.MaxChars == -1) w.Long(-1);
            else w.UShort(0xFFFF);
            return;
        }
        switch (c.Type)
        {
            case SqlType.Int: w.Byte(4); w.Int((int)v); break;
            case SqlType.BigInt: w.Byte(8); w.Long((long)v); break;
            case SqlType.Bit: w.Byte(1); w.Byte((bool)v ? 1 : 0); break;
            case SqlType.Float: w.Byte(8); w.Long(BitConverter.DoubleToInt64Bits((double)v)); break;
            case SqlType.Decimal:
            {
                decimal d = (decimal)v;
                int len = DecimalLength(c.Precision);
                decimal scaled = Math.Abs(d);
                for (int i = 0; i < c.Scale; i++) scaled *= 10;
                var mag = new BigInteger(decimal.Truncate(scaled)).ToByteArray(isUnsigned: true);
                w.Byte(len); w.Byte(d >= 0 ? 1 : 0);
                w.Bytes(mag); w.Bytes(new byte[len - 1 - mag.Length]);
                break;
            }
            case SqlType.Date: w.Byte(3); w.UIntN(((DateTime)v).Ticks / TimeSpan.TicksPerDay, 3); break;
            case SqlType.DateTime:
            {
                var d = (DateTime)v;
                int days = (d.Date - Base1900).Days;
                long t300 = (long)Math.Round(d.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
                if (t300 >= 300L * 86400) { days++; t300 = 0; }
                w.Byte(8); w.Int(days); w.UInt((uint)t300);
                break;
            }
            case SqlType.Time:
            {
                long ticks = ((TimeSpan)v).Ticks;
                for (int i = c.Scale; i < 7; i++) ticks /= 10;
                w.Byte(TimeLength(c.Scale)); w.UIntN(ticks, TimeLength(c.Scale));
                break;
            }
            default:
            {
                byte[] bytes = Encoding.Unicode.GetBytes((string)v);
                if (c.MaxChars != -1) { w.UShort(bytes.Length); w.Bytes(bytes); break; }
                w.Long(bytes.Length);
                if (bytes.Length > 0) { w.Int(bytes.Length); w.Bytes(bytes); }
                w.Int(0);
                break;
            }
        }
    }

    static void Done(TdsWriter w, int token, int status, ushort curCmd, long count)
    {
        w.Byte(token); w.UShort(status); w.UShort(curCmd); w.Long(count);
    }

    static void Error(TdsWriter w, SqlError e)
    {
        string server = "SqlServerStandIn", msg = e.Message.Length > 4000 ? e.Message[..4000] : e.Message;
        w.Byte(0xAA);
        w.UShort(4 + 1 + 1 + 2 + msg.Length * 2 + 1 + server.Length * 2 + 1 + 4);
        w.Int(e.Number); w.Byte(1); w.Byte(e.Class);
        w.UsVarChar(msg); w.BVarChar(server); w.BVarChar(""); w.Int(1);
    }
}
