// Stand-in for SQL Server, written for this project (SQL Server cannot run here): the T-SQL built-in
// functions SQLite lacks (GETDATE, DATEADD, CHARINDEX, ...), the helpers the rewriter calls for CAST/CONVERT,
// __udf, which runs a scalar user function kept by the stand-in, and LIKE and the NOCASE collation ignoring
// case for all letters (Polish too), as SQL Server's case-insensitive collation does.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServerStandIn;

/// <summary>Base of the SQLite functions; the class name is the function's name.</summary>
abstract class Fn : SqliteFunction
{
    public override object Invoke(object[] a)
    {
        try { return Conv.ToSqlite(Call(GetType().Name, a.Select(x => x is DBNull ? null : x).ToArray())); }
        catch (Exception e) { if (Engine.PendingError == null) Engine.PendingError = Engine.Map(e); return null; }
    }

    public static void RegisterAll()
    {
        foreach (var t in typeof(Fn).Assembly.GetTypes())
            if (t.IsSubclassOf(typeof(SqliteFunction)) && !t.IsAbstract) RegisterFunction(t);
    }

    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

    static DateTime? D(object v) => v == null ? (DateTime?)null : (DateTime)Conv.To(v, SqlType.DateTime);
    static long L(object v) => Convert.ToInt64(Conv.To(v, SqlType.BigInt));
    static string S(object v) => v == null ? null : Conv.ToText(v);

    static string Part(object p)
    {
        switch (S(p).ToLowerInvariant())
        {
            case "yy": case "yyyy": case "year": return "year";
            case "qq": case "q": case "quarter": return "quarter";
            case "mm": case "m": case "month": return "month";
            case "dy": case "y": case "dayofyear": return "dayofyear";
            case "dd": case "d": case "day": return "day";
            case "wk": case "ww": case "week": return "week";
            case "dw": case "w": case "weekday": return "weekday";
            case "hh": case "hour": return "hour";
            case "mi": case "n": case "minute": return "minute";
            case "ss": case "s": case "second": return "second";
            case "ms": case "millisecond": return "millisecond";
            // SQL Server also accepts microsecond, nanosecond, iso_week and tzoffset, which raise
            // error 155 here.
            default: throw new SqlErr(155, "'" + S(p) + "' is not a recognized datepart option.", 15);
        }
    }

    static long DatePart(string part, DateTime d)
    {
        switch (part)
        {
            case "year": return d.Year;
            case "quarter": return (d.Month - 1) / 3 + 1;
            case "month": return d.Month;
            case "dayofyear": return d.DayOfYear;
            case "day": return d.Day;
            // Week and weekday assume Sunday starts the week, as SQL Server does only under
            // DATEFIRST 7; no DATEFIRST setting is read.
            case "week": return (d.DayOfYear - 1 + (int)new DateTime(d.Year, 1, 1).DayOfWeek) / 7 + 1;
            case "weekday": return (int)d.DayOfWeek + 1;
            case "hour": return d.Hour;
            case "minute": return d.Minute;
            case "second": return d.Second;
            default: return d.Millisecond;
        }
    }

    static long Boundaries(string part, DateTime a, DateTime b)
    {
        switch (part)
        {
            case "year": return b.Year - a.Year;
            case "quarter": return (b.Year * 4 + (b.Month - 1) / 3) - (a.Year * 4 + (a.Month - 1) / 3);
            case "month": return (b.Year * 12 + b.Month) - (a.Year * 12 + a.Month);
            case "week": var sunday = new DateTime(1900, 1, 7); return (long)Math.Floor((b.Date - sunday).Days / 7.0) - (long)Math.Floor((a.Date - sunday).Days / 7.0);
            case "hour": return b.Ticks / TimeSpan.TicksPerHour - a.Ticks / TimeSpan.TicksPerHour;
            case "minute": return b.Ticks / TimeSpan.TicksPerMinute - a.Ticks / TimeSpan.TicksPerMinute;
            case "second": return b.Ticks / TimeSpan.TicksPerSecond - a.Ticks / TimeSpan.TicksPerSecond;
            case "millisecond": return b.Ticks / TimeSpan.TicksPerMillisecond - a.Ticks / TimeSpan.TicksPerMillisecond;
            default: return (b.Date - a.Date).Days;
        }
    }

    static string Style(DateTime d, long style)
    {
        string f;
        switch (style)
        {
            case 101: f = "MM/dd/yyyy"; break; case 102: f = "yyyy.MM.dd"; break; case 103: f = "dd/MM/yyyy"; break;
            case 104: f = "dd.MM.yyyy"; break; case 105: f = "dd-MM-yyyy"; break; case 108: f = "HH:mm:ss"; break;
            case 110: f = "MM-dd-yyyy"; break; case 111: f = "yyyy/MM/dd"; break; case 112: f = "yyyyMMdd"; break;
            case 23: f = "yyyy-MM-dd"; break; case 120: f = "yyyy-MM-dd HH:mm:ss"; break; case 126: f = "yyyy-MM-ddTHH:mm:ss.fff"; break;
            // Any other style, 0 and 100 included, lands here, whereas SQL Server gives mon dd
            // yyyy hh:miAM for those and rejects unknown styles.
            default: f = "yyyy-MM-dd HH:mm:ss.fff"; break;
        }
        return d.ToString(f, Inv);
    }

    static object Call(string f, object[] a)
    {
        switch (f)
        {
            // Full DateTime precision here; SQL Server's GETDATE returns datetime, stepped in
            // about 3 ms.
            case "getdate": case "sysdatetime": return DateTime.Now;
            case "getutcdate": return DateTime.UtcNow;
            case "newid": return Guid.NewGuid();
            case "dateadd":
                {
                    var d = D(a[2]); if (d == null || a[1] == null) return null;
                    long n = L(a[1]); var v = d.Value;
                    switch (Part(a[0]))
                    {
                        case "year": return v.AddYears((int)n);
                        case "quarter": return v.AddMonths((int)n * 3);
                        case "month": return v.AddMonths((int)n);
                        case "week": return v.AddDays(7 * n);
                        case "hour": return v.AddHours(n);
                        case "minute": return v.AddMinutes(n);
                        case "second": return v.AddSeconds(n);
                        case "millisecond": return v.AddMilliseconds(n);
                        default: return v.AddDays(n);
                    }
                }
            case "datediff": { var x = D(a[1]); var y = D(a[2]); return x == null || y == null ? (object)null : Boundaries(Part(a[0]), x.Value, y.Value); }
            case "datepart": { var d = D(a[1]); return d == null ? (object)null : DatePart(Part(a[0]), d.Value); }
            case "year": return D(a[0])?.Year;
            case "month": return D(a[0])?.Month;
            case "day": return D(a[0])?.Day;
            case "charindex":
                {
                    string find = S(a[0]), s = S(a[1]); if (find == null || s == null) return null;
                    int start = a.Length > 2 && a[2] != null ? Math.Max(0, (int)L(a[2]) - 1) : 0;
                    // Case is ignored by ordinal rules whatever the collation, where SQL Server
                    // follows the inputs' collation.
                    return start > s.Length ? 0 : s.IndexOf(find, start, StringComparison.OrdinalIgnoreCase) + 1;
                }
            case "like":
                {
                    string p = S(a[0]), s = S(a[1]), esc = a.Length > 2 ? S(a[2]) : null; if (p == null || s == null) return null;
                    var re = new StringBuilder("^");
                    for (int i = 0; i < p.Length; i++)
                        re.Append(esc != null && p[i] == esc[0] && i + 1 < p.Length ? Regex.Escape(p[++i].ToString()) : p[i] == '%' ? ".*" : p[i] == '_' ? "." : Regex.Escape(p[i].ToString()));
                    return Regex.IsMatch(s, re.Append('$').ToString(), RegexOptions.IgnoreCase | RegexOptions.CultureInvariant | RegexOptions.Singleline);
                }
            case "len": return S(a[0])?.TrimEnd(' ').Length;
            // A negative length gives an empty string here; SQL Server's LEFT and RIGHT raise an
            // error.
            case "__left": { var s = S(a[0]); if (s == null || a[1] == null) return null; int n = (int)Math.Max(0, L(a[1])); return n >= s.Length ? s : s.Substring(0, n); }
            case "__right": { var s = S(a[0]); if (s == null || a[1] == null) return null; int n = (int)Math.Max(0, L(a[1])); return n >= s.Length ? s : s.Substring(s.Length - n); }
            case "concat": return string.Concat(a.Select(x => S(x) ?? ""));
            case "serverproperty":
                switch ((S(a[0]) ?? "").ToLowerInvariant())
                {
                    case "engineedition": return 3L;
                    case "productversion": return "15.0.4000.0";
                    case "productlevel": return "RTM";
                    case "edition": return "Developer Edition (64-bit)";
                    case "servername": case "machinename": return "STANDIN";
                    case "collation": return "SQL_Latin1_General_CP1_CI_AS";
                    default: return null;
                }
            // Any argument is ignored, unlike SQL Server's DB_NAME(id) and SUSER_SNAME(sid), which
            // look up the given id.
            case "db_name": return Engine.Current?.Database;
            case "suser_sname": return Engine.Current?.User;
            case "__bit": return a[0] == null ? null : (object)(bool)Conv.To(a[0], SqlType.Bit);
            case "__date": return D(a[0])?.Date;
            case "__datetime": return D(a[0]);
            case "__text":
                if (a.Length > 1 && a[1] != null && a[0] is string ds && Conv.LooksLikeDate(ds)) return Style(Conv.ParseDate(ds), L(a[1]));
                return S(a[0]);
            case "__udf":
                if (Engine.Current == null) throw new SqlErr(50000, "User functions run only within a session.");
                return Engine.Current.CallFunction(S(a[0]), a.Skip(1).ToArray());
            default: throw new SqlErr(195, "'" + f + "' is not a recognized built-in function name.", 15);
        }
    }
}

[SqliteFunction(Name = "getdate", Arguments = 0)] sealed class getdate : Fn { }
[SqliteFunction(Name = "sysdatetime", Arguments = 0)] sealed class sysdatetime : Fn { }
[SqliteFunction(Name = "getutcdate", Arguments = 0)] sealed class getutcdate : Fn { }
[SqliteFunction(Name = "newid", Arguments = 0)] sealed class newid : Fn { }
[SqliteFunction(Name = "dateadd", Arguments = 3)] sealed class dateadd : Fn { }
[SqliteFunction(Name = "datediff", Arguments = 3)] sealed class datediff : Fn { }
[SqliteFunction(Name = "datepart", Arguments = 2)] sealed class datepart : Fn { }
[SqliteFunction(Name = "year", Arguments = 1)] sealed class year : Fn { }
[SqliteFunction(Name = "month", Arguments = 1)] sealed class month : Fn { }
[SqliteFunction(Name = "day", Arguments = 1)] sealed class day : Fn { }
[SqliteFunction(Name = "charindex", Arguments = -1)] sealed class charindex : Fn { }
[SqliteFunction(Name = "like", Arguments = -1)] sealed class like : Fn { }
[SqliteFunction(Name = "len", Arguments = 1)] sealed class len : Fn { }
[SqliteFunction(Name = "__left", Arguments = 2)] sealed class __left : Fn { }
[SqliteFunction(Name = "__right", Arguments = 2)] sealed class __right : Fn { }
[SqliteFunction(Name = "concat", Arguments = -1)] sealed class concat : Fn { }
[SqliteFunction(Name = "serverproperty", Arguments = 1)] sealed class serverproperty : Fn { }
[SqliteFunction(Name = "db_name", Arguments = -1)] sealed class db_name : Fn { }
[SqliteFunction(Name = "suser_sname", Arguments = -1)] sealed class suser_sname : Fn { }
[SqliteFunction(Name = "__bit", Arguments = 1)] sealed class __bit : Fn { }
[SqliteFunction(Name = "__date", Arguments = 1)] sealed class __date : Fn { }
[SqliteFunction(Name = "__datetime", Arguments = 1)] sealed class __datetime : Fn { }
[SqliteFunction(Name = "__text", Arguments = -1)] sealed class __text : Fn { }
[SqliteFunction(Name = "__udf", Arguments = -1)] sealed class __udf : Fn { }

/// <summary>Text columns are declared COLLATE NOCASE; this NOCASE ignores case for all letters, not ASCII ones only.</summary>
[SqliteFunction(Name = "NOCASE", FuncType = FunctionType.Collation)]
sealed class NoCase : SqliteFunction
{
    /// <summary>
    /// Ordering is by code point after lowercasing, so ą sorts after z, while SQL Server's
    /// Latin1_General collations place it next to a.
    /// </summary>
    public override int Compare(string x, string y) => string.CompareOrdinal(x.ToLowerInvariant(), y.ToLowerInvariant());
}
