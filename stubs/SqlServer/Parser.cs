// Stand-in for SQL Server, written for this project (SQL Server cannot run here): splits T-SQL into
// statements (T-SQL needs no ';'), blocks and IF/WHILE/TRY, and reads procedure and function headers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SqlServerStandIn;

static class Parser
{
    static readonly HashSet<string> Starts = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
        "SELECT", "INSERT", "UPDATE", "DELETE", "DECLARE", "SET", "IF", "ELSE", "WHILE", "BEGIN", "END", "RETURN", "EXEC", "EXECUTE",
        "PRINT", "RAISERROR", "THROW", "CREATE", "ALTER", "DROP", "TRUNCATE", "USE", "WITH", "MERGE", "BREAK", "CONTINUE", "COMMIT",
        "ROLLBACK", "GRANT", "DENY", "REVOKE", "DBCC", "CHECKPOINT" };

    public static List<St> ParseAll(List<Tok> t)
    {
        var r = new List<St>(); int i = 0;
        while (i < t.Count) { var s = Stmt(t, ref i); if (s != null) r.Add(s); }
        return r;
    }

    static St Stmt(List<Tok> t, ref int i)
    {
        while (i < t.Count && t[i].IsOp(";")) i++;
        if (i >= t.Count) return null;
        var k = t[i]; var n = i + 1 < t.Count ? t[i + 1] : null;
        if (k.Is("BEGIN"))
        {
            if (n != null && n.IsAny("TRAN", "TRANSACTION", "DISTRIBUTED")) return Simple(t, ref i, "BEGINTRAN");
            i++; return Block(t, ref i);
        }
        if (k.Is("IF"))
        {
            int e = End(t, i); var cond = t.GetRange(i + 1, e - i - 1); i = e;
            var s = new St { K = "IF", T = cond, A = Stmt(t, ref i) };
            while (i < t.Count && t[i].IsOp(";")) i++;
            if (i < t.Count && t[i].Is("ELSE")) { i++; s.B = Stmt(t, ref i); }
            if (s.A == null) throw new SqlErr(102, "Incorrect syntax near '" + k.S + "'.", 15);
            return s;
        }
        if (k.IsAny("CREATE", "ALTER"))
        {
            int j = i + 1;
            while (j < t.Count && t[j].IsAny("OR", "ALTER")) j++;
            if (j < t.Count && t[j].IsAny("PROC", "PROCEDURE", "FUNCTION", "VIEW", "TRIGGER"))
            {
                var s = new St { K = "CREATE", T = t.GetRange(i, t.Count - i) }; i = t.Count; return s;
            }
        }
        if (k.Is("END") || k.Is("ELSE")) throw new SqlErr(156, "Incorrect syntax near the keyword '" + k.S + "'.", 15);
        string kind = k.K != TK.Ident ? "SQL" : k.S.ToUpperInvariant();
        switch (kind)
        {
            case "EXECUTE": kind = "EXEC"; break;
            case "SELECT": case "INSERT": case "UPDATE": case "DELETE": case "WITH": case "MERGE": kind = "SQL"; break;
            // These statements are accepted and do nothing here: USE switches no database and
            // GRANT, DENY and REVOKE change no permissions, unlike SQL Server.
            case "USE": case "GRANT": case "DENY": case "REVOKE": case "DBCC": case "CHECKPOINT": kind = "NOOP"; break;
            case "DECLARE": case "SET": case "RETURN": case "EXEC": case "COMMIT": case "ROLLBACK": case "PRINT": case "RAISERROR":
            case "THROW": case "CREATE": case "ALTER": case "DROP": case "TRUNCATE": break;
            default: kind = "SQL"; break;
        }
        return Simple(t, ref i, kind);
    }

    static St Simple(List<Tok> t, ref int i, string kind)
    {
        int e = End(t, i); var s = new St { K = kind, T = t.GetRange(i, e - i) }; i = e; return s;
    }

    static St Block(List<Tok> t, ref int i)
    {
        var body = new List<St>();
        while (true)
        {
            while (i < t.Count && t[i].IsOp(";")) i++;
            if (i >= t.Count) throw new SqlErr(102, "Incorrect syntax: END expected.", 15);
            if (t[i].Is("END")) { i++; break; }
            body.Add(Stmt(t, ref i));
        }
        return new St { K = "BLOCK", Body = body };
    }

    /// <summary>End (exclusive) of the statement starting at t[i]: the next depth-0 keyword that starts a statement.</summary>
    static int End(List<Tok> t, int i)
    {
        string kind = t[i].K == TK.Ident ? t[i].S.ToUpperInvariant() : "";
        bool values = false, updSet = false, cteMain = kind != "WITH";
        int depth = 0, cases = 0;
        for (int j = i + 1; j < t.Count; j++)
        {
            var x = t[j];
            if (x.IsOp("(")) { depth++; continue; }
            if (x.IsOp(")")) { depth--; continue; }
            if (depth > 0) continue;
            if (x.IsOp(";")) return j;
            if (x.K != TK.Ident) continue;
            if (x.Is("CASE")) { cases++; continue; }
            if (x.Is("END") && cases > 0) { cases--; continue; }
            if (cases > 0) continue;
            if (x.Is("VALUES")) values = true;
            if (!Starts.Contains(x.S)) continue;
            var p = t[j - 1]; string w = x.S.ToUpperInvariant();
            if (w == "SELECT" && p.IsAny("UNION", "ALL", "EXCEPT", "INTERSECT")) continue;
            if (w == "SELECT" && kind == "INSERT" && !values) { values = true; continue; }
            if (w == "WITH" && !(j + 2 < t.Count && t[j + 1].IsName && (t[j + 2].Is("AS") || t[j + 2].IsOp("(")))) continue;
            if (!cteMain && (w == "SELECT" || w == "INSERT" || w == "UPDATE" || w == "DELETE" || w == "MERGE")) { cteMain = true; kind = w; continue; }
            if (w == "SET" && kind == "UPDATE" && !updSet) { updSet = true; continue; }
            if ((w == "DELETE" || w == "UPDATE") && p.Is("ON")) continue;
            if (w == "SET" && p.IsAny("DELETE", "UPDATE")) continue;
            if ((w == "EXEC" || w == "EXECUTE") && kind == "INSERT" && !values) continue;
            return j;
        }
        return t.Count;
    }

    /// <summary>Ranges of the comma-separated parts of t[a..b) at depth 0.</summary>
    public static List<(int a, int b)> Split(List<Tok> t, int a, int b)
    {
        var r = new List<(int, int)>(); int s = a, d = 0;
        for (int i = a; i < b; i++)
        {
            if (t[i].IsOp("(")) d++;
            else if (t[i].IsOp(")")) d--;
            else if (d == 0 && t[i].IsOp(",")) { r.Add((s, i)); s = i + 1; }
        }
        if (b > s) r.Add((s, b));
        return r;
    }

    public static int NextComma(List<Tok> t, int a, int b)
    {
        for (int i = a, d = 0; i < b; i++)
        {
            if (t[i].IsOp("(")) d++; else if (t[i].IsOp(")")) d--; else if (d == 0 && t[i].IsOp(",")) return i;
        }
        return b;
    }

    /// <summary>A dotted object name at t[i] (db.schema.name, db..name); next is the index after it.</summary>
    public static string Name(List<Tok> t, int i, out int next)
    {
        if (i >= t.Count || !(t[i].IsName || t[i].K == TK.Var)) throw new SqlErr(102, "Incorrect syntax: a name was expected" + (i < t.Count ? " near '" + t[i] + "'" : "") + ".", 15);
        var sb = new StringBuilder(t[i++].S);
        while (i + 1 < t.Count && t[i].IsOp("."))
        {
            if (t[i + 1].IsOp(".")) { i++; continue; }
            if (!t[i + 1].IsName) break;
            sb.Append('.').Append(t[i + 1].S); i += 2;
        }
        next = i;
        return sb.ToString();
    }

    /// <summary>Parameter declarations of a procedure, function or sp_executesql.</summary>
    public static List<ParamDef> Params(List<Tok> t, int i, out int next)
    {
        var r = new List<ParamDef>();
        while (i < t.Count && t[i].K == TK.Var)
        {
            var p = new ParamDef { Name = t[i++].S };
            if (t[i].Is("AS")) i++;
            string name = Name(t, i, out i), text = name;
            if (i < t.Count && t[i].IsOp("(")) { int m = Lexer.Match(t, i); text += "(" + string.Concat(t.GetRange(i + 1, m - i - 1).Select(x => x.S)) + ")"; i = m + 1; }
            p.Type = SqlType.Parse(text);
            if (p.Type == null) p.TableType = name;
            while (i < t.Count && !t[i].IsOp(",") && !t[i].IsOp(")") && !t[i].IsAny("AS", "WITH", "RETURNS"))
            {
                if (t[i].IsOp("="))
                {
                    int e = ++i;
                    while (e < t.Count && !t[e].IsOp(",") && !t[e].IsOp(")") && !t[e].IsAny("OUT", "OUTPUT", "READONLY", "AS", "WITH", "RETURNS")) e++;
                    p.Default = t.GetRange(i, e - i); i = e; continue;
                }
                if (t[i].IsAny("OUT", "OUTPUT")) p.Output = true;
                i++;
            }
            r.Add(p);
            if (i < t.Count && t[i].IsOp(",")) i++;
        }
        next = i;
        return r;
    }

    /// <summary>Reads CREATE PROCEDURE / CREATE FUNCTION (scalar) into a definition.</summary>
    public static ProcDef Routine(List<Tok> t)
    {
        int i = 1;
        while (t[i].IsAny("OR", "ALTER")) i++;
        bool func = t[i].Is("FUNCTION");
        var p = new ProcDef { Name = Catalog.Key(Name(t, i + 1, out i)) };
        // A procedure number such as ;2 is read past and dropped, so numbered procedures share one
        // name here, where SQL Server keeps each number as its own procedure.
        if (i + 1 < t.Count && t[i].IsOp(";") && t[i + 1].K == TK.Num) i += 2;
        bool paren = i < t.Count && t[i].IsOp("(");
        if (paren) i++;
        p.Params = Params(t, i, out i);
        if (paren) { if (!t[i].IsOp(")")) throw new SqlErr(102, "Incorrect syntax near '" + t[i] + "'.", 15); i++; }
        if (func)
        {
            if (!t[i].Is("RETURNS")) throw new SqlErr(102, "Incorrect syntax: RETURNS expected.", 15);
            string text = t[++i].S; i++;
            if (i < t.Count && t[i].IsOp("(")) { int m = Lexer.Match(t, i); text += "(" + string.Concat(t.GetRange(i + 1, m - i - 1).Select(x => x.S)) + ")"; i = m + 1; }
            // Table-valued functions are refused here; SQL Server accepts them.
            p.Returns = SqlType.Parse(text) ?? throw new SqlErr(50000, "The stand-in runs scalar functions only (" + p.Name + " returns " + text + ").");
        }
        while (i < t.Count && !t[i].Is("AS")) i++;
        if (i >= t.Count) throw new SqlErr(102, "Incorrect syntax: AS expected in " + p.Name + ".", 15);
        p.Body = new St { K = "BLOCK", Body = ParseAll(t.GetRange(i + 1, t.Count - i - 1)) };
        return p;
    }

    /// <summary>Source text of tokens (kept for procedures, functions, types and views).</summary>
    public static string Source(List<Tok> t)
    {
        // Text is rebuilt from tokens, keeping line breaks but putting one space between tokens on
        // a line, whereas SQL Server keeps a module's definition exactly as written.
        var sb = new StringBuilder(); int line = t.Count > 0 ? t[0].Line : 0;
        foreach (var x in t)
        {
            while (line < x.Line) { sb.Append('\n'); line++; }
            if (sb.Length > 0 && sb[sb.Length - 1] != '\n') sb.Append(' ');
            switch (x.K)
            {
                case TK.Str: sb.Append('\'').Append(x.S.Replace("'", "''")).Append('\''); break;
                case TK.NStr: sb.Append("N'").Append(x.S.Replace("'", "''")).Append('\''); break;
                case TK.QIdent: sb.Append('[').Append(x.S.Replace("]", "]]")).Append(']'); break;
                case TK.Bin: sb.Append("0x").Append(x.S); break;
                default: sb.Append(x.S); break;
            }
        }
        return sb.ToString();
    }
}
