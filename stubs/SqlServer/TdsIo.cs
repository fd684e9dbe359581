// Stand-in for SQL Server, written for this project (SQL Server cannot run here): the TDS 7.4 tokens the
// stand-in writes (login answer, result sets, return values, errors) and the RPC parameter values it reads.
using System;
using System.Collections.Generic;
using System.IO;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn;

sealed class Col { public string Name; public SqlType Type; public Col(string n, SqlType t) { Name = n; Type = t; } }

/// <summary>A table-valued parameter as sent by the client: its column types and rows.</summary>
sealed class TvpValue { public string TypeName; public List<SqlType> Cols = new List<SqlType>(); public List<object[]> Rows = new List<object[]>(); }

/// <summary>One TDS response being built; Send splits it into packets.</summary>
sealed class TdsOut
{
    public const byte DONE = 0xFD, DONEPROC = 0xFE, DONEINPROC = 0xFF;
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS
    readonly MemoryStream ms = new MemoryStream();
    readonly BinaryWriter w;
    public TdsOut() { w = new BinaryWriter(ms, Encoding.Unicode); }
    public bool Empty => ms.Length == 0;

    public void B(byte v) => w.Write(v);
    public void U16(int v) => w.Write((ushort)v);
    public void I32(int v) => w.Write(v);
    public void Bytes(byte[] b) => w.Write(b);
    public void BVarChar(string s) { s = s ?? ""; if (s.Length > 255) s = s.Substring(0, 255); B((byte)s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }
    public void USVarChar(string s) { s = s ?? ""; if (s.Length > 32000) s = s.Substring(0, 32000); U16(s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }

    /// <summary>Writes a token whose body starts with a 2-byte length.</summary>
    void Sized(byte token, Action body)
    {
        B(token); long at = ms.Position; U16(0); body();
        long end = ms.Position; ms.Position = at; U16((int)(end - at - 2)); ms.Position = end;
    }

    public void EnvChange(byte type, byte[] nv, byte[] ov) => Sized(0xE3, () => { B(type); B((byte)nv.Length); Bytes(nv); B((byte)ov.Length); Bytes(ov); });
    public void EnvStr(byte type, string nv, string ov) => Sized(0xE3, () => { B(type); BVarChar(nv); BVarChar(ov); });
    public void CollationEnv() => EnvChange(7, Collation, new byte[0]);

    /// <summary>
    /// The login answer always carries the same fixed TDS version and server version bytes, whereas
    /// SQL Server reports the version it actually runs.
    /// </summary>
    public void LoginAck() => Sized(0xAD, () => { B(1); Bytes(new byte[] { 0x74, 0, 0, 4 }); BVarChar("Microsoft SQL Server"); Bytes(new byte[] { 15, 0, 0x0F, 0xA0 }); });

    public void Done(byte token, int status, int curcmd, long rows) { B(token); U16(status); U16(curcmd); w.Write(rows); }

    public void Message(bool error, int number, string msg, byte cls, byte state, string proc, int line) =>
        Sized(error ? (byte)0xAA : (byte)0xAB, () => { I32(number); B(state); B(cls); USVarChar(msg); BVarChar("STANDIN"); BVarChar(proc); I32(line); });

    public void ReturnStatus(int v) { B(0x79); I32(v); }

    public void ReturnValue(int ordinal, string name, SqlType t, object v)
    {
        B(0xAC); U16(ordinal); BVarChar(name); B(1); I32(0); U16(0x0009); TypeInfo(t); Value(t, v);
    }

    public void ColMetadata(List<Col> cols)
    {
        B(0x81); U16(cols.Count);
        // Every column gets user type 0 and the same fixed flag word, whatever its real
        // nullability or identity, whereas SQL Server sets these flags for each column.
        foreach (var c in cols) { I32(0); U16(0x0009); TypeInfo(c.Type); BVarChar(c.Name); }
    }

    public void Row(List<Col> cols, object[] vals) { B(0xD1); for (int i = 0; i < cols.Count; i++) Value(cols[i].Type, vals[i]); }

    static bool MaxText(SqlType t) => t.Len < 0 || t.Len > 4000;
    static bool MaxBin(SqlType t) => t.Len < 0 || t.Len > 8000;
    static int TimeLen(int scale) => scale <= 2 ? 3 : scale <= 4 ? 4 : 5;

    void TypeInfo(SqlType t)
    {
        switch (t.Name)
        {
            case "tinyint": B(0x26); B(1); break;
            case "smallint": B(0x26); B(2); break;
            case "int": B(0x26); B(4); break;
            case "bigint": B(0x26); B(8); break;
            case "bit": B(0x68); B(1); break;
            case "decimal": case "numeric": B(0x6C); B(17); B(Math.Max((byte)1, t.Prec)); B(t.Scale); break;
            case "money": B(0x6E); B(8); break;
            case "smallmoney": B(0x6E); B(4); break;
            case "float": B(0x6D); B(8); break;
            case "real": B(0x6D); B(4); break;
            case "datetime": B(0x6F); B(8); break;
            case "smalldatetime": B(0x6F); B(4); break;
            case "date": B(0x28); break;
            case "time": B(0x29); B(t.Scale); break;
            // datetimeoffset goes out as datetime2 (type 0x2A) with no offset part, and its value
            // must be a DateTime; SQL Server sends it as type 0x2B with the offset.
            case "datetime2": case "datetimeoffset": B(0x2A); B(t.Scale); break;
            case "uniqueidentifier": B(0x24); B(16); break;
            default:
                // Any other non-binary type, such as varchar or char, is described as nvarchar
                // (0xE7) and its text is sent as UTF-16, whereas SQL Server keeps varchar as 0xA7
                // and char as 0xAF in its own collation.
                if (t.IsBinary) { B(0xA5); U16(MaxBin(t) ? 0xFFFF : t.Len); }
                else { B(0xE7); U16(MaxText(t) ? 0xFFFF : t.Len * 2); Bytes(Collation); }
                break;
        }
    }

    void Plp(byte[] data)
    {
        if (data == null) { w.Write(ulong.MaxValue); return; }
        w.Write((ulong)data.Length);
        if (data.Length > 0) { I32(data.Length); Bytes(data); }
        I32(0);
    }

    void Value(SqlType t, object v)
    {
        switch (t.Name)
        {
            case "tinyint": if (v == null) B(0); else { B(1); B((byte)v); } return;
            case "smallint": if (v == null) B(0); else { B(2); w.Write((short)v); } return;
            case "int": if (v == null) B(0); else { B(4); I32((int)v); } return;
            case "bigint": if (v == null) B(0); else { B(8); w.Write((long)v); } return;
            case "bit": if (v == null) B(0); else { B(1); B((bool)v ? (byte)1 : (byte)0); } return;
            case "float": if (v == null) B(0); else { B(8); w.Write((double)v); } return;
            case "real": if (v == null) B(0); else { B(4); w.Write((float)v); } return;
            case "uniqueidentifier": if (v == null) B(0); else { B(16); Bytes(((Guid)v).ToByteArray()); } return;
            case "money": if (v == null) B(0); else { long m = (long)((decimal)v * 10000m); B(8); I32((int)(m >> 32)); w.Write((uint)m); } return;
            case "smallmoney": if (v == null) B(0); else { B(4); I32((int)((decimal)v * 10000m)); } return;
            case "decimal": case "numeric":
                if (v == null) { B(0); return; }
                {
                    decimal d = (decimal)v; int[] bits = decimal.GetBits(d); int sc = (bits[3] >> 16) & 0xFF;
                    var mant = new BigInteger((uint)bits[0]) | (new BigInteger((uint)bits[1]) << 32) | (new BigInteger((uint)bits[2]) << 64);
                    mant = sc <= t.Scale ? mant * BigInteger.Pow(10, t.Scale - sc) : mant / BigInteger.Pow(10, sc - t.Scale);
                    var raw = mant.ToByteArray(); var buf = new byte[16]; Array.Copy(raw, buf, Math.Min(16, raw.Length));
                    B(17); B(d < 0 ? (byte)0 : (byte)1); Bytes(buf);
                }
                return;
            case "datetime":
                if (v == null) { B(0); return; }
                {
                    var d = (DateTime)v; int days = (d.Date - new DateTime(1900, 1, 1)).Days;
                    long ticks = (long)Math.Round(d.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
                    if (ticks >= 300L * 86400) { days++; ticks = 0; }
                    B(8); I32(days); w.Write((uint)ticks);
                }
                return;
            case "smalldatetime":
                if (v == null) { B(0); return; }
                { var d = (DateTime)v; B(4); U16((d.Date - new DateTime(1900, 1, 1)).Days); U16((int)d.TimeOfDay.TotalMinutes); }
                return;
            case "date": if (v == null) B(0); else { B(3); Date3((DateTime)v); } return;
            case "time": if (v == null) B(0); else { B((byte)TimeLen(t.Scale)); Time((TimeSpan)v, t.Scale); } return;
            case "datetime2": case "datetimeoffset":
                if (v == null) { B(0); return; }
                { var d = (DateTime)v; B((byte)(TimeLen(t.Scale) + 3)); Time(d.TimeOfDay, t.Scale); Date3(d); }
                return;
        }
        if (t.IsBinary)
        {
            var b = (byte[])v;
            if (MaxBin(t)) Plp(b); else if (b == null) U16(0xFFFF); else { U16(b.Length); Bytes(b); }
            return;
        }
        var s = v == null ? null : Encoding.Unicode.GetBytes((string)v);
        if (MaxText(t)) Plp(s); else if (s == null) U16(0xFFFF); else { U16(s.Length); Bytes(s); }
    }

    void Date3(DateTime d) { int days = (d.Date - DateTime.MinValue).Days; B((byte)days); B((byte)(days >> 8)); B((byte)(days >> 16)); }

    void Time(TimeSpan ts, int scale)
    {
        long units = ts.Ticks / (long)Math.Pow(10, 7 - scale);
        for (int i = 0; i < TimeLen(scale); i++) B((byte)(units >> (8 * i)));
    }

    /// <summary>Writes the response as packets of type 4 (tabular result).</summary>
    public void Send(Stream s, int packetSize)
    {
        byte[] data = ms.ToArray(); int max = packetSize - 8, off = 0; byte id = 1;
        var hdr = new byte[8];
        do
        {
            int n = Math.Min(max, data.Length - off); bool last = off + n >= data.Length;
            hdr[0] = 4; hdr[1] = (byte)(last ? 1 : 0); hdr[2] = (byte)((n + 8) >> 8); hdr[3] = (byte)(n + 8);
            // Every packet header carries the same fixed session id, whereas SQL Server puts the
            // id of the session the response belongs to.
            hdr[4] = 0; hdr[5] = 0x34; hdr[6] = id++; hdr[7] = 0;
            s.Write(hdr, 0, 8); s.Write(data, off, n); off += n;
        } while (off < data.Length);
        s.Flush();
        ms.SetLength(0);
    }
}

/// <summary>Reads a request message: headers, RPC parameter types and values.</summary>
sealed class TdsIn
{
    readonly byte[] b; public int P;
    public TdsIn(byte[] data, int pos = 0) { b = data; P = pos; }
    public bool Eof => P >= b.Length;
    public byte Peek => b[P];
    public byte U8() => b[P++];
    public int U16() { int v = b[P] | (b[P + 1] << 8); P += 2; return v; }
    public int I32() { int v = BitConverter.ToInt32(b, P); P += 4; return v; }
    public long I64() { long v = BitConverter.ToInt64(b, P); P += 8; return v; }
    public byte[] Take(int n) { if (P + n > b.Length) throw new SqlErr(8009, "Malformed TDS request."); var r = new byte[n]; Array.Copy(b, P, r, 0, n); P += n; return r; }
    public string BVarChar() => Encoding.Unicode.GetString(Take(U8() * 2));
    public string Rest() => Encoding.Unicode.GetString(b, P, b.Length - P);

    /// <summary>Skips ALL_HEADERS and returns the transaction descriptor found in it.</summary>
    public long Headers()
    {
        int total = I32(), end = P - 4 + total; long desc = 0;
        while (P < end)
        {
            int len = I32(), type = U16();
            if (type == 2) { desc = BitConverter.ToInt64(b, P); }
            P += len - 6;
        }
        P = end;
        return desc;
    }

    sealed class TI { public byte T; public int Max; public byte Prec, Scale; public SqlType Type; public TvpValue Tvp; public List<TI> TvpCols; }

    /// <summary>Reads a parameter's TYPE_INFO and value; returns the value and sets its T-SQL type.</summary>
    public object Param(out SqlType type)
    {
        var ti = TypeInfo(); type = ti.Type; return Value(ti);
    }

    TI TypeInfo()
    {
        var ti = new TI { T = U8() };
        switch (ti.T)
        {
            case 0x26: ti.Max = U8(); ti.Type = ti.Max == 1 ? new SqlType("tinyint") : ti.Max == 2 ? new SqlType("smallint") : ti.Max == 4 ? SqlType.Int : SqlType.BigInt; break;
            case 0x68: ti.Max = U8(); ti.Type = SqlType.Bit; break;
            case 0x6D: ti.Max = U8(); ti.Type = ti.Max == 4 ? new SqlType("real") : SqlType.Float; break;
            case 0x6E: ti.Max = U8(); ti.Type = new SqlType(ti.Max == 4 ? "smallmoney" : "money"); break;
            case 0x6F: ti.Max = U8(); ti.Type = ti.Max == 4 ? new SqlType("smalldatetime") : SqlType.DateTime; break;
            case 0x24: ti.Max = U8(); ti.Type = SqlType.Guid; break;
            case 0x37: case 0x3F: case 0x6A: case 0x6C: ti.Max = U8(); ti.Prec = U8(); ti.Scale = U8(); ti.Type = new SqlType("decimal", 0, ti.Prec, ti.Scale); break;
            case 0x28: ti.Type = new SqlType("date"); break;
            case 0x29: ti.Scale = U8(); ti.Type = new SqlType("time", 0, 0, ti.Scale); break;
            case 0x2A: ti.Scale = U8(); ti.Type = new SqlType("datetime2", 0, 0, ti.Scale); break;
            case 0xE7: case 0xEF: case 0xA7: case 0xAF:
                ti.Max = U16(); P += 5;
                bool uni = ti.T == 0xE7 || ti.T == 0xEF;
                ti.Type = new SqlType(uni ? "nvarchar" : "varchar", ti.Max == 0xFFFF ? -1 : uni ? Math.Max(1, ti.Max / 2) : ti.Max);
                break;
            case 0xA5: case 0xAD: ti.Max = U16(); ti.Type = new SqlType("varbinary", ti.Max == 0xFFFF ? -1 : ti.Max); break;
            // ntext/text (SqlClient sends a statement over 4000 characters to sp_executesql as ntext), image.
            case 0x63: case 0x23: ti.Max = I32(); P += 5; ti.Type = new SqlType(ti.T == 0x63 ? "nvarchar" : "varchar", -1); break;
            case 0x22: ti.Max = I32(); ti.Type = new SqlType("varbinary", -1); break;
            case 0xF3:
                {
                    string db = BVarChar(), schema = BVarChar(), name = BVarChar();
                    ti.Tvp = new TvpValue { TypeName = name }; ti.TvpCols = new List<TI>();
                    int n = U16();
                    if (n != 0xFFFF)
                        for (int i = 0; i < n; i++) { I32(); U16(); var c = TypeInfo(); BVarChar(); ti.TvpCols.Add(c); ti.Tvp.Cols.Add(c.Type); }
                    for (byte tok; (tok = U8()) != 0;)
                        if (tok == 0x10) P += U16() * 3; else if (tok == 0x11) P += U16() * 2;
                    ti.Type = new SqlType("table");
                    break;
                }
            // Types not listed, such as datetimeoffset (0x2B) or xml (0xF1), are refused here with
            // error 8009, though SQL Server accepts them as RPC parameters.
            default: throw new SqlErr(8009, "The stand-in does not read parameters of TDS type 0x" + ti.T.ToString("X2") + ".");
        }
        return ti;
    }

    byte[] PlpBytes()
    {
        long total = I64();
        if (total == -1) return null;
        var ms = new MemoryStream();
        for (int n; (n = I32()) != 0;) ms.Write(Take(n), 0, n);
        return ms.ToArray();
    }

    object Value(TI ti)
    {
        if (ti.T == 0xF3)
        {
            for (byte tok; (tok = U8()) != 0;)
            {
                var row = new object[ti.TvpCols.Count];
                for (int i = 0; i < row.Length; i++) row[i] = Value(ti.TvpCols[i]);
                ti.Tvp.Rows.Add(row);
            }
            return ti.Tvp;
        }
        byte[] raw;
        switch (ti.T)
        {
            case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD:
                if (ti.Max == 0xFFFF) raw = PlpBytes();
                else { int n = U16(); raw = n == 0xFFFF ? null : Take(n); }
                if (raw == null || ti.T == 0xA5 || ti.T == 0xAD) return raw;
                // The collation bytes skipped when the type was read are ignored, so varchar and
                // char values are always decoded with code page 1252; SQL Server decodes them by
                // the collation the client sent.
                return ti.T == 0xE7 || ti.T == 0xEF ? Encoding.Unicode.GetString(raw) : Encoding.GetEncoding(1252).GetString(raw);
            case 0x63: case 0x23: case 0x22:
                { int n = I32(); raw = n == -1 ? null : Take(n); }
                if (raw == null || ti.T == 0x22) return raw;
                return ti.T == 0x63 ? Encoding.Unicode.GetString(raw) : Encoding.GetEncoding(1252).GetString(raw);
            default:
                { int n = U8(); if (n == 0) return null; raw = Take(n); }
                break;
        }
        switch (ti.Type.Name)
        {
            case "tinyint": return raw[0];
            case "smallint": return BitConverter.ToInt16(raw, 0);
            case "int": return BitConverter.ToInt32(raw, 0);
            case "bigint": return BitConverter.ToInt64(raw, 0);
            case "bit": return raw[0] != 0;
            case "real": return BitConverter.ToSingle(raw, 0);
            case "float": return BitConverter.ToDouble(raw, 0);
            case "money": return ((long)BitConverter.ToInt32(raw, 0) << 32 | BitConverter.ToUInt32(raw, 4)) / 10000m;
            case "smallmoney": return BitConverter.ToInt32(raw, 0) / 10000m;
            case "datetime": return new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(raw, 0)).AddTicks((long)Math.Round(BitConverter.ToUInt32(raw, 4) * (TimeSpan.TicksPerSecond / 300.0)));
            case "smalldatetime": return new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(raw, 0)).AddMinutes(BitConverter.ToUInt16(raw, 2));
            case "uniqueidentifier": return new Guid(raw);
            case "decimal":
                {
                    var mag = new byte[raw.Length]; Array.Copy(raw, 1, mag, 0, raw.Length - 1);
                    var bi = new BigInteger(mag); decimal d = (decimal)bi;
                    for (int i = 0; i < ti.Scale; i++) d /= 10;
                    return raw[0] == 0 ? -d : d;
                }
            case "date": return DateTime.MinValue.AddDays(raw[0] | raw[1] << 8 | raw[2] << 16);
            default:
                {
                    int tl = raw.Length - (ti.T == 0x29 ? 0 : 3); long units = 0;
                    for (int i = tl - 1; i >= 0; i--) units = units << 8 | raw[i];
                    var time = new TimeSpan(units * (long)Math.Pow(10, 7 - ti.Scale));
                    if (ti.T == 0x29) return time;
                    return DateTime.MinValue.AddDays(raw[tl] | raw[tl + 1] << 8 | raw[tl + 2] << 16) + time;
                }
        }
    }
}
