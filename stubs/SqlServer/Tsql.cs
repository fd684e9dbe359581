// Stand-in for SQL Server, written for this project (SQL Server cannot run here): T-SQL tokens,
// T-SQL data types and the value conversions between the client, the stand-in and SQLite.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace SqlServerStandIn;

enum TK { Ident, QIdent, Var, SysVar, Str, NStr, Num, Bin, Op, Raw }

/// <summary>One T-SQL token. S is the identifier name, string content, number or operator text.</summary>
sealed class Tok
{
    public TK K; public string S; public int Line;
    public Tok(TK k, string s, int line = 0) { K = k; S = s; Line = line; }
    public bool Is(string kw) => K == TK.Ident && string.Equals(S, kw, StringComparison.OrdinalIgnoreCase);
    public bool IsAny(params string[] kws) { foreach (var k in kws) if (Is(k)) return true; return false; }
    public bool IsOp(string o) => K == TK.Op && S == o;
    public bool IsName => K == TK.Ident || K == TK.QIdent;
    public override string ToString() => K == TK.Str ? "'" + S + "'" : K == TK.NStr ? "N'" + S + "'" : K == TK.QIdent ? "[" + S + "]" : S;
}

sealed class SqlErr : Exception
{
    public int Number, Line; public byte Class, State;
    public SqlErr(int number, string msg, byte cls = 16, byte state = 1) : base(msg) { Number = number; Class = cls; State = state; }
}

static class Lexer
{
    public static List<Tok> Lex(string s)
    {
        var r = new List<Tok>(); int i = 0, n = s.Length, line = 1;
        while (i < n)
        {
            char c = s[i];
            if (c == '\n') { line++; i++; continue; }
            if (char.IsWhiteSpace(c)) { i++; continue; }
            if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; continue; }
            if (c == '/' && i + 1 < n && s[i + 1] == '*')
            {
                int depth = 0;
                do
                {
                    if (s[i] == '/' && i + 1 < n && s[i + 1] == '*') { depth++; i += 2; }
                    else if (s[i] == '*' && i + 1 < n && s[i + 1] == '/') { depth--; i += 2; }
                    else { if (s[i] == '\n') line++; i++; }
                } while (depth > 0 && i < n);
                continue;
            }
            int st = i;
            if ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\'') { i++; r.Add(new Tok(TK.NStr, Quoted(s, ref i, '\'', '\'', ref line), line)); continue; }
            if (c == '\'') { r.Add(new Tok(TK.Str, Quoted(s, ref i, '\'', '\'', ref line), line)); continue; }
            if (c == '[') { r.Add(new Tok(TK.QIdent, Quoted(s, ref i, '[', ']', ref line), line)); continue; }
            // Double quotes always delimit an identifier here. SQL Server does so only with
            // QUOTED_IDENTIFIER ON and reads them as a string literal when it is OFF.
            if (c == '"') { r.Add(new Tok(TK.QIdent, Quoted(s, ref i, '"', '"', ref line), line)); continue; }
            if (c == '0' && i + 1 < n && (s[i + 1] == 'x' || s[i + 1] == 'X'))
            {
                i += 2; while (i < n && Uri.IsHexDigit(s[i])) i++;
                r.Add(new Tok(TK.Bin, s.Substring(st + 2, i - st - 2), line)); continue;
            }
            if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
            {
                while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                if (i < n && (s[i] == 'e' || s[i] == 'E') && i + 1 < n && (char.IsDigit(s[i + 1]) || ((s[i + 1] == '-' || s[i + 1] == '+') && i + 2 < n && char.IsDigit(s[i + 2]))))
                { i += 2; while (i < n && char.IsDigit(s[i])) i++; }
                r.Add(new Tok(TK.Num, s.Substring(st, i - st), line)); continue;
            }
            if (c == '@' || c == '#' || c == '_' || char.IsLetter(c))
            {
                bool sys = c == '@' && i + 1 < n && s[i + 1] == '@';
                i += sys ? 2 : 1;
                while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '#' || s[i] == '$' || s[i] == '@')) i++;
                r.Add(new Tok(sys ? TK.SysVar : c == '@' ? TK.Var : TK.Ident, s.Substring(st, i - st), line)); continue;
            }
            string two = i + 1 < n ? s.Substring(i, 2) : "";
            if (two == "<>" || two == "!=" || two == "<=" || two == ">=" || two == "!<" || two == "!>" || two == "+=" || two == "-=" || two == "*=" || two == "/=" || two == "::")
            { r.Add(new Tok(TK.Op, two, line)); i += 2; continue; }
            r.Add(new Tok(TK.Op, c.ToString(), line)); i++;
        }
        return r;
    }

    static string Quoted(string s, ref int i, char open, char close, ref int line)
    {
        var sb = new StringBuilder(); i++;
        while (i < s.Length)
        {
            char c = s[i];
            if (c == close) { if (i + 1 < s.Length && s[i + 1] == close) { sb.Append(c); i += 2; continue; } i++; return sb.ToString(); }
            if (c == '\n') line++;
            sb.Append(c); i++;
        }
        throw new SqlErr(105, "Unclosed quotation mark after the character string '" + sb + "'.", 15);
    }

    public static int Match(List<Tok> t, int open)
    {
        int d = 0;
        for (int i = open; i < t.Count; i++)
        {
            if (t[i].IsOp("(")) d++;
            else if (t[i].IsOp(")") && --d == 0) return i;
        }
        throw new SqlErr(102, "Incorrect syntax: missing ')'.", 15);
    }
}

/// <summary>A T-SQL scalar data type: base name, length (-1 = max), precision and scale.</summary>
sealed class SqlType
{
    public string Name; public int Len; public byte Prec, Scale;
    public SqlType(string name, int len = 0, int prec = 0, int scale = 0) { Name = name; Len = len; Prec = (byte)prec; Scale = (byte)scale; }
    public static readonly SqlType Int = new SqlType("int"), BigInt = new SqlType("bigint"), Bit = new SqlType("bit"),
        Float = new SqlType("float"), NVarMax = new SqlType("nvarchar", -1), DateTime = new SqlType("datetime"),
        VarBinMax = new SqlType("varbinary", -1), Identity = new SqlType("numeric", 0, 38, 0), Guid = new SqlType("uniqueidentifier");

    public bool IsText => Name.EndsWith("char") || Name == "text" || Name == "ntext" || Name == "xml" || Name == "sql_variant";
    public bool IsDate => Name.StartsWith("date") || Name == "smalldatetime";
    public bool IsInteger => Name == "int" || Name == "bigint" || Name == "smallint" || Name == "tinyint";
    public bool IsExact => Name == "decimal" || Name == "numeric" || Name == "money" || Name == "smallmoney";
    public bool IsBinary => Name.EndsWith("binary") || Name == "image" || Name == "rowversion" || Name == "timestamp";
    public override string ToString() => Name + (Prec > 0 ? "(" + Prec + "," + Scale + ")" : Len != 0 ? "(" + (Len < 0 ? "max" : Len.ToString()) + ")" : "");

    /// <summary>Parses a type as written in T-SQL or as SQLite reports a declared column type; null when unknown.</summary>
    public static SqlType Parse(string text)
    {
        if (string.IsNullOrWhiteSpace(text)) return null;
        text = text.Trim().ToLowerInvariant();
        int p = text.IndexOf('(');
        string name = (p < 0 ? text : text.Substring(0, p)).Trim().Trim('[', ']', '"');
        var args = new List<int>();
        if (p >= 0)
            foreach (var a in text.Substring(p + 1).TrimEnd(')', ' ').Split(','))
                args.Add(a.Trim() == "max" ? -1 : int.TryParse(a.Trim(), out var v) ? v : 0);
        int a0 = args.Count > 0 ? args[0] : 0, a1 = args.Count > 1 ? args[1] : 0;
        switch (name)
        {
            case "int": case "integer": return Int;
            case "bigint": case "tinyint": case "smallint": case "bit": case "money": case "smallmoney":
            case "uniqueidentifier": case "datetime": case "smalldatetime": case "date": return new SqlType(name);
            case "decimal": case "numeric": case "dec": return new SqlType(name == "dec" ? "decimal" : name, 0, p < 0 ? 18 : Math.Max(1, a0), a1);
            case "float": case "double": return new SqlType(args.Count > 0 && a0 <= 24 ? "real" : "float");
            case "real": return new SqlType("real");
            case "datetime2": case "time": case "datetimeoffset": return new SqlType(name, 0, 0, p < 0 ? 7 : a0);
            case "char": case "varchar": case "nchar": case "nvarchar": case "binary": case "varbinary":
                // A type written without a length gets 30 here whenever its name starts with var
                // or nvar, and 1 otherwise. SQL Server gives the var types 1 in a declaration and
                // 30 only in CAST and CONVERT.
                return new SqlType(name, p < 0 ? (name.StartsWith("var") || name.StartsWith("nvar") ? 30 : 1) : (a0 <= 0 || a0 > 8000 ? -1 : a0));
            // SQL Server keeps text, ntext and image as types of their own and reports them as
            // such. Here they become varchar(max), nvarchar(max) and varbinary(max).
            case "text": return new SqlType("varchar", -1);
            case "ntext": case "xml": case "sql_variant": return new SqlType("nvarchar", -1);
            case "sysname": return new SqlType("nvarchar", 128);
            case "image": return new SqlType("varbinary", -1);
            case "rowversion": case "timestamp": return new SqlType("binary", 8);
            case "num": return new SqlType("decimal", 0, 38, 10);
            case "string": return NVarMax;
            case "blob": return VarBinMax;
            default: return null;
        }
    }

    /// <summary>The type name SQLite keeps as a column's declared type (so the T-SQL type comes back with results).</summary>
    public string SqliteDecl() => ToString().Replace("(max)", "(-1)");
}

static class Conv
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    static readonly DateTime Base1900 = new DateTime(1900, 1, 1);
    static readonly string[] DateFormats = {
        "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm", "yyyy-MM-ddTHH:mm", "yyyy-MM-dd",
        "yyyyMMdd", "yyyy.MM.dd", "dd.MM.yyyy", "yyyy/MM/dd", "yyyyMMdd HH:mm:ss.FFFFFFF", "yyyyMMdd HH:mm", "yyyy-MM-ddTHH:mm:ss.FFFFFFFK", "yyyy-MM-dd HH:mm:ss.FFFFFFF zzz", "HH:mm:ss.FFFFFFF", "HH:mm" };

    public static string DateText(DateTime d) => d.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv);

    public static DateTime ParseDate(string s)
    {
        s = s.Trim();
        if (DateTime.TryParseExact(s, DateFormats, Inv, DateTimeStyles.AllowWhiteSpaces | DateTimeStyles.NoCurrentDateDefault, out var d)) return d.Year == 1 && d.TimeOfDay != TimeSpan.Zero && !s.Contains("-") ? Base1900 + d.TimeOfDay : d;
        if (DateTime.TryParse(s, Inv, DateTimeStyles.AllowWhiteSpaces, out d)) return d;
        throw new SqlErr(241, "Conversion failed when converting date and/or time from character string.");
    }

    /// <summary>A literal in SQL text that reads as a date is stored in the stand-in's one date text form.</summary>
    public static bool LooksLikeDate(string s) =>
        s.Length >= 10 && s.Length <= 30 && char.IsDigit(s[0]) && s[4] == '-' && s[7] == '-' && char.IsDigit(s[9]) &&
        (s.Length == 10 || s[10] == ' ' || s[10] == 'T') && DateTime.TryParseExact(s, DateFormats, Inv, DateTimeStyles.None, out _);

    /// <summary>A value as SQLite stores and compares it.</summary>
    public static object ToSqlite(object v)
    {
        switch (v)
        {
            case null: case DBNull _: return DBNull.Value;
            case DateTime d: return DateText(d);
            case DateTimeOffset o: return DateText(o.DateTime);
            case bool b: return b ? 1L : 0L;
            case decimal m: return (double)m;
            case float f: return (double)f;
            case Guid g: return g.ToString("D").ToUpperInvariant();
            case TimeSpan t: return t.ToString("hh\\:mm\\:ss\\.fffffff", Inv);
            case byte _: case short _: case int _: return Convert.ToInt64(v);
            default: return v;
        }
    }

    /// <summary>Converts a value to the CLR type of a T-SQL type, as SQL Server's implicit conversion would.</summary>
    public static object To(object v, SqlType t)
    {
        if (v == null || v is DBNull) return null;
        if (t == null) return v is string || v is long || v is double || v is byte[] ? v : ToSqlite(v);
        try
        {
            if (v is DateTimeOffset dto) v = dto.DateTime;
            switch (t.Name)
            {
                case "tinyint": return checked((byte)ToInt(v));
                case "smallint": return checked((short)ToInt(v));
                case "int": return checked((int)ToInt(v));
                case "bigint": return ToInt(v);
                case "bit": return v is string bs ? (bs.Trim() == "1" || bs.Trim().Equals("true", StringComparison.OrdinalIgnoreCase) || (decimal.TryParse(bs, NumberStyles.Float, Inv, out var bd) && bd != 0)) : ToDec(v) != 0;
                // Only the scale is applied and the precision is not checked. A value with too
                // many integer digits for the type is kept, where SQL Server raises arithmetic
                // overflow error 8115.
                case "decimal": case "numeric": return Math.Round(ToDec(v), t.Scale, MidpointRounding.AwayFromZero);
                case "money": case "smallmoney": return Math.Round(ToDec(v), 4, MidpointRounding.AwayFromZero);
                case "float": return v is string fs ? double.Parse(fs, NumberStyles.Float, Inv) : Convert.ToDouble(v, Inv);
                case "real": return v is string rs ? float.Parse(rs, NumberStyles.Float, Inv) : Convert.ToSingle(v, Inv);
                case "date": return ToDate(v).Date;
                case "datetime": case "datetime2": case "smalldatetime": case "datetimeoffset": return ToDate(v);
                case "time": return v is TimeSpan ts ? ts : v is DateTime td ? td.TimeOfDay : ParseDate(v.ToString()).TimeOfDay;
                case "uniqueidentifier": return v is Guid ? v : v is byte[] gb && gb.Length == 16 ? new Guid(gb) : Guid.Parse(v.ToString().Trim());
                case "binary": case "varbinary":
                    // A string becomes UTF-16 bytes here even when it came from varchar, where SQL
                    // Server uses the code-page bytes. An integer becomes the eight bytes of a
                    // long in BitConverter's order, where SQL Server gives big-endian bytes of the
                    // value's own size, so CAST(1 AS varbinary) is 0x00000001 there.
                    return v is byte[] ? v : v is Guid g ? g.ToByteArray() : v is string str ? Encoding.Unicode.GetBytes(str) : BitConverter.GetBytes(ToInt(v));
                default: return ToText(v);
            }
        }
        catch (SqlErr) { throw; }
        catch (OverflowException) { throw new SqlErr(8115, "Arithmetic overflow error converting expression to data type " + t.Name + "."); }
        catch (Exception) { throw new SqlErr(245, "Conversion failed when converting the value '" + ToText(v) + "' to data type " + t.Name + "."); }
    }

    public static string ToText(object v)
    {
        switch (v)
        {
            case DateTime d: return DateText(d);
            case bool b: return b ? "1" : "0";
            case Guid g: return g.ToString("D").ToUpperInvariant();
            case double dd: return dd.ToString("R", Inv);
            case byte[] bytes: return "0x" + BitConverter.ToString(bytes).Replace("-", "");
            default: return Convert.ToString(v, Inv);
        }
    }

    static long ToInt(object v)
    {
        switch (v)
        {
            case bool b: return b ? 1 : 0;
            case double d: return checked((long)Math.Truncate(d));
            case float f: return checked((long)Math.Truncate(f));
            case decimal m: return (long)Math.Truncate(m);
            // A string with a fraction is truncated here, so '1.5' gives 1 for int. SQL Server
            // fails with a conversion error for such a string.
            case string s: return (long)Math.Truncate(decimal.Parse(s.Trim(), NumberStyles.Float, Inv));
            case DateTime dt: return (long)(dt - Base1900).TotalDays;
            default: return Convert.ToInt64(v, Inv);
        }
    }

    static decimal ToDec(object v)
    {
        switch (v)
        {
            case bool b: return b ? 1 : 0;
            case double d: return (decimal)d;
            case string s: return decimal.Parse(s.Trim(), NumberStyles.Float, Inv);
            default: return Convert.ToDecimal(v, Inv);
        }
    }

    static DateTime ToDate(object v)
    {
        switch (v)
        {
            case DateTime d: return d;
            case string s: return ParseDate(s);
            case long _: case int _: case double _: case decimal _: return Base1900.AddDays(Convert.ToDouble(v, Inv));
            default: throw new InvalidCastException();
        }
    }
}
