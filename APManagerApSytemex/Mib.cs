/*
 * Converts SNMP varbind lists into typed values for an access point, and maps the on/off flag to
 * and from its MIB integer. Each lookup takes the first varbind whose OID text contains the given
 * OID as a substring, so a short OID can match a longer one listed earlier. On failure the helpers
 * write the AP address and OID to the console and return a fallback instead of throwing: 1 for
 * integers, string.Empty for strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace APManagerApSytemex
{
    public partial class Mib
    {
        #region 列挙型変換

        public static ApItem.FunctionEnabled FlagFromMib(int flag)
        {
            // Only 1 gives ENABLED; any other number, such as 0 or 2, gives DISABLED.
            return flag == 1 ? ApItem.FunctionEnabled.ENABLED : ApItem.FunctionEnabled.DISABLED;
        }

        public static int FlagToMib(ApItem.FunctionEnabled enabled)
        {
            // Any value other than ENABLED becomes 2, so ENABLED and DISABLED both survive a round
            // trip through FlagFromMib.
            return enabled == ApItem.FunctionEnabled.ENABLED ? 1 : 2;
        }

        private static bool OidIsExist(List<SnmpSharpNet.Vb> vbs, string oid)
        {
            return vbs.FindIndex(x => x.Oid.ToString().Contains(oid)) != -1;
        }

        private static int OidToInteger(ApItem ap, List<SnmpSharpNet.Vb> vbs, string oid)
        {
            var i = vbs.FindIndex(x => x.Oid.ToString().Contains(oid));
            if (i != -1)
            {
                // TryParse overwrites this starting value, setting 0 on failure, so the fallback
                // comes from the final return.
                var ret = 1;
                if (Int32.TryParse(vbs[i].Value.ToString(), out ret))
                {
                    return ret;
                }
                else
                {
                    Console.WriteLine(String.Format("{0}: Convert to integer failed. {1}", ap.IPAddressString, oid));
                }
            }
            else
            {
                Console.WriteLine(String.Format("{0}: Convert to integer(oid not found) failed. {1}", ap.IPAddressString, oid));
            }
            // Both a missing OID and an unparsable value end here, so a caller can't tell a real 1
            // from a failure.
            return 1;
        }

        /// <summary>
        /// Reads the first varbind whose OID contains the given OID as an integer and maps it to
        /// enum T, which must be an enum type. When the OID is missing, the value is not an
        /// integer, or the number is not a defined member, it logs and returns (T)1, which is not
        /// a member of every T (TxPower has no 1).
        /// </summary>
        private static T OidToEnum<T>(ApItem ap, List<SnmpSharpNet.Vb> vbs, string oid)
        {
            var t = typeof(T);
            var i = vbs.FindIndex(x => x.Oid.ToString().Contains(oid));
            if (i != -1)
            {
                var ret = -1;
                if (Int32.TryParse(vbs[i].Value.ToString(), out ret))
                {
                    if (t.IsEnumDefined(ret))
                    {
                        return (T)Enum.ToObject(t, ret);
                    }
                    else
                    {
                        Console.WriteLine(String.Format("{0}: Convert to Enum failed {1}:{2}", ap.IPAddressString, oid, ret));
                    }
                }
                else
                {
                    Console.WriteLine(String.Format("{0}: Convert to Enum(toInt) failed {1}:{2}", ap.IPAddressString, oid, vbs[i].Value.ToString()));
                }
            }
            else
            {
                Console.WriteLine(String.Format("{0}: Convert to Enum(oid not found) failed {1}", ap.IPAddressString, oid));
            }
            return (T)Enum.ToObject(t, 1);
        }

        private static string OidToString(ApItem ap, List<SnmpSharpNet.Vb> vbs, string oid)
        {
            var i = vbs.FindIndex(x => x.Oid.ToString().Contains(oid));
            if (i != -1)
            {
                // The value's text is returned unchanged, with no trimming or parsing.
                return vbs[i].Value.ToString();
            }
            Console.WriteLine(String.Format("{0}: Convert to string(oid not found) failed. {1}", ap.IPAddressString, oid));
            return string.Empty;
        }

        #endregion
    }
}
