/*
 * SNMP MIB-2 system group OID strings: the group root plus sysName and sysLocation.
 */
using System;

namespace APManagerApSytemex
{
    public class SystemOid
    {
        public static String ROOT = "1.3.6.1.2.1.1";
        public static String SYS_NAME = ROOT + ".5";
        public static String SYS_LOCATION = ROOT + ".6";
    }

}
