// Stand-in for SQL Server: the TDS 7.4 side (packets, tokens and data types as SqlClient sends and
// reads them).
using System;
using System.Collections.Generic;
using System.IO;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn
{
    static class Tds
    {
        // Message types.
        public const byte SqlBatch = 1, Rpc = 3, Reply = 4, Attention = 6, BulkLoad = 7, TransMgr = 14, Login7 = 16, PreLogin = 18;
        // Tokens.
        public const byte ColMetadata = 0x81, Row = 0xD1, Done = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF, Error = 0xAA,
            Info = 0xAB, EnvChange = 0xE3, LoginAck = 0xAD, ReturnStatus = 0x79;
        // DONE status bits and commands.
        public const ushort DoneMore = 0x1, DoneError = 0x2, DoneCount = 0x10, DoneAttn = 0x20;
        public const ushort CmdSelect = 0xC1, CmdInsert = 0xC3, CmdDelete = 0xC4, CmdUpdate = 0xC5, CmdOther = 0xE0;
        // Data types.
        public const byte Null = 0x1F, Int1 = 0x30, Bit = 0x32, Int2 = 0x34, Int4 = 0x38, DateTim4 = 0x3A, Flt4 = 0x3B,
            Money = 0x3C, DateTime = 0x3D, Flt8 = 0x3E, Money4 = 0x7A, Int8 = 0x7F, Decimal = 0x37, Numeric = 0x3F,
            GuidN = 0x24, IntN = 0x26, BitN = 0x68, DecimalN = 0x6A, NumericN = 0x6C, FltN = 0x6D, MoneyN = 0x6E,
            DateTimN = 0x6F, DateN = 0x28, TimeN = 0x29, DateTime2N = 0x2A, DateTimeOffsetN = 0x2B, BigVarBinary = 0xA5,
            BigVarChar = 0xA7, BigBinary = 0xAD, BigChar = 0xAF, NVarChar = 0xE7, NChar = 0xEF, Image = 0x22,
            Text = 0x23, NText = 0x63, Xml = 0xF1;

        // Turkish_CI_AS, the collation of the company database: LCID 0x041F, ignore case, kana and width.
        public static readonly byte[] Collation = { 0x1F, 0x04, 0xD0, 0x00, 0x00 };
        public const string CollationName = "Turkish_CI_AS";

        public static Encoding CodePage(byte[] collation)
        {
            int lcid = collation == null ? 0 : collation[0] | (collation[1] << 8) | ((collation[2] & 0x0F) << 16);
            // Only a few language IDs get their own code page here, and every other LCID falls
            // back to 1252. The sort ID byte is ignored. SQL Server derives the code page from the
            // full collation.
            int cp = (lcid & 0x3FF) switch { 0x1F => 1254, 0x19 or 0x22 or 0x23 => 1251, 0x08 => 1253, 0x05 or 0x0E or 0x15 => 1250, _ => 1252 };
            return Encoding.GetEncoding(cp);
        }
    }

    sealed class TdsMessage
    {
        public byte Type;
        public byte Status;
        public byte[] Data;
        public bool ResetConnection => (Status & 0x08) != 0;
        public bool ResetKeepTransaction => (Status & 0x10) != 0;
    }

    /// <summary>Packet framing: reads a whole message (packets up to EOM) and writes split replies.</summary>
    sealed class TdsWire
    {
        readonly Stream _stream;
        byte _packetId;
        public int PacketSize = 4096;
        public ushort Spid;

        public TdsWire(Stream stream) { _stream = stream; }

        public TdsMessage Read()
        {
            var data = new MemoryStream();
            var header = new byte[8];
            TdsMessage message = null;
            while (true)
            {
                if (!ReadExact(header, 8))
                    return null;
                int length = (header[2] << 8) | header[3];
                var body = new byte[length - 8];
                if (!ReadExact(body, body.Length))
                    return null;
                message ??= new TdsMessage { Type = header[0], Status = header[1] };
                data.Write(body, 0, body.Length);
                if ((header[1] & 0x01) != 0)
                    break;
            }
            message.Data = data.ToArray();
            return message;
        }

        bool ReadExact(byte[] buffer, int count)
        {
            int done = 0;
            while (done < count)
            {
                int n = _stream.Read(buffer, done, count - done);
                if (n <= 0)
                    return false;
                done += n;
            }
            return true;
        }

        public void Write(byte type, byte[] data)
        {
            int room = PacketSize - 8, offset = 0;
            do
            {
                int n = Math.Min(room, data.Length - offset);
                bool last = offset + n >= data.Length;
                var packet = new byte[n + 8];
                packet[0] = type;
                packet[1] = (byte)(last ? 1 : 0);
                packet[2] = (byte)((n + 8) >> 8);
                packet[3] = (byte)(n + 8);
                packet[4] = (byte)(Spid >> 8);
                packet[5] = (byte)Spid;
                packet[6] = ++_packetId;
                Buffer.BlockCopy(data, offset, packet, 8, n);
                _stream.Write(packet, 0, packet.Length);
                offset += n;
            } while (offset < data.Length);
            _stream.Flush();
        }
    }

    /// <summary>TYPE_INFO of a column or parameter.</summary>
    sealed class TypeInfo
    {
        public byte Type;
        public int MaxLength;
        public byte Precision, Scale;
        public byte[] Collation;

        public bool IsPlp => MaxLength == 0xFFFF && (Type == Tds.NVarChar || Type == Tds.NChar || Type == Tds.BigVarChar
            || Type == Tds.BigChar || Type == Tds.BigVarBinary || Type == Tds.BigBinary) || Type == Tds.Xml;

        public static TypeInfo Int(int size) => new TypeInfo { Type = Tds.IntN, MaxLength = size };
        public static TypeInfo NVarChar(bool max) => new TypeInfo { Type = Tds.NVarChar, MaxLength = max ? 0xFFFF : 8000, Collation = Tds.Collation };

        public static TypeInfo Read(TdsReader r)
        {
            var t = new TypeInfo { Type = r.Byte() };
            switch (t.Type)
            {
                case Tds.Null: break;
                case Tds.Int1: case Tds.Bit: t.MaxLength = 1; break;
                case Tds.Int2: t.MaxLength = 2; break;
                case Tds.Int4: case Tds.DateTim4: case Tds.Flt4: case Tds.Money4: t.MaxLength = 4; break;
                case Tds.Money: case Tds.DateTime: case Tds.Flt8: case Tds.Int8: t.MaxLength = 8; break;
                case Tds.GuidN: case Tds.IntN: case Tds.BitN: case Tds.FltN: case Tds.MoneyN: case Tds.DateTimN:
                    t.MaxLength = r.Byte(); break;
                case Tds.Decimal: case Tds.Numeric: case Tds.DecimalN: case Tds.NumericN:
                    t.MaxLength = r.Byte(); t.Precision = r.Byte(); t.Scale = r.Byte(); break;
                case Tds.DateN: break;
                case Tds.TimeN: case Tds.DateTime2N: case Tds.DateTimeOffsetN: t.Scale = r.Byte(); break;
                case Tds.BigVarBinary: case Tds.BigBinary: t.MaxLength = r.UShort(); break;
                case Tds.BigVarChar: case Tds.BigChar: case Tds.NVarChar: case Tds.NChar:
                    t.MaxLength = r.UShort(); t.Collation = r.Bytes(5); break;
                case Tds.Image: t.MaxLength = r.Int(); break;
                case Tds.Text: case Tds.NText: t.MaxLength = r.Int(); t.Collation = r.Bytes(5); break;
                case Tds.Xml:
                    if (r.Byte() != 0) { r.BVarChar(); r.BVarChar(); r.UsVarChar(); }
                    break;
                default: throw new NotSupportedException($"TDS data type 0x{t.Type:X2} is not supported by the stand-in");
            }
            return t;
        }

        public void Write(TdsWriter w)
        {
            w.Byte(Type);
            // Only the cases below add length, precision, scale or collation bytes. Any other
            // type, such as BigVarChar or Image, is written as its type byte alone, while SQL
            // Server always sends the full TYPE_INFO for the type.
            switch (Type)
            {
                case Tds.IntN: case Tds.BitN: case Tds.FltN: case Tds.DateTimN: case Tds.GuidN: w.Byte((byte)MaxLength); break;
                // The length is always 17 here, whatever the precision, and WriteValue likewise
                // always sends 17 bytes. SQL Server sends 5, 9, 13 or 17 according to the
                // precision.
                case Tds.DecimalN: w.Byte(17); w.Byte(Precision); w.Byte(Scale); break;
                case Tds.TimeN: w.Byte(Scale); break;
                case Tds.BigVarBinary: w.UShort((ushort)MaxLength); break;
                case Tds.NVarChar: w.UShort((ushort)MaxLength); w.Raw(Collation ?? Tds.Collation); break;
            }
        }

        /// <summary>Reads one value of this type; DBNull for NULL.</summary>
        public object ReadValue(TdsReader r)
        {
            switch (Type)
            {
                case Tds.Null: return DBNull.Value;
                case Tds.Int1: case Tds.Bit: case Tds.Int2: case Tds.Int4: case Tds.DateTim4: case Tds.Flt4: case Tds.Money4:
                case Tds.Money: case Tds.DateTime: case Tds.Flt8: case Tds.Int8:
                    return Decode(r.Bytes(MaxLength));
                case Tds.GuidN: case Tds.IntN: case Tds.BitN: case Tds.FltN: case Tds.MoneyN: case Tds.DateTimN:
                case Tds.Decimal: case Tds.Numeric: case Tds.DecimalN: case Tds.NumericN: case Tds.DateN: case Tds.TimeN:
                case Tds.DateTime2N: case Tds.DateTimeOffsetN:
                    {
                        int n = r.Byte();
                        return n == 0 ? DBNull.Value : Decode(r.Bytes(n));
                    }
                case Tds.Image: case Tds.Text: case Tds.NText:
                    {
                        int n = r.Int();
                        return n == -1 ? DBNull.Value : Decode(r.Bytes(n));
                    }
                default:
                    if (IsPlp)
                    {
                        byte[] plp = r.Plp();
                        return plp == null ? DBNull.Value : Decode(plp);
                    }
                    {
                        int n = r.UShort();
                        return n == 0xFFFF ? DBNull.Value : Decode(r.Bytes(n));
                    }
            }
        }

        object Decode(byte[] b)
        {
            switch (Type)
            {
                case Tds.Int1: case Tds.Int2: case Tds.Int4: case Tds.Int8: case Tds.IntN:
                    return b.Length switch { 1 => (object)b[0], 2 => BitConverter.ToInt16(b, 0), 4 => BitConverter.ToInt32(b, 0), _ => BitConverter.ToInt64(b, 0) };
                case Tds.Bit: case Tds.BitN: return b[0] != 0;
                case Tds.Flt4: case Tds.Flt8: case Tds.FltN:
                    return b.Length == 4 ? (object)BitConverter.ToSingle(b, 0) : BitConverter.ToDouble(b, 0);
                case Tds.Money: case Tds.Money4: case Tds.MoneyN:
                    return (b.Length == 4 ? BitConverter.ToInt32(b, 0) : ((long)BitConverter.ToInt32(b, 0) << 32) | BitConverter.ToUInt32(b, 4)) / 10000m;
                case Tds.DateTime: case Tds.DateTim4: case Tds.DateTimN:
                    if (b.Length == 4)
                        return new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(b, 0)).AddMinutes(BitConverter.ToUInt16(b, 2));
                    return new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b, 0))
                        .AddTicks((long)Math.Round(BitConverter.ToUInt32(b, 4) * 10000000.0 / 300.0, MidpointRounding.AwayFromZero) / 10000 * 10000);
                case Tds.Decimal: case Tds.Numeric: case Tds.DecimalN: case Tds.NumericN:
                    {
                        var mag = new byte[b.Length];
                        Buffer.BlockCopy(b, 1, mag, 0, b.Length - 1);
                        var value = (decimal)new BigInteger(mag) / Pow10(Scale);
                        return b[0] == 1 ? value : -value;
                    }
                case Tds.GuidN: return new Guid(b);
                case Tds.DateN: return DateOf(b, 0);
                case Tds.TimeN: return TimeOf(b, 0, b.Length);
                case Tds.DateTime2N: return DateOf(b, b.Length - 3) + TimeOf(b, 0, b.Length - 3);
                case Tds.DateTimeOffsetN:
                    {
                        var utc = DateOf(b, b.Length - 5) + TimeOf(b, 0, b.Length - 5);
                        var offset = TimeSpan.FromMinutes(BitConverter.ToInt16(b, b.Length - 2));
                        return new DateTimeOffset(utc + offset, offset);
                    }
                case Tds.NVarChar: case Tds.NChar: case Tds.NText: case Tds.Xml: return Encoding.Unicode.GetString(b);
                case Tds.BigVarChar: case Tds.BigChar: case Tds.Text: return Tds.CodePage(Collation).GetString(b);
                default: return b;
            }
        }

        static decimal Pow10(int n)
        {
            decimal p = 1;
            for (int i = 0; i < n; i++) p *= 10;
            return p;
        }

        static DateTime DateOf(byte[] b, int at) => new DateTime(1, 1, 1).AddDays(b[at] | (b[at + 1] << 8) | (b[at + 2] << 16));

        TimeSpan TimeOf(byte[] b, int at, int n)
        {
            long units = 0;
            for (int i = n - 1; i >= 0; i--) units = (units << 8) | b[at + i];
            for (int s = Scale; s < 7; s++) units *= 10;
            return TimeSpan.FromTicks(units);
        }

        /// <summary>Writes a value of this (result column) type; null or DBNull for NULL.</summary>
        public void WriteValue(TdsWriter w, object v)
        {
            bool isNull = v == null || v is DBNull;
            switch (Type)
            {
                case Tds.IntN:
                    if (isNull) { w.Byte(0); break; }
                    w.Byte((byte)MaxLength);
                    long l = Convert.ToInt64(v);
                    if (MaxLength == 1) w.Byte((byte)l);
                    else if (MaxLength == 2) w.UShort((ushort)(short)l);
                    else if (MaxLength == 4) w.Int((int)l);
                    else w.Long(l);
                    break;
                case Tds.BitN:
                    if (isNull) { w.Byte(0); break; }
                    w.Byte(1); w.Byte((byte)(Convert.ToBoolean(v) ? 1 : 0));
                    break;
                case Tds.FltN:
                    if (isNull) { w.Byte(0); break; }
                    // An 8-byte float is always sent, even when MaxLength is 4. SQL Server sends 4
                    // bytes for a real column.
                    w.Byte(8); w.Raw(BitConverter.GetBytes(Convert.ToDouble(v)));
                    break;
                case Tds.DecimalN:
                    {
                        if (isNull) { w.Byte(0); break; }
                        decimal d = Math.Round(Convert.ToDecimal(v), Scale, MidpointRounding.AwayFromZero);
                        int[] bits = decimal.GetBits(d);
                        var mag = new BigInteger((uint)bits[0]) | (new BigInteger((uint)bits[1]) << 32) | (new BigInteger((uint)bits[2]) << 64);
                        int scale = (bits[3] >> 16) & 0xFF;
                        mag *= BigInteger.Pow(10, Scale - scale);
                        w.Byte(17); w.Byte((byte)(d < 0 ? 0 : 1));
                        var raw = new byte[16];
                        byte[] m = mag.ToByteArray();
                        Buffer.BlockCopy(m, 0, raw, 0, Math.Min(16, m.Length));
                        w.Raw(raw);
                        break;
                    }
                case Tds.DateTimN:
                    {
                        if (isNull) { w.Byte(0); break; }
                        var t = (DateTime)v;
                        // Earlier values are clamped to the first day of 1753 here, whereas SQL
                        // Server rejects a datetime before that year as out of range.
                        if (t < new DateTime(1753, 1, 1)) t = new DateTime(1753, 1, 1);
                        int days = (int)(t.Date - new DateTime(1900, 1, 1)).TotalDays;
                        long ticks = (long)Math.Round(t.TimeOfDay.Ticks * 300.0 / 10000000.0, MidpointRounding.AwayFromZero);
                        if (ticks >= 25920000) { days++; ticks = 0; }
                        w.Byte(8); w.Int(days); w.Int((int)ticks);
                        break;
                    }
                case Tds.DateN:
                    {
                        if (isNull) { w.Byte(0); break; }
                        int days = (int)(((DateTime)v).Date - new DateTime(1, 1, 1)).TotalDays;
                        w.Byte(3); w.Byte((byte)days); w.Byte((byte)(days >> 8)); w.Byte((byte)(days >> 16));
                        break;
                    }
                case Tds.TimeN:
                    {
                        if (isNull) { w.Byte(0); break; }
                        long units = ((TimeSpan)v).Ticks;
                        // The value is always five bytes of 100 ns ticks, which fits only scale 7.
                        // SQL Server sizes and scales the value to the column's Scale, which
                        // TypeInfo.Write still announces.
                        w.Byte(5);
                        for (int i = 0; i < 5; i++) w.Byte((byte)(units >> (8 * i)));
                        break;
                    }
                case Tds.GuidN:
                    if (isNull) { w.Byte(0); break; }
                    w.Byte(16); w.Raw(((Guid)v).ToByteArray());
                    break;
                case Tds.NVarChar:
                case Tds.BigVarBinary:
                    {
                        byte[] b = isNull ? null : v as byte[] ?? Encoding.Unicode.GetBytes(Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture));
                        if (MaxLength != 0xFFFF)
                        {
                            if (b == null) w.UShort(0xFFFF);
                            else { w.UShort((ushort)b.Length); w.Raw(b); }
                        }
                        else if (b == null) w.Long(-1);
                        else
                        {
                            w.Long(b.Length);
                            if (b.Length > 0) { w.Int(b.Length); w.Raw(b); }
                            w.Int(0);
                        }
                        break;
                    }
                default: throw new NotSupportedException("result type " + Type);
            }
        }
    }

    sealed class TdsReader
    {
        readonly byte[] _b;
        public int Pos;
        public TdsReader(byte[] b, int pos = 0) { _b = b; Pos = pos; }
        public int Length => _b.Length;
        public bool End => Pos >= _b.Length;
        public byte Peek() => _b[Pos];
        public byte Byte() => _b[Pos++];
        public ushort UShort() { ushort v = BitConverter.ToUInt16(_b, Pos); Pos += 2; return v; }
        public int Int() { int v = BitConverter.ToInt32(_b, Pos); Pos += 4; return v; }
        public long Long() { long v = BitConverter.ToInt64(_b, Pos); Pos += 8; return v; }
        public byte[] Bytes(int n) { var v = new byte[n]; Buffer.BlockCopy(_b, Pos, v, 0, n); Pos += n; return v; }
        public string Chars(int n) { string v = Encoding.Unicode.GetString(_b, Pos, n * 2); Pos += n * 2; return v; }
        public string BVarChar() => Chars(Byte());
        public string UsVarChar() => Chars(UShort());

        public byte[] Plp()
        {
            ulong total = (ulong)Long();
            if (total == ulong.MaxValue)
                return null;
            var ms = new MemoryStream();
            for (int n = Int(); n != 0; n = Int())
                ms.Write(Bytes(n), 0, n);
            return ms.ToArray();
        }

        /// <summary>Skips ALL_HEADERS at the start of a batch, RPC or transaction request.</summary>
        public void SkipAllHeaders()
        {
            int total = BitConverter.ToInt32(_b, Pos);
            Pos += total;
        }
    }

    sealed class TdsWriter
    {
        readonly MemoryStream _ms = new MemoryStream();
        int _lastDone = -1;

        public void Byte(byte v) => _ms.WriteByte(v);
        public void UShort(ushort v) => Raw(BitConverter.GetBytes(v));
        public void Int(int v) => Raw(BitConverter.GetBytes(v));
        public void Long(long v) => Raw(BitConverter.GetBytes(v));
        public void Raw(byte[] b) => _ms.Write(b, 0, b.Length);
        public void Chars(string s) => Raw(Encoding.Unicode.GetBytes(s));
        public void BVarChar(string s) { Byte((byte)s.Length); Chars(s); }
        public void UsVarChar(string s) { UShort((ushort)s.Length); Chars(s); }

        public void EnvChange(byte type, string newValue, string oldValue)
        {
            Byte(Tds.EnvChange);
            UShort((ushort)(3 + 2 * (newValue.Length + oldValue.Length)));
            Byte(type); BVarChar(newValue); BVarChar(oldValue);
        }

        public void EnvChange(byte type, byte[] newValue, byte[] oldValue)
        {
            Byte(Tds.EnvChange);
            UShort((ushort)(3 + newValue.Length + oldValue.Length));
            Byte(type);
            Byte((byte)newValue.Length); Raw(newValue);
            Byte((byte)oldValue.Length); Raw(oldValue);
        }

        public void LoginAck(string program)
        {
            Byte(Tds.LoginAck);
            UShort((ushort)(1 + 4 + 1 + 2 * program.Length + 4));
            Byte(1);
            // The TDS version here and the server version below are fixed bytes in this stub. SQL
            // Server reports those of the running instance.
            Raw(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            BVarChar(program);
            Raw(new byte[] { 15, 0, 0x07, 0xD0 });
        }

        public void Done(byte token, ushort status, ushort command, long count)
        {
            _lastDone = (int)_ms.Length;
            Byte(token); UShort(status); UShort(command); Long(count);
        }

        public void ReturnStatus(int value) { Byte(Tds.ReturnStatus); Int(value); }

        public void Message(bool error, int number, byte severity, string text, string server, string proc)
        {
            Byte(error ? Tds.Error : Tds.Info);
            UShort((ushort)(4 + 1 + 1 + 2 + 2 * text.Length + 1 + 2 * server.Length + 1 + 2 * proc.Length + 4));
            // The state here and the line number below are always 1. SQL Server sends the actual
            // state and the line of the statement that raised the message.
            Int(number); Byte(1); Byte(severity);
            UsVarChar(text); BVarChar(server); BVarChar(proc);
            Int(1);
        }

        public void ColumnMetadata(IList<ResultColumn> columns)
        {
            Byte(Tds.ColMetadata);
            UShort((ushort)columns.Count);
            foreach (var c in columns)
            {
                Int(0);
                UShort((ushort)((c.Nullable ? 1 : 0) | 0x08 | (c.Identity ? 0x10 : 0)));
                c.Type.Write(this);
                BVarChar(c.Name);
            }
        }

        public void Row(IList<ResultColumn> columns, object[] values)
        {
            Byte(Tds.Row);
            for (int i = 0; i < columns.Count; i++)
                columns[i].Type.WriteValue(this, values[i]);
        }

        public byte[] Bytes() => _ms.ToArray();

        /// <summary>The reply: the last DONE loses its "more" bit, or a final DONE is added.</summary>
        public byte[] Finish()
        {
            if (_lastDone >= 0 && _lastDone + 13 == _ms.Length)
            {
                byte[] b = _ms.ToArray();
                b[_lastDone + 1] &= unchecked((byte)~Tds.DoneMore);
                return b;
            }
            Done(Tds.Done, 0, 0, 0);
            return _ms.ToArray();
        }
    }

    sealed class ResultColumn
    {
        public string Name;
        public TypeInfo Type;
        public bool Nullable = true;
        public bool Identity;
    }
}
