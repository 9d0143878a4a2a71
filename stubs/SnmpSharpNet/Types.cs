// Stand-in for the SnmpSharpNet library (SNMP client the SNMP part is written against; no
// registry here serves it): SMI value types and their BER encoding. Only the members the
// SNMP part calls, plus what encoding and decoding need.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace SnmpSharpNet
{
    /// <summary>An SNMP value; Type is its BER tag.</summary>
    public abstract class AsnType
    {
        public const byte INTEGER = 0x02;
        internal const byte OCTETSTRING = 0x04, NULL = 0x05, OBJECTID = 0x06, SEQUENCE = 0x30;
        internal const byte IPADDRESS = 0x40, COUNTER32 = 0x41, GAUGE32 = 0x42, TIMETICKS = 0x43, OPAQUE = 0x44, COUNTER64 = 0x46;

        public byte Type { get; protected set; }

        internal abstract byte[] Content();

        internal byte[] Encode()
        {
            return Ber.Tlv(Type, Content());
        }
    }

    public class Integer32 : AsnType
    {
        internal int Value;

        public Integer32(int value)
        {
            Type = INTEGER;
            Value = value;
        }

        internal override byte[] Content()
        {
            return Ber.Signed(Value);
        }

        public override string ToString()
        {
            return Value.ToString();
        }
    }

    /// <summary>
    /// Text of printable ASCII (tab, CR and LF allowed) reads as text; anything else reads as
    /// space-separated upper-case hex ("00 90 FE 01 02 03") and IsHex is true.
    /// </summary>
    public class OctetString : AsnType
    {
        byte[] data;

        public OctetString(string value)
        {
            Type = OCTETSTRING;
            Set(value);
        }

        internal OctetString(byte[] value, byte type = OCTETSTRING)
        {
            Type = type;
            data = value;
        }

        public void Set(string value)
        {
            data = Encoding.UTF8.GetBytes(value ?? string.Empty);
        }

        public bool IsHex
        {
            get { return data.Any(b => (b < 0x20 || b > 0x7E) && b != '\t' && b != '\r' && b != '\n'); }
        }

        public byte[] ToArray()
        {
            return (byte[])data.Clone();
        }

        internal override byte[] Content()
        {
            return data;
        }

        public override string ToString()
        {
            if (IsHex)
            {
                return string.Join(" ", data.Select(b => b.ToString("X2")));
            }
            return Encoding.ASCII.GetString(data);
        }
    }

    /// <summary>Object identifier; text form is dotted decimal without a leading dot.</summary>
    public class Oid : AsnType, IEnumerable<uint>
    {
        internal uint[] Arcs;

        public Oid(string value)
        {
            Type = OBJECTID;
            Arcs = value.Trim().TrimStart('.').Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries).Select(uint.Parse).ToArray();
        }

        internal Oid(uint[] arcs)
        {
            Type = OBJECTID;
            Arcs = arcs;
        }

        public object Clone()
        {
            return new Oid((uint[])Arcs.Clone());
        }

        /// <summary>True when other lies below this OID (this is a proper prefix of it).</summary>
        public bool IsRootOf(Oid other)
        {
            return other.Arcs.Length > Arcs.Length && Arcs.SequenceEqual(other.Arcs.Take(Arcs.Length));
        }

        public static bool operator ==(Oid a, Oid b)
        {
            if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
            {
                return ReferenceEquals(a, b);
            }
            return a.Arcs.SequenceEqual(b.Arcs);
        }

        public static bool operator !=(Oid a, Oid b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            return this == (obj as Oid);
        }

        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }

        public IEnumerator<uint> GetEnumerator()
        {
            return ((IEnumerable<uint>)Arcs).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        internal override byte[] Content()
        {
            List<byte> buf = new List<byte>();
            if (Arcs.Length < 2)
            {
                throw new InvalidDataException("An OID needs at least two arcs.");
            }
            Ber.Base128(buf, Arcs[0] * 40 + Arcs[1]);
            foreach (uint arc in Arcs.Skip(2))
            {
                Ber.Base128(buf, arc);
            }
            return buf.ToArray();
        }

        internal static Oid FromContent(byte[] b, int start, int len)
        {
            List<uint> arcs = new List<uint>();
            ulong v = 0;
            for (int i = start; i < start + len; i++)
            {
                v = (v << 7) | (uint)(b[i] & 0x7F);
                if ((b[i] & 0x80) == 0)
                {
                    if (arcs.Count == 0)
                    {
                        uint first = (uint)Math.Min(v / 40, 2);
                        arcs.Add(first);
                        arcs.Add((uint)(v - first * 40));
                    }
                    else
                    {
                        arcs.Add((uint)v);
                    }
                    v = 0;
                }
            }
            return new Oid(arcs.ToArray());
        }

        public override string ToString()
        {
            return string.Join(".", Arcs);
        }
    }

    public class IpAddress : AsnType
    {
        byte[] address;

        public IpAddress(string value) : this(System.Net.IPAddress.Parse(value))
        {
        }

        public IpAddress(System.Net.IPAddress value)
        {
            Type = IPADDRESS;
            address = value.GetAddressBytes();
        }

        internal IpAddress(byte[] value)
        {
            Type = IPADDRESS;
            address = value;
        }

        public static explicit operator System.Net.IPAddress(IpAddress value)
        {
            return new System.Net.IPAddress(value.address);
        }

        internal override byte[] Content()
        {
            return address;
        }

        public override string ToString()
        {
            return string.Join(".", address);
        }
    }

    /// <summary>
    /// Counter32, Gauge32, TimeTicks and Counter64: decimal text, TimeTicks as
    /// "Xd Xh Xm Xs Xms" (hundredths of a second, shown in milliseconds).
    /// </summary>
    internal class Unsigned : AsnType
    {
        internal ulong Value;

        /// <summary>
        /// One internal class stands in here for the library's public Counter32, Gauge32, TimeTicks
        /// and Counter64 classes, so a decoded value cannot be tested or cast against those classes
        /// in this stub; only the Type byte tells the four apart.
        /// </summary>
        internal Unsigned(byte type, ulong value)
        {
            Type = type;
            Value = value;
        }

        internal override byte[] Content()
        {
            return Ber.UnsignedBytes(Value);
        }

        public override string ToString()
        {
            if (Type == TIMETICKS)
            {
                ulong t = Value;
                return string.Format("{0}d {1}h {2}m {3}s {4}ms", t / 8640000, t / 360000 % 24, t / 6000 % 60, t / 100 % 60, t % 100 * 10);
            }
            return Value.ToString();
        }
    }

    /// <summary>Null and the v2 exceptions (noSuchObject, noSuchInstance, endOfMibView): no text.</summary>
    internal class NullValue : AsnType
    {
        /// <summary>
        /// In this stub, one internal class with the tag as its only difference covers what the
        /// library splits into the separate Null, NoSuchObject, NoSuchInstance and EndOfMibView
        /// classes, so callers can tell these cases apart only by Type.
        /// </summary>
        internal NullValue(byte type = NULL)
        {
            Type = type;
        }

        internal override byte[] Content()
        {
            return new byte[0];
        }

        public override string ToString()
        {
            return string.Empty;
        }
    }

    public static class SnmpConstants
    {
        internal const byte SMI_NOSUCHOBJECT = 0x80;
        internal const byte SMI_NOSUCHINSTANCE = 0x81;
        public const byte SMI_ENDOFMIBVIEW = 0x82;

        public static string GetTypeName(byte type)
        {
            switch (type)
            {
                case AsnType.INTEGER: return "Integer32";
                case AsnType.OCTETSTRING: return "OctetString";
                case AsnType.NULL: return "Null";
                case AsnType.OBJECTID: return "ObjectId";
                case AsnType.IPADDRESS: return "IPAddress";
                case AsnType.COUNTER32: return "Counter32";
                case AsnType.GAUGE32: return "Gauge32";
                case AsnType.TIMETICKS: return "TimeTicks";
                case AsnType.OPAQUE: return "Opaque";
                case AsnType.COUNTER64: return "Counter64";
                case SMI_NOSUCHOBJECT: return "NoSuchObject";
                case SMI_NOSUCHINSTANCE: return "NoSuchInstance";
                case SMI_ENDOFMIBVIEW: return "EndOfMibView";
            }
            return "Unknown";
        }
    }

    /// <summary>BER (X.690) encoding helpers and a reader over a received datagram.</summary>
    internal static class Ber
    {
        internal static byte[] Tlv(byte tag, params byte[][] parts)
        {
            int len = parts.Sum(p => p.Length);
            List<byte> buf = new List<byte>(len + 6) { tag };
            buf.AddRange(Length(len));
            foreach (byte[] p in parts)
            {
                buf.AddRange(p);
            }
            return buf.ToArray();
        }

        internal static byte[] Length(int len)
        {
            if (len < 0x80)
            {
                return new[] { (byte)len };
            }
            byte[] n = BitConverter.GetBytes(len).Reverse().SkipWhile(b => b == 0).ToArray();
            return new[] { (byte)(0x80 | n.Length) }.Concat(n).ToArray();
        }

        /// <summary>Bytes a TLV header takes in front of content of this length.</summary>
        internal static int HeaderSize(int len)
        {
            return 1 + Length(len).Length;
        }

        internal static byte[] Signed(long v)
        {
            List<byte> b = new List<byte>();
            do
            {
                b.Insert(0, (byte)v);
                v >>= 8;
            } while (!((v == 0 && (b[0] & 0x80) == 0) || (v == -1 && (b[0] & 0x80) != 0)));
            return b.ToArray();
        }

        internal static byte[] UnsignedBytes(ulong v)
        {
            List<byte> b = new List<byte>();
            do
            {
                b.Insert(0, (byte)v);
                v >>= 8;
            } while (v != 0);
            if ((b[0] & 0x80) != 0)
            {
                b.Insert(0, 0);
            }
            return b.ToArray();
        }

        internal static byte[] Int(long v)
        {
            return Tlv(AsnType.INTEGER, Signed(v));
        }

        internal static byte[] Octets(byte[] v)
        {
            return Tlv(AsnType.OCTETSTRING, v);
        }

        internal static void Base128(List<byte> buf, uint v)
        {
            int at = buf.Count;
            buf.Add((byte)(v & 0x7F));
            while ((v >>= 7) != 0)
            {
                buf.Insert(at, (byte)(0x80 | (v & 0x7F)));
            }
        }

        internal static AsnType Value(byte tag, byte[] b, int start, int len)
        {
            byte[] content = new byte[len];
            Array.Copy(b, start, content, 0, len);
            switch (tag)
            {
                case AsnType.INTEGER:
                    return new Integer32((int)ToSigned(content));
                case AsnType.OBJECTID:
                    return Oid.FromContent(b, start, len);
                case AsnType.IPADDRESS:
                    return new IpAddress(content);
                case AsnType.COUNTER32:
                case AsnType.GAUGE32:
                case AsnType.TIMETICKS:
                case AsnType.COUNTER64:
                case 0x47:
                    return new Unsigned(tag, content.Aggregate(0UL, (a, x) => (a << 8) | x));
                case AsnType.NULL:
                case SnmpConstants.SMI_NOSUCHOBJECT:
                case SnmpConstants.SMI_NOSUCHINSTANCE:
                case SnmpConstants.SMI_ENDOFMIBVIEW:
                    return new NullValue(tag);
            }
            // Every tag not listed above, Opaque included, decodes here to an OctetString that
            // keeps the received tag as its Type, whereas the library gives Opaque a class of its
            // own.
            return new OctetString(content, tag);
        }

        internal static long ToSigned(byte[] content)
        {
            long v = content.Length > 0 && (content[0] & 0x80) != 0 ? -1 : 0;
            foreach (byte x in content)
            {
                v = (v << 8) | x;
            }
            return v;
        }
    }

    /// <summary>Reads the TLVs of one constructed value (or of a whole datagram) in order.</summary>
    internal class BerReader
    {
        internal readonly byte[] Data;
        internal int Pos;
        readonly int end;

        internal BerReader(byte[] data, int start, int end)
        {
            Data = data;
            Pos = start;
            this.end = end;
        }

        internal bool More
        {
            get { return Pos < end; }
        }

        /// <summary>Reads one TLV header; returns the tag, leaves start and length of its content.</summary>
        internal byte Next(out int start, out int len)
        {
            if (Pos + 2 > end)
            {
                throw new InvalidDataException("Truncated SNMP message.");
            }
            byte tag = Data[Pos++];
            len = Data[Pos++];
            if ((len & 0x80) != 0)
            {
                int n = len & 0x7F;
                if (n == 0 || n > 4 || Pos + n > end)
                {
                    throw new InvalidDataException("Bad BER length.");
                }
                len = 0;
                for (int i = 0; i < n; i++)
                {
                    len = (len << 8) | Data[Pos++];
                }
            }
            if (len < 0 || Pos + len > end)
            {
                throw new InvalidDataException("Truncated SNMP message.");
            }
            start = Pos;
            Pos += len;
            return tag;
        }

        /// <summary>Reader over the content of the next TLV, which must carry the given tag.</summary>
        internal BerReader Enter(byte expected)
        {
            int start, len;
            if (Next(out start, out len) != expected)
            {
                throw new InvalidDataException("Unexpected BER tag.");
            }
            return new BerReader(Data, start, start + len);
        }

        internal long ReadInt()
        {
            int start, len;
            if (Next(out start, out len) != AsnType.INTEGER)
            {
                throw new InvalidDataException("INTEGER expected.");
            }
            byte[] c = new byte[len];
            Array.Copy(Data, start, c, 0, len);
            return Ber.ToSigned(c);
        }

        internal byte[] ReadOctets()
        {
            int start, len;
            if (Next(out start, out len) != AsnType.OCTETSTRING)
            {
                throw new InvalidDataException("OCTET STRING expected.");
            }
            byte[] c = new byte[len];
            Array.Copy(Data, start, c, 0, len);
            return c;
        }

        internal AsnType ReadValue()
        {
            int start, len;
            byte tag = Next(out start, out len);
            return Ber.Value(tag, Data, start, len);
        }
    }
}
