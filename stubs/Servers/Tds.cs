// The wire side of the stand-in for SQL Server, written for PLManager's tests and local runs.
// It speaks the part of TDS (MS-TDS) that System.Data.SqlClient uses without TLS: PRELOGIN, LOGIN7,
// SQL batches, RPC calls (stored procedures and sp_executesql) and ATTENTION, and hands the SQL to SqlEngine.
using System.Buffers.Binary;
using System.Net;
using System.Net.Sockets;
using System.Numerics;
using System.Text;

namespace Servers;

class TdsServer
{
    readonly SqlEngine engine;
    readonly TcpListener listener;

    public TdsServer(SqlEngine engine, int port)
    {
        this.engine = engine;
        listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        new Thread(Accept) { IsBackground = true }.Start();
    }

    void Accept()
    {
        while (true)
        {
            var client = listener.AcceptTcpClient();
            new Thread(() => new TdsConnection(engine, client).Serve()) { IsBackground = true }.Start();
        }
    }
}

class TdsConnection(SqlEngine engine, TcpClient client)
{
    // Latin1_General_CI_AS: LCID 0x0409, case/accent/kana/width flags, sort id 52.
    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    const byte Done = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF;
    const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttention = 0x20;

    readonly NetworkStream stream = client.GetStream();
    int packetSize = 4096;

    public void Serve()
    {
        try
        {
            using (client)
                while (ReadMessage(out byte type, out byte[] message))
                {
                    var w = new TdsWriter();
                    switch (type)
                    {
                        case 0x12: PreLogin(w); break;
                        case 0x10: Login(message, w); break;
                        case 0x01: Batch(message, w); break;
                        case 0x03: Rpc(message, w); break;
                        // Each statement runs to completion before the next message is read, so
                        // ATTENTION cancels nothing and only gets its DONE acknowledgement. SQL
                        // Server would stop the running request.
                        case 0x06: w.Done(Done, DoneAttention, 0, 0); break;
                        default:
                            w.Error($"Unsupported TDS message type 0x{type:X2}.");
                            w.Done(Done, DoneError, 0, 0);
                            break;
                    }
                    Send(w.ToArray());
                }
        }
        catch (Exception e) when (e is IOException || e is SocketException || e is ObjectDisposedException)
        {
        }
        catch (Exception e)
        {
            Console.Error.WriteLine("tds: " + e);
        }
    }

    // Reads one message, joining its packets (the last one has status bit EOM).
    bool ReadMessage(out byte type, out byte[] message)
    {
        var body = new MemoryStream();
        var header = new byte[8];
        type = 0;
        message = null;
        do
        {
            if (!ReadAll(header)) return false;
            type = header[0];
            var data = new byte[BinaryPrimitives.ReadUInt16BigEndian(header.AsSpan(2)) - 8];
            if (!ReadAll(data)) return false;
            body.Write(data);
        } while ((header[1] & 0x01) == 0);
        message = body.ToArray();
        return true;
    }

    bool ReadAll(byte[] buffer)
    {
        try { stream.ReadExactly(buffer); return true; }
        catch (EndOfStreamException) { return false; }
    }

    // Sends a tabular result, split into packets of the negotiated size.
    void Send(byte[] payload)
    {
        int offset = 0;
        byte packetId = 1;
        do
        {
            int n = Math.Min(packetSize - 8, payload.Length - offset);
            var packet = new byte[n + 8];
            packet[0] = 0x04;
            packet[1] = (byte)(offset + n == payload.Length ? 0x01 : 0x00);
            BinaryPrimitives.WriteUInt16BigEndian(packet.AsSpan(2), (ushort)(n + 8));
            // The SPID is the same fixed value on every connection, where SQL Server gives each
            // session its own.
            packet[5] = 0x33; // SPID
            packet[6] = packetId++;
            Buffer.BlockCopy(payload, offset, packet, 8, n);
            stream.Write(packet);
            offset += n;
        } while (offset < payload.Length);
    }

    static void PreLogin(TdsWriter w)
    {
        var options = new (byte Token, byte[] Data)[]
        {
            (0x00, new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }), // VERSION
            (0x01, new byte[] { 0x02 }),                    // ENCRYPTION: NOT_SUP, so no TLS
            (0x02, new byte[] { 0 }),                       // INSTOPT
            (0x03, new byte[4]),                            // THREADID
            (0x04, new byte[] { 0 }),                       // MARS off
        };
        int offset = options.Length * 5 + 1;
        foreach (var (token, data) in options)
        {
            w.Byte(token);
            w.U16BE(offset);
            w.U16BE(data.Length);
            offset += data.Length;
        }
        w.Byte(0xFF);
        foreach (var (_, data) in options) w.Bytes(data);
    }

    /// <summary>
    /// Login checks no user name or password and accepts any database name, while SQL Server
    /// authenticates the login and rejects unknown databases.
    /// </summary>
    void Login(byte[] m, TdsWriter w)
    {
        var version = m.AsSpan(4, 4).ToArray();
        int requestedSize = BinaryPrimitives.ReadInt32LittleEndian(m.AsSpan(8));
        bool featureExtension = (m[27] & 0x10) != 0;
        int dbOffset = BinaryPrimitives.ReadUInt16LittleEndian(m.AsSpan(68));
        int dbLength = BinaryPrimitives.ReadUInt16LittleEndian(m.AsSpan(70));
        string database = Encoding.Unicode.GetString(m, dbOffset, dbLength * 2);

        w.EnvChange(1, database.Length > 0 ? database : "master", "master");
        w.EnvChange(7, Collation, Array.Empty<byte>());
        w.EnvChange(2, "us_english", "");

        var ack = new TdsWriter();
        ack.Byte(1); // interface: SQL
        Array.Reverse(version); // LOGIN7 has the TDS version little-endian, LOGINACK big-endian
        ack.Bytes(version);
        ack.BVarChar("Microsoft SQL Server");
        ack.Bytes(new byte[] { 15, 0, 0x07, 0xD0 });
        w.Token(0xAD, ack);

        // A requested packet size outside 512 to 32767 silently leaves 4096 in place, without an
        // error.
        if (requestedSize >= 512 && requestedSize <= 32767) packetSize = requestedSize;
        w.EnvChange(4, packetSize.ToString(), "4096");
        if (featureExtension)
        {
            w.Byte(0xAE); // FEATUREEXTACK acknowledging nothing
            w.Byte(0xFF);
        }
        w.Done(Done, 0, 0, 0);
    }

    // ALL_HEADERS (TDS 7.2+) come first in batches and RPC requests: skip them.
    static int SkipHeaders(byte[] m) => m.Length >= 4 ? BinaryPrimitives.ReadInt32LittleEndian(m) : 0;

    void Batch(byte[] m, TdsWriter w)
    {
        int p = SkipHeaders(m);
        string sql = Encoding.Unicode.GetString(m, p, m.Length - p);
        var results = engine.RunBatch(sql, new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase), out string error);
        for (int i = 0; i < results.Count; i++)
        {
            bool last = i == results.Count - 1 && error == null;
            WriteResult(w, results[i], Done, last ? (ushort)0 : DoneMore);
        }
        if (error != null)
        {
            w.Error(error);
            w.Done(Done, DoneError, 0, 0);
        }
        else if (results.Count == 0)
            w.Done(Done, 0, 0, 0);
    }

    static void WriteResult(TdsWriter w, StatementResult r, byte doneToken, ushort status)
    {
        if (r.Result != null)
        {
            w.ColMetadata(r.Result);
            foreach (var row in r.Result.Rows) w.Row(r.Result.Types, row);
        }
        w.Done(doneToken, (ushort)(status | DoneCount), r.CurCmd, r.Count);
    }

    // One or more RPC calls: a stored procedure by name, or sp_executesql (ProcID 10) for parameterized text.
    void Rpc(byte[] m, TdsWriter w)
    {
        var r = new TdsReader(m, SkipHeaders(m));
        while (!r.AtEnd)
        {
            string procName = null, error = null;
            List<StatementResult> results = new();
            try
            {
                int nameLength = r.U16();
                int procId = nameLength == 0xFFFF ? r.U16() : 0;
                if (nameLength != 0xFFFF) procName = r.Ucs2(nameLength);
                r.U16(); // option flags
                var parameters = new List<(string Name, object Value, bool Default)>();
                while (!r.AtEnd && r.Peek() != 0x80 && r.Peek() != 0xFF && r.Peek() != 0xFE)
                {
                    string name = r.Ucs2(r.Byte()).TrimStart('@');
                    bool isDefault = (r.Byte() & 0x02) != 0;
                    parameters.Add((name, r.Value(), isDefault));
                }

                if (procId == 10 || procName != null && procName.EndsWith("sp_executesql", StringComparison.OrdinalIgnoreCase))
                {
                    var args = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                    foreach (var p in parameters.Skip(2))
                    {
                        if (p.Default)
                            throw new SqlFailure($"The parameterized query expects the parameter '@{p.Name}', which was not supplied.");
                        args[p.Name] = p.Value;
                    }
                    results = engine.RunBatch((string)parameters[0].Value, args, out error);
                }
                else if (procName == null)
                    error = $"Unsupported system procedure id {procId}.";
                else
                {
                    var args = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                    foreach (var p in parameters.Where(p => !p.Default)) args[p.Name] = p.Value;
                    results = engine.RunProcedure(procName, args, out error);
                }
            }
            catch (Exception e) // a request this server cannot read
            {
                error = e.Message;
                r.SkipToEnd();
            }
            if (!r.AtEnd) r.Byte(); // batch separator between RPC calls

            foreach (var result in results) WriteResult(w, result, DoneInProc, DoneMore);
            ushort more = r.AtEnd ? (ushort)0 : DoneMore;
            if (error != null)
            {
                w.Error(error, procName);
                w.Done(DoneProc, (ushort)(DoneError | more), 0, 0);
            }
            else
            {
                // The return status is always 0, and no output parameter values are sent back,
                // whatever the procedure does, unlike SQL Server.
                w.Byte(0x79); // RETURNSTATUS
                w.I32(0);
                w.Done(DoneProc, more, 0, 0);
            }
        }
    }
}

// Reads RPC request fields; parameter values come back ready to bind into SQLite.
class TdsReader(byte[] b, int position)
{
    int p = position;

    public bool AtEnd => p >= b.Length;
    public byte Peek() => b[p];
    public void SkipToEnd() => p = b.Length;
    public byte Byte() => b[p++];
    ReadOnlySpan<byte> Take(int n) { var s = b.AsSpan(p, n); p += n; return s; }
    public int U16() => BinaryPrimitives.ReadUInt16LittleEndian(Take(2));
    int I32() => BinaryPrimitives.ReadInt32LittleEndian(Take(4));
    public string Ucs2(int chars) => Encoding.Unicode.GetString(Take(chars * 2));

    // Little-endian unsigned integer of n bytes.
    long UInt(int n)
    {
        long v = 0;
        for (int i = n - 1; i >= 0; i--) v = (v << 8) | b[p + i];
        p += n;
        return v;
    }

    // One TYPE_INFO followed by its value.
    public object Value()
    {
        byte type = Byte();
        switch (type)
        {
            case 0x1F: return null;                          // NULL
            case 0x30: case 0x32: return (long)Byte();       // TINYINT, BIT
            case 0x34: return (long)(short)UInt(2);          // SMALLINT
            case 0x38: return (long)I32();                   // INT
            case 0x7F: return UInt(8);                       // BIGINT
            case 0x3B: return (double)BitConverter.Int32BitsToSingle(I32()); // REAL
            case 0x3E: return BitConverter.Int64BitsToDouble(UInt(8));      // FLOAT
            case 0x3C: case 0x7A: return Money(type == 0x3C ? 8 : 4);
            case 0x3D: case 0x3A: return DateTimeText(ReadDateTime(type == 0x3D ? 8 : 4));
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24: // INTN BITN FLTN MONEYN DATETIMN GUIDN
            {
                Byte(); // max length
                int n = Byte();
                if (n == 0) return null;
                return type switch
                {
                    0x26 => n == 1 ? UInt(1) : n == 2 ? (short)UInt(2) : n == 4 ? (long)I32() : UInt(8),
                    0x68 => Byte() != 0 ? 1L : 0L,
                    0x6D => n == 4 ? (double)BitConverter.Int32BitsToSingle(I32()) : BitConverter.Int64BitsToDouble(UInt(8)),
                    0x6E => Money(n),
                    0x6F => DateTimeText(ReadDateTime(n)),
                    _ => new Guid(Take(16)).ToString("D").ToUpperInvariant(),
                };
            }
            case 0x6A: case 0x6C: // DECIMALN, NUMERICN
            {
                Byte(); Byte(); // max length, precision
                int scale = Byte(), n = Byte();
                if (n == 0) return null;
                int sign = Byte();
                var magnitude = new BigInteger(Take(n - 1), isUnsigned: true);
                // DECIMAL and NUMERIC parameters become double, so digits beyond a double's
                // precision are lost, where SQL Server keeps the exact value.
                return (sign == 0 ? -1 : 1) * (double)magnitude / Math.Pow(10, scale);
            }
            case 0x28: // DATEN
            {
                int n = Byte();
                return n == 0 ? null : DateTimeText(DateTime.MinValue.AddDays(UInt(3)));
            }
            case 0x2A: case 0x2B: // DATETIME2N, DATETIMEOFFSETN
            {
                int scale = Byte(), n = Byte();
                if (n == 0) return null;
                int timeLength = n - 3 - (type == 0x2B ? 2 : 0);
                long time = UInt(timeLength) * (long)Math.Pow(10, 7 - scale); // in 100 ns ticks
                var value = DateTime.MinValue.AddDays(UInt(3)).AddTicks(time);
                if (type == 0x2B) value = value.AddMinutes((short)UInt(2)); // stored as UTC plus the offset
                return DateTimeText(value);
            }
            case 0xE7: case 0xEF: case 0xA7: case 0xAF: // NVARCHAR NCHAR VARCHAR CHAR
            {
                int max = U16();
                Take(5); // collation
                var bytes = max == 0xFFFF ? Plp() : Bytes16();
                if (bytes == null) return null;
                return type is 0xE7 or 0xEF ? Encoding.Unicode.GetString(bytes) : Encoding.Latin1.GetString(bytes);
            }
            case 0xA5: case 0xAD: // VARBINARY, BINARY
                return U16() == 0xFFFF ? Plp() : Bytes16();
            case 0x63: case 0x23: case 0x22: // NTEXT, TEXT, IMAGE
            {
                I32(); // max length
                if (type != 0x22) Take(5);
                int n = I32();
                if (n == -1) return null;
                var bytes = Take(n).ToArray();
                return type == 0x63 ? Encoding.Unicode.GetString(bytes) : type == 0x23 ? Encoding.Latin1.GetString(bytes) : bytes;
            }
            default:
                throw new NotSupportedException($"Unsupported parameter type 0x{type:X2}.");
        }
    }

    byte[] Bytes16()
    {
        int n = U16();
        return n == 0xFFFF ? null : Take(n).ToArray();
    }

    // Partially length-prefixed value: total length, then chunks until a zero-length one.
    byte[] Plp()
    {
        if ((ulong)UInt(8) == ulong.MaxValue) return null;
        var data = new MemoryStream();
        for (int n = I32(); n != 0; n = I32()) data.Write(Take(n));
        return data.ToArray();
    }

    double Money(int n) => n == 4 ? I32() / 10000.0 : (((long)I32() << 32) | (uint)I32()) / 10000.0;

    DateTime ReadDateTime(int n)
    {
        var day0 = new DateTime(1900, 1, 1);
        if (n == 4) return day0.AddDays(UInt(2)).AddMinutes(UInt(2));
        int days = I32();
        long ticks300 = (uint)I32(); // 1/300 s
        return day0.AddDays(days).AddMilliseconds(Math.Round(ticks300 * 10 / 3.0));
    }

    static string DateTimeText(DateTime value) => value.ToString("yyyy-MM-dd HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture);
}

// Builds a response: the tokens this server sends.
class TdsWriter
{
    readonly MemoryStream ms = new();

    public int Length => (int)ms.Length;
    public byte[] ToArray() => ms.ToArray();
    public void Byte(byte v) => ms.WriteByte(v);
    public void Bytes(ReadOnlySpan<byte> v) => ms.Write(v);
    public void U16(int v) { Span<byte> s = stackalloc byte[2]; BinaryPrimitives.WriteUInt16LittleEndian(s, (ushort)v); Bytes(s); }
    public void U16BE(int v) { Span<byte> s = stackalloc byte[2]; BinaryPrimitives.WriteUInt16BigEndian(s, (ushort)v); Bytes(s); }
    public void I32(int v) { Span<byte> s = stackalloc byte[4]; BinaryPrimitives.WriteInt32LittleEndian(s, v); Bytes(s); }
    public void I64(long v) { Span<byte> s = stackalloc byte[8]; BinaryPrimitives.WriteInt64LittleEndian(s, v); Bytes(s); }
    public void BVarChar(string v) { Byte((byte)v.Length); Bytes(Encoding.Unicode.GetBytes(v)); }
    public void UsVarChar(string v) { U16(v.Length); Bytes(Encoding.Unicode.GetBytes(v)); }

    // A token whose body is prefixed by its USHORT length.
    public void Token(byte token, TdsWriter body)
    {
        Byte(token);
        U16(body.Length);
        Bytes(body.ToArray());
    }

    public void EnvChange(byte type, string newValue, string oldValue)
    {
        var b = new TdsWriter();
        b.Byte(type);
        b.BVarChar(newValue);
        b.BVarChar(oldValue);
        Token(0xE3, b);
    }

    public void EnvChange(byte type, byte[] newValue, byte[] oldValue)
    {
        var b = new TdsWriter();
        b.Byte(type);
        b.Byte((byte)newValue.Length);
        b.Bytes(newValue);
        b.Byte((byte)oldValue.Length);
        b.Bytes(oldValue);
        Token(0xE3, b);
    }

    public void Done(byte token, ushort status, ushort curCmd, long count)
    {
        Byte(token);
        U16(status);
        U16(curCmd);
        I64(count);
    }

    // ERROR token, class 16, so the client throws SqlException.
    public void Error(string message, string procName = null)
    {
        if (message.Length > 4000) message = message.Substring(0, 4000);
        var b = new TdsWriter();
        b.I32(50000);
        b.Byte(1);  // state
        b.Byte(16); // class
        b.UsVarChar(message);
        b.BVarChar("PLManagerStandIn");
        b.BVarChar(procName ?? "");
        b.I32(1); // line
        Token(0xAA, b);
    }

    public void ColMetadata(ResultSet set)
    {
        Byte(0x81);
        U16(set.Names.Length);
        for (int i = 0; i < set.Names.Length; i++)
        {
            I32(0);    // user type
            // Every column is reported as nullable, whatever the table declares.
            U16(0x01); // nullable
            switch (set.Types[i])
            {
                case ColType.Int: Byte(0x26); Byte(4); break;
                case ColType.BigInt: Byte(0x26); Byte(8); break;
                case ColType.Bit: Byte(0x68); Byte(1); break;
                case ColType.Guid: Byte(0x24); Byte(16); break;
                case ColType.DateTime: Byte(0x6F); Byte(8); break;
                case ColType.Float: Byte(0x6D); Byte(8); break;
                // String columns are always described as NVARCHAR(MAX) with the fixed collation,
                // whatever their declared length or type in the table.
                default: Byte(0xE7); U16(0xFFFF); Bytes(TdsConnection.Collation); break; // NVARCHAR(MAX)
            }
            BVarChar(set.Names[i]);
        }
    }

    public void Row(ColType[] types, object[] values)
    {
        Byte(0xD1);
        for (int i = 0; i < types.Length; i++)
        {
            object v = values[i];
            if (types[i] == ColType.NVarChar)
            {
                if (v == null) { I64(-1); continue; } // PLP null
                var bytes = Encoding.Unicode.GetBytes((string)v);
                I64(bytes.Length);
                if (bytes.Length > 0) { I32(bytes.Length); Bytes(bytes); }
                I32(0); // terminator
                continue;
            }
            if (v == null) { Byte(0); continue; }
            switch (v)
            {
                case int n: Byte(4); I32(n); break;
                case long n: Byte(8); I64(n); break;
                case bool bit: Byte(1); Byte((byte)(bit ? 1 : 0)); break;
                case Guid g: Byte(16); Bytes(g.ToByteArray()); break;
                case double d: Byte(8); I64(BitConverter.DoubleToInt64Bits(d)); break;
                case DateTime t:
                {
                    int days = (t.Date - new DateTime(1900, 1, 1)).Days;
                    long ticks300 = (long)Math.Round(t.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
                    if (ticks300 >= 300L * 86400) { days++; ticks300 = 0; }
                    Byte(8); I32(days); I32((int)ticks300);
                    break;
                }
            }
        }
    }
}
