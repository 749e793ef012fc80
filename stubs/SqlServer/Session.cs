// Part of the SQL Server stand-in (see Program.cs): one TDS connection and the PostgreSQL connection it owns.
using System.Buffers.Binary;
using System.Collections.Concurrent;
using System.Net.Sockets;
using System.Text;
using System.Text.Json.Nodes;
using Npgsql;
using NpgsqlTypes;

namespace SqlServerStandIn;

sealed class Param
{
    public string Name;     // as sent, with its @
    public int Ordinal;
    public bool ByRef, Default;
    public TdsType Type;
    public object Value;
}

/// <summary>An error to send back as SQL Server would word it.</summary>
sealed class SqlError(int number, string message) : Exception(message)
{
    public int Number = number;
}

/// <summary>What pg_proc says of a function: its argument names and modes (i, o, b, v, t).</summary>
sealed class Function
{
    public string Name;
    public string[] ArgNames = [];
    public string[] Modes;
    public bool Void;
    static readonly ConcurrentDictionary<string, Function> cache = new();

    public char ModeOf(string arg)
    {
        int i = Array.IndexOf(ArgNames, arg);
        return i < 0 ? '\0' : Modes == null ? 'i' : Modes[i][0];
    }
    public bool HasOut => Modes != null && Modes.Any(m => m is "o" or "b");
    public IEnumerable<string> Inputs => ArgNames.Where((n, i) => Modes == null || Modes[i] is "i" or "b" or "v");

    public static void Forget() => cache.Clear();

    public static Function Get(NpgsqlConnection pg, string name)
    {
        if (cache.TryGetValue(name, out var f)) return f;
        using var cmd = new NpgsqlCommand(
            "SELECT p.proargnames, p.proargmodes::text[], p.prorettype = 'void'::regtype FROM pg_proc p " +
            "WHERE p.proname = $1 AND p.prokind = 'f' AND pg_function_is_visible(p.oid)", pg);
        cmd.Parameters.Add(new NpgsqlParameter { Value = name });
        using var rd = cmd.ExecuteReader();
        if (!rd.Read()) throw new SqlError(2812, $"Could not find stored procedure '{name}'.");
        f = new Function
        {
            Name = name,
            ArgNames = rd.IsDBNull(0) ? [] : rd.GetFieldValue<string[]>(0),
            Modes = rd.IsDBNull(1) ? null : rd.GetFieldValue<string[]>(1),
            Void = rd.GetBoolean(2)
        };
        if (rd.Read()) throw new SqlError(2812, $"The stand-in needs one function '{name}', not overloads.");
        return cache[name] = f;
    }
}

sealed class Session(TcpClient client)
{
    readonly NetworkStream net = client.GetStream();
    readonly TdsWriter w = new();
    int packetSize = 4096;
    NpgsqlConnection pg;
    long tranId;            // the descriptor of the open transaction, 0 when none
    static long lastTranId;

    public void Run()
    {
        try
        {
            while (ReadMessage(out byte type, out byte status, out byte[] data))
            {
                if ((status & 0x02) != 0) { w.Done(Tds.Done, Tds.DoneError); Send(); continue; }   // the client dropped the request
                // On a reset only an open transaction is rolled back; SQL Server also resets the
                // rest of the session, such as SET options and temporary tables.
                if ((status & 0x08) != 0 && tranId != 0) Execute("ROLLBACK");                     // reset connection
                switch (type)
                {
                    case 18: PreLogin(); break;
                    case 16: Login(data); break;
                    case 3: Rpc(data); break;
                    case 14: TransactionManager(data); break;
                    case 6: w.Done(Tds.Done, Tds.DoneAttn); Send(); break;
                    // Plain SQL batches (type 1) land here and get an error, whereas SQL Server
                    // runs them.
                    default:
                        Program.Log($"message type {type} not supported");
                        Error(new SqlError(50000, $"TDS message type {type} is not supported by the stand-in"));
                        w.Done(Tds.Done, Tds.DoneError); Send();
                        break;
                }
            }
        }
        catch (Exception e) when (e is IOException or SocketException or ObjectDisposedException) { }
        catch (Exception e) { Program.Log("connection ended: " + e); }
        finally
        {
            pg?.Dispose();
            client.Dispose();
        }
    }

    bool ReadMessage(out byte type, out byte status, out byte[] data)
    {
        var ms = new MemoryStream();
        var hdr = new byte[8];
        type = status = 0;
        data = null;
        do
        {
            if (!ReadExact(hdr)) return false;
            type = hdr[0];
            status |= hdr[1];
            var body = new byte[BinaryPrimitives.ReadUInt16BigEndian(hdr.AsSpan(2)) - 8];
            if (!ReadExact(body)) return false;
            ms.Write(body);
        } while ((hdr[1] & 1) == 0);
        data = ms.ToArray();
        return true;
    }

    bool ReadExact(byte[] b)
    {
        for (int off = 0, n; off < b.Length; off += n)
            if ((n = net.Read(b, off, b.Length - off)) == 0) return false;
        return true;
    }

    void Send() => w.Send(net, 4, packetSize);

    void PreLogin()
    {
        // VERSION 13.0.4001, ENCRYPTION = ENCRYPT_NOT_SUP, INSTOPT = "", MARS off.
        byte[][] options = [[13, 0, 0x0F, 0xA1, 0, 0], [2], [0], [0]];
        byte[] tokens = [0, 1, 2, 4];
        int offset = options.Length * 5 + 1;
        for (int i = 0; i < options.Length; i++)
        {
            w.Byte(tokens[i]);
            w.Byte((byte)(offset >> 8)); w.Byte((byte)offset);
            w.Byte(0); w.Byte((byte)options[i].Length);
            offset += options[i].Length;
        }
        w.Byte(0xFF);
        foreach (var o in options) w.Bytes(o);
        Send();
    }

    void Login(byte[] d)
    {
        string Field(int at) => Encoding.Unicode.GetString(d, BinaryPrimitives.ReadUInt16LittleEndian(d.AsSpan(at)), BinaryPrimitives.ReadUInt16LittleEndian(d.AsSpan(at + 2)) * 2);
        int size = Math.Clamp(BinaryPrimitives.ReadInt32LittleEndian(d.AsSpan(8)), 512, 32767);
        string database = Field(68);
        if (database == "") database = "master";
        try
        {
            // User name and password are never checked here: login fails only when the PostgreSQL
            // connection cannot open, whereas SQL Server checks the credentials.
            pg = new NpgsqlConnection(Program.Pg);
            pg.Open();
        }
        catch (Exception e)
        {
            Program.Log("login refused: " + e.Message);
            Error(new SqlError(18456, $"Login failed for user '{Field(40)}': {e.Message}"));
            w.Done(Tds.Done, Tds.DoneError);
            Send();
            return;
        }
        // The requested database is only echoed back; every session opens the same PostgreSQL
        // connection string, whereas SQL Server switches to that database.
        EnvChange(1, database, "master");
        w.Token(Tds.EnvChange, t => { t.Byte(7); t.Byte(5); t.Bytes(Tds.Collation); t.Byte(0); });
        EnvChange(2, "us_english", "");
        w.Token(Tds.LoginAck, t =>
        {
            t.Byte(1);
            t.Bytes([0x74, 0x00, 0x00, 0x04]);   // TDS 7.4
            t.BVarChar("Microsoft SQL Server");
            t.Bytes([13, 0, 0x0F, 0xA1]);
        });
        EnvChange(4, size.ToString(), packetSize.ToString());
        w.Done(Tds.Done, 0);
        Send();
        packetSize = size;
    }

    void EnvChange(byte type, string now, string before) => w.Token(Tds.EnvChange, t => { t.Byte(type); t.BVarChar(now); t.BVarChar(before); });

    void Error(SqlError e)
    {
        w.Token(Tds.Error, t =>
        {
            t.Int(e.Number);
            t.Byte(1);
            t.Byte(16);
            t.UsVarChar(e.Message.Length > 4000 ? e.Message[..4000] : e.Message);
            t.BVarChar("SqlServerStandIn");
            t.BVarChar("");
            t.Int(1);
        });
    }

    static SqlError AsSqlError(Exception e)
    {
        Function.Forget();   // a function may have been replaced since it was looked up
        return e switch
        {
            SqlError s => s,
            PostgresException p => new SqlError(50000, p.MessageText + (p.Detail != null ? " " + p.Detail : "")),
            _ => new SqlError(50000, e.Message)
        };
    }

    static void SkipHeaders(TdsReader r) => r.Pos += BinaryPrimitives.ReadInt32LittleEndian(r.Data.AsSpan(r.Pos));

    void Rpc(byte[] d)
    {
        var r = new TdsReader(d);
        SkipHeaders(r);
        while (!r.End)
        {
            int len = r.UShort();
            string name = len == 0xFFFF ? "sp_procid" + r.UShort() : r.Unicode(len);
            r.UShort();   // option flags
            var ps = new List<Param>();
            while (!r.End && r.Data[r.Pos] is not (0xFF or 0xFE or 0x80))
            {
                var p = new Param { Name = r.BVarChar(), Ordinal = ps.Count };
                byte flags = r.Byte();
                p.ByRef = (flags & 1) != 0;
                p.Default = (flags & 2) != 0;
                p.Type = TdsType.Read(r);
                p.Value = p.Type.ReadValue(r);
                ps.Add(p);
            }
            bool last = r.End;
            if (!last) r.Byte();
            Call(name, ps, last ? 0 : Tds.DoneMore);
        }
        Send();
    }

    /// <summary>Runs procedure <paramref name="proc"/> as its PostgreSQL function and writes its tokens, ending with DONEPROC.</summary>
    void Call(string proc, List<Param> ps, int more)
    {
        int mark = w.Length;
        try
        {
            string name = proc.Split('.')[^1].Trim('[', ']', '"').ToLowerInvariant();
            Program.Log($"call {proc}({string.Join(", ", ps.Select(p => p.Name + (p.ByRef ? " out" : "") + " " + Show(p.Value)))})");
            var fn = Function.Get(pg, name);
            var inputs = fn.Inputs.ToList();
            var args = new List<(string Name, object Value)>();
            for (int i = 0; i < ps.Count; i++)
            {
                var p = ps[i];
                string arg = p.Name.TrimStart('@').ToLowerInvariant();
                if (arg == "" && i < inputs.Count) arg = inputs[i];
                char mode = fn.ModeOf(arg);
                if (p.ByRef && mode is 'o' or '\0') continue;       // returned, not passed
                if (p.Default && p.Type.Type != Tds.Tvp) continue;  // the function's default applies
                args.Add((arg, p.Type.Type == Tds.Tvp ? TvpJson(p) : TdsType.Text(p.Value)));
            }
            string call = Ident(name) + "(" + string.Join(", ", args.Select((a, i) => $"{Ident(a.Name)} => ${i + 1}")) + ")";
            using var cmd = new NpgsqlCommand(fn.Void ? "SELECT " + call : "SELECT * FROM " + call, pg);
            foreach (var a in args)
                cmd.Parameters.Add(new NpgsqlParameter { Value = a.Value ?? DBNull.Value, NpgsqlDbType = NpgsqlDbType.Unknown });

            Dictionary<string, object> outs = null;
            if (fn.Void) cmd.ExecuteNonQuery();
            else
            {
                using var rd = cmd.ExecuteReader();
                if (!fn.HasOut) ResultSet(rd);
                else if (rd.Read())
                {
                    outs = new(StringComparer.OrdinalIgnoreCase);
                    for (int i = 0; i < rd.FieldCount; i++) outs[rd.GetName(i)] = Value(rd, i);
                }
            }
            w.Byte(Tds.ReturnStatus);
            // The return status is always 0, whereas SQL Server sends the value of the procedure's
            // RETURN.
            w.Int(0);
            foreach (var p in ps.Where(p => p.ByRef))
            {
                object v = p.Value;
                if (outs != null && outs.TryGetValue(p.Name.TrimStart('@'), out var o)) v = o;
                var type = p.Type.Type switch
                {
                    Tds.Text or Tds.NText or Tds.Xml => TdsType.NVarChar(true),
                    Tds.Image => new TdsType { Type = Tds.BigVarBinary, MaxLen = 0xFFFF },
                    Tds.Null => Map(v?.GetType() ?? typeof(string), "", [[v]], 0),
                    _ => p.Type
                };
                w.Byte(Tds.ReturnValue);
                w.UShort(p.Ordinal);
                w.BVarChar(p.Name);
                w.Byte(1);
                w.Int(0);
                w.UShort(1);
                type.Write(w);
                type.WriteValue(w, v);
            }
            w.Done(Tds.DoneProc, more | (tranId != 0 ? Tds.DoneInXact : 0));
        }
        catch (Exception e) when (e is not IOException)
        {
            w.Truncate(mark);
            var err = AsSqlError(e);
            Program.Log("error: " + err.Message);
            Error(err);
            w.Done(Tds.DoneProc, more | Tds.DoneError);
        }
    }

    static string Ident(string s) => "\"" + s.Replace("\"", "\"\"") + "\"";

    static string Show(object v) => v switch
    {
        null => "NULL",
        List<object[]> rows => $"[{rows.Count} rows]",
        byte[] b => $"<{b.Length} bytes>",
        string s when s.Length > 60 => "'" + s[..60] + "...'",
        string s => "'" + s + "'",
        _ => TdsType.Text(v)
    };

    /// <summary>A table-valued parameter as a jsonb array of row objects, keyed by the column names of the
    /// PostgreSQL composite type named like the table type (SqlClient sends no column names).</summary>
    string TvpJson(Param p)
    {
        string type = p.Type.TvpTypeName.ToLowerInvariant();
        var names = new List<string>();
        using (var cmd = new NpgsqlCommand("SELECT a.attname FROM pg_attribute a JOIN pg_type t ON t.typrelid = a.attrelid " +
            "WHERE t.typname = $1 AND a.attnum > 0 AND NOT a.attisdropped ORDER BY a.attnum", pg))
        {
            cmd.Parameters.Add(new NpgsqlParameter { Value = type });
            using var rd = cmd.ExecuteReader();
            while (rd.Read()) names.Add(rd.GetString(0));
        }
        var cols = p.Type.Columns;
        if (names.Count < cols.Count)
            throw new SqlError(50000, $"The stand-in needs a PostgreSQL composite type '{type}' with the {cols.Count} columns of table type '{p.Type.TvpTypeName}'.");
        var array = new JsonArray();
        foreach (var row in p.Value as List<object[]> ?? [])
        {
            var obj = new JsonObject();
            for (int i = 0; i < cols.Count; i++)
                obj[names[i]] = row[i] switch
                {
                    null => null,
                    bool b => b,
                    long or int or short or byte or decimal or double or float => JsonValue.Create(Convert.ToDecimal(row[i])),
                    var v => TdsType.Text(v)
                };
            array.Add(obj);
        }
        return array.ToJsonString();
    }

    static object Value(NpgsqlDataReader rd, int i)
    {
        if (rd.IsDBNull(i)) return null;
        try { return rd.GetValue(i); }
        catch (Exception e) when (e is InvalidCastException or NotSupportedException) { return rd.GetFieldValue<string>(i); }
    }

    /// <summary>The rows of a function as COLMETADATA, ROWs and DONEINPROC.</summary>
    void ResultSet(NpgsqlDataReader rd)
    {
        int n = rd.FieldCount;
        if (n == 0 || n == 1 && rd.GetDataTypeName(0) == "void") return;
        var rows = new List<object[]>();
        while (rd.Read())
        {
            var row = new object[n];
            for (int i = 0; i < n; i++) row[i] = Value(rd, i);
            rows.Add(row);
        }
        var types = new TdsType[n];
        w.Byte(Tds.ColMetadata);
        w.UShort(n);
        for (int i = 0; i < n; i++)
        {
            types[i] = Map(rd.GetFieldType(i), rd.GetDataTypeName(i), rows, i);
            w.Int(0);
            w.UShort(0x0009);   // nullable, updatable
            types[i].Write(w);
            w.BVarChar(rd.GetName(i));
        }
        foreach (var row in rows)
        {
            w.Byte(Tds.Row);
            for (int i = 0; i < n; i++) types[i].WriteValue(w, row[i]);
        }
        w.Done(Tds.DoneInProc, Tds.DoneMore, rows.Count);
    }

    /// <summary>The TDS type a PostgreSQL column goes back as, so that the reader's getter of the C# type works.</summary>
    static TdsType Map(Type clr, string pgType, List<object[]> rows, int col)
    {
        IEnumerable<object> values = rows.Select(r => r[col]).Where(v => v != null);
        if (clr == typeof(int)) return TdsType.Int(4);
        if (clr == typeof(long)) return TdsType.Int(8);
        if (clr == typeof(short)) return TdsType.Int(2);
        if (clr == typeof(byte)) return TdsType.Int(1);
        if (clr == typeof(bool)) return new TdsType { Type = Tds.BitN, MaxLen = 1 };
        if (clr == typeof(double)) return new TdsType { Type = Tds.FltN, MaxLen = 8 };
        if (clr == typeof(float)) return new TdsType { Type = Tds.FltN, MaxLen = 4 };
        if (clr == typeof(decimal))
        {
            // Precision is always 38 and the scale is the largest among the returned values,
            // whereas SQL Server sends the column's declared ones: 1.5 and 2.250 give scale 3, and
            // no values give 2.
            int scale = values.Select(v => (decimal.GetBits((decimal)v)[3] >> 16) & 0xFF).DefaultIfEmpty(2).Max();
            return new TdsType { Type = Tds.DecimalN, MaxLen = 17, Precision = 38, Scale = (byte)scale };
        }
        if (clr == typeof(DateTime) || clr == typeof(DateOnly))
            return pgType == "date" ? new TdsType { Type = Tds.DateN } : new TdsType { Type = Tds.DateTime2N, Scale = 7 };
        if (clr == typeof(DateTimeOffset)) return new TdsType { Type = Tds.DateTimeOffsetN, Scale = 7 };
        if (clr == typeof(TimeSpan) || clr == typeof(TimeOnly)) return new TdsType { Type = Tds.TimeN, Scale = 7 };
        if (clr == typeof(Guid)) return new TdsType { Type = Tds.Guid, MaxLen = 16 };
        if (clr == typeof(byte[])) return new TdsType { Type = Tds.BigVarBinary, MaxLen = 0xFFFF };
        return TdsType.NVarChar(values.Any(v => TdsType.Text(v).Length > 4000));
    }

    void TransactionManager(byte[] d)
    {
        var r = new TdsReader(d);
        SkipHeaders(r);
        int request = r.UShort();
        try
        {
            switch (request)
            {
                case 5:   // TM_BEGIN_XACT
                    Begin(r.Byte());
                    break;
                case 7:   // TM_COMMIT_XACT
                case 8:   // TM_ROLLBACK_XACT
                    r.BVarChar();
                    int flags = r.Byte();
                    End(request == 7);
                    if ((flags & 1) != 0) Begin(r.Byte());
                    break;
                default:
                    throw new SqlError(50000, $"Transaction manager request {request} is not supported by the stand-in");
            }
            w.Done(Tds.Done, 0);
        }
        catch (Exception e) when (e is not IOException)
        {
            var err = AsSqlError(e);
            Program.Log("error: " + err.Message);
            Error(err);
            w.Done(Tds.Done, Tds.DoneError);
        }
        Send();
    }

    void Begin(int isolation)
    {
        // PostgreSQL runs READ UNCOMMITTED as READ COMMITTED, so the dirty reads SQL Server allows
        // at level 1 never happen; snapshot (5) becomes REPEATABLE READ.
        string level = isolation switch { 1 => "READ UNCOMMITTED", 2 => "READ COMMITTED", 3 or 5 => "REPEATABLE READ", 4 => "SERIALIZABLE", _ => null };
        Execute(level == null ? "BEGIN" : "BEGIN ISOLATION LEVEL " + level);
        tranId = Interlocked.Increment(ref lastTranId);
        w.Token(Tds.EnvChange, t => { t.Byte(8); t.Byte(8); t.Long(tranId); t.Byte(0); });
        Program.Log($"begin transaction {tranId}");
    }

    void End(bool commit)
    {
        long id = tranId;
        Execute(commit ? "COMMIT" : "ROLLBACK");
        tranId = 0;
        w.Token(Tds.EnvChange, t => { t.Byte((byte)(commit ? 9 : 10)); t.Byte(0); t.Byte(8); t.Long(id); });
        Program.Log((commit ? "commit" : "rollback") + $" transaction {id}");
    }

    void Execute(string sql)
    {
        using var cmd = new NpgsqlCommand(sql, pg);
        cmd.ExecuteNonQuery();
        if (sql == "ROLLBACK") tranId = 0;
    }
}
