// Part of the SQL Server stand-in (see Program.cs): the MS-TDS wire format, that is packets,
// the TYPE_INFO of parameters and columns, and their values in both directions.
using System.Buffers.Binary;
using System.Globalization;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn;

/// <summary>Reads the little-endian fields of one TDS message.</summary>
sealed class TdsReader(byte[] data, int pos = 0)
{
    public readonly byte[] Data = data;
    public int Pos = pos;
    public bool End => Pos >= Data.Length;
    public byte Byte() => Data[Pos++];
    public ushort UShort() { var v = BinaryPrimitives.ReadUInt16LittleEndian(Data.AsSpan(Pos)); Pos += 2; return v; }
    public int Int() { var v = BinaryPrimitives.ReadInt32LittleEndian(Data.AsSpan(Pos)); Pos += 4; return v; }
    public uint UInt() => (uint)Int();
    public long Long() { var v = BinaryPrimitives.ReadInt64LittleEndian(Data.AsSpan(Pos)); Pos += 8; return v; }
    public ulong ULong() => (ulong)Long();
    public byte[] Bytes(int n) { var v = Data.AsSpan(Pos, n).ToArray(); Pos += n; return v; }
    public string Unicode(int chars) { var v = Encoding.Unicode.GetString(Data, Pos, chars * 2); Pos += chars * 2; return v; }
    public string BVarChar() => Unicode(Byte());
    public string UsVarChar() => Unicode(UShort());
}

/// <summary>Builds token streams and sends them as packets of at most the negotiated size.</summary>
sealed class TdsWriter
{
    readonly MemoryStream buf = new();
    public void Byte(byte v) => buf.WriteByte(v);
    public void UShort(int v) { Span<byte> s = stackalloc byte[2]; BinaryPrimitives.WriteUInt16LittleEndian(s, (ushort)v); buf.Write(s); }
    public void Int(int v) { Span<byte> s = stackalloc byte[4]; BinaryPrimitives.WriteInt32LittleEndian(s, v); buf.Write(s); }
    public void Long(long v) { Span<byte> s = stackalloc byte[8]; BinaryPrimitives.WriteInt64LittleEndian(s, v); buf.Write(s); }
    public void Bytes(ReadOnlySpan<byte> v) => buf.Write(v);
    public void Unicode(string v) => Bytes(Encoding.Unicode.GetBytes(v));
    public void BVarChar(string v) { Byte((byte)v.Length); Unicode(v); }
    public void UsVarChar(string v) { UShort(v.Length); Unicode(v); }
    public int Length => (int)buf.Length;
    public void Truncate(int length) => buf.SetLength(length);
    public void CopyTo(TdsWriter w) => w.Bytes(buf.GetBuffer().AsSpan(0, Length));

    /// <summary>A token whose USHORT length follows its type byte.</summary>
    public void Token(byte type, Action<TdsWriter> body)
    {
        var inner = new TdsWriter();
        body(inner);
        Byte(type);
        UShort(inner.Length);
        Bytes(inner.buf.GetBuffer().AsSpan(0, inner.Length));
    }

    public void Done(byte token, int status, long? count = null)
    {
        Byte(token);
        UShort(status | (count.HasValue ? Tds.DoneCount : 0));
        UShort(0);
        Long(count ?? 0);
    }

    /// <summary>
    /// The SPID bytes of each packet header are always written as 0; SQL Server puts the session's
    /// SPID there in the packets it sends.
    /// </summary>
    public void Send(Stream net, byte type, int packetSize)
    {
        var data = buf.GetBuffer().AsSpan(0, Length);
        int chunk = packetSize - 8, id = 1, off = 0;
        var packet = new byte[packetSize];
        do
        {
            int n = Math.Min(chunk, data.Length - off);
            packet[0] = type;
            packet[1] = (byte)(off + n >= data.Length ? 1 : 0);
            BinaryPrimitives.WriteUInt16BigEndian(packet.AsSpan(2), (ushort)(n + 8));
            packet[4] = packet[5] = 0;
            packet[6] = (byte)id++;
            packet[7] = 0;
            data.Slice(off, n).CopyTo(packet.AsSpan(8));
            net.Write(packet, 0, n + 8);
            off += n;
        } while (off < data.Length);
        net.Flush();
        buf.SetLength(0);
    }
}

static class Tds
{
    // Token types.
    public const byte ColMetadata = 0x81, Row = 0xD1, Done = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF,
        ReturnStatus = 0x79, ReturnValue = 0xAC, Error = 0xAA, LoginAck = 0xAD, EnvChange = 0xE3;
    // DONE status bits.
    public const int DoneMore = 0x1, DoneError = 0x2, DoneInXact = 0x4, DoneCount = 0x10, DoneAttn = 0x20;
    // Data types.
    public const byte Null = 0x1F, Int1 = 0x30, Bit = 0x32, Int2 = 0x34, Int4 = 0x38, DateTim4 = 0x3A, Flt4 = 0x3B,
        Money = 0x3C, DateTime = 0x3D, Flt8 = 0x3E, Money4 = 0x7A, Int8 = 0x7F,
        Guid = 0x24, IntN = 0x26, DateN = 0x28, TimeN = 0x29, DateTime2N = 0x2A, DateTimeOffsetN = 0x2B,
        BitN = 0x68, DecimalN = 0x6A, NumericN = 0x6C, FltN = 0x6D, MoneyN = 0x6E, DateTimN = 0x6F,
        Image = 0x22, Text = 0x23, NText = 0x63, BigVarBinary = 0xA5, BigVarChar = 0xA7, BigBinary = 0xAD,
        BigChar = 0xAF, NVarChar = 0xE7, NChar = 0xEF, Xml = 0xF1, Tvp = 0xF3;

    /// <summary>SQL_Latin1_General_CP1_CI_AS: the server collation announced at login; varchar values use its code page 1252.</summary>
    public static readonly byte[] Collation = [0x09, 0x04, 0xD0, 0x00, 0x34];
    public static readonly Encoding Ansi;
    static Tds()
    {
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        Ansi = Encoding.GetEncoding(1252);
    }
    public static readonly System.DateTime Epoch1900 = new(1900, 1, 1);
}

/// <summary>A TYPE_INFO: what a parameter, a TVP column, a result column or a return value holds.</summary>
sealed class TdsType
{
    public byte Type;
    public int MaxLen;          // bytes; 0xFFFF for the max (PLP) kinds
    public byte Precision, Scale;
    public byte[] Collation;
    public string TvpTypeName;  // TVP only: the table type's name, and its columns
    public List<(string Name, TdsType Type, bool Default)> Columns;

    bool Plp => Type == Tds.Xml || MaxLen == 0xFFFF && Type is Tds.BigVarBinary or Tds.BigVarChar or Tds.BigBinary or Tds.BigChar or Tds.NVarChar or Tds.NChar;
    bool Unicode => Type is Tds.NVarChar or Tds.NChar or Tds.NText or Tds.Xml;
    bool Chars => Unicode || Type is Tds.BigVarChar or Tds.BigChar or Tds.Text;
    bool Binary => Type is Tds.BigVarBinary or Tds.BigBinary or Tds.Image;

    public static TdsType Int(int size) => new() { Type = Tds.IntN, MaxLen = size };
    public static TdsType NVarChar(bool max) => new() { Type = Tds.NVarChar, MaxLen = max ? 0xFFFF : 8000, Collation = Tds.Collation };

    public static TdsType Read(TdsReader r)
    {
        var t = new TdsType { Type = r.Byte() };
        switch (t.Type)
        {
            case Tds.Null: break;
            case Tds.Int1: t.MaxLen = 1; break;
            case Tds.Bit: t.MaxLen = 1; break;
            case Tds.Int2: t.MaxLen = 2; break;
            case Tds.Int4: case Tds.DateTim4: case Tds.Flt4: case Tds.Money4: t.MaxLen = 4; break;
            case Tds.Int8: case Tds.DateTime: case Tds.Flt8: case Tds.Money: t.MaxLen = 8; break;
            case Tds.Guid: case Tds.IntN: case Tds.BitN: case Tds.FltN: case Tds.MoneyN: case Tds.DateTimN:
                t.MaxLen = r.Byte(); break;
            case Tds.DecimalN: case Tds.NumericN:
                t.MaxLen = r.Byte(); t.Precision = r.Byte(); t.Scale = r.Byte(); break;
            case Tds.DateN: break;
            case Tds.TimeN: case Tds.DateTime2N: case Tds.DateTimeOffsetN: t.Scale = r.Byte(); break;
            case Tds.BigVarChar: case Tds.BigChar: case Tds.NVarChar: case Tds.NChar:
                t.MaxLen = r.UShort(); t.Collation = r.Bytes(5); break;
            case Tds.BigVarBinary: case Tds.BigBinary: t.MaxLen = r.UShort(); break;
            case Tds.Image: t.MaxLen = r.Int(); break;
            case Tds.Text: case Tds.NText: t.MaxLen = r.Int(); t.Collation = r.Bytes(5); break;
            // An XML schema collection named with a value is read and dropped, so nothing is
            // checked against it; SQL Server validates typed XML against its schema collection.
            case Tds.Xml:
                if (r.Byte() != 0) { r.BVarChar(); r.BVarChar(); r.UsVarChar(); }
                break;
            // The database and owner parts of the table type's name are read and dropped, and only
            // the bare type name is kept; SQL Server resolves the type using all three parts.
            case Tds.Tvp:
                r.BVarChar(); r.BVarChar();
                t.TvpTypeName = r.BVarChar();
                t.Columns = [];
                int count = r.UShort();
                if (count == 0xFFFF) count = 0;
                for (int i = 0; i < count; i++)
                {
                    r.UInt();
                    int flags = r.UShort();
                    var ct = Read(r);
                    t.Columns.Add((r.BVarChar(), ct, (flags & 0x200) != 0));
                }
                // The ordering and uniqueness hints are skipped over without being checked or
                // applied; SQL Server checks them against the rows it receives.
                for (byte tok; (tok = r.Byte()) != 0;)
                {
                    int n = r.UShort();
                    r.Pos += n * (tok == 0x10 ? 3 : 2);   // TVP_ORDER_UNIQUE or TVP_COLUMN_ORDERING
                }
                break;
            // Any type not listed here, such as sql_variant or a CLR user-defined type, throws,
            // while SQL Server accepts them as parameters.
            default: throw new NotSupportedException($"TDS data type 0x{t.Type:X2} is not supported by the stand-in");
        }
        return t;
    }

    public void Write(TdsWriter w)
    {
        w.Byte(Type);
        switch (Type)
        {
            case Tds.Guid: case Tds.IntN: case Tds.BitN: case Tds.FltN: case Tds.MoneyN: case Tds.DateTimN:
                w.Byte((byte)MaxLen); break;
            case Tds.DecimalN: case Tds.NumericN: w.Byte((byte)MaxLen); w.Byte(Precision); w.Byte(Scale); break;
            case Tds.TimeN: case Tds.DateTime2N: case Tds.DateTimeOffsetN: w.Byte(Scale); break;
            case Tds.BigVarChar: case Tds.BigChar: case Tds.NVarChar: case Tds.NChar:
                w.UShort(MaxLen); w.Bytes(Collation ?? Tds.Collation); break;
            case Tds.BigVarBinary: case Tds.BigBinary: w.UShort(MaxLen); break;
            case Tds.Xml: w.Byte(0); break;
            case Tds.Null: case Tds.DateN: break;
            default:
                if (MaxLen == 0) throw new NotSupportedException($"TDS data type 0x{Type:X2} cannot be sent back");
                break;  // fixed-length kinds have no more
        }
    }

    /// <summary>Reads a value as this type encodes it: null, string, long, bool, double, decimal, DateTime,
    /// DateTimeOffset, TimeSpan, Guid, byte[], or for a TVP a list of rows (object[] by column).</summary>
    public object ReadValue(TdsReader r)
    {
        switch (Type)
        {
            case Tds.Null: return null;
            case Tds.Int1: return (long)r.Byte();
            case Tds.Bit: return r.Byte() != 0;
            case Tds.Int2: return (long)(short)r.UShort();
            case Tds.Int4: return (long)r.Int();
            case Tds.Int8: return r.Long();
            case Tds.Flt4: return (double)BitConverter.Int32BitsToSingle(r.Int());
            case Tds.Flt8: return BitConverter.Int64BitsToDouble(r.Long());
            case Tds.Money: case Tds.Money4: case Tds.DateTime: case Tds.DateTim4: return Fixed(r, Type, MaxLen);
            case Tds.Tvp: return ReadRows(r);
        }
        if (Plp) return ReadPlp(r);
        int len;
        switch (Type)
        {
            case Tds.BigVarChar: case Tds.BigChar: case Tds.NVarChar: case Tds.NChar: case Tds.BigVarBinary: case Tds.BigBinary:
                len = r.UShort(); if (len == 0xFFFF) return null; break;
            case Tds.Image: case Tds.Text: case Tds.NText:
                len = r.Int(); if (len == -1) return null; break;
            default:
                len = r.Byte(); if (len == 0) return null; break;
        }
        int start = r.Pos;
        r.Pos += len;
        var d = r.Data.AsSpan(start, len);
        switch (Type)
        {
            case Tds.IntN:
                return len switch { 1 => d[0], 2 => BinaryPrimitives.ReadInt16LittleEndian(d), 4 => BinaryPrimitives.ReadInt32LittleEndian(d), _ => BinaryPrimitives.ReadInt64LittleEndian(d) };
            case Tds.BitN: return d[0] != 0;
            case Tds.FltN: return len == 4 ? BitConverter.Int32BitsToSingle(BinaryPrimitives.ReadInt32LittleEndian(d)) : BitConverter.Int64BitsToDouble(BinaryPrimitives.ReadInt64LittleEndian(d));
            case Tds.MoneyN: case Tds.DateTimN: return Fixed(new TdsReader(d.ToArray()), Type == Tds.MoneyN ? Tds.Money : Tds.DateTime, len);
            case Tds.Guid: return new Guid(d);
            case Tds.DecimalN: case Tds.NumericN:
                var mag = new BigInteger(d[1..], isUnsigned: true);
                if (mag.GetByteCount(isUnsigned: true) > 12 || Scale > 28)
                    return (decimal)mag / (decimal)BigInteger.Pow(10, Scale) * (d[0] == 1 ? 1 : -1);
                var m = new byte[12];
                mag.TryWriteBytes(m, out _, isUnsigned: true);
                return new decimal(BitConverter.ToInt32(m, 0), BitConverter.ToInt32(m, 4), BitConverter.ToInt32(m, 8), d[0] != 1, Scale);
            case Tds.DateN: return DateFrom(d);
            case Tds.TimeN: return TimeFrom(d);
            case Tds.DateTime2N: return DateFrom(d[(len - 3)..]) + TimeFrom(d[..(len - 3)]);
            case Tds.DateTimeOffsetN:
                var utc = DateFrom(d[(len - 5)..(len - 2)]) + TimeFrom(d[..(len - 5)]);
                var offset = TimeSpan.FromMinutes(BinaryPrimitives.ReadInt16LittleEndian(d[(len - 2)..]));
                return new DateTimeOffset(utc + offset, offset);
        }
        // Varchar values are decoded with code page 1252 whatever collation was read with them;
        // SQL Server uses the code page of the value's own collation.
        if (Chars) return (Unicode ? Encoding.Unicode : Tds.Ansi).GetString(d);
        return d.ToArray();
    }

    static object Fixed(TdsReader r, byte type, int len)
    {
        if (type is Tds.Money or Tds.Money4)
            return (len == 4 ? r.Int() : ((long)r.Int() << 32) | r.UInt()) / 10000m;
        if (len == 4)
            return Tds.Epoch1900.AddDays(r.UShort()).AddMinutes(r.UShort());
        int days = r.Int();
        uint ticks = r.UInt();
        return Tds.Epoch1900.AddDays(days).AddMilliseconds(Math.Round(ticks * 10 / 3.0));
    }

    static System.DateTime DateFrom(ReadOnlySpan<byte> d) => System.DateTime.MinValue.AddDays(d[0] | d[1] << 8 | d[2] << 16);

    TimeSpan TimeFrom(ReadOnlySpan<byte> d)
    {
        long units = 0;
        for (int i = d.Length - 1; i >= 0; i--) units = units << 8 | d[i];
        for (int i = Scale; i < 7; i++) units *= 10;
        return TimeSpan.FromTicks(units);
    }

    object ReadPlp(TdsReader r)
    {
        ulong total = r.ULong();
        if (total == ulong.MaxValue) return null;
        var ms = new MemoryStream();
        for (int n; (n = r.Int()) != 0; r.Pos += n) ms.Write(r.Data, r.Pos, n);
        if (Chars) return (Unicode ? Encoding.Unicode : Tds.Ansi).GetString(ms.GetBuffer(), 0, (int)ms.Length);
        return ms.ToArray();
    }

    List<object[]> ReadRows(TdsReader r)
    {
        var rows = new List<object[]>();
        while (r.Byte() == 0x01)
        {
            var row = new object[Columns.Count];
            for (int i = 0; i < row.Length; i++)
                if (!Columns[i].Default) row[i] = Columns[i].Type.ReadValue(r);
            rows.Add(row);
        }
        return rows;
    }

    /// <summary>Writes a value in this type, converting it from whatever PostgreSQL or the caller gave.</summary>
    public void WriteValue(TdsWriter w, object v)
    {
        if (v is DBNull) v = null;
        if (Plp)
        {
            if (v == null) { w.Long(-1); return; }
            var bytes = ToBytes(v);
            w.Long(bytes.Length);
            if (bytes.Length > 0) { w.Int(bytes.Length); w.Bytes(bytes); }
            w.Int(0);
            return;
        }
        switch (Type)
        {
            case Tds.BigVarChar: case Tds.BigChar: case Tds.NVarChar: case Tds.NChar: case Tds.BigVarBinary: case Tds.BigBinary:
                if (v == null) { w.UShort(0xFFFF); return; }
                var bytes = ToBytes(v);
                if (MaxLen > 0 && bytes.Length > MaxLen) bytes = bytes[..(MaxLen & ~(Unicode ? 1 : 0))];
                w.UShort(bytes.Length); w.Bytes(bytes);
                return;
            case Tds.Image: case Tds.Text: case Tds.NText:
                if (v == null) { w.Int(-1); return; }
                var lob = ToBytes(v);
                w.Int(lob.Length); w.Bytes(lob);
                return;
        }
        bool fixedLen = Type is Tds.Int1 or Tds.Bit or Tds.Int2 or Tds.Int4 or Tds.Int8 or Tds.Flt4 or Tds.Flt8 or Tds.Money or Tds.Money4 or Tds.DateTime or Tds.DateTim4;
        if (v == null) { w.Byte(0); return; }
        var inv = CultureInfo.InvariantCulture;
        var body = new TdsWriter();
        switch (Type)
        {
            case Tds.IntN: case Tds.Int1: case Tds.Int2: case Tds.Int4: case Tds.Int8:
                long l = v is bool b0 ? (b0 ? 1 : 0) : Convert.ToInt64(Convert.ToDecimal(v, inv));
                switch (MaxLen) { case 1: body.Byte((byte)l); break; case 2: body.UShort((int)l); break; case 4: body.Int((int)l); break; default: body.Long(l); break; }
                break;
            case Tds.BitN: case Tds.Bit:
                body.Byte((byte)(v is string s ? (s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase) ? 1 : 0) : Convert.ToBoolean(v, inv) ? 1 : 0));
                break;
            case Tds.FltN: case Tds.Flt4: case Tds.Flt8:
                double f = Convert.ToDouble(v, inv);
                if (MaxLen == 4) body.Int(BitConverter.SingleToInt32Bits((float)f)); else body.Long(BitConverter.DoubleToInt64Bits(f));
                break;
            case Tds.MoneyN: case Tds.Money: case Tds.Money4:
                long m = (long)Math.Round(Convert.ToDecimal(v, inv) * 10000m);
                if (MaxLen == 4) body.Int((int)m); else { body.Int((int)(m >> 32)); body.Int((int)m); }
                break;
            case Tds.DecimalN: case Tds.NumericN:
                decimal dv = Math.Round(Convert.ToDecimal(v, inv), Math.Min((int)Scale, 28), MidpointRounding.AwayFromZero);
                int[] bits = decimal.GetBits(dv);
                var mag = (new BigInteger((uint)bits[2]) << 64 | new BigInteger((uint)bits[1]) << 32 | (uint)bits[0])
                    * BigInteger.Pow(10, Scale - ((bits[3] >> 16) & 0xFF));
                body.Byte((byte)(dv < 0 ? 0 : 1));
                var magBytes = new byte[MaxLen - 1];
                mag.TryWriteBytes(magBytes, out _, isUnsigned: true);
                body.Bytes(magBytes);
                break;
            case Tds.DateTimN: case Tds.DateTime: case Tds.DateTim4:
                var dt = ToDateTime(v);
                if (MaxLen == 4) { body.UShort((dt.Date - Tds.Epoch1900).Days); body.UShort((int)dt.TimeOfDay.TotalMinutes); }
                else { body.Int((dt.Date - Tds.Epoch1900).Days); body.Int((int)Math.Round(dt.TimeOfDay.Ticks * 3 / 100000.0)); }
                break;
            case Tds.DateN: Date(body, ToDateTime(v)); break;
            case Tds.TimeN: Time(body, v is TimeSpan ts ? ts : ToDateTime(v).TimeOfDay); break;
            case Tds.DateTime2N: var d2 = ToDateTime(v); Time(body, d2.TimeOfDay); Date(body, d2); break;
            case Tds.DateTimeOffsetN:
                var dto = v is DateTimeOffset o ? o : new DateTimeOffset(ToDateTime(v), TimeSpan.Zero);
                Time(body, dto.UtcDateTime.TimeOfDay); Date(body, dto.UtcDateTime); body.UShort((short)dto.Offset.TotalMinutes);
                break;
            case Tds.Guid: body.Bytes((v is Guid g ? g : Guid.Parse(v.ToString())).ToByteArray()); break;
            default: throw new NotSupportedException($"TDS data type 0x{Type:X2} cannot be sent back");
        }
        if (!fixedLen) w.Byte((byte)body.Length);
        body.CopyTo(w);
    }

    void Date(TdsWriter w, System.DateTime d) { int days = (d.Date - System.DateTime.MinValue).Days; w.Byte((byte)days); w.Byte((byte)(days >> 8)); w.Byte((byte)(days >> 16)); }

    void Time(TdsWriter w, TimeSpan t)
    {
        long units = t.Ticks;
        for (int i = Scale; i < 7; i++) units /= 10;
        int n = Scale <= 2 ? 3 : Scale <= 4 ? 4 : 5;
        for (int i = 0; i < n; i++) w.Byte((byte)(units >> (8 * i)));
    }

    static System.DateTime ToDateTime(object v) => v switch
    {
        System.DateTime d => d,
        DateTimeOffset o => o.DateTime,
        DateOnly d => d.ToDateTime(TimeOnly.MinValue),
        _ => System.DateTime.Parse(v.ToString(), CultureInfo.InvariantCulture)
    };

    byte[] ToBytes(object v)
    {
        // Binary and varchar values are encoded in code page 1252 too, never in the code page of
        // the column's collation as SQL Server does.
        if (Binary) return v as byte[] ?? Tds.Ansi.GetBytes(Text(v));
        return (Unicode ? Encoding.Unicode : Tds.Ansi).GetBytes(v is byte[] raw ? Convert.ToHexString(raw) : Text(v));
    }

    /// <summary>A value as text: how the listener passes every value to PostgreSQL (which parses it as the declared type).</summary>
    public static string Text(object v) => v switch
    {
        null or DBNull => null,
        string s => s,
        bool b => b ? "1" : "0",
        System.DateTime d => d.ToString(d.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss.FFFFFFF", CultureInfo.InvariantCulture),
        DateTimeOffset o => o.ToString("yyyy-MM-dd HH:mm:ss.FFFFFFFzzz", CultureInfo.InvariantCulture),
        double f => f.ToString("R", CultureInfo.InvariantCulture),
        float f => f.ToString("R", CultureInfo.InvariantCulture),
        byte[] raw => "\\x" + Convert.ToHexString(raw),
        IFormattable x => x.ToString(null, CultureInfo.InvariantCulture),
        _ => v.ToString()
    };
}
