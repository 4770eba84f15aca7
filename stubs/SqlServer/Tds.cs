// Stand-in for SQL Server: the TDS wire format (packets, the tokens a SQL Server sends, the parameter values a client sends)
// as far as Mono's System.Data.SqlClient uses it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>The column or parameter types the stand-in writes.</summary>
    enum TdsKind { Int, Bit, Float, Decimal, Guid, DateTime, Date, NVarChar, VarBinary }

    sealed class TdsType
    {
        public TdsKind Kind;
        public int Size;            // Int: 1/2/4/8, Float: 4/8, NVarChar/VarBinary: max bytes or -1 for MAX
        public byte Precision, Scale;

        public TdsType(TdsKind kind, int size = 0, byte precision = 0, byte scale = 0)
        {
            Kind = kind; Size = size; Precision = precision; Scale = scale;
        }

        /// <summary>The type that carries a CLR value back to the client (OUTPUT parameters).</summary>
        public static TdsType Of(object v)
        {
            if (v is int) return new TdsType(TdsKind.Int, 4);
            if (v is long) return new TdsType(TdsKind.Int, 8);
            if (v is short) return new TdsType(TdsKind.Int, 2);
            if (v is byte) return new TdsType(TdsKind.Int, 1);
            if (v is bool) return new TdsType(TdsKind.Bit);
            if (v is double) return new TdsType(TdsKind.Float, 8);
            if (v is float) return new TdsType(TdsKind.Float, 4);
            if (v is decimal) return new TdsType(TdsKind.Decimal, 17, 38, (byte)((decimal.GetBits((decimal)v)[3] >> 16) & 0xFF));
            if (v is Guid) return new TdsType(TdsKind.Guid);
            if (v is DateTime) return new TdsType(TdsKind.DateTime);
            if (v is byte[]) return new TdsType(TdsKind.VarBinary, -1);
            return new TdsType(TdsKind.NVarChar, 8000);
        }
    }

    /// <summary>A parameter of an RPC request.</summary>
    sealed class RpcParam
    {
        public string Name;
        public bool IsOutput;
        public object Value;        // CLR value or DBNull
        public TdsType Type;        // the kind it arrived as
        public bool IsString;
    }

    /// <summary>Reads and writes TDS messages on one socket.</summary>
    sealed class TdsStream
    {
        readonly Stream s;
        public int PacketSize = 4096;
        public byte LastStatus;

        public TdsStream(Stream stream) { s = stream; }

        /// <summary>Reads one whole message; returns its type, or -1 when the client has closed.</summary>
        public int ReadMessage(out byte[] payload)
        {
            var body = new MemoryStream();
            int type = -1;
            bool first = true;
            while (true)
            {
                var h = new byte[8];
                if (!ReadFull(h, 8)) { payload = null; return -1; }
                int len = (h[2] << 8) | h[3];
                var b = new byte[len - 8];
                if (!ReadFull(b, b.Length)) { payload = null; return -1; }
                body.Write(b, 0, b.Length);
                if (first) { type = h[0]; LastStatus = h[1]; first = false; }
                if ((h[1] & 0x01) != 0) break;
            }
            payload = body.ToArray();
            return type;
        }

        bool ReadFull(byte[] b, int n)
        {
            int o = 0;
            while (o < n)
            {
                int r = s.Read(b, o, n - o);
                if (r <= 0) return false;
                o += r;
            }
            return true;
        }

        public void WriteMessage(byte type, byte[] data)
        {
            int max = PacketSize - 8, o = 0;
            byte id = 1;
            do
            {
                int n = Math.Min(max, data.Length - o);
                bool last = o + n >= data.Length;
                var p = new byte[n + 8];
                p[0] = type; p[1] = (byte)(last ? 1 : 0);
                p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8);
                // Bytes 4 and 5 (the SPID) stay zero here, where SQL Server puts the session's
                // process id in every packet header. The packet id starts at 1 for each message
                // and wraps to 0 after 255.
                p[6] = id++;
                Buffer.BlockCopy(data, o, p, 8, n);
                s.Write(p, 0, p.Length);
                o += n;
            } while (o < data.Length);
            s.Flush();
        }
    }

    /// <summary>Builds the tokens of one reply.</summary>
    sealed class TokenWriter
    {
        public static readonly byte[] Collation = { 0x04, 0x08, 0xD0, 0x00, 0x00 };   // Chinese_PRC_CI_AS (LCID 0x0804, code page 936)
        readonly MemoryStream m = new MemoryStream();
        readonly BinaryWriter w;

        public TokenWriter() { w = new BinaryWriter(m, Encoding.Unicode); }

        public byte[] ToArray() { return m.ToArray(); }
        public long Length { get { return m.Length; } }

        public void Byte(int b) { w.Write((byte)b); }
        public void UShort(int v) { w.Write((ushort)v); }
        public void Int(int v) { w.Write(v); }
        public void Long(long v) { w.Write(v); }
        public void Bytes(byte[] b) { w.Write(b); }
        public void BVarChar(string v) { Byte(v.Length); Bytes(Encoding.Unicode.GetBytes(v)); }
        public void USVarChar(string v) { UShort(v.Length); Bytes(Encoding.Unicode.GetBytes(v)); }

        void WithLength(Action<TokenWriter> body)
        {
            var t = new TokenWriter();
            body(t);
            var b = t.ToArray();
            UShort(b.Length);
            Bytes(b);
        }

        public void EnvChange(int type, string newValue, string oldValue)
        {
            Byte(0xE3);
            WithLength(t => { t.Byte(type); t.BVarChar(newValue); t.BVarChar(oldValue); });
        }

        public void EnvChangeBytes(int type, byte[] newValue, byte[] oldValue)
        {
            Byte(0xE3);
            WithLength(t => { t.Byte(type); t.Byte(newValue.Length); t.Bytes(newValue); t.Byte(oldValue.Length); t.Bytes(oldValue); });
        }

        public void LoginAck()
        {
            Byte(0xAD);
            WithLength(t =>
            {
                t.Byte(1);
                // The TDS version and the server version written here are fixed, whatever the
                // client's login asked for, whereas SQL Server acknowledges the version it agreed
                // on and reports its own build.
                t.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });
                t.BVarChar("Microsoft SQL Server\0");
                t.Byte(10); t.Byte(50); t.Byte(1600 >> 8); t.Byte(1600 & 0xFF);
            });
        }

        public void Message(bool error, int number, byte cls, string text, string proc)
        {
            Byte(error ? 0xAA : 0xAB);
            WithLength(t =>
            {
                t.Int(number); t.Byte(1); t.Byte(cls);
                t.USVarChar(text.Length > 4000 ? text.Substring(0, 4000) : text);
                // The state and line number are always 1 and the server name is a fixed string,
                // where SQL Server sends the message's real state, its own instance name and the
                // line in the batch.
                t.BVarChar("AlriLin"); t.BVarChar(proc ?? ""); t.Int(1);
            });
        }

        public const int DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttn = 0x20;

        long lastDone = -1;

        public void Done(int token, int status, int curCmd, long count)
        {
            w.Flush();
            lastDone = m.Length + 1;
            Byte(token); UShort(status); UShort(curCmd); Long(count);
        }

        /// <summary>The final DONE of a reply must not say that more follows.</summary>
        public void ClearLastMore()
        {
            w.Flush();
            if (lastDone < 0) return;
            var buf = m.GetBuffer();
            buf[lastDone] &= unchecked((byte)~DoneMore);
        }

        public void ReturnStatus(int v) { Byte(0x79); Int(v); }

        public void ColMetadata(IList<string> names, IList<TdsType> types)
        {
            Byte(0x81); UShort(names.Count);
            for (int i = 0; i < names.Count; i++)
            {
                // Every column gets user type 0 and the same flag word, whatever the column is,
                // where SQL Server sends each column's own user type and flags.
                Int(0); UShort(0x0009);
                TypeInfo(types[i]);
                BVarChar(names[i]);
            }
        }

        public void Row(IList<TdsType> types, object[] values)
        {
            Byte(0xD1);
            for (int i = 0; i < types.Count; i++) Value(types[i], values[i]);
        }

        public void ReturnValue(int ordinal, string name, TdsType type, object value)
        {
            Byte(0xAC); UShort(ordinal); BVarChar(name); Byte(1); Int(0); UShort(0x0009);
            TypeInfo(type);
            Value(type, value);
        }

        public void TypeInfo(TdsType t)
        {
            switch (t.Kind)
            {
                case TdsKind.Int: Byte(0x26); Byte(t.Size); break;
                case TdsKind.Bit: Byte(0x68); Byte(1); break;
                case TdsKind.Float: Byte(0x6D); Byte(t.Size); break;
                case TdsKind.Decimal: Byte(0x6A); Byte(17); Byte(t.Precision); Byte(t.Scale); break;
                case TdsKind.Guid: Byte(0x24); Byte(16); break;
                case TdsKind.DateTime: Byte(0x6F); Byte(8); break;
                case TdsKind.Date: Byte(0x28); break;
                // Every NVarChar column or value carries this one fixed collation, where SQL
                // Server sends the collation of each column.
                case TdsKind.NVarChar: Byte(0xE7); UShort(t.Size < 0 ? 0xFFFF : t.Size); Bytes(Collation); break;
                case TdsKind.VarBinary: Byte(0xA5); UShort(t.Size < 0 ? 0xFFFF : t.Size); break;
            }
        }

        static readonly DateTime Base1900 = new DateTime(1900, 1, 1), Base0001 = new DateTime(1, 1, 1);

        public void Value(TdsType t, object v)
        {
            bool isNull = v == null || v is DBNull;
            switch (t.Kind)
            {
                case TdsKind.Int:
                    if (isNull) { Byte(0); break; }
                    long l = Convert.ToInt64(v);
                    Byte(t.Size);
                    if (t.Size == 1) Byte((byte)l); else if (t.Size == 2) w.Write((short)l); else if (t.Size == 4) Int((int)l); else Long(l);
                    break;
                case TdsKind.Bit:
                    if (isNull) { Byte(0); break; }
                    Byte(1); Byte(Convert.ToBoolean(v) ? 1 : 0);
                    break;
                case TdsKind.Float:
                    if (isNull) { Byte(0); break; }
                    Byte(t.Size);
                    if (t.Size == 4) w.Write(Convert.ToSingle(v)); else w.Write(Convert.ToDouble(v));
                    break;
                case TdsKind.Decimal:
                    if (isNull) { Byte(0); break; }
                    var d = decimal.Round(Convert.ToDecimal(v), t.Scale);
                    var bits = decimal.GetBits(d);
                    var mant = new BigInteger((uint)bits[0]) | (new BigInteger((uint)bits[1]) << 32) | (new BigInteger((uint)bits[2]) << 64);
                    mant *= BigInteger.Pow(10, t.Scale - ((bits[3] >> 16) & 0xFF));
                    var mb = mant.ToByteArray();
                    Byte(17); Byte(bits[3] < 0 ? 0 : 1);
                    var b16 = new byte[16];
                    Buffer.BlockCopy(mb, 0, b16, 0, Math.Min(16, mb.Length));
                    Bytes(b16);
                    break;
                case TdsKind.Guid:
                    if (isNull) { Byte(0); break; }
                    Byte(16); Bytes(((Guid)v).ToByteArray());
                    break;
                case TdsKind.DateTime:
                    if (isNull) { Byte(0); break; }
                    var dt = (DateTime)v;
                    int days = (dt.Date - Base1900).Days;
                    long ticks = (long)Math.Round(dt.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
                    if (ticks >= 300L * 86400) { days++; ticks = 0; }
                    Byte(8); Int(days); Int((int)ticks);
                    break;
                case TdsKind.Date:
                    if (isNull) { Byte(0); break; }
                    int dd = (((DateTime)v).Date - Base0001).Days;
                    Byte(3); Byte(dd & 0xFF); Byte((dd >> 8) & 0xFF); Byte((dd >> 16) & 0xFF);
                    break;
                case TdsKind.NVarChar:
                case TdsKind.VarBinary:
                    byte[] data = isNull ? null : t.Kind == TdsKind.VarBinary ? (byte[])v : Encoding.Unicode.GetBytes(Convert.ToString(v));
                    if (t.Size >= 0)
                    {
                        if (data == null) UShort(0xFFFF); else { UShort(data.Length); Bytes(data); }
                    }
                    else if (data == null) Long(-1);
                    else
                    {
                        Long(data.Length);
                        if (data.Length > 0) { Int(data.Length); Bytes(data); }
                        Int(0);
                    }
                    break;
            }
        }
    }

    /// <summary>Reads the fields of a request payload.</summary>
    sealed class PayloadReader
    {
        readonly byte[] b;
        public int Pos;

        public PayloadReader(byte[] data, int pos = 0) { b = data; Pos = pos; }

        public bool AtEnd { get { return Pos >= b.Length; } }
        public byte Byte() { return b[Pos++]; }
        public ushort UShort() { var v = BitConverter.ToUInt16(b, Pos); Pos += 2; return v; }
        public int Int() { var v = BitConverter.ToInt32(b, Pos); Pos += 4; return v; }
        public long Long() { var v = BitConverter.ToInt64(b, Pos); Pos += 8; return v; }
        public byte[] Bytes(int n) { var r = new byte[n]; Buffer.BlockCopy(b, Pos, r, 0, n); Pos += n; return r; }
        public string Unicode(int chars) { var s = Encoding.Unicode.GetString(b, Pos, chars * 2); Pos += chars * 2; return s; }
        public string BVarChar() { return Unicode(Byte()); }

        /// <summary>Skips ALL_HEADERS and returns the transaction descriptor it carries.</summary>
        public long AllHeaders()
        {
            int start = Pos, total = Int();
            long descriptor = 0;
            while (Pos < start + total)
            {
                int hlen = Int(), htype = UShort();
                // Only the transaction descriptor header is read. Any other header is skipped
                // unread, where SQL Server acts on it.
                if (htype == 2) descriptor = BitConverter.ToInt64(b, Pos);
                Pos += hlen - 6;
            }
            Pos = start + total;
            return descriptor;
        }

        byte[] Plp()
        {
            long total = Long();
            if (total == -1) return null;
            var m = new MemoryStream();
            while (true)
            {
                int n = Int();
                if (n == 0) break;
                m.Write(b, Pos, n); Pos += n;
            }
            return m.ToArray();
        }

        static Encoding CodePage(byte[] collation)
        {
            int lcid = collation[0] | (collation[1] << 8) | ((collation[2] & 0x0F) << 16);
            // Only two LCIDs map to their own code page. A varchar or text parameter in any other
            // collation is decoded as code page 1252, unlike SQL Server, which decodes it with the
            // code page of the collation the client sent.
            return Encoding.GetEncoding(lcid == 0x0804 ? 936 : lcid == 0x0404 ? 950 : 1252);
        }

        static readonly DateTime Base1900 = new DateTime(1900, 1, 1), Base0001 = new DateTime(1, 1, 1);

        /// <summary>Reads one RPC parameter (name, status, TYPE_INFO, value).</summary>
        public RpcParam Param()
        {
            var p = new RpcParam { Name = BVarChar() };
            p.IsOutput = (Byte() & 0x01) != 0;
            byte type = Byte();
            object v = DBNull.Value;
            switch (type)
            {
                case 0x30: p.Type = new TdsType(TdsKind.Int, 1); v = Byte(); break;
                case 0x34: p.Type = new TdsType(TdsKind.Int, 2); v = (short)UShort(); break;
                case 0x38: p.Type = new TdsType(TdsKind.Int, 4); v = Int(); break;
                case 0x7F: p.Type = new TdsType(TdsKind.Int, 8); v = Long(); break;
                case 0x32: p.Type = new TdsType(TdsKind.Bit); v = Byte() != 0; break;
                case 0x3E: p.Type = new TdsType(TdsKind.Float, 8); v = BitConverter.Int64BitsToDouble(Long()); break;
                case 0x3B: p.Type = new TdsType(TdsKind.Float, 4); v = BitConverter.ToSingle(Bytes(4), 0); break;
                case 0x3D: p.Type = new TdsType(TdsKind.DateTime); v = DateTime8(); break;
                case 0x26:
                {
                    int size = Byte(), len = Byte();
                    p.Type = new TdsType(TdsKind.Int, size);
                    if (len == 1) v = Byte(); else if (len == 2) v = (short)UShort(); else if (len == 4) v = Int(); else if (len == 8) v = Long();
                    break;
                }
                case 0x68: Byte(); p.Type = new TdsType(TdsKind.Bit); if (Byte() != 0) v = Byte() != 0; break;
                case 0x6D:
                {
                    int size = Byte(), len = Byte();
                    p.Type = new TdsType(TdsKind.Float, size);
                    if (len == 8) v = BitConverter.Int64BitsToDouble(Long()); else if (len == 4) v = BitConverter.ToSingle(Bytes(4), 0);
                    break;
                }
                case 0x6A: case 0x6C:
                {
                    Byte(); byte prec = Byte(), scale = Byte(); int len = Byte();
                    p.Type = new TdsType(TdsKind.Decimal, 17, prec, scale);
                    if (len > 0)
                    {
                        bool positive = Byte() == 1;
                        var m = new byte[12];
                        var raw = Bytes(len - 1);
                        Buffer.BlockCopy(raw, 0, m, 0, Math.Min(12, raw.Length));
                        v = new decimal(BitConverter.ToInt32(m, 0), BitConverter.ToInt32(m, 4), BitConverter.ToInt32(m, 8), !positive, scale);
                    }
                    break;
                }
                case 0x6E:
                {
                    Byte(); int len = Byte();
                    p.Type = new TdsType(TdsKind.Decimal, 17, 19, 4);
                    if (len == 4) v = Int() / 10000m;
                    else if (len == 8) { long hi = (uint)Int(), lo = (uint)Int(); v = ((hi << 32) | lo) / 10000m; }
                    break;
                }
                case 0x24: Byte(); p.Type = new TdsType(TdsKind.Guid); if (Byte() == 16) v = new Guid(Bytes(16)); break;
                case 0x6F:
                {
                    Byte(); int len = Byte();
                    p.Type = new TdsType(TdsKind.DateTime);
                    if (len == 8) v = DateTime8();
                    else if (len == 4) { int d = UShort(), min = UShort(); v = Base1900.AddDays(d).AddMinutes(min); }
                    break;
                }
                case 0x28:
                    p.Type = new TdsType(TdsKind.Date);
                    if (Byte() == 3) { var d = Bytes(3); v = Base0001.AddDays(d[0] | (d[1] << 8) | (d[2] << 16)); }
                    break;
                case 0x2A:
                {
                    int scale = Byte(), len = Byte();
                    // A datetime2 parameter is recorded as the DateTime kind, so Value writes it
                    // back as an 8-byte datetime rounded to 1/300 s. SQL Server instead keeps it
                    // as datetime2 at its full scale.
                    p.Type = new TdsType(TdsKind.DateTime);
                    if (len > 0)
                    {
                        var raw = Bytes(len);
                        long t = 0;
                        for (int i = len - 4; i >= 0; i--) t = (t << 8) | raw[i];
                        for (int i = scale; i < 7; i++) t *= 10;
                        int d = raw[len - 3] | (raw[len - 2] << 8) | (raw[len - 1] << 16);
                        v = Base0001.AddDays(d).AddTicks(t);
                    }
                    break;
                }
                case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD:
                {
                    int max = UShort();
                    bool unicode = type == 0xE7 || type == 0xEF, binary = type == 0xA5 || type == 0xAD;
                    byte[] coll = binary ? null : Bytes(5);
                    byte[] data;
                    if (max == 0xFFFF) data = Plp();
                    else { int len = UShort(); data = len == 0xFFFF ? null : Bytes(len); }
                    p.Type = binary ? new TdsType(TdsKind.VarBinary, -1) : new TdsType(TdsKind.NVarChar, 8000);
                    p.IsString = !binary;
                    if (data != null) v = binary ? (object)data : unicode ? Encoding.Unicode.GetString(data) : CodePage(coll).GetString(data);
                    break;
                }
                case 0x63: case 0x23: case 0x22:
                {
                    Int();
                    byte[] coll = type == 0x22 ? null : Bytes(5);
                    int len = Int();
                    byte[] data = len == -1 ? null : Bytes(len);
                    p.Type = type == 0x22 ? new TdsType(TdsKind.VarBinary, -1) : new TdsType(TdsKind.NVarChar, -1);
                    p.IsString = type != 0x22;
                    if (data != null) v = type == 0x22 ? (object)data : type == 0x63 ? Encoding.Unicode.GetString(data) : CodePage(coll).GetString(data);
                    break;
                }
                default:
                    // Parameter types that no case above handles, such as time, datetimeoffset,
                    // xml or table-valued parameters, throw here, whereas SQL Server accepts them.
                    throw new NotSupportedException("parameter type 0x" + type.ToString("X2") + " is not supported by the stand-in");
            }
            p.Value = v;
            return p;
        }

        DateTime DateTime8()
        {
            int days = Int();
            uint ticks = (uint)Int();
            return Base1900.AddDays(days).AddTicks((long)Math.Round(ticks * (double)TimeSpan.TicksPerSecond / 300));
        }
    }
}
