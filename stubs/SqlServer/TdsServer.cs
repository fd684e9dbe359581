// Stand-in for SQL Server, written for this project (SQL Server cannot run here).
// A small TDS 7.4 server on 127.0.0.1 for Mono's System.Data.SqlClient (and so Dapper and Entity Framework 6)
// that runs the T-SQL it receives on SQLite (Mono.Data.Sqlite), one SQLite connection per session.
//
// In-process API (the tests reference this exe):
//   var server = new SqlServerStandIn.TdsServer(databaseFile, scriptPaths); // databaseFile null: a temporary file
//   int port = server.Start();        // Start(0) or Start(): a free port; Start(n): port n
//   string cs = server.ConnectionString("Catalog");  // Data Source=127.0.0.1,PORT;...;User ID=sa;Password=x;Enlist=false;
//   ...
//   server.Stop();                    // also Dispose(); a temporary database file is deleted
//   server.Log = Console.Error;       // optional: traces requests, SQLite statements and errors
// The scripts (T-SQL, batches split by GO lines) run in order only when the database file is new; a failing
// script throws from Start with the script, batch and line, and the new file is deleted again.
//
// Command line:  mono SqlServerStandIn.exe --port N --db FILE [--script FILE]... [--verbose]
//
// What it speaks: PRELOGIN (encryption NOT_SUP), LOGIN7 (any SQL login), SQL batches, RPC (sp_executesql and
// procedures by name, output parameters, return status, table-valued parameters), transaction manager requests
// (begin/commit/rollback), attention, connection reset; errors come back as SQL Server ERROR tokens and leave
// the connection usable. Procedures, scalar functions, table types and view texts from CREATE statements are
// kept in the database file (table __standin_objects) and run by the stand-in's own interpreter.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerStandIn;

public sealed class TdsServer : IDisposable
{
    readonly List<string> scripts;
    readonly bool temporary;
    readonly List<TcpClient> clients = new List<TcpClient>();
    readonly List<Thread> threads = new List<Thread>();
    TcpListener listener;
    static bool registered;
    internal readonly Catalog Cat = new Catalog();

    public string DatabaseFile { get; }
    public int Port { get; private set; }
    public TextWriter Log { get; set; }

    public TdsServer(string databaseFile, IEnumerable<string> scriptPaths = null)
    {
        temporary = string.IsNullOrEmpty(databaseFile);
        DatabaseFile = temporary ? Path.Combine(Path.GetTempPath(), "standin-" + Guid.NewGuid().ToString("N") + ".db") : Path.GetFullPath(databaseFile);
        scripts = scriptPaths?.ToList() ?? new List<string>();
    }

    public string ConnectionString(string catalog = "StandIn") =>
        "Data Source=127.0.0.1," + Port + ";Initial Catalog=" + catalog + ";User ID=sa;Password=x;Enlist=false;";

    internal void Trace(string s) { var log = Log; if (log != null) lock (log) log.WriteLine(s); }

    /// <summary>Loads the database (running the scripts into a new one) and listens on 127.0.0.1; returns the port.</summary>
    public int Start(int port = 0)
    {
        lock (typeof(TdsServer)) if (!registered) { Fn.RegisterAll(); registered = true; }
        bool fresh = !File.Exists(DatabaseFile) || new FileInfo(DatabaseFile).Length == 0;
        using (var e = new Engine(this))
        {
            e.Sqlite("PRAGMA journal_mode=WAL");
            Cat.Load(e.Db);
            if (fresh)
                try { foreach (var s in scripts) RunScript(e, s); }
                catch { e.Dispose(); DeleteFiles(); throw; }
        }
        listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Port = ((IPEndPoint)listener.LocalEndpoint).Port;
        var t = new Thread(Accept) { IsBackground = true, Name = "standin-accept" };
        t.Start();
        return Port;
    }

    void RunScript(Engine e, string path)
    {
        var text = File.ReadAllText(path);
        var batches = System.Text.RegularExpressions.Regex.Split(text, @"^[ \t]*GO[ \t]*(?:--[^\r\n]*)?\r?$", System.Text.RegularExpressions.RegexOptions.Multiline | System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        int line = 1;
        for (int i = 0; i < batches.Length; i++)
        {
            try { e.Script(batches[i]); }
            catch (Exception ex)
            {
                var err = Engine.Map(ex);
                throw new InvalidOperationException(Path.GetFileName(path) + ", batch " + (i + 1) + " (line " + (line + Math.Max(0, err.Line - 1)) + "): " + err.Message, ex);
            }
            line += batches[i].Count(ch => ch == '\n');
        }
    }

    public void Stop()
    {
        try { listener?.Stop(); } catch { }
        listener = null;
        lock (clients) foreach (var c in clients) try { c.Close(); } catch { }
        Thread[] ts; lock (threads) ts = threads.ToArray();
        foreach (var t in ts) t.Join(3000);
        if (temporary) DeleteFiles();
    }

    public void Dispose() => Stop();

    void DeleteFiles() { foreach (var f in new[] { "", "-wal", "-shm", "-journal" }) try { File.Delete(DatabaseFile + f); } catch { } }

    void Accept()
    {
        var l = listener;
        while (true)
        {
            TcpClient c;
            try { c = l.AcceptTcpClient(); } catch { return; }
            c.NoDelay = true;
            lock (clients) clients.Add(c);
            var t = new Thread(() => Serve(c)) { IsBackground = true, Name = "standin-session" };
            lock (threads) threads.Add(t);
            t.Start();
        }
    }

    static byte[] ReadExact(Stream s, int n, bool eofOk)
    {
        var b = new byte[n]; int got = 0;
        while (got < n)
        {
            int k = s.Read(b, got, n - got);
            if (k <= 0) { if (eofOk && got == 0) return null; throw new IOException("closed"); }
            got += k;
        }
        return b;
    }

    /// <summary>Reads one client message (all its packets); null at end of stream.</summary>
    static byte[] Message(Stream s, out byte type, out byte status)
    {
        var ms = new MemoryStream(); type = 0; status = 0; bool first = true;
        while (true)
        {
            var h = ReadExact(s, 8, first);
            if (h == null) return null;
            if (first) { type = h[0]; status = h[1]; first = false; }
            int len = (h[2] << 8) | h[3];
            if (len > 8) { var d = ReadExact(s, len - 8, false); ms.Write(d, 0, d.Length); }
            if ((h[1] & 1) != 0) return ms.ToArray();
        }
    }

    void Serve(TcpClient client)
    {
        Engine e = null; int packetSize = 4096;
        try
        {
            var s = client.GetStream();
            while (true)
            {
                var data = Message(s, out byte type, out byte status);
                if (data == null) break;
                var o = e?.O ?? new TdsOut();
                try
                {
                    if (e != null && (status & 0x18) != 0) e.Reset((status & 0x10) != 0);
                    switch (type)
                    {
                        case 0x12: Prelogin(o); break;
                        case 0x10:
                            e?.Dispose();
                            e = new Engine(this);
                            packetSize = Login(data, o, e);
                            e.O = o;
                            break;
                        case 0x01:
                            {
                                var r = new TdsIn(data); r.Headers();
                                string sql = r.Rest(); Trace("batch: " + sql);
                                e.Batch(sql); break;
                            }
                        case 0x03: Rpc(data, e); break;
                        case 0x0E:
                            {
                                var r = new TdsIn(data); r.Headers();
                                int req = r.U16(); string name = ""; bool again = false;
                                if (req == 5) { r.U8(); name = r.BVarChar(); }
                                else if (req == 7 || req == 8) { name = r.BVarChar(); again = (r.U8() & 1) != 0; }
                                else if (req == 9) name = r.BVarChar();
                                Trace("transaction request " + req);
                                e.Tran(req, name, again);
                                o.Done(TdsOut.DONE, 0, 0, 0);
                                break;
                            }
                        case 0x06: o.Done(TdsOut.DONE, 0x20, 0, 0); break;
                        default: throw new SqlErr(4002, "The stand-in does not handle TDS packets of type 0x" + type.ToString("X2") + ".");
                    }
                }
                catch (Exception ex) when (!(ex is IOException))
                {
                    var err = Engine.Map(ex);
                    Trace("error " + err.Number + ": " + err.Message);
                    o.Message(true, err.Number, err.Message, err.Class, err.State, "", 0);
                    o.Done(TdsOut.DONE, 2, 0, 0);
                }
                o.Send(s, packetSize);
            }
        }
        catch (IOException) { }
        catch (SocketException) { }
        catch (ObjectDisposedException) { }
        finally
        {
            try { e?.Dispose(); } catch { }
            client.Close();
            lock (clients) clients.Remove(client);
            lock (threads) threads.Remove(Thread.CurrentThread);
        }
    }

    static void Prelogin(TdsOut o)
    {
        var opts = new (byte, byte[])[] { (0, new byte[] { 15, 0, 0x0F, 0xA0, 0, 0 }), (1, new byte[] { 2 }), (2, new byte[] { 0 }), (3, new byte[0]), (4, new byte[] { 0 }) };
        int off = opts.Length * 5 + 1;
        foreach (var (tok, v) in opts) { o.B(tok); o.B((byte)(off >> 8)); o.B((byte)off); o.B(0); o.B((byte)v.Length); off += v.Length; }
        o.B(0xFF);
        foreach (var (_, v) in opts) o.Bytes(v);
    }

    static int Login(byte[] d, TdsOut o, Engine e)
    {
        int size = BitConverter.ToInt32(d, 8);
        if (size < 512 || size > 32767) size = 4096;
        string Field(int k) { int off = BitConverter.ToUInt16(d, 36 + 4 * k), len = BitConverter.ToUInt16(d, 38 + 4 * k); return Encoding.Unicode.GetString(d, off, len * 2); }
        e.User = Field(1);
        string db = Field(8); if (db.Length > 0) e.Database = db;
        o.EnvStr(1, e.Database, "master");
        o.CollationEnv();
        o.EnvStr(2, "us_english", "");
        o.LoginAck();
        o.EnvStr(4, size.ToString(), "4096");
        o.Done(TdsOut.DONE, 0, 0, 0);
        return size;
    }

    void Rpc(byte[] data, Engine e)
    {
        var r = new TdsIn(data); r.Headers();
        while (!r.Eof)
        {
            int nl = r.U16();
            string name = nl == 0xFFFF ? (r.U16() is int id && id == 10 ? "sp_executesql" : "sp_procid" + id) : Encoding.Unicode.GetString(r.Take(nl * 2));
            r.U16();
            var args = new List<Arg>();
            while (!r.Eof && r.Peek < 0x80)
            {
                string pn = r.BVarChar(); byte st = r.U8();
                var v = r.Param(out var pt);
                args.Add(new Arg { Name = pn.Length == 0 ? null : pn, Value = v, Type = pt, Output = (st & 1) != 0 });
            }
            if (!r.Eof) r.U8();
            Trace("rpc: " + name + (args.Count > 0 && name == "sp_executesql" ? " " + args[0].Value : ""));
            e.Rpc(name, args, r.Eof);
        }
    }

    public static int Main(string[] args)
    {
        int port = 1433; string db = null; var scripts = new List<string>(); bool verbose = false;
        for (int i = 0; i < args.Length; i++)
        {
            switch (args[i])
            {
                case "--port": port = int.Parse(args[++i]); break;
                case "--db": db = args[++i]; break;
                case "--script": scripts.Add(args[++i]); break;
                case "--verbose": verbose = true; break;
                default: Console.Error.WriteLine("usage: SqlServerStandIn.exe --port N --db FILE [--script FILE]... [--verbose]"); return 2;
            }
        }
        if (db == null) { Console.Error.WriteLine("--db FILE is required"); return 2; }
        var server = new TdsServer(db, scripts) { Log = verbose ? Console.Error : null };
        try { server.Start(port); }
        catch (Exception ex) { Console.Error.WriteLine("SqlServerStandIn: " + ex.Message); return 1; }
        Console.WriteLine("SqlServerStandIn listening on 127.0.0.1:" + server.Port);
        var done = new ManualResetEvent(false);
        Console.CancelKeyPress += (s, a) => { a.Cancel = true; done.Set(); };
        done.WaitOne();
        server.Stop();
        return 0;
    }
}
