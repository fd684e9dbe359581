// Stand-in for SQL Server, written for this project (SQL Server cannot run here): runs one T-SQL statement
// on SQLite. The statement is rewritten to SQLite's dialect (TOP, OFFSET/FETCH, N'..', [dbo]., INSERT
// without INTO, DELETE without FROM, CAST/CONVERT, ISNULL, string +, scope_identity(), @@ROWCOUNT, table
// hints ...), and its result columns are given the types SQL Server would give them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Mono.Data.Sqlite;

namespace SqlServerStandIn;

sealed class ResultSet { public List<Col> Cols = new List<Col>(); public List<object[]> Rows = new List<object[]>(); public int Affected; }

/// <summary>A SELECT's columns and FROM sources, for typing result columns.</summary>
sealed class Scope
{
    public List<Tok> T; public List<(int a, int b, string name)> Items = new List<(int, int, string)>();
    public bool Star; public List<Src> Srcs = new List<Src>(); public Dictionary<string, Src> Ctes;
}
sealed class Src { public string Alias, Table; public List<Tok> T; public int A = -1, B; }

sealed partial class Engine
{
    static readonly HashSet<string> Clause = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
        "FROM", "WHERE", "GROUP", "HAVING", "ORDER", "UNION", "EXCEPT", "INTERSECT", "OPTION", "INTO", "FOR",
        "JOIN", "INNER", "LEFT", "RIGHT", "FULL", "OUTER", "CROSS", "ON", "WITH", "APPLY", "AS", "END", "SELECT", "SET",
        "VALUES", "OUTPUT", "OFFSET", "FETCH", "LIMIT", "USING", "WHEN", "THEN", "ELSE", "NOT", "AND", "OR", "IS", "IN", "LIKE", "BETWEEN" };

    // ---------------------------------------------------------------- running

    void RunSql(List<Tok> t, Ctx c)
    {
        t = new List<Tok>(t);
        int main = MainIndex(t, out _);
        string kw = main < t.Count ? t[main].S.ToUpperInvariant() : "";
        var assign = new List<string>();
        if (kw == "SELECT")
        {
            var sc = ParseSelect(t, main, t.Count, null);
            bool Assigns(int a) => t[a].K == TK.Var && a + 1 < t.Count && t[a + 1].IsOp("=");
            if (sc.Items.Count > 0 && Assigns(sc.Items[0].a))
                for (int k = sc.Items.Count - 1; k >= 0; k--)
                {
                    int a = sc.Items[k].a;
                    if (!Assigns(a)) throw new SqlErr(141, "A SELECT statement that assigns a value to a variable must not be combined with data-retrieval operations.", 15);
                    assign.Insert(0, t[a].S); t.RemoveRange(a, 2);
                }
        }
        var rs = Query(t, c);
        if (assign.Count > 0)
        {
            if (rs.Rows.Count > 0)
                for (int k = 0; k < assign.Count; k++) { var v = Lookup(assign[k], c); v.Value = Conv.To(rs.Rows[rs.Rows.Count - 1][k], v.Type); }
            rowCount = rs.Rows.Count; return;
        }
        int cmd = kw == "INSERT" ? 0xC3 : kw == "DELETE" ? 0xC4 : kw == "UPDATE" ? 0xC5 : kw == "SELECT" ? 0xC1 : 0;
        if (rs.Cols.Count > 0)
        {
            if (c.Silent) throw new SqlErr(444, "Select statements included within a function cannot return data to a client.", 15);
            O.ColMetadata(rs.Cols);
            foreach (var r in rs.Rows) O.Row(rs.Cols, r);
            O.Done(c.InProc ? TdsOut.DONEINPROC : TdsOut.DONE, noCount ? 1 : 0x11, 0xC1, rs.Rows.Count);
            rowCount = rs.Rows.Count;
        }
        else rowCount = Math.Max(0, rs.Affected);
        if (cmd > 0xC1 && !c.Silent && rs.Cols.Count == 0) O.Done(c.InProc ? TdsOut.DONEINPROC : TdsOut.DONE, noCount ? 1 : 0x11, cmd, rowCount);
        // The identity comes from SQLite's last_insert_rowid() after any INSERT that affected
        // rows. So @@IDENTITY and SCOPE_IDENTITY() hold a rowid even after an insert into a table
        // without an identity column, where SQL Server gives @@IDENTITY NULL.
        if (kw == "INSERT" && rowCount > 0)
            using (var q = db.CreateCommand()) { q.CommandText = "SELECT last_insert_rowid()"; identity = Convert.ToDecimal(q.ExecuteScalar()); }
    }

    /// <summary>Index of the statement's main keyword after any WITH common table expressions.</summary>
    static int MainIndex(List<Tok> t, out Dictionary<string, Src> ctes)
    {
        ctes = null; int i = 0;
        if (t.Count == 0 || !t[0].Is("WITH")) return 0;
        ctes = new Dictionary<string, Src>(StringComparer.OrdinalIgnoreCase);
        i = 1;
        while (i < t.Count)
        {
            string name = t[i++].S;
            if (t[i].IsOp("(")) i = Lexer.Match(t, i) + 1;
            if (t[i].Is("AS")) i++;
            int m = Lexer.Match(t, i);
            ctes[name] = new Src { T = t, A = i + 1, B = m, Table = name };
            i = m + 1;
            if (i < t.Count && t[i].IsOp(",")) i++; else break;
        }
        return i;
    }

    /// <summary>Runs a statement on SQLite and reads its rows, typed; t[a..b) is T-SQL.</summary>
    ResultSet Query(List<Tok> t, Ctx c)
    {
        var binds = new Dictionary<string, object>();
        string sql = Rewrite(t, c, binds);
        srv.Trace("sqlite: " + sql);
        var rs = new ResultSet();
        var prev = Current; Current = this; PendingError = null;
        try
        {
            using (var cmd = db.CreateCommand())
            {
                cmd.CommandText = sql;
                foreach (var kv in binds) cmd.Parameters.Add(new SqliteParameter(kv.Key, kv.Value));
                using (var r = cmd.ExecuteReader())
                {
                    int n = r.FieldCount;
                    var raw = new List<object[]>();
                    if (n > 0)
                        while (r.Read())
                        {
                            var row = new object[n];
                            for (int i = 0; i < n; i++) row[i] = r.IsDBNull(i) ? null : r.GetValue(i);
                            raw.Add(row);
                        }
                    if (PendingError != null) throw PendingError;
                    rs.Affected = r.RecordsAffected;
                    if (n > 0) Type(r, t, c, raw, rs);
                }
            }
        }
        catch (SqliteException e) { throw PendingError ?? Map(e); }
        catch (FormatException) { throw new SqlErr(241, "Conversion failed when converting date and/or time from character string."); }
        finally { Current = prev; }
        return rs;
    }

    void Type(SqliteDataReader r, List<Tok> t, Ctx c, List<object[]> raw, ResultSet rs)
    {
        int n = r.FieldCount;
        Scope sc = null; string target = null;
        try
        {
            int main = MainIndex(t, out var ctes);
            if (main < t.Count && t[main].Is("SELECT")) { sc = ParseSelect(t, main, t.Count, ctes); sc.T = t; }
            else if (main < t.Count && t[main].IsAny("INSERT", "UPDATE", "DELETE"))
            {
                int k = main + 1; while (k < t.Count && t[k].IsAny("INTO", "FROM", "TOP")) k++;
                target = Catalog.Key(Parser.Name(t, k, out _));
            }
        }
        catch (Exception) { sc = null; }
        bool aligned = sc != null && !sc.Star && sc.Items.Count == n;
        for (int i = 0; i < n; i++)
        {
            var type = SqlType.Parse(r.GetDataTypeName(i));
            string name = r.GetName(i);
            if (aligned)
            {
                var it = sc.Items[i]; name = it.name ?? "";
                if (type == null) type = Safe(() => Infer(sc, it.a, it.b, c, 0));
            }
            else if (type == null && sc != null) type = Safe(() => ColType(sc, null, name, c, 0));
            else if (type == null && target != null) Columns(target).TryGetValue(name, out type);
            if (type == null) type = ByValue(raw, i);
            if (type.IsText && type.Len > 0 && raw.Any(x => x[i] is string s && s.Length > type.Len)) type = new SqlType(type.Name, -1);
            rs.Cols.Add(new Col(name, type));
        }
        foreach (var row in raw)
        {
            for (int i = 0; i < n; i++) row[i] = Conv.To(row[i], rs.Cols[i].Type);
            rs.Rows.Add(row);
        }
    }

    static SqlType Safe(Func<SqlType> f) { try { return f(); } catch (Exception) { return null; } }

    static SqlType ByValue(List<object[]> rows, int i)
    {
        var v = rows.Select(x => x[i]).FirstOrDefault(x => x != null);
        switch (v)
        {
            case long _: return rows.All(x => !(x[i] is long l) || (l >= int.MinValue && l <= int.MaxValue)) ? SqlType.Int : SqlType.BigInt;
            case int _: return SqlType.Int;
            case double _: return SqlType.Float;
            case decimal _: return new SqlType("decimal", 0, 38, 10);
            case bool _: return SqlType.Bit;
            case DateTime _: return SqlType.DateTime;
            case Guid _: return SqlType.Guid;
            case byte[] _: return SqlType.VarBinMax;
            default: return new SqlType("nvarchar", 4000);
        }
    }

    // ---------------------------------------------------------------- catalog look-ups

    readonly Dictionary<string, Dictionary<string, SqlType>> columns = new Dictionary<string, Dictionary<string, SqlType>>(StringComparer.OrdinalIgnoreCase);
    int columnsVersion = -1;

    /// <summary>Declared T-SQL column types of a table or view (view columns that are expressions are inferred).</summary>
    Dictionary<string, SqlType> Columns(string table)
    {
        if (columnsVersion != srv.Cat.Version) { columns.Clear(); columnsVersion = srv.Cat.Version; }
        if (columns.TryGetValue(table, out var d)) return d;
        d = new Dictionary<string, SqlType>(StringComparer.OrdinalIgnoreCase);
        var missing = new List<string>();
        using (var cmd = db.CreateCommand())
        {
            cmd.CommandText = "PRAGMA table_info(\"" + table.Replace("\"", "\"\"") + "\")";
            using (var r = cmd.ExecuteReader())
                while (r.Read())
                {
                    string col = Convert.ToString(r.GetValue(1)), decl = Convert.ToString(r.GetValue(2));
                    var type = SqlType.Parse(decl);
                    d[col] = type;
                    if (type == null) missing.Add(col);
                }
        }
        columns[table] = d;
        if (missing.Count > 0)
        {
            List<Tok> view; lock (srv.Cat) view = srv.Cat.View(table);
            if (view != null)
                foreach (var col in missing)
                    d[col] = Safe(() => { int main = MainIndex(view, out var ctes); return ItemType(ParseSelect(view, main, view.Count, ctes), col, new Ctx(), 1); });
        }
        return d;
    }

    // ---------------------------------------------------------------- typing

    /// <summary>Parses the SELECT at t[s] (up to end) into its items and FROM sources.</summary>
    static Scope ParseSelect(List<Tok> t, int s, int end, Dictionary<string, Src> ctes)
    {
        var sc = new Scope { T = t, Ctes = ctes };
        int i = s + 1;
        if (i < end && t[i].IsAny("DISTINCT", "ALL")) i++;
        if (i < end && t[i].Is("TOP"))
        {
            i = t[i + 1].IsOp("(") ? Lexer.Match(t, i + 1) + 1 : i + 2;
            if (i < end && t[i].Is("PERCENT")) i++;
            if (i < end && t[i].Is("WITH") && t[i + 1].Is("TIES")) i += 2;
        }
        int start = i, d = 0;
        for (; i < end; i++)
        {
            var x = t[i];
            if (x.IsOp("(")) d++;
            else if (x.IsOp(")")) { if (--d < 0) break; }
            else if (d == 0 && (x.IsOp(",") || x.IsOp(";") || (x.K == TK.Ident && x.IsAny("FROM", "INTO", "WHERE", "GROUP", "HAVING", "ORDER", "UNION", "EXCEPT", "INTERSECT", "OPTION", "FOR")) || x.K == TK.Raw))
            {
                AddItem(sc, start, i);
                if (!x.IsOp(",")) break;
                start = i + 1;
            }
        }
        if (i >= end || (i < t.Count && t[i].IsOp(")"))) { if (start < i) AddItem(sc, start, Math.Min(i, end)); }
        if (i < end && t[i].Is("INTO")) { Parser.Name(t, i + 1, out i); }
        if (i < end && t[i].Is("FROM")) Sources(sc, t, i + 1, end);
        return sc;
    }

    static void AddItem(Scope sc, int a, int b)
    {
        var t = sc.T;
        if (b <= a) return;
        if (t[b - 1].IsOp("*")) { sc.Star = true; sc.Items.Add((a, b, null)); return; }
        string name = null;
        if (b - a >= 3 && t[b - 2].Is("AS") && (t[b - 1].IsName || t[b - 1].K == TK.Str)) { name = t[b - 1].S; b -= 2; }
        else if (b - a >= 2 && t[b - 1].IsName && !Clause.Contains(t[b - 1].S) && (t[b - 2].IsOp(")") || t[b - 2].IsName || t[b - 2].K == TK.Str || t[b - 2].K == TK.NStr || t[b - 2].K == TK.Num || t[b - 2].K == TK.Var) && !t[b - 2].IsOp(".") && !(t[b - 2].K == TK.Ident && Clause.Contains(t[b - 2].S)))
        { name = t[b - 1].S; b -= 1; }
        else if (b - a >= 3 && t[a].IsName && t[a + 1].IsOp("=")) { name = t[a].S; a += 2; }
        if (name == null && t[b - 1].IsName && (b - a == 1 || t[b - 2].IsOp("."))) name = t[b - 1].S;
        sc.Items.Add((a, b, name));
    }

    static void Sources(Scope sc, List<Tok> t, int i, int end)
    {
        while (i < end)
        {
            var x = t[i];
            if (x.IsOp(")") || x.IsOp(";") || (x.K == TK.Ident && x.IsAny("WHERE", "GROUP", "HAVING", "ORDER", "UNION", "EXCEPT", "INTERSECT", "OPTION", "FOR"))) return;
            var src = new Src { T = t };
            if (x.IsOp("("))
            {
                int m = Lexer.Match(t, i);
                if (t[i + 1].Is("SELECT") || t[i + 1].Is("WITH")) { src.A = i + 1; src.B = m; }
                i = m + 1;
            }
            else if (x.IsName) { src.Table = Catalog.Key(Parser.Name(t, i, out i)); }
            else if (x.K == TK.Var) { src.Table = x.S; i++; }
            else { i++; continue; }
            if (i < end && t[i].Is("AS")) i++;
            if (i < end && t[i].IsName && !Clause.Contains(t[i].S)) src.Alias = t[i++].S;
            if (src.A >= 0 || src.Table != null) sc.Srcs.Add(src);
            for (int d = 0; i < end; i++)
            {
                if (t[i].IsOp("(")) d++;
                else if (t[i].IsOp(")")) { if (--d < 0) return; }
                else if (d == 0 && (t[i].IsOp(",") || t[i].Is("JOIN") || t[i].Is("APPLY"))) { i++; break; }
                else if (d == 0 && t[i].K == TK.Ident && t[i].IsAny("WHERE", "GROUP", "HAVING", "ORDER", "UNION", "EXCEPT", "INTERSECT", "OPTION")) return;
            }
        }
    }

    SqlType ItemType(Scope sc, string col, Ctx c, int depth)
    {
        foreach (var it in sc.Items)
            if (it.name != null && it.name.Equals(col, StringComparison.OrdinalIgnoreCase)) return Infer(sc, it.a, it.b, c, depth);
        return sc.Star ? ColType(sc, null, col, c, depth) : null;
    }

    SqlType ColType(Scope sc, string alias, string col, Ctx c, int depth)
    {
        if (depth > 40) return null;
        foreach (var s in sc.Srcs)
        {
            if (alias != null && !alias.Equals(s.Alias ?? s.Table, StringComparison.OrdinalIgnoreCase)) continue;
            SqlType r = null;
            var src = s;
            if (src.A < 0 && sc.Ctes != null && sc.Ctes.TryGetValue(src.Table, out var cte)) src = cte;
            if (src.A >= 0)
            {
                int main = MainIndex(src.T.GetRange(src.A, src.B - src.A), out _) + src.A;
                r = ItemType(ParseSelect(src.T, main, src.B, sc.Ctes), col, c, depth + 1);
            }
            else
            {
                string table = src.Table;
                if (table.StartsWith("@")) { if (!c.Vars.TryGetValue(table, out var v) || v.Table == null) continue; table = v.Table; }
                Columns(table).TryGetValue(col, out r);
            }
            if (r != null) return r;
        }
        return null;
    }

    /// <summary>The T-SQL type of expression t[a..b) in scope sc, or null when it cannot be told.</summary>
    SqlType Infer(Scope sc, int a, int b, Ctx c, int depth)
    {
        var t = sc.T;
        if (depth > 40 || b <= a) return null;
        while (t[a].IsOp("(") && Lexer.Match(t, a) == b - 1)
        {
            if (t[a + 1].Is("SELECT")) { var sub = ParseSelect(t, a + 1, b - 1, sc.Ctes); return sub.Items.Count > 0 ? Infer(sub, sub.Items[0].a, sub.Items[0].b, c, depth + 1) : null; }
            a++; b--;
        }
        var x = t[a];
        if (b - a == 1)
            switch (x.K)
            {
                case TK.Num:
                    if (x.S.Contains(".") || x.S.Contains("e") || x.S.Contains("E"))
                    {
                        int dot = x.S.IndexOf('.'), scale = dot < 0 ? 0 : x.S.Length - dot - 1;
                        return new SqlType("numeric", 0, Math.Max(x.S.Length - 1, scale), scale);
                    }
                    return long.TryParse(x.S, out long l) && l <= int.MaxValue ? SqlType.Int : new SqlType("numeric", 0, x.S.Length, 0);
                case TK.Str: return new SqlType("varchar", Math.Max(1, x.S.Length));
                case TK.NStr: return new SqlType("nvarchar", Math.Max(1, x.S.Length));
                case TK.Var: return c.Vars.TryGetValue(x.S, out var v) ? v.Type : null;
                case TK.SysVar: return x.S.Equals("@@IDENTITY", StringComparison.OrdinalIgnoreCase) ? SqlType.Identity : x.S.Equals("@@VERSION", StringComparison.OrdinalIgnoreCase) || x.S.Equals("@@SERVERNAME", StringComparison.OrdinalIgnoreCase) ? new SqlType("nvarchar", 128) : SqlType.Int;
                case TK.Ident: case TK.QIdent:
                    if (x.Is("NULL")) return null;
                    if (x.Is("CURRENT_TIMESTAMP")) return SqlType.DateTime;
                    return ColType(sc, null, x.S, c, depth + 1);
                default: return null;
            }
        if (x.IsName && t[a + 1].IsOp(".") && b - a >= 3 && Enumerable.Range(a, b - a).All(k => (k - a) % 2 == 0 ? t[k].IsName : t[k].IsOp(".")))
            return ColType(sc, t[b - 3].S, t[b - 1].S, c, depth + 1);
        if (x.IsOp("-") || x.IsOp("+") || x.IsOp("~")) return Infer(sc, a + 1, b, c, depth + 1);
        if (x.Is("CASE"))
        {
            int lvl = 0; int then = -1, els = -1;
            for (int i = a; i < b; i++)
            {
                if (t[i].IsOp("(")) i = Lexer.Match(t, i);
                else if (t[i].Is("CASE")) lvl++;
                else if (t[i].Is("END")) lvl--;
                else if (lvl == 1 && t[i].Is("THEN") && then < 0) then = i;
                else if (lvl == 1 && t[i].Is("ELSE")) els = i;
            }
            for (int k = 0; k < 2; k++)
            {
                int s = k == 0 ? then : els; if (s < 0) continue;
                int e = s + 1; lvl = 0;
                for (; e < b; e++)
                {
                    if (t[e].IsOp("(")) e = Lexer.Match(t, e);
                    else if (t[e].Is("CASE")) lvl++;
                    else if (t[e].Is("END") && lvl-- == 0) break;
                    else if (lvl == 0 && t[e].IsAny("WHEN", "ELSE")) break;
                }
                var r = Infer(sc, s + 1, e, c, depth + 1);
                if (r != null) return r;
            }
            return null;
        }
        if (x.IsName && t[a + 1].IsOp("(") && Lexer.Match(t, a + 1) == b - 1) return FuncType(sc, x.S.ToUpperInvariant(), a + 2, b - 1, c, depth);
        if (x.IsName && t[a + 1].IsOp(".") && b - a > 3 && t[a + 2].IsName && t[a + 3].IsOp("(") && Lexer.Match(t, a + 3) == b - 1)
            return FuncType(sc, t[a + 2].S.ToUpperInvariant(), a + 4, b - 1, c, depth);
        // binary arithmetic: the widest operand type wins
        var types = new List<SqlType>(); int from = a;
        for (int i = a; i <= b; i++)
        {
            if (i < b && t[i].IsOp("(")) { i = Lexer.Match(t, i); continue; }
            if (i == b || (t[i].K == TK.Op && "+-*/%&|^".Contains(t[i].S) && t[i].S.Length == 1 && i > from))
            {
                if (i == b && from == a) return null;
                types.Add(Infer(sc, from, i, c, depth + 1)); from = i + 1;
            }
            else if (i < b && t[i].K == TK.Op && !"+-*/%&|^".Contains(t[i].S)) return null;
            else if (i < b && t[i].K == TK.Ident && Clause.Contains(t[i].S)) return null;
        }
        if (types.Any(y => y != null && y.IsText)) return SqlType.NVarMax;
        if (types.Any(y => y == null)) return null;
        if (types.Any(y => y.Name == "float" || y.Name == "real")) return SqlType.Float;
        if (types.Any(y => y.IsExact)) return new SqlType("decimal", 0, 38, types.Max(y => y.Scale));
        if (types.Any(y => y.IsDate)) return types.First(y => y.IsDate);
        if (types.Any(y => y.Name == "bigint")) return SqlType.BigInt;
        return SqlType.Int;
    }

    SqlType FuncType(Scope sc, string f, int a, int b, Ctx c, int depth)
    {
        var t = sc.T;
        var args = Parser.Split(t, a, b);
        SqlType Arg(int k) => k < args.Count ? Infer(sc, args[k].a, args[k].b, c, depth + 1) : null;
        switch (f)
        {
            case "COUNT": case "LEN": case "DATALENGTH": case "CHARINDEX": case "PATINDEX": case "DATEDIFF": case "DATEPART":
            case "YEAR": case "MONTH": case "DAY": case "SIGN": case "ISNUMERIC": case "ISDATE": case "UNICODE": case "ASCII": case "OBJECT_ID": return SqlType.Int;
            case "COUNT_BIG": case "ROW_NUMBER": case "RANK": case "DENSE_RANK": case "NTILE": case "DATEDIFF_BIG": return SqlType.BigInt;
            case "SUM": case "AVG":
                {
                    var r = Arg(0); if (r == null) return null;
                    if (r.Name == "tinyint" || r.Name == "smallint" || r.Name == "bit") return SqlType.Int;
                    if (r.Name == "decimal" || r.Name == "numeric") return new SqlType("decimal", 0, 38, f == "AVG" ? Math.Max((int)r.Scale, 6) : r.Scale);
                    return r.Name == "real" ? SqlType.Float : r;
                }
            case "MIN": case "MAX": case "ABS": case "ROUND": case "FLOOR": case "CEILING": case "ISNULL": case "NULLIF":
            case "UPPER": case "LOWER": case "LTRIM": case "RTRIM": case "TRIM": case "REPLACE": case "REVERSE": case "STUFF": return Arg(0);
            case "LEFT": case "RIGHT": case "SUBSTRING": case "REPLICATE": { var r = Arg(0); return r != null && r.IsText ? r : new SqlType("nvarchar", 4000); }
            case "COALESCE": for (int k = 0; k < args.Count; k++) { var r = Arg(k); if (r != null) return r; } return null;
            case "IIF": return Arg(1) ?? Arg(2);
            case "CAST": case "TRY_CAST":
                {
                    int asAt = a; for (int d = 0; asAt < b; asAt++) { if (t[asAt].IsOp("(")) d++; else if (t[asAt].IsOp(")")) d--; else if (d == 0 && t[asAt].Is("AS")) break; }
                    return SqlType.Parse(string.Concat(t.GetRange(asAt + 1, b - asAt - 1).Select(y => y.S)));
                }
            case "CONVERT": case "TRY_CONVERT": return args.Count > 0 ? SqlType.Parse(string.Concat(t.GetRange(args[0].a, args[0].b - args[0].a).Select(y => y.S))) : null;
            case "GETDATE": case "GETUTCDATE": return SqlType.DateTime;
            case "SYSDATETIME": case "SYSUTCDATETIME": return new SqlType("datetime2", 0, 0, 7);
            case "DATEADD": return Arg(2) ?? SqlType.DateTime;
            case "EOMONTH": return new SqlType("date");
            case "NEWID": case "NEWSEQUENTIALID": return SqlType.Guid;
            case "SCOPE_IDENTITY": case "IDENT_CURRENT": return SqlType.Identity;
            case "POWER": case "SQRT": case "EXP": case "LOG": case "LOG10": case "RAND": case "PI": case "SQUARE": return SqlType.Float;
            case "CONCAT": case "FORMAT": case "STR": case "SPACE": case "DB_NAME": case "SUSER_SNAME": case "SUSER_NAME": case "USER_NAME":
            case "HOST_NAME": case "APP_NAME": case "STRING_AGG": case "CHAR": case "NCHAR": case "QUOTENAME": case "SERVERPROPERTY":
            case "DATENAME": case "OBJECT_NAME": case "ERROR_MESSAGE": return new SqlType("nvarchar", 4000);
            case "ERROR_NUMBER": case "ERROR_SEVERITY": case "ERROR_STATE": case "ERROR_LINE": return SqlType.Int;
            default:
                {
                    ProcDef fn; lock (srv.Cat) fn = srv.Cat.Get(srv.Cat.Funcs, f);
                    return fn?.Returns;
                }
        }
    }

    // ---------------------------------------------------------------- rewriting

    static readonly HashSet<string> Hints = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
        "NOLOCK", "READUNCOMMITTED", "READCOMMITTED", "ROWLOCK", "UPDLOCK", "HOLDLOCK", "READPAST", "TABLOCK", "TABLOCKX", "XLOCK", "PAGLOCK", "NOWAIT", "SERIALIZABLE", "REPEATABLEREAD" };
    static readonly Dictionary<string, string> Renames = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) {
        { "ISNULL", "ifnull" }, { "SUBSTRING", "substr" }, { "LEFT", "__left" }, { "RIGHT", "__right" }, { "COUNT_BIG", "count" },
        { "NEWSEQUENTIALID", "newid" }, { "STRING_AGG", "group_concat" }, { "LOG", "ln" }, { "TRY_CAST", "CAST" }, { "TRY_CONVERT", "CONVERT" },
        { "SYSUTCDATETIME", "getutcdate" }, { "DATEDIFF_BIG", "datediff" } };

    /// <summary>Rewrites T-SQL tokens to SQLite SQL; variables become bound parameters collected in binds.</summary>
    string Rewrite(List<Tok> src, Ctx c, Dictionary<string, object> binds)
    {
        var t = new List<Tok>(src);
        TopToLimit(t);
        OffsetFetch(t);
        var sb = new StringBuilder();
        Scope flat = null;
        Emit(t, 0, t.Count, sb, c, binds, ref flat);
        return sb.ToString();
    }

    static void TopToLimit(List<Tok> t)
    {
        for (int i = t.Count - 1; i >= 0; i--)
        {
            if (!t[i].IsAny("SELECT", "UPDATE", "DELETE")) continue;
            int j = i + 1;
            if (j < t.Count && t[j].IsAny("DISTINCT", "ALL")) j++;
            if (j >= t.Count || !t[j].Is("TOP")) continue;
            int e; List<Tok> lim;
            if (t[j + 1].IsOp("(")) { int m = Lexer.Match(t, j + 1); lim = t.GetRange(j + 1, m - j); e = m + 1; }
            else { lim = new List<Tok> { t[j + 1] }; e = j + 2; }
            bool percent = e < t.Count && t[e].Is("PERCENT"); if (percent) e++;
            if (e + 1 < t.Count && t[e].Is("WITH") && t[e + 1].Is("TIES")) e += 2;
            t.RemoveRange(j, e - j);
            // TOP n PERCENT and WITH TIES are removed here, and no LIMIT is added for PERCENT or
            // for UPDATE and DELETE. So those statements return or change every qualifying row,
            // and WITH TIES yields exactly n rows, unlike SQL Server.
            if (percent || !t[i].Is("SELECT")) continue;
            int end = i + 1;
            for (int d = 0; end < t.Count; end++)
            {
                if (t[end].IsOp("(")) d++;
                else if (t[end].IsOp(")")) { if (--d < 0) break; }
                else if (d == 0 && (t[end].IsOp(";") || t[end].IsAny("UNION", "EXCEPT", "INTERSECT"))) break;
            }
            t.Insert(end, new Tok(TK.Raw, "LIMIT"));
            t.InsertRange(end + 1, lim);
        }
    }

    static void OffsetFetch(List<Tok> t)
    {
        for (int i = 0; i < t.Count; i++)
        {
            if (!t[i].Is("OFFSET")) continue;
            int e = i + 1; while (e < t.Count && !t[e].IsAny("ROW", "ROWS")) e++;
            if (e >= t.Count) continue;
            var off = t.GetRange(i + 1, e - i - 1); e++;
            List<Tok> fetch = new List<Tok> { new Tok(TK.Num, "-1") };
            if (e < t.Count && t[e].Is("FETCH"))
            {
                int f = e + 2, g = f; while (g < t.Count && !t[g].IsAny("ROW", "ROWS")) g++;
                fetch = t.GetRange(f, g - f); e = g + 2;
            }
            t.RemoveRange(i, Math.Min(e, t.Count) - i);
            var ins = new List<Tok> { new Tok(TK.Raw, "LIMIT") }; ins.AddRange(fetch); ins.Add(new Tok(TK.Raw, "OFFSET")); ins.AddRange(off);
            t.InsertRange(i, ins);
            i += ins.Count - 1;
        }
    }

    static bool IsDatePartFunc(string f) => f.Equals("DATEADD", StringComparison.OrdinalIgnoreCase) || f.Equals("DATEDIFF", StringComparison.OrdinalIgnoreCase) ||
        f.Equals("DATEPART", StringComparison.OrdinalIgnoreCase) || f.Equals("DATENAME", StringComparison.OrdinalIgnoreCase) || f.Equals("DATEDIFF_BIG", StringComparison.OrdinalIgnoreCase);

    void Emit(List<Tok> t, int a, int b, StringBuilder sb, Ctx c, Dictionary<string, object> binds, ref Scope flat)
    {
        for (int i = a; i < b; i++)
        {
            var x = t[i];
            Tok next = i + 1 < b ? t[i + 1] : null;
            int mark = sb.Length;
            if (mark > 0) sb.Append(' ');
            switch (x.K)
            {
                case TK.Raw: case TK.Num: sb.Append(x.S); continue;
                case TK.Bin: sb.Append("X'").Append(x.S.Length % 2 == 1 ? "0" + x.S : x.S).Append("'"); continue;
                case TK.Str: case TK.NStr:
                    {
                        string s = Conv.LooksLikeDate(x.S) ? Conv.DateText(Conv.ParseDate(x.S)) : x.S;
                        sb.Append('\'').Append(s.Replace("'", "''")).Append('\''); continue;
                    }
                case TK.Var:
                    {
                        if (!c.Vars.TryGetValue(x.S, out var v)) throw new SqlErr(137, "Must declare the scalar variable \"" + x.S + "\".", 15);
                        if (v.Table != null) { sb.Append('"').Append(v.Table).Append('"'); continue; }
                        if (binds == null) throw new SqlErr(137, "Variables are not allowed here: " + x.S + ".", 15);
                        string p = "@v_" + x.S.Substring(1).ToLowerInvariant();
                        binds[p] = Conv.ToSqlite(v.Value); sb.Append(p); continue;
                    }
                case TK.SysVar:
                    {
                        string n = x.S.Substring(2).ToUpperInvariant();
                        // @@SPID, @@VERSION and @@SERVERNAME are fixed values, @@ERROR is always 0
                        // and @@FETCH_STATUS always -1, and any other system variable is NULL. In
                        // SQL Server, @@ERROR and @@FETCH_STATUS reflect the last statement and
                        // the last cursor fetch.
                        object val = n == "ROWCOUNT" ? rowCount : n == "IDENTITY" ? identity : n == "TRANCOUNT" ? tranCount : n == "SPID" ? 52 :
                            n == "VERSION" ? "Microsoft SQL Server stand-in (SQLite)" : n == "SERVERNAME" ? "STANDIN" : n == "ERROR" ? 0 : n == "FETCH_STATUS" ? -1 : (object)null;
                        if (binds == null) { sb.Append("NULL"); continue; }
                        binds["@__" + n.ToLowerInvariant()] = Conv.ToSqlite(val); sb.Append("@__").Append(n.ToLowerInvariant()); continue;
                    }
                case TK.Op:
                    // A parenthesised table hint such as (NOLOCK) is dropped from the text, so
                    // SQLite runs the query with no locking hint. SQL Server applies these hints.
                    if (x.S == "(" && next != null && Hints.Contains(next.S)) { i = Lexer.Match(t, i); sb.Length = mark; continue; }
                    if (x.S == "!<") { sb.Append(">="); continue; }
                    if (x.S == "!>") { sb.Append("<="); continue; }
                    // + becomes || only when an operand is a string literal or is inferred as
                    // text. When neither type can be told, + stays, and SQLite adds two strings as
                    // numbers where SQL Server would concatenate them.
                    if (x.S == "+" && i > a && IsText(t, i, c, ref flat)) { sb.Append("||"); continue; }
                    sb.Append(x.S); continue;
            }
            // identifiers and keywords
            if (next != null && next.IsOp(".") && x.S.Equals("dbo", StringComparison.OrdinalIgnoreCase)) { i++; sb.Length = mark; continue; }
            if (next != null && next.IsOp(".") && i + 2 < b && t[i + 2].IsOp(".")) { i += 2; sb.Length = mark; continue; } // database..object
            if (x.K == TK.QIdent || x.S.StartsWith("#")) { sb.Append('"').Append(x.S.Replace("\"", "\"\"")).Append('"'); continue; }
            if (next != null && next.IsOp("(") && !(i > a && t[i - 1].IsOp(".") && !IsUdf(x.S)))
            {
                int m = Lexer.Match(t, i + 1);
                if (m >= b) throw new SqlErr(102, "Incorrect syntax near '('.", 15);
                string f = x.S.ToUpperInvariant();
                // TRY_CAST and TRY_CONVERT go through Cast exactly as CAST and CONVERT do. Nothing
                // there turns a failed conversion into the NULL that SQL Server's TRY_ forms
                // return.
                if (f == "CAST" || f == "TRY_CAST" || f == "CONVERT" || f == "TRY_CONVERT") { Cast(t, i, m, sb, c, binds, ref flat); i = m; continue; }
                if (f == "OBJECT_ID")
                {   // the first argument, a name, is looked up among SQLite's tables and views
                    int e = i + 2; for (int d = 0; e < m && !(d == 0 && t[e].IsOp(",")); e++) d += t[e].IsOp("(") ? 1 : t[e].IsOp(")") ? -1 : 0;
                    // The result is SQLite's rowid of the sqlite_master row, and any second
                    // argument (the object type) is skipped. Objects that are not SQLite tables or
                    // views give NULL, whereas SQL Server returns an id for procedures and
                    // functions too.
                    sb.Append("(SELECT rowid FROM sqlite_master WHERE type IN ('table', 'view') AND lower(name) = lower(replace(");
                    Emit(t, i + 2, e, sb, c, binds, ref flat); sb.Append(", 'dbo.', '')))"); i = m; continue;
                }
                // IDENT_CURRENT's table argument is ignored: both functions give the last rowid
                // inserted through this engine. In SQL Server, IDENT_CURRENT returns the named
                // table's last identity from any session.
                if (f == "SCOPE_IDENTITY" || f == "IDENT_CURRENT") { binds = binds ?? new Dictionary<string, object>(); binds["@__identity"] = Conv.ToSqlite(identity); sb.Append("@__identity"); i = m; continue; }
                if (IsDatePartFunc(f) && i + 2 < m)
                {
                    sb.Append(Renames.TryGetValue(f, out var rn) ? rn : f).Append("('").Append(t[i + 2].S.ToLowerInvariant()).Append("'");
                    if (i + 3 < m) { sb.Append(", "); Emit(t, i + 4, m, sb, c, binds, ref flat); }
                    sb.Append(')'); i = m; continue;
                }
                if (IsUdf(x.S))
                {
                    sb.Append("__udf('").Append(x.S.Replace("'", "''")).Append("'");
                    if (m > i + 2) { sb.Append(", "); Emit(t, i + 2, m, sb, c, binds, ref flat); }
                    sb.Append(')'); i = m; continue;
                }
                sb.Append(Renames.TryGetValue(x.S, out var r) ? r : x.S); continue;
            }
            if (x.Is("CURRENT_TIMESTAMP")) { sb.Append("getdate()"); continue; }
            if (x.Is("INSERT") && next != null && !next.Is("INTO")) { sb.Append("INSERT INTO"); continue; }
            if (x.Is("DELETE") && next != null && !next.Is("FROM") && (next.IsName) && !(i > a && t[i - 1].Is("ON"))) { sb.Append("DELETE FROM"); continue; }
            // Only a collation whose name contains _CI is kept, as SQLite's NOCASE, which folds
            // ASCII letters only. Every other collation is dropped, so comparisons use SQLite's
            // binary default.
            if (x.Is("COLLATE") && next != null) { i++; if (next.S.IndexOf("_CI", StringComparison.OrdinalIgnoreCase) >= 0) sb.Append("COLLATE NOCASE"); else sb.Length = mark; continue; }
            if (x.Is("WITH") && next != null && next.IsOp("(") && i > a && (t[i - 1].IsName || t[i - 1].IsOp(")"))) { i = Lexer.Match(t, i + 1); sb.Length = mark; continue; }
            if (x.IsAny("CLUSTERED", "NONCLUSTERED")) { sb.Length = mark; continue; }
            sb.Append(x.S);
        }
    }

    bool IsUdf(string name) { lock (srv.Cat) return srv.Cat.Get(srv.Cat.Funcs, name) != null; }

    /// <summary>CAST(e AS type) / CONVERT(type, e[, style]) in SQLite terms.</summary>
    void Cast(List<Tok> t, int i, int m, StringBuilder sb, Ctx c, Dictionary<string, object> binds, ref Scope flat)
    {
        int ea, eb, ta, tb; Tok style = null;
        if (t[i].IsAny("CAST", "TRY_CAST"))
        {
            ea = i + 2; eb = ea;
            for (int d = 0; eb < m; eb++) { if (t[eb].IsOp("(")) d++; else if (t[eb].IsOp(")")) d--; else if (d == 0 && t[eb].Is("AS")) break; }
            ta = eb + 1; tb = m;
        }
        else
        {
            var args = Parser.Split(t, i + 2, m);
            ta = args[0].a; tb = args[0].b; ea = args[1].a; eb = args[1].b;
            // The CONVERT style is kept only when it is a number literal, and it is passed on only
            // for text targets. For date targets it is dropped, though SQL Server uses it to read
            // the string.
            if (args.Count > 2) style = t[args[2].a];
        }
        var type = SqlType.Parse(string.Concat(t.GetRange(ta, tb - ta).Select(y => y.S)));
        var inner = new StringBuilder();
        Emit(t, ea, eb, inner, c, binds, ref flat);
        string e = inner.ToString();
        // decimal, numeric and money become a REAL rounded to the scale (4 for money), so the
        // value is a binary double and its precision is never checked. Integer types become
        // INTEGER with no check against tinyint or smallint range. SQL Server keeps decimals exact
        // and raises an arithmetic overflow error for out-of-range values.
        if (type == null) sb.Append("(").Append(e).Append(")");
        else if (type.IsInteger) sb.Append("CAST(").Append(e).Append(" AS INTEGER)");
        else if (type.Name == "bit") sb.Append("__bit(").Append(e).Append(")");
        else if (type.IsExact) sb.Append("round(CAST(").Append(e).Append(" AS REAL), ").Append(type.Name.EndsWith("money") ? 4 : type.Scale).Append(")");
        else if (type.Name == "float" || type.Name == "real") sb.Append("CAST(").Append(e).Append(" AS REAL)");
        else if (type.Name == "date") sb.Append("__date(").Append(e).Append(")");
        else if (type.IsDate) sb.Append("__datetime(").Append(e).Append(")");
        else if (type.Name == "uniqueidentifier") sb.Append("upper(CAST(").Append(e).Append(" AS TEXT))");
        else if (type.IsBinary) sb.Append("CAST(").Append(e).Append(" AS BLOB)");
        else if (type.IsText) sb.Append("__text(").Append(e).Append(style != null && style.K == TK.Num ? ", " + style.S : "").Append(")");
        else sb.Append("(").Append(e).Append(")");
    }

    /// <summary>Whether the operands around the + at t[i] are strings (so + is concatenation).</summary>
    bool IsText(List<Tok> t, int i, Ctx c, ref Scope flat)
    {
        if (flat == null)
        {
            flat = new Scope { T = t };
            for (int k = 0; k + 1 < t.Count; k++)
                if (t[k].IsAny("FROM", "JOIN", "UPDATE", "INTO") && (t[k + 1].IsName || t[k + 1].K == TK.Var))
                {
                    var s = new Src { T = t };
                    int n = k + 1;
                    if (t[n].K == TK.Var) s.Table = t[n++].S; else s.Table = Catalog.Key(Parser.Name(t, n, out n));
                    if (n < t.Count && t[n].Is("AS")) n++;
                    if (n < t.Count && t[n].IsName && !Clause.Contains(t[n].S)) s.Alias = t[n].S;
                    flat.Srcs.Add(s);
                }
        }
        int l = i - 1, le = i;
        if (t[l].IsOp(")")) { int d = 0; for (; l >= 0; l--) { if (t[l].IsOp(")")) d++; else if (t[l].IsOp("(") && --d == 0) break; } if (l > 0 && t[l - 1].IsName) l--; }
        else if (t[l].Is("END")) { int d = 0; for (; l >= 0; l--) { if (t[l].Is("END")) d++; else if (t[l].Is("CASE") && --d == 0) break; } }
        else while (l >= 2 && t[l - 1].IsOp(".")) l -= 2;
        int r = i + 1, re;
        if (r >= t.Count) return false;
        if (t[r].IsOp("(")) re = Lexer.Match(t, r) + 1;
        else if (t[r].IsName && r + 1 < t.Count && t[r + 1].IsOp("(")) re = Lexer.Match(t, r + 1) + 1;
        else { re = r + 1; while (re + 1 < t.Count && t[re].IsOp(".") && t[re + 1].IsName) re += 2; }
        if (l < 0) return false;
        if (t[l].K == TK.Str || t[l].K == TK.NStr || t[r].K == TK.Str || t[r].K == TK.NStr) return true;
        var sc = flat;
        return Safe(() => Infer(sc, l, le, c, 30))?.IsText == true || Safe(() => Infer(sc, r, re, c, 30))?.IsText == true;
    }
}
