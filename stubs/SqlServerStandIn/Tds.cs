// Part of the SQL Server stand-in: one client connection, spoken in TDS 7.4 (see shared notes):
// PRELOGIN without encryption, LOGIN7, SQL batches and RPC calls, answered with token streams.
using System.Buffers.Binary;
using System.Globalization;
using System.Net.Sockets;
using System.Text;

class TdsSession(TcpClient client, Engine engine)
{
    static readonly Encoding CodePage = CodePagesEncodingProvider.Instance.GetEncoding(1252);   // the collation below
    readonly NetworkStream stream = client.GetStream();

    public void Run()
    {
        using (client)
        {
            try
            {
                while (Read(out byte type) is byte[] payload)
                {
                    var w = new Tokens();
                    switch (type)
                    {
                        case 0x12: PreLogin(w); break;
                        case 0x10: Login(w, payload); break;
                        case 0x01: Batch(w, payload); break;
                        case 0x03: Rpc(w, payload); break;
                        case 0x06: w.Done(0xFD, 0x0020, 0, 0); break;
                        default: w.Fail("Unsupported TDS message type " + type, 0xFD); break;
                    }
                    Send(w.ToArray());
                }
            }
            catch (IOException) { }
        }
    }

    /// <summary>One whole message: packets joined until the one marked last; null at the end.</summary>
    byte[] Read(out byte type)
    {
        var message = new MemoryStream();
        var header = new byte[8];
        type = 0;
        do
        {
            if (!Fill(header)) return null;
            type = header[0];
            var body = new byte[BinaryPrimitives.ReadUInt16BigEndian(header.AsSpan(2)) - 8];
            if (!Fill(body)) return null;
            message.Write(body);
        } while ((header[1] & 0x01) == 0);
        return message.ToArray();
    }

    bool Fill(byte[] buffer)
    {
        for (int n = 0, got; n < buffer.Length; n += got)
        {
            if ((got = stream.Read(buffer, n, buffer.Length - n)) == 0) return false;
        }
        return true;
    }

    void Send(byte[] data)
    {
        byte id = 1;
        for (int start = 0; start == 0 || start < data.Length; start += 4088)
        {
            int size = Math.Min(4088, data.Length - start);
            var packet = new byte[size + 8];
            packet[0] = 0x04;
            packet[1] = (byte)(start + size >= data.Length ? 1 : 0);
            BinaryPrimitives.WriteUInt16BigEndian(packet.AsSpan(2), (ushort)packet.Length);
            packet[6] = id++;
            Array.Copy(data, start, packet, 8, size);
            stream.Write(packet);
        }
    }

    static void PreLogin(Tokens w)
    {
        // VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS; then their data from offset 26
        w.Bytes(0x00, 0, 26, 0, 6, 0x01, 0, 32, 0, 1, 0x02, 0, 33, 0, 1, 0x03, 0, 34, 0, 0, 0x04, 0, 34, 0, 1, 0xFF);
        w.Bytes(0x0F, 0x00, 0x07, 0xD0, 0x00, 0x00, 0x02, 0x00, 0x00);
    }

    /// <summary>
    /// Every LOGIN7 gets a successful LOGINACK: the user name and password are never read, unlike
    /// SQL Server, which checks them and can refuse the login.
    /// </summary>
    static void Login(Tokens w, byte[] payload)
    {
        int offset = BitConverter.ToUInt16(payload, 68), length = BitConverter.ToUInt16(payload, 70);
        string database = length > 0 ? Encoding.Unicode.GetString(payload, offset, length * 2) : "master";
        w.EnvChange(1, database, "master");
        w.EnvChange(4, "4096", "4096");
        w.Bytes(0xE3, 8, 0, 7, 5);
        w.Bytes(Tokens.Collation);
        w.Bytes(0);
        const string server = "SQL Server stand-in";
        w.Bytes(0xAD);
        w.U16((ushort)(10 + server.Length * 2));
        w.Bytes(0x01, 0x74, 0x00, 0x00, 0x04);
        w.BVarchar(server);
        w.Bytes(0x0F, 0x00, 0x07, 0xD0);
        w.Done(0xFD, 0, 0, 0);
    }

    void Batch(Tokens w, byte[] payload)
    {
        int headers = (int)BitConverter.ToUInt32(payload, 0);
        try
        {
            var results = engine.Run(Encoding.Unicode.GetString(payload, headers, payload.Length - headers), new());
            for (int i = 0; i < results.Count; i++) w.Result(results[i], 0xFD, i < results.Count - 1);
        }
        catch (Exception e)
        {
            w.Fail(e.Message, 0xFD);
        }
    }

    void Rpc(Tokens w, byte[] payload)
    {
        var r = new Reader(payload, (int)BitConverter.ToUInt32(payload, 0));
        int nameLength = r.U16();
        string name = nameLength == 0xFFFF ? (r.U16() == 10 ? "sp_executesql" : "?") : r.Text(nameLength * 2);
        r.U16();
        var names = new List<string>();
        var values = new List<object>();
        var outputs = new List<int>();
        while (r.More)
        {
            names.Add(r.BVarchar());
            if ((r.Byte() & 0x01) != 0) outputs.Add(names.Count - 1);
            values.Add(r.Value());
        }
        try
        {
            // sp_executesql's first two values are the statement and its declarations
            bool statement = name == "sp_executesql";
            var p = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            for (int i = statement ? 2 : 0; i < names.Count; i++) p[names[i]] = values[i];
            int status = 0;
            var outputValues = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            var results = statement ? engine.Run((string)values[0], p) : Procedures.Call(engine, name, p, outputValues, out status);
            foreach (var result in results) w.Result(result, 0xFF, true);
            w.Bytes(0x79);
            w.I32(status);
            foreach (int i in outputs)
            {
                w.Bytes(0xAC);
                w.U16((ushort)i);
                w.BVarchar(names[i]);
                // Every output parameter comes back as a 4-byte int, whatever type the client
                // declared. For sp_executesql it is always null, since only procedures fill
                // outputValues here; SQL Server returns each parameter in its own type with the
                // value that was set.
                w.Bytes(0x01, 0, 0, 0, 0, 0x01, 0x00, 0x26, 0x04);
                w.Column(Kind.Int4, outputValues.GetValueOrDefault(names[i]));
            }
            w.Done(0xFE, 0, 0, 0);
        }
        catch (Exception e)
        {
            w.Fail(e.Message, 0xFE);
        }
    }

    /// <summary>Reads an RPC's fields and parameter values (TYPE_INFO then value).</summary>
    class Reader(byte[] data, int pos)
    {
        public bool More => pos < data.Length && data[pos] != 0x80 && data[pos] != 0xFF;
        public byte Byte() => data[pos++];
        public int U16() { pos += 2; return BitConverter.ToUInt16(data, pos - 2); }
        public byte[] Take(int n) { pos += n; return data[(pos - n)..pos]; }
        public string Text(int bytes) => Encoding.Unicode.GetString(Take(bytes));
        public string BVarchar() => Text(Byte() * 2);

        public object Value()
        {
            byte type = Byte();
            switch (type)
            {
                case 0x26: case 0x6D: case 0x68: case 0x6F:   // INTN, FLTN, BITN, DATETIMN
                    Byte();
                    int n = Byte();
                    if (n == 0) return null;
                    var b = Take(n);
                    return (type, n) switch
                    {
                        (0x26, 1) => (object)(int)b[0],
                        (0x26, 2) => (int)BitConverter.ToInt16(b),
                        (0x26, 4) => BitConverter.ToInt32(b),
                        (0x26, _) => BitConverter.ToInt64(b),
                        (0x6D, 4) => (double)BitConverter.ToSingle(b),
                        (0x6D, _) => BitConverter.ToDouble(b),
                        (0x68, _) => b[0] != 0 ? 1 : 0,
                        (_, 4) => new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(b)).AddMinutes(BitConverter.ToUInt16(b, 2)),
                        _ => new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b)).AddTicks(BitConverter.ToUInt32(b, 4) * TimeSpan.TicksPerSecond / 300),
                    };
                case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD:   // (N)VARCHAR, (N)CHAR, VARBINARY, BINARY
                    int max = U16();
                    if (type != 0xA5 && type != 0xAD) Take(5);
                    byte[] bytes;
                    if (max == 0xFFFF)   // PLP: total length, then chunks ending with a zero length
                    {
                        if (BitConverter.ToUInt64(Take(8)) == ulong.MaxValue) return null;
                        var all = new MemoryStream();
                        for (int chunk; (chunk = (int)BitConverter.ToUInt32(Take(4))) > 0;) all.Write(Take(chunk));
                        bytes = all.ToArray();
                    }
                    else
                    {
                        int length = U16();
                        if (length == 0xFFFF) return null;
                        bytes = Take(length);
                    }
                    return type switch
                    {
                        0xE7 or 0xEF => Encoding.Unicode.GetString(bytes),
                        0xA7 or 0xAF => CodePage.GetString(bytes),
                        _ => bytes,
                    };
                default:
                    throw new NotSupportedException($"The stand-in takes no parameters of TDS type 0x{type:X2}.");
            }
        }
    }
}

enum Kind { Int1, Int2, Int4, Int8, Float, Bit, Date, Text, Binary }

/// <summary>A reply's token stream.</summary>
class Tokens
{
    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    MemoryStream m = new();

    public byte[] ToArray() => m.ToArray();
    public void Bytes(params byte[] b) => m.Write(b);
    public void U16(ushort v) => Bytes(BitConverter.GetBytes(v));
    public void I32(int v) => Bytes(BitConverter.GetBytes(v));
    public void BVarchar(string s) { Bytes((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

    public void EnvChange(byte type, string value, string old)
    {
        Bytes(0xE3);
        U16((ushort)(3 + 2 * (value.Length + old.Length)));
        Bytes(type);
        BVarchar(value);
        BVarchar(old);
    }

    public void Done(byte token, ushort status, ushort command, long count)
    {
        Bytes(token);
        U16(status);
        U16(command);
        Bytes(BitConverter.GetBytes(count));
    }

    public void Error(string message)
    {
        const string server = "standin";
        Bytes(0xAA);
        U16((ushort)(4 + 1 + 1 + 2 + message.Length * 2 + 1 + server.Length * 2 + 1 + 4));
        I32(50000);
        Bytes(1, 16);
        U16((ushort)message.Length);
        Bytes(Encoding.Unicode.GetBytes(message));
        BVarchar(server);
        Bytes(0);
        I32(1);
    }

    /// <summary>Replaces what was written with an error and the DONE that ends the reply.</summary>
    public void Fail(string message, byte doneToken)
    {
        // Rows already written for earlier statements of the batch are discarded along with the
        // error, whereas SQL Server sends those result sets before reporting the failure.
        m = new();
        Error(message);
        Done(doneToken, 0x0002, 0, 0);
    }

    /// <summary>A statement's rows (COLMETADATA, ROWs) or count, then its DONE token.</summary>
    public void Result(Result r, byte doneToken, bool more)
    {
        long count = r.Affected;
        if (r.Names != null)
        {
            var kinds = Enumerable.Range(0, r.Names.Length).Select(i => KindOf(r, i)).ToArray();
            Bytes(0x81);
            U16((ushort)r.Names.Length);
            for (int i = 0; i < kinds.Length; i++)
            {
                Bytes(0, 0, 0, 0, 0x01, 0x00);
                Bytes(kinds[i] switch
                {
                    Kind.Int1 => [0x26, 1], Kind.Int2 => [0x26, 2], Kind.Int4 => [0x26, 4], Kind.Int8 => [0x26, 8],
                    Kind.Float => [0x6D, 8], Kind.Bit => [0x68, 1], Kind.Date => [0x6F, 8],
                    Kind.Text => [0xE7, 0x40, 0x1F, .. Collation], _ => [0xA5, 0x40, 0x1F],
                });
                BVarchar(r.Names[i]);
            }
            foreach (var row in r.Rows)
            {
                Bytes(0xD1);
                for (int i = 0; i < kinds.Length; i++) Column(kinds[i], row[i]);
            }
            count = r.Rows.Count;
        }
        Done(doneToken, (ushort)((more ? 0x01 : 0) | (count >= 0 ? 0x10 : 0)), r.Command, Math.Max(count, 0));
    }

    /// <summary>The column's TDS type: from its declared type, else from its values.</summary>
    static Kind KindOf(Result r, int i)
    {
        string type = (r.Types[i] ?? "").ToLowerInvariant();
        // Columns with no declared type, such as count(1), or declared integer go out as bigint,
        // so a count that SQL Server sends as int arrives as long here. A column whose values are
        // all NULL is sent as nvarchar.
        if (type is "" or "integer" or "real" or "text" or "blob")
        {
            object v = r.Rows.Select(row => row[i]).FirstOrDefault(x => x is not DBNull);
            return v switch { long => Kind.Int8, double => Kind.Float, byte[] => Kind.Binary, _ => Kind.Text };
        }
        if (type.Contains("bigint")) return Kind.Int8;
        if (type.Contains("tinyint")) return Kind.Int1;
        if (type.Contains("smallint")) return Kind.Int2;
        if (type.Contains("int")) return Kind.Int4;
        if (type.Contains("bit")) return Kind.Bit;
        if (type.Contains("date") || type.Contains("time")) return Kind.Date;
        if (new[] { "float", "real", "double", "decimal", "numeric", "money" }.Any(type.Contains)) return Kind.Float;
        if (type.Contains("binary") || type.Contains("image")) return Kind.Binary;
        return Kind.Text;
    }

    public void Column(Kind kind, object v)
    {
        if (v is null or DBNull)
        {
            Bytes(kind is Kind.Text or Kind.Binary ? [0xFF, 0xFF] : [0]);
            return;
        }
        var c = CultureInfo.InvariantCulture;
        byte[] b = kind switch
        {
            Kind.Int1 => [Convert.ToByte(v, c)],
            Kind.Int2 => BitConverter.GetBytes(Convert.ToInt16(v, c)),
            Kind.Int4 => BitConverter.GetBytes(Convert.ToInt32(v, c)),
            Kind.Int8 => BitConverter.GetBytes(Convert.ToInt64(v, c)),
            Kind.Float => BitConverter.GetBytes(Convert.ToDouble(v, c)),
            Kind.Bit => [Convert.ToBoolean(v is string s ? s != "0" && s.ToLowerInvariant() != "false" : v, c) ? (byte)1 : (byte)0],
            Kind.Date => DateBytes(Convert.ToDateTime(v, c)),
            Kind.Text => Encoding.Unicode.GetBytes(Convert.ToString(v, c)),
            _ => (byte[])v,
        };
        // Text and binary values over 8000 bytes are cut to 8000 without notice, matching the
        // 0x1F40 maximum declared in COLMETADATA. A 5000-character string (10000 bytes of UTF-16)
        // arrives as its first 4000 characters, where SQL Server would send a max-length column
        // whole.
        if (kind is Kind.Text or Kind.Binary) U16((ushort)Math.Min(b.Length, 8000));
        else Bytes((byte)b.Length);
        m.Write(b, 0, Math.Min(b.Length, 8000));
    }

    static byte[] DateBytes(DateTime d)
    {
        var b = new byte[8];
        BitConverter.TryWriteBytes(b.AsSpan(0), (int)(d.Date - new DateTime(1900, 1, 1)).TotalDays);
        BitConverter.TryWriteBytes(b.AsSpan(4), (uint)Math.Round(d.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond));
        return b;
    }
}
