/*
 * Holds one SNMP item: the agent address, an OID, and an optional typed value. Each value-carrying
 * constructor records the value's Type in type and fills the matching one of int32, str or
 * ipAddress, so readers should check type before picking a field.
 */
using System;
using System.Net;
using SnmpSharpNet;

namespace APManagerApSytemex {
    public class SnmpData {
        public SNMP_RESULT result; 

        /// <summary>
        /// Leaves type null and sets no value field.
        /// </summary>
        public SnmpData(IPAddress agent_ip, string oid) {
            this.agent_ip = agent_ip;
            this.oid = oid;
            result = SNMP_RESULT.INI;
        }

        public SnmpData(IPAddress agent_ip, string oid, Int32 value) {
            this.agent_ip = agent_ip;
            this.oid = oid;
            this.type = typeof(Int32);
            this.int32 = value;
            result = SNMP_RESULT.INI;
        }

        public SnmpData(IPAddress agent_ip, string oid, string value) {
            this.agent_ip = agent_ip;
            this.oid = oid;
            this.type = typeof(String);
            this.str = value;
            result = SNMP_RESULT.INI;
        }

        /// <summary>
        /// Unlike the other constructors, this one does not set result; its default is INI
        /// anyway.
        /// </summary>
        public SnmpData(IPAddress agent_ip, string oid, IPAddress value) {
            this.agent_ip = agent_ip;
            this.oid = oid;
            this.type = typeof(IPAddress);
            this.ipAddress = value;
        }

        public IPAddress agent_ip { get; set; }
        public IPAddress ipAddress { get; set; }
        public string oid { get; set; }
        public Type type { get; set; }
        public Int32 int32 { get; set; }
        public string str { get; set; }

        /// <summary>
        /// No constructor sets err, so it stays null until assigned.
        /// </summary>
        public string err { get; set; }
    }
}
