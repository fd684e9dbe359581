// Stand-in for SQL Server, written for this project (SQL Server cannot run here): one session's T-SQL
// interpreter. Statements are split and run one by one; IF/ELSE, BEGIN..END, RETURN, variables,
// procedures, scalar functions, table-valued parameters, transactions and DDL are handled here, and each
// SELECT/INSERT/UPDATE/DELETE is rewritten (Rewriter.cs) and run on the session's own SQLite connection.
using System;
using System.Collections.Generic;
using System.Linq;
using Mono.Data.Sqlite;

namespace SqlServerStandIn;

/// <summary>A parsed statement: K is its kind, T its tokens; A/B/Body hold nested statements.</summary>
sealed class St { public string K; public List<Tok> T; public St A, B; public List<St> Body; }

sealed class Var { public SqlType Type; public object Value; public string Table; }

/// <summary>One batch, procedure or function call: its variables and how its results are sent.</summary>
sealed class Ctx
{
    public readonly Dictionary<string, Var> Vars = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
    public readonly List<string> Temps = new List<string>();
    public bool InProc, Silent, Stop;
    public int ReturnStatus; public object FuncResult; public string Proc = "";
}

sealed class ParamDef { public string Name; public SqlType Type; public string TableType; public List<Tok> Default; public bool Output; }

sealed class ProcDef { public string Name; public List<ParamDef> Params = new List<ParamDef>(); public St Body; public SqlType Returns; }

sealed class TableTypeDef { public List<Col> Cols = new List<Col>(); public string Ddl; }

/// <summary>A parameter of a call, from the client (RPC) or from EXEC.</summary>
sealed class Arg { public string Name; public object Value; public SqlType Type; public bool Output; public string OutVar; }

sealed partial class Engine : IDisposable
{
    readonly TdsServer srv;
    readonly SqliteConnection db;
    public TdsOut O = new TdsOut();
    public long TxDesc; int tranCount, tempSeq; bool noCount;
    int rowCount; object identity;
    public string Database = "master", User = "sa";
    public SqliteConnection Db => db;
    [ThreadStatic] public static Engine Current;
    [ThreadStatic] public static Exception PendingError;
    static long txSeq;

    public Engine(TdsServer server)
    {
        srv = server;
        db = new SqliteConnection("Data Source=" + server.DatabaseFile + ";Version=3;");
        db.Open();
        // Each session opens its own connection to the shared database file. A locked file is
        // retried for up to 20 seconds and then reported as error 1222. SQL Server's default
        // LOCK_TIMEOUT of -1 waits indefinitely instead.
        foreach (var p in new[] { "PRAGMA busy_timeout=20000", "PRAGMA foreign_keys=ON", "PRAGMA recursive_triggers=OFF" }) Sqlite(p);
    }

    public void Dispose() { try { if (tranCount > 0) Sqlite("ROLLBACK"); } catch { } db.Dispose(); }

    public int Sqlite(string sql)
    {
        using (var c = db.CreateCommand()) { c.CommandText = sql; return c.ExecuteNonQuery(); }
    }

    // ---------------------------------------------------------------- requests

    /// <summary>Runs a SQL batch; writes its results and a final DONE.</summary>
    public void Batch(string sql)
    {
        var c = new Ctx();
        try { Run(Parser.ParseAll(Lexer.Lex(sql)), c); O.Done(TdsOut.DONE, 0, 0, 0); }
        catch (Exception e) { Error(e, c); O.Done(TdsOut.DONE, 2, 0, 0); }
        finally { DropTemps(c); }
    }

    /// <summary>Runs a script batch; errors are thrown, results dropped.</summary>
    public void Script(string sql)
    {
        var c = new Ctx();
        try { Run(Parser.ParseAll(Lexer.Lex(sql)), c); }
        finally { DropTemps(c); O = new TdsOut(); }
    }

    /// <summary>Runs one RPC (a procedure by name or sp_executesql); writes RETURNSTATUS, RETURNVALUEs and DONEPROC.</summary>
    public void Rpc(string name, List<Arg> args, bool last)
    {
        Ctx c = null;
        try
        {
            int status = Call(name, args, null, out c);
            O.ReturnStatus(status);
            for (int i = 0; i < args.Count; i++)
            {
                var a = args[i]; if (!a.Output) continue;
                var v = Conv.To(a.Value, a.Type);
                if (v is string s && a.Type.Len > 0 && s.Length > a.Type.Len) v = s.Substring(0, a.Type.Len);
                O.ReturnValue(i, a.Name, a.Type, v);
            }
            O.Done(TdsOut.DONEPROC, last ? 0 : 1, 0xE0, 0);
        }
        catch (Exception e) { Error(e, c); O.Done(TdsOut.DONEPROC, last ? 2 : 3, 0xE0, 0); }
    }

    void Error(Exception e, Ctx c)
    {
        var err = Map(e);
        srv.Trace("error " + err.Number + ": " + (e is SqlErr ? err.Message : e.ToString()));
        O.Message(true, err.Number, err.Message, err.Class, err.State, c?.Proc ?? "", err.Line);
    }

    public static SqlErr Map(Exception e)
    {
        if (e is SqlErr se) return se;
        string m = e.Message.Replace("SQLite error", "").Trim();
        m = m.Split('\n').Select(x => x.Trim()).LastOrDefault(x => x.Length > 0) ?? m;
        // Every SQLite uniqueness failure becomes 2627, the constraint message. SQL Server reports
        // a duplicate in a unique index as 2601, so callers that check for 2601 never see it from
        // this stub.
        if (m.Contains("UNIQUE constraint failed")) return new SqlErr(2627, "Violation of UNIQUE KEY constraint. Cannot insert duplicate key (" + m + ").", 14);
        if (m.Contains("FOREIGN KEY constraint failed")) return new SqlErr(547, "The statement conflicted with a FOREIGN KEY constraint (" + m + ").");
        if (m.Contains("CHECK constraint failed")) return new SqlErr(547, "The statement conflicted with a CHECK constraint (" + m + ").");
        if (m.Contains("NOT NULL constraint failed")) return new SqlErr(515, "Cannot insert the value NULL into a column that does not allow nulls (" + m + ").");
        if (m.StartsWith("no such table")) return new SqlErr(208, "Invalid object name '" + m.Substring(m.IndexOf(':') + 1).Trim() + "'.");
        if (m.StartsWith("no such column")) return new SqlErr(207, "Invalid column name '" + m.Substring(m.IndexOf(':') + 1).Trim() + "'.");
        if (m.Contains("locked") || m.Contains("busy")) return new SqlErr(1222, "Lock request time out period exceeded.");
        if (e is SqliteException) return new SqlErr(102, "Incorrect syntax or unsupported T-SQL: " + m, 15);
        return new SqlErr(50000, "Stand-in failure: " + e.GetType().Name + ": " + e.Message);
    }

    // ---------------------------------------------------------------- transactions

    /// <summary>Transaction manager request: 5 begin, 7 commit, 8 rollback, 9 save.</summary>
    public void Tran(int request, string name, bool beginAgain)
    {
        switch (request)
        {
            case 5: Begin(); break;
            case 7: Commit(true); break;
            case 8: if (!string.IsNullOrEmpty(name) && tranCount > 0) Sqlite("ROLLBACK TO \"" + name + "\""); else Rollback(); break;
            // With no open transaction, a save request is silently skipped here. SQL Server
            // rejects SAVE TRANSACTION outside a transaction with an error.
            case 9: if (tranCount > 0) Sqlite("SAVEPOINT \"" + name + "\""); break;
            default: throw new SqlErr(8509, "Distributed transactions are not supported by the stand-in.");
        }
        if (beginAgain && tranCount == 0) Begin();
    }

    void Begin()
    {
        if (tranCount++ > 0) return;
        // BEGIN IMMEDIATE takes SQLite's write lock on the whole database file. Sessions that
        // write inside transactions are therefore serialized file-wide, while SQL Server locks
        // rows, pages or tables and lets unrelated writers proceed together.
        Sqlite("BEGIN IMMEDIATE");
        TxDesc = System.Threading.Interlocked.Increment(ref txSeq);
        O.EnvChange(8, BitConverter.GetBytes(TxDesc), new byte[0]);
    }

    void Commit(bool all)
    {
        if (tranCount == 0) throw new SqlErr(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
        if (--tranCount > 0 && !all) return;
        tranCount = 0; Sqlite("COMMIT");
        O.EnvChange(9, new byte[0], BitConverter.GetBytes(TxDesc)); TxDesc = 0;
    }

    void Rollback()
    {
        if (tranCount == 0) throw new SqlErr(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
        tranCount = 0; Sqlite("ROLLBACK");
        O.EnvChange(10, new byte[0], BitConverter.GetBytes(TxDesc)); TxDesc = 0;
    }

    /// <summary>Connection reset from a pooled client: open work is rolled back and temp tables dropped.</summary>
    public void Reset(bool keepTran)
    {
        if (!keepTran && tranCount > 0) { tranCount = 0; TxDesc = 0; Sqlite("ROLLBACK"); }
        noCount = false;
        var names = new List<string>();
        using (var c = db.CreateCommand())
        {
            c.CommandText = "SELECT name FROM sqlite_temp_master WHERE type='table'";
            using (var r = c.ExecuteReader()) while (r.Read()) names.Add(r.GetString(0));
        }
        foreach (var n in names) Sqlite("DROP TABLE temp.\"" + n + "\"");
    }

    // ---------------------------------------------------------------- statements

    void Run(List<St> list, Ctx c)
    {
        foreach (var s in list) { if (c.Stop) return; Exec(s, c); }
    }

    void Exec(St s, Ctx c)
    {
        try { ExecCore(s, c); }
        catch (SqlErr e) when (e.Line == 0 && s.T != null && s.T.Count > 0) { e.Line = s.T[0].Line; throw; }
    }

    void ExecCore(St s, Ctx c)
    {
        var t = s.T;
        switch (s.K)
        {
            case "BLOCK": Run(s.Body, c); return;
            case "IF": if (Truth(t, c)) Exec(s.A, c); else if (s.B != null) Exec(s.B, c); return;
            case "RETURN":
                if (t.Count > 1)
                {
                    var v = Scalar(t, 1, t.Count, c);
                    if (c.Silent) c.FuncResult = v; else c.ReturnStatus = Convert.ToInt32(Conv.To(v, SqlType.Int));
                }
                c.Stop = true; return;
            case "DECLARE": Declare(t, c); return;
            case "SET": SetStmt(t, c); return;
            case "EXEC": ExecStmt(t, c); return;
            case "BEGINTRAN": Begin(); return;
            case "COMMIT": Commit(false); return;
            case "ROLLBACK": Rollback(); return;
            case "PRINT": if (!c.Silent) O.Message(false, 0, Conv.ToText(Scalar(t, 1, t.Count, c)), 0, 1, c.Proc, t[0].Line); return;
            case "RAISERROR":
                {
                    var args = SplitArgs(t, 1, c);
                    object first = args.Count > 0 ? args[0] : "";
                    string msg = first is string ms ? Format(ms, args.Skip(3).ToList()) : "Error " + first;
                    byte sev = (byte)(args.Count > 1 ? Convert.ToInt32(Conv.To(args[1], SqlType.Int)) : 16);
                    if (sev <= 10) { O.Message(false, 50000, msg, sev, 1, c.Proc, t[0].Line); return; }
                    throw new SqlErr(first is string ? 50000 : Convert.ToInt32(Conv.To(first, SqlType.Int)), msg, sev);
                }
            case "THROW":
                {
                    var args = SplitArgs(t, 1, c);
                    throw new SqlErr(Convert.ToInt32(Conv.To(args[0], SqlType.Int)), Conv.ToText(args[1]), 16, (byte)Convert.ToInt32(Conv.To(args[2], SqlType.Int)));
                }
            case "CREATE": case "ALTER": case "DROP": case "TRUNCATE": Ddl(t, c); srv.Cat.Version++; return;
            case "NOOP": return;
            default: RunSql(t, c); return;
        }
    }

    /// <summary>
    /// Any format specification, width and precision included, is replaced by the plain text of its
    /// argument. SQL Server's RAISERROR applies width and precision, so "%5d" with 7 gives "    7"
    /// there but "7" here.
    /// </summary>
    static string Format(string msg, List<object> args)
    {
        int k = 0;
        return System.Text.RegularExpressions.Regex.Replace(msg, "%[-+ 0#]*[0-9*]*(?:\\.[0-9]+)?(?:h|l)?[dDiIsSuUoxX]",
            m => k < args.Count ? Conv.ToText(args[k++]) : "(null)");
    }

    List<object> SplitArgs(List<Tok> t, int a, Ctx c)
    {
        int b = t.Count;
        if (t[a].IsOp("(")) b = Lexer.Match(t, a++);
        var r = new List<object>();
        foreach (var (x, y) in Parser.Split(t, a, b)) r.Add(Scalar(t, x, y, c));
        return r;
    }

    bool Truth(List<Tok> cond, Ctx c)
    {
        var t = new List<Tok> { new Tok(TK.Raw, "SELECT CASE WHEN") };
        t.AddRange(cond); t.Add(new Tok(TK.Raw, "THEN 1 ELSE 0 END"));
        return Convert.ToInt64(Query(t, c).Rows[0][0]) == 1;
    }

    /// <summary>Evaluates t[a..b) as one scalar expression.</summary>
    object Scalar(List<Tok> t, int a, int b, Ctx c)
    {
        if (b - a == 1 && t[a].K == TK.Var) return Lookup(t[a].S, c).Value;
        var q = new List<Tok> { new Tok(TK.Ident, "SELECT") };
        q.AddRange(t.GetRange(a, b - a));
        var rs = Query(q, c);
        return rs.Rows.Count == 0 ? null : rs.Rows[0][0];
    }

    Var Lookup(string name, Ctx c)
    {
        if (c.Vars.TryGetValue(name, out var v)) return v;
        throw new SqlErr(137, "Must declare the scalar variable \"" + name + "\".", 15);
    }

    void Declare(List<Tok> t, Ctx c)
    {
        int i = 1;
        while (i < t.Count)
        {
            if (t[i].K != TK.Var) throw new SqlErr(102, "Incorrect syntax near '" + t[i] + "'.", 15);
            string name = t[i++].S;
            if (t[i].Is("AS")) i++;
            if (c.Vars.ContainsKey(name)) throw new SqlErr(134, "The variable name '" + name + "' has already been declared.", 15);
            if (t[i].Is("TABLE"))
            {
                int m = Lexer.Match(t, i + 1);
                var def = new TableTypeDef(); TableDefs(t, i + 2, m, def, c);
                c.Vars[name] = new Var { Table = NewTemp(def, c) };
                i = m + 1;
            }
            else
            {
                var type = ReadType(t, ref i, out var tt);
                var v = c.Vars[name] = new Var { Type = type };
                if (tt != null) v.Table = NewTemp(tt, c);
                if (i < t.Count && t[i].IsOp("="))
                {
                    int e = Parser.NextComma(t, i + 1, t.Count);
                    v.Value = Conv.To(Scalar(t, i + 1, e, c), type); i = e;
                }
            }
            if (i < t.Count && t[i].IsOp(",")) i++;
        }
    }

    /// <summary>Reads a type name at t[i]; returns it, or null with the table type when it names one.</summary>
    SqlType ReadType(List<Tok> t, ref int i, out TableTypeDef tableType)
    {
        tableType = null;
        while (i + 2 < t.Count && t[i + 1].IsOp(".")) i += 2;
        string name = t[i++].S, text = name;
        if (i < t.Count && t[i].IsOp("(")) { int m = Lexer.Match(t, i); text += "(" + string.Join("", t.GetRange(i + 1, m - i - 1).Select(x => x.S)) + ")"; i = m + 1; }
        if (i < t.Count && t[i].Is("VARYING")) i++;
        var type = SqlType.Parse(text);
        if (type != null) return type;
        lock (srv.Cat) tableType = srv.Cat.TableType(name, this);
        if (tableType == null) throw new SqlErr(2715, "Cannot find data type " + name + ".");
        return null;
    }

    string NewTemp(TableTypeDef def, Ctx c)
    {
        string name = "__tv" + (++tempSeq);
        Sqlite("CREATE TEMP TABLE \"" + name + "\" (" + def.Ddl + ")");
        c.Temps.Add(name);
        return name;
    }

    void DropTemps(Ctx c)
    {
        foreach (var n in c.Temps) try { Sqlite("DROP TABLE IF EXISTS temp.\"" + n + "\""); } catch { }
        c.Temps.Clear();
    }

    void SetStmt(List<Tok> t, Ctx c)
    {
        if (t.Count < 2) return;
        if (t[1].K != TK.Var)
        {
            if (t[1].Is("NOCOUNT")) noCount = t.Count > 2 && t[2].Is("ON");
            return; // other SET options change nothing here
        }
        var v = Lookup(t[1].S, c);
        string op = t[2].S;
        object val;
        if (op == "=") val = Scalar(t, 3, t.Count, c);
        else
        {
            var q = new List<Tok> { t[1], new Tok(TK.Op, op.Substring(0, 1)), new Tok(TK.Op, "(") };
            q.AddRange(t.GetRange(3, t.Count - 3)); q.Add(new Tok(TK.Op, ")"));
            val = Scalar(q, 0, q.Count, c);
        }
        v.Value = Conv.To(val, v.Type);
    }

    void ExecStmt(List<Tok> t, Ctx c)
    {
        int i = 1; string rcVar = null;
        if (t[i].K == TK.Var && t[i + 1].IsOp("=")) { rcVar = t[i].S; i += 2; }
        int a = i;
        while (i + 2 < t.Count && t[i + 1].IsOp(".")) i += 2;
        string name = string.Join(".", t.GetRange(a, i - a + 1).Where(x => !x.IsOp(".")).Select(x => x.S)); i++;
        var args = new List<Arg>();
        foreach (var (x0, y) in Parser.Split(t, i, t.Count))
        {
            int x = x0, e = y; var arg = new Arg();
            if (t[x].K == TK.Var && x + 1 < e && t[x + 1].IsOp("=")) { arg.Name = t[x].S; x += 2; }
            if (t[e - 1].IsAny("OUTPUT", "OUT")) { arg.Output = true; e--; arg.OutVar = t[x].S; }
            if (t[x].Is("DEFAULT") && e == x + 1) continue;
            if (t[x].K == TK.Var && e == x + 1 && Lookup(t[x].S, c) is Var vv)
            {
                arg.Value = vv.Table != null ? (object)TableOf(vv.Table) : vv.Value; arg.Type = vv.Type;
            }
            else arg.Value = Scalar(t, x, e, c);
            args.Add(arg);
        }
        int rc = Call(name, args, c, out _);
        foreach (var arg in args) if (arg.Output && arg.OutVar != null) { var ov = Lookup(arg.OutVar, c); ov.Value = Conv.To(arg.Value, ov.Type); }
        if (rcVar != null) Lookup(rcVar, c).Value = rc;
    }

    TvpValue TableOf(string temp)
    {
        var q = Lexer.Lex("SELECT * FROM [" + temp + "]");
        var rs = Query(q, new Ctx());
        var tv = new TvpValue { Rows = rs.Rows }; tv.Cols.AddRange(rs.Cols.Select(x => x.Type));
        return tv;
    }

    // ---------------------------------------------------------------- calls

    /// <summary>Calls a procedure (or sp_executesql); output arguments get their new values.</summary>
    int Call(string name, List<Arg> args, Ctx caller, out Ctx c)
    {
        string key = Catalog.Key(name);
        c = new Ctx { InProc = true, Silent = caller != null && caller.Silent, Proc = key };
        bool savedNoCount = noCount;
        try
        {
            if (key == "sp_executesql") return ExecuteSql(args, c);
            ProcDef p;
            lock (srv.Cat) p = srv.Cat.Get(srv.Cat.Procs, key);
            if (p == null) throw new SqlErr(2812, "Could not find stored procedure '" + name + "'.");
            Bind(p, args, c);
            Exec(p.Body, c);
            foreach (var a in args)
                if (a.Output) { var pd = Find(p, a, args); if (pd != null) { a.Value = c.Vars[pd.Name].Value; if (a.Type == null) a.Type = pd.Type; } }
            return c.ReturnStatus;
        }
        finally { noCount = savedNoCount; DropTemps(c); }
    }

    static ParamDef Find(ProcDef p, Arg a, List<Arg> args)
    {
        if (a.Name != null) return p.Params.FirstOrDefault(x => string.Equals(x.Name, a.Name.StartsWith("@") ? a.Name : "@" + a.Name, StringComparison.OrdinalIgnoreCase));
        int i = args.IndexOf(a);
        return i < p.Params.Count ? p.Params[i] : null;
    }

    void Bind(ProcDef p, List<Arg> args, Ctx c)
    {
        // A surplus positional argument gets error 8145 here. For example, three positional values
        // passed to a two-parameter procedure produce "Parameter 3 is not a parameter…", whereas
        // SQL Server answers with 8144, too many arguments specified.
        foreach (var a in args)
            if (Find(p, a, args) == null)
                throw new SqlErr(8145, (a.Name ?? "Parameter " + (args.IndexOf(a) + 1)) + " is not a parameter for procedure " + p.Name + ".");
        foreach (var pd in p.Params)
        {
            var a = args.FirstOrDefault(x => Find(p, x, args) == pd);
            var v = c.Vars[pd.Name] = new Var { Type = pd.Type };
            if (pd.TableType != null)
            {
                TableTypeDef tt; lock (srv.Cat) tt = srv.Cat.TableType(pd.TableType, this);
                if (tt == null) throw new SqlErr(2715, "Cannot find data type " + pd.TableType + ".");
                v.Table = NewTemp(tt, c);
                if (a?.Value is TvpValue tv) FillTable(v.Table, tt, tv);
                continue;
            }
            if (a != null && !(a.Value is TvpValue)) v.Value = Conv.To(a.Value, pd.Type);
            else if (pd.Default != null) v.Value = Conv.To(Scalar(pd.Default, 0, pd.Default.Count, c), pd.Type);
            else if (!pd.Output || a == null) throw new SqlErr(201, "Procedure or function '" + p.Name + "' expects parameter '" + pd.Name + "', which was not supplied.");
        }
    }

    void FillTable(string temp, TableTypeDef tt, TvpValue tv)
    {
        if (tv.Rows.Count == 0) return;
        int n = Math.Min(tt.Cols.Count, tv.Cols.Count);
        string cols = string.Join(",", tt.Cols.Take(n).Select(x => "\"" + x.Name + "\""));
        using (var cmd = db.CreateCommand())
        {
            cmd.CommandText = "INSERT INTO \"" + temp + "\" (" + cols + ") VALUES (" + string.Join(",", Enumerable.Range(0, n).Select(k => "@p" + k)) + ")";
            var ps = Enumerable.Range(0, n).Select(k => { var p = new SqliteParameter("@p" + k); cmd.Parameters.Add(p); return p; }).ToList();
            foreach (var row in tv.Rows)
            {
                for (int k = 0; k < n; k++) ps[k].Value = Conv.ToSqlite(Conv.To(row[k], tt.Cols[k].Type));
                cmd.ExecuteNonQuery();
            }
        }
    }

    /// <summary>sp_executesql: @stmt, @params (declarations), then the declared parameters.</summary>
    int ExecuteSql(List<Arg> args, Ctx c)
    {
        if (args.Count == 0) throw new SqlErr(201, "Procedure or function 'sp_executesql' expects parameter '@statement', which was not supplied.");
        string stmt = Conv.ToText(args[0].Value);
        var p = new ProcDef { Name = "sp_executesql" };
        if (args.Count > 1 && args[1].Value is string decl && decl.Trim().Length > 0)
            p.Params = Parser.Params(Lexer.Lex(decl), 0, out _);
        var rest = args.Skip(2).ToList();
        Bind(p, rest, c);
        c.Proc = "";
        Run(Parser.ParseAll(Lexer.Lex(stmt)), c);
        foreach (var a in rest)
            if (a.Output) { var pd = Find(p, a, rest); if (pd != null) a.Value = c.Vars[pd.Name].Value; }
        return 0;
    }

    /// <summary>Runs a scalar user function for the SQLite function __udf(name, args...).</summary>
    public object CallFunction(string name, object[] args)
    {
        ProcDef f;
        lock (srv.Cat) f = srv.Cat.Get(srv.Cat.Funcs, name);
        if (f == null) throw new SqlErr(4121, "Cannot find either column \"dbo\" or the user-defined function \"" + name + "\".");
        var c = new Ctx { InProc = true, Silent = true, Proc = name };
        try
        {
            for (int i = 0; i < f.Params.Count; i++)
            {
                var pd = f.Params[i];
                // Missing arguments become NULL, and any beyond the declared parameters are
                // ignored. SQL Server rejects a function call with the wrong number of arguments.
                // Parameter defaults are also not applied here.
                c.Vars[pd.Name] = new Var { Type = pd.Type, Value = Conv.To(i < args.Length ? args[i] : null, pd.Type) };
            }
            Exec(f.Body, c);
            return Conv.To(c.FuncResult, f.Returns);
        }
        finally { DropTemps(c); }
    }

    // ---------------------------------------------------------------- DDL

    void Ddl(List<Tok> t, Ctx c)
    {
        int i = 1;
        bool alter = t[0].Is("ALTER");
        if (t[0].Is("TRUNCATE"))
        {
            string tn = Catalog.Key(Parser.Name(t, 2, out _));
            // Deleting the sqlite_sequence row makes the next identity value restart at 1, not at
            // the declared seed. A table with IDENTITY(100,1) restarts at 100 after TRUNCATE in
            // SQL Server but at 1 here.
            Sqlite("DELETE FROM \"" + tn + "\""); Sqlite("DELETE FROM sqlite_sequence WHERE name='" + tn.Replace("'", "''") + "'");
            return;
        }
        if (t[0].Is("CREATE") && t[1].Is("OR") && t[2].Is("ALTER")) { alter = true; i = 3; }
        while (t[i].IsAny("UNIQUE", "CLUSTERED", "NONCLUSTERED")) i++;
        string what = t[i].S.ToUpperInvariant(); if (what == "PROC") what = "PROCEDURE";
        if (t[0].Is("DROP")) { Drop(t, what, i + 1); return; }
        switch (what)
        {
            case "PROCEDURE": case "FUNCTION": case "TYPE":
                {
                    string src = Parser.Source(t);
                    lock (srv.Cat) srv.Cat.Define(what[0].ToString(), src, alter, db);
                    return;
                }
            case "VIEW":
                {
                    string name = Catalog.Key(Parser.Name(t, i + 1, out int j));
                    string cols = "";
                    if (t[j].IsOp("(")) { int m = Lexer.Match(t, j); cols = Rewrite(t.GetRange(j, m - j + 1), c, null); j = m + 1; }
                    while (!t[j].Is("AS")) j++;
                    var body = t.GetRange(j + 1, t.Count - j - 1);
                    if (alter) Sqlite("DROP VIEW IF EXISTS \"" + name + "\"");
                    Sqlite("CREATE VIEW \"" + name + "\" " + cols + " AS " + Rewrite(body, c, null));
                    lock (srv.Cat) srv.Cat.Define("V", Parser.Source(t), true, db);
                    return;
                }
            case "TABLE":
                if (alter) { AlterTable(t, i + 1, c); return; }
                CreateTable(t, i + 1, c); return;
            case "INDEX":
                {
                    string name = Parser.Name(t, i + 1, out int j);
                    if (!t[j].Is("ON")) throw new SqlErr(102, "Incorrect syntax near '" + t[j] + "'.", 15);
                    string table = Catalog.Key(Parser.Name(t, j + 1, out int k));
                    int m = Lexer.Match(t, k);
                    var cols = t.GetRange(k + 1, m - k - 1).Where(x => !x.IsAny("ASC", "DESC")).ToList();
                    string where = "";
                    for (int w = m + 1; w < t.Count; w++) if (t[w].Is("WHERE")) { int e = w + 1; while (e < t.Count && !t[e].IsAny("WITH", "ON")) e++; where = " " + Rewrite(t.GetRange(w, e - w), c, null); }
                    // SQLite index names are unique across the whole database, so two tables
                    // cannot each have an index with the same name as they can in SQL Server.
                    Sqlite("CREATE " + (t[1].Is("UNIQUE") ? "UNIQUE " : "") + "INDEX \"" + name + "\" ON \"" + table + "\" (" + Rewrite(cols, c, null) + ")" + where);
                    return;
                }
            case "TRIGGER": throw new SqlErr(50000, "Triggers are not supported by the stand-in.");
            default:
                // These statements succeed with no effect. Because Catalog.Key drops the schema
                // from every name, objects of the same name in different schemas share one table
                // or entry, unlike in SQL Server.
                if (what == "SCHEMA" || what == "STATISTICS" || what == "DATABASE" || what == "LOGIN" || what == "USER" || what == "ROLE") return;
                throw new SqlErr(102, "The stand-in does not support " + t[0].S + " " + what + ".", 15);
        }
    }

    void Drop(List<Tok> t, string what, int i)
    {
        bool ifExists = t[i].Is("IF") && t[i + 1].Is("EXISTS");
        if (ifExists) i += 2;
        while (i < t.Count)
        {
            string name = Catalog.Key(Parser.Name(t, i, out i));
            if (i < t.Count && t[i].Is("ON")) Parser.Name(t, i + 1, out i);
            if (i < t.Count && t[i].IsOp(",")) i++;
            if (what == "TABLE" || what == "VIEW" || what == "INDEX")
            {
                if (what == "VIEW") lock (srv.Cat) srv.Cat.Remove("V", name, db);
                string temp = name.StartsWith("#") ? "temp." : "";
                Sqlite("DROP " + what + (ifExists ? " IF EXISTS " : " ") + temp + "\"" + name + "\"");
            }
            else
            {
                string kind = what == "PROCEDURE" ? "P" : what == "FUNCTION" ? "F" : what == "TYPE" ? "T" : null;
                if (kind == null) return;
                bool found; lock (srv.Cat) found = srv.Cat.Remove(kind, name, db);
                if (!found && !ifExists) throw new SqlErr(3701, "Cannot drop the " + what.ToLowerInvariant() + " '" + name + "', because it does not exist or you do not have permission.", 11);
            }
        }
    }

    void CreateTable(List<Tok> t, int i, Ctx c)
    {
        string name = Catalog.Key(Parser.Name(t, i, out int j));
        int m = Lexer.Match(t, j);
        var def = new TableTypeDef();
        var seed = TableDefs(t, j + 1, m, def, c);
        bool temp = name.StartsWith("#");
        Sqlite("CREATE " + (temp ? "TEMP " : "") + "TABLE \"" + name + "\" (" + def.Ddl + ")");
        if (temp && c.InProc) c.Temps.Add(name);
        if (seed != 1) Sqlite("INSERT INTO sqlite_sequence(name, seq) VALUES ('" + name.Replace("'", "''") + "', " + (seed - 1) + ")");
    }

    void AlterTable(List<Tok> t, int i, Ctx c)
    {
        string name = Catalog.Key(Parser.Name(t, i, out int j));
        if (t[j].Is("WITH")) j += 2;
        if (t[j].Is("ADD") && !t[j + 1].IsAny("CONSTRAINT", "PRIMARY", "FOREIGN", "UNIQUE", "CHECK", "DEFAULT"))
        {
            foreach (var (a, b) in Parser.Split(t, j + 1, t.Count))
            {
                var def = new TableTypeDef(); TableDefs(t, a, b, def, c);
                Sqlite("ALTER TABLE \"" + name + "\" ADD COLUMN " + def.Ddl);
            }
            return;
        }
        // Only ADD of columns and DROP COLUMN change anything. ALTER COLUMN, for example a new
        // type or nullability, is accepted and silently ignored, whereas SQL Server applies it.
        if (t[j].Is("DROP") && t[j + 1].Is("COLUMN")) { Sqlite("ALTER TABLE \"" + name + "\" DROP COLUMN \"" + t[j + 2].S + "\""); return; }
        // constraints added or checked afterwards are not kept by the stand-in
    }

    static readonly string[] ColumnWords = { "NOT", "NULL", "CONSTRAINT", "DEFAULT", "PRIMARY", "UNIQUE", "REFERENCES", "CHECK", "IDENTITY", "COLLATE", "ROWGUIDCOL", "SPARSE", "FOREIGN", "CLUSTERED", "NONCLUSTERED" };

    /// <summary>Translates T-SQL column and constraint definitions t[a..b) to SQLite; returns the identity seed.</summary>
    internal long TableDefs(List<Tok> t, int a, int b, TableTypeDef def, Ctx c)
    {
        var parts = new List<string>(); string identityCol = null; long seed = 1;
        var tableKeys = new List<(List<Tok> cols, string kind)>();
        foreach (var (x0, y) in Parser.Split(t, a, b))
        {
            int x = x0;
            if (t[x].Is("CONSTRAINT")) x += 2;
            if (t[x].IsAny("PRIMARY", "UNIQUE"))
            {
                int p = x; while (!t[p].IsOp("(")) p++;
                int m = Lexer.Match(t, p);
                tableKeys.Add((t.GetRange(p + 1, m - p - 1).Where(k => !k.IsAny("ASC", "DESC")).ToList(), t[x].Is("PRIMARY") ? "PRIMARY KEY" : "UNIQUE"));
                continue;
            }
            if (t[x].IsAny("FOREIGN", "CHECK"))
            {
                var tail = Strip(t, x, y);
                parts.Add(Rewrite(tail, c, null)); continue;
            }
            if (t[x].Is("INDEX")) continue;
            string col = t[x].S; int i = x + 1;
            if (t[i].Is("AS"))
            {
                parts.Add("\"" + col + "\" GENERATED ALWAYS AS " + Rewrite(Strip(t, i + 1, y).Where(k => !k.Is("PERSISTED")).ToList(), c, null) + " VIRTUAL");
                continue;
            }
            var type = ReadType(t, ref i, out _);
            var sb = new System.Text.StringBuilder("\"" + col + "\" ");
            var extra = new List<Tok>();
            bool identity = false;
            while (i < y)
            {
                if (t[i].Is("IDENTITY"))
                {
                    identity = true; identityCol = col; i++;
                    // Only the seed is read; the increment is ignored, so IDENTITY(1,10) still
                    // counts 1, 2, 3, unlike SQL Server.
                    if (i < y && t[i].IsOp("(")) { int m = Lexer.Match(t, i); seed = long.Parse(t[i + 1].S); i = m + 1; }
                }
                else if (t[i].Is("COLLATE") || t[i].Is("CONSTRAINT")) i += 2;
                else if (t[i].IsAny("ROWGUIDCOL", "SPARSE", "CLUSTERED", "NONCLUSTERED")) i++;
                else if (t[i].Is("PRIMARY")) { i += 2; if (!identity) extra.Add(new Tok(TK.Raw, "PRIMARY KEY")); }
                else if (t[i].Is("DEFAULT"))
                {
                    int e = i + 1;
                    if (t[e].IsOp("-") || t[e].IsOp("+")) e++;
                    if (t[e].IsName && e + 1 < y && t[e + 1].IsOp("(")) e++;
                    e = t[e].IsOp("(") ? Lexer.Match(t, e) + 1 : e + 1;
                    extra.Add(new Tok(TK.Raw, "DEFAULT (")); extra.AddRange(t.GetRange(i + 1, e - i - 1)); extra.Add(new Tok(TK.Op, ")")); i = e;
                }
                else if (t[i].Is("WITH") && i + 1 < y && t[i + 1].IsOp("(")) i = Lexer.Match(t, i + 1) + 1;
                else extra.Add(t[i++]);
            }
            // An identity column always becomes SQLite's rowid key. Its values are therefore
            // unique even when no key was declared, and a primary key on other columns is kept
            // only as UNIQUE (see the loop below). In SQL Server an identity column is not a key
            // unless declared.
            sb.Append(identity ? "INTEGER PRIMARY KEY AUTOINCREMENT" : type?.SqliteDecl() ?? "");
            if (extra.Count > 0) sb.Append(" ").Append(Rewrite(extra, c, null));
            // NOCASE folds only ASCII letters. Text and uniqueidentifier columns therefore compare
            // case-insensitively for A–Z only, whatever collation SQL Server would have used.
            if (type != null && (type.IsText || type.Name == "uniqueidentifier")) sb.Append(" COLLATE NOCASE");
            parts.Add(sb.ToString());
            def.Cols.Add(new Col(col, identity ? SqlType.Int : type));
        }
        foreach (var (cols, kind) in tableKeys)
        {
            if (identityCol != null && kind == "PRIMARY KEY" && cols.Count == 1 && cols[0].S.Equals(identityCol, StringComparison.OrdinalIgnoreCase)) continue;
            parts.Add((identityCol != null ? "UNIQUE" : kind) + " (" + Rewrite(cols, c, null) + ")");
        }
        def.Ddl = string.Join(", ", parts);
        return seed;
    }

    /// <summary>Drops the storage options of a constraint: CLUSTERED, WITH (...), ON [filegroup], NOT FOR REPLICATION.</summary>
    static List<Tok> Strip(List<Tok> t, int a, int b)
    {
        var r = new List<Tok>();
        for (int i = a; i < b; i++)
        {
            if (t[i].IsAny("CLUSTERED", "NONCLUSTERED")) continue;
            if (t[i].Is("WITH") && i + 1 < b && t[i + 1].IsOp("(")) { i = Lexer.Match(t, i + 1); continue; }
            if (t[i].Is("ON") && i + 1 < b && !t[i + 1].IsAny("DELETE", "UPDATE")) { i++; continue; }
            if (t[i].Is("NOT") && i + 1 < b && t[i + 1].Is("FOR")) { i += 2; continue; }
            r.Add(t[i]);
        }
        return r;
    }
}

/// <summary>Procedures, functions, table types and view texts kept by the stand-in (and in the database file).</summary>
sealed class Catalog
{
    public readonly Dictionary<string, ProcDef> Procs = new Dictionary<string, ProcDef>(StringComparer.OrdinalIgnoreCase), Funcs = new Dictionary<string, ProcDef>(StringComparer.OrdinalIgnoreCase);
    public readonly Dictionary<string, string> Sources = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
    readonly Dictionary<string, TableTypeDef> types = new Dictionary<string, TableTypeDef>(StringComparer.OrdinalIgnoreCase);
    public readonly Dictionary<string, List<Tok>> Views = new Dictionary<string, List<Tok>>(StringComparer.OrdinalIgnoreCase);
    public volatile int Version;

    /// <summary>The plain name of an object: brackets, schema and database dropped.</summary>
    public static string Key(string name)
    {
        var parts = name.Split('.'); string n = parts[parts.Length - 1].Trim();
        return n.StartsWith("[") && n.EndsWith("]") ? n.Substring(1, n.Length - 2) : n;
    }

    public ProcDef Get(Dictionary<string, ProcDef> d, string key)
    {
        if (d.TryGetValue(key, out var p)) return p;
        if (!Sources.TryGetValue((d == Procs ? "P:" : "F:") + key, out var src)) return null;
        return d[key] = Parser.Routine(Lexer.Lex(src));
    }

    public TableTypeDef TableType(string name, Engine e)
    {
        name = Key(name);
        if (types.TryGetValue(name, out var tt)) return tt;
        if (!Sources.TryGetValue("T:" + name, out var src)) return null;
        var t = Lexer.Lex(src);
        int i = 2; Parser.Name(t, i, out i);
        while (!t[i].IsOp("(")) i++;
        tt = new TableTypeDef();
        e.TableDefs(t, i + 1, Lexer.Match(t, i), tt, new Ctx());
        return types[name] = tt;
    }

    /// <summary>Keeps a CREATE PROCEDURE/FUNCTION/TYPE/VIEW text; parses it first so that errors show at once.</summary>
    public void Define(string kind, string src, bool replace, SqliteConnection db)
    {
        var t = Lexer.Lex(src);
        int i = 1; if (t[1].Is("OR")) i = 3;
        string name = Key(Parser.Name(t, i + 1, out _));
        // The duplicate check is made per kind only, so a procedure and a function, or a type and
        // a view, may share a name here. SQL Server rejects that with error 2714.
        if (!replace && Sources.ContainsKey(kind + ":" + name)) throw new SqlErr(2714, "There is already an object named '" + name + "' in the database.");
        if (kind == "P" || kind == "F") { var r = Parser.Routine(t); (kind == "P" ? Procs : Funcs)[name] = r; }
        if (kind == "V") Views.Remove(name);
        types.Remove(name);
        Sources[kind + ":" + name] = src;
        Save(db, kind, name, src);
    }

    public bool Remove(string kind, string name, SqliteConnection db)
    {
        Procs.Remove(name); Funcs.Remove(name); types.Remove(name); Views.Remove(name);
        bool found = Sources.Remove(kind + ":" + name);
        Save(db, kind, name, null);
        return found;
    }

    static void Save(SqliteConnection db, string kind, string name, string src)
    {
        using (var c = db.CreateCommand())
        {
            c.CommandText = src == null ? "DELETE FROM __standin_objects WHERE kind=@k AND name=@n" : "INSERT OR REPLACE INTO __standin_objects(kind, name, src) VALUES (@k, @n, @s)";
            c.Parameters.Add(new SqliteParameter("@k", kind)); c.Parameters.Add(new SqliteParameter("@n", name)); c.Parameters.Add(new SqliteParameter("@s", (object)src ?? DBNull.Value));
            c.ExecuteNonQuery();
        }
    }

    public void Load(SqliteConnection db)
    {
        using (var c = db.CreateCommand())
        {
            c.CommandText = "CREATE TABLE IF NOT EXISTS __standin_objects (kind TEXT NOT NULL, name TEXT NOT NULL COLLATE NOCASE, src TEXT, PRIMARY KEY (kind, name))";
            c.ExecuteNonQuery();
            c.CommandText = "SELECT kind, name, src FROM __standin_objects";
            using (var r = c.ExecuteReader()) while (r.Read()) Sources[r.GetString(0) + ":" + r.GetString(1)] = r.GetString(2);
        }
    }

    public List<Tok> View(string name)
    {
        if (Views.TryGetValue(name, out var v)) return v;
        if (!Sources.TryGetValue("V:" + name, out var src)) return null;
        var t = Lexer.Lex(src);
        int i = 0; while (!t[i].Is("VIEW")) i++;
        Parser.Name(t, i + 1, out i);
        while (!t[i].Is("AS")) i++;
        return Views[name] = t.GetRange(i + 1, t.Count - i - 1);
    }
}
