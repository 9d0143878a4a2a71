// Stand-in for the SnmpSharpNet library (SNMP client the SNMP part is written against; no
// registry here serves it): variable bindings and PDUs. Only the members the SNMP part calls,
// plus what encoding and decoding need.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SnmpSharpNet
{
    public enum PduType : byte
    {
        Get = 0xA0,
        Response = 0xA2,
        Set = 0xA3,
        Trap = 0xA4,
        GetBulk = 0xA5,
        V2Trap = 0xA7,
        Report = 0xA8,
    }

    public class Vb
    {
        public Oid Oid { get; set; }
        public AsnType Value { get; set; }
    }

    public class VbCollection : IEnumerable<Vb>
    {
        List<Vb> list = new List<Vb>();

        /// <summary>Adds the OID with a Null value, as a Get or GetBulk request carries it.</summary>
        public void Add(string oid)
        {
            Add(new Oid(oid));
        }

        public void Add(Oid oid)
        {
            Add(oid, new NullValue());
        }

        public void Add(Oid oid, AsnType value)
        {
            list.Add(new Vb { Oid = oid, Value = value });
        }

        public void Clear()
        {
            list.Clear();
        }

        public int Count
        {
            get { return list.Count; }
        }

        public Vb this[int index]
        {
            get { return list[index]; }
        }

        public IEnumerator<Vb> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        internal void RemoveAt(int index)
        {
            list.RemoveAt(index);
        }
    }

    public class Pdu
    {
        static readonly Oid SysUpTime = new Oid("1.3.6.1.2.1.1.3.0");
        static readonly Oid SnmpTrapOid = new Oid("1.3.6.1.6.3.1.1.4.1.0");

        public Pdu(PduType type)
        {
            Type = type;
            VbList = new VbCollection();
        }

        public PduType Type { get; private set; }
        public VbCollection VbList { get; private set; }
        /// <summary>0 until a request is sent; the request then gives it an id.</summary>
        public int RequestId { get; set; }
        public int ErrorStatus { get; set; }
        public int ErrorIndex { get; set; }
        /// <summary>GetBulk: the error-status field on the wire.</summary>
        public int NonRepeaters { get; set; }
        /// <summary>GetBulk: the error-index field on the wire.</summary>
        public int MaxRepetitions { get; set; }
        /// <summary>V2Trap: the value of snmpTrapOID.0, which decoding takes out of VbList.</summary>
        public Oid TrapObjectID { get; private set; }

        public int VbCount
        {
            get { return VbList.Count; }
        }

        public Vb this[int index]
        {
            get { return VbList[index]; }
        }

        /// <summary>Clears the bindings, the error fields and the request id.</summary>
        public void Reset()
        {
            VbList.Clear();
            RequestId = 0;
            ErrorStatus = 0;
            ErrorIndex = 0;
        }

        internal byte[] Encode()
        {
            byte[][] vbs = VbList.Select(v => Ber.Tlv(AsnType.SEQUENCE, v.Oid.Encode(), v.Value.Encode())).ToArray();
            bool bulk = Type == PduType.GetBulk;
            return Ber.Tlv((byte)Type,
                Ber.Int(RequestId),
                Ber.Int(bulk ? NonRepeaters : ErrorStatus),
                Ber.Int(bulk ? MaxRepetitions : ErrorIndex),
                Ber.Tlv(AsnType.SEQUENCE, vbs));
        }

        internal static Pdu Decode(BerReader r)
        {
            int start, len;
            byte tag = r.Next(out start, out len);
            if (tag < 0xA0 || tag > 0xA8)
            {
                throw new InvalidDataException("PDU expected.");
            }
            Pdu pdu = new Pdu((PduType)tag);
            BerReader c = new BerReader(r.Data, start, start + len);
            if (pdu.Type == PduType.Trap)
            {
                // v1 trap: enterprise, agent-addr, generic-trap, specific-trap, time-stamp
                for (int i = 0; i < 5; i++)
                {
                    c.ReadValue();
                }
            }
            else
            {
                pdu.RequestId = (int)c.ReadInt();
                pdu.ErrorStatus = (int)c.ReadInt();
                pdu.ErrorIndex = (int)c.ReadInt();
            }
            BerReader list = c.Enter(AsnType.SEQUENCE);
            while (list.More)
            {
                BerReader vb = list.Enter(AsnType.SEQUENCE);
                Oid oid = vb.ReadValue() as Oid;
                if (oid == null)
                {
                    throw new InvalidDataException("Variable binding without an OID.");
                }
                pdu.VbList.Add(oid, vb.ReadValue());
            }
            if (pdu.Type == PduType.V2Trap)
            {
                // sysUpTime.0 and snmpTrapOID.0 lead a v2 trap; the rest are its own bindings.
                if (pdu.VbList.Count > 0 && pdu.VbList[0].Oid == SysUpTime)
                {
                    pdu.VbList.RemoveAt(0);
                }
                if (pdu.VbList.Count > 0 && pdu.VbList[0].Oid == SnmpTrapOid)
                {
                    pdu.TrapObjectID = pdu.VbList[0].Value as Oid;
                    pdu.VbList.RemoveAt(0);
                }
            }
            return pdu;
        }
    }
}
