/*
 * Turns SNMP varbind lists read from an access point into fields on an ApItem, its SsidItems and a
 * WDSParameter. Most readers search the list by OID, using exact matches, "Contains" or a suffix,
 * so the order of entries in the list rarely matters. The client reader is the exception: it pairs
 * table columns by their position. Missing entries usually leave a default in place (an empty
 * string, MinValue, zero or a fixed enum) rather than raising an error. The ApItem is passed by
 * ref and filled in place. Lists such as station lists, history and neighbours are cleared first,
 * so each read replaces the previous result instead of adding to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SnmpSharpNet;

namespace APManagerApSytemex
{
    public partial class Mib
    {

        /// <summary>
        /// Builds one StationItem per client row and files it under the SSID with the same name and
        /// band. Rows are aligned by position: the MAC column sets the row count, and entry N of
        /// every other column is taken to belong to client N. So each column list must have at
        /// least as many entries as the MAC list, and the columns must be in the same row order.
        /// Clients whose SSID and band match no SsidItem are dropped.
        /// </summary>
        public static void SytemexToApItemClient(List<Vb> vbs, ref ApItem ap)
        {

            // Station lists are replaced rather than appended to, so clients from an earlier poll
            // do not pile up. An SSID that has no current clients ends with an empty list.
            foreach (SsidItem si in ap.SsidList)
            {
                si.StationList = new List<StationItem>();
            }

            List<Vb> macAddressVbs = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.CLIENTINFORMATION_MAC));
            List<Vb> frequencyVbs = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.CLIENTINFORMATION_BANDTYPE));

            // The number of MAC entries alone decides how many clients are created. Extra entries
            // in the other columns are ignored.
            StationItem[] stationItems = new StationItem[macAddressVbs.Count];

            List<Vb> connectionTimeVbs = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.CLIENTINFORMATION_CONNECTIONTIME));
            List<Vb> connectionStartVbs = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.CLIENTINFORMATION_TIMESTAMP));
            List<Vb> ipAddressVbs = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.CLIENTINFORMATION_IP));
            List<Vb> ssidVbs = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.CLIENTINFORMATION_SSID));

            for (int index = 0; index < stationItems.Length; index++)
            {
                stationItems[index] = new StationItem();
                stationItems[index].MacAddressString = macAddressVbs[index].Value.ToString();

                // On firmware older than the first phase, connection time and start date are not
                // read. MinValue is used for both to mark them as unavailable.
                if (ap.VersionCheckValue < FirmwareVersion.BEFORE_PHASE1)
                {
                    stationItems[index].ConnectionTime = TimeSpan.MinValue;
                    stationItems[index].ConnectionStartDate = DateTime.MinValue;
                }
                else
                {
                    stationItems[index].ConnectionTime = ConvetToTimeSpan(connectionTimeVbs[index].Value.ToString());
                    // A timestamp Convert.ToDateTime cannot parse gives the current time, as in
                    // the full read.
                    try
                    {
                        stationItems[index].ConnectionStartDate = Convert.ToDateTime(connectionStartVbs[index].Value.ToString());
                    }
                    catch (FormatException ex)
                    {
                        stationItems[index].ConnectionStartDate = DateTime.Now;
                        Console.WriteLine(ex.Message + ":" + ap.IPAddressString + ":" + connectionStartVbs[index].Value.ToString());
                    }
                }

                // Client IP addresses are read only from the second-phase firmware onward. Older
                // firmware gets the dashed placeholder shown instead.
                if (ap.VersionCheckValue >= FirmwareVersion.AFTER_PHASE2)
                {
                    stationItems[index].ipAddressString = ipAddressVbs[index].Value.ToString();
                }
                else
                {
                    stationItems[index].ipAddressString = "-----";
                }

                stationItems[index].Ssid = ssidVbs[index].Value.ToString();
            }

            for (int index = 0; index < stationItems.Length; index++)
            {
                // A client with an empty SSID is left out of every station list.
                if (stationItems[index].Ssid != "")
                {
                    try
                    {

                        SsidItem.Frequency freq;
                        // The band is read at the client's position, as the other columns are.
                        // Only the band codes 2, 5 and 6 are recognised. Any other code skips the
                        // client. A non-numeric code raises FormatException, which the catch below
                        // swallows so the remaining clients are still processed.
                        int freqencyType = Convert.ToInt32(frequencyVbs[index].Value.ToString());
                        if (freqencyType == 2)
                        {
                            freq = SsidItem.Frequency.FREQUENCY_2;
                        }
                        else if (freqencyType == 5)
                        {
                            freq = SsidItem.Frequency.FREQUENCY_5;
                        }
                        else if (freqencyType == 6)
                        {
                            freq = SsidItem.Frequency.FREQUENCY_6;
                        }
                        else
                        {
                            continue;
                        }

                        // The lookup must match both name and band, because the same SSID name can
                        // exist on several bands. For example, a client on "Office" with band code
                        // 5 goes only to the 5 GHz "Office" entry.
                        int ssidIndex = ap.SsidList.FindIndex(x => x.Ssid == stationItems[index].Ssid && x.freq == freq);
                        if (ssidIndex >= 0)
                        {
                            ap.SsidList[ssidIndex].StationList.Add(stationItems[index]);
                        }
                    }
                    catch (FormatException)
                    {
                    }
                    finally { }
                }

            }
        }

        /// <summary>
        /// Copies the local MAC address of each WDS interface from the interface table. Interface
        /// indexes 35, 43, 51 and 81 are used for the 2.4 GHz, 5 GHz, 6 GHz and MLO WDS links.
        /// These are the same numbers GetWdsParam uses as OID suffixes. Nothing is written when WDS
        /// is unsupported, and a missing entry leaves the earlier value untouched.
        /// </summary>
        public static void IfPhysAddressToApItem(List<Vb> vbs, ref ApItem ap)
        {
            if (ap.IsWDSSupport == true)
            {
                // The 2.4 GHz WDS address is read whenever WDS is supported. The other bands are
                // also gated by their own support flags.
                int foundIndex = vbs.FindIndex(x => x.Oid.ToString() == GetInterfaceOid(InterfaceOid.IF_PHYS_ADDRESS, 35));
                if (foundIndex >= 0)
                {
                    ap.WDS2.LocalMACAddress = vbs[foundIndex].Value.ToString();
                }

                if (ap.IsWireless5GHzSupport == true)
                {
                    foundIndex = vbs.FindIndex(x => x.Oid.ToString() == GetInterfaceOid(InterfaceOid.IF_PHYS_ADDRESS, 43));
                    if (foundIndex >= 0)
                    {
                        ap.WDS5.LocalMACAddress = vbs[foundIndex].Value.ToString();
                    }
                }

                if (ap.IsWireless6GHzSupport == true)
                {
                    foundIndex = vbs.FindIndex(x => x.Oid.ToString() == GetInterfaceOid(InterfaceOid.IF_PHYS_ADDRESS, 51));
                    if (foundIndex >= 0)
                    {
                        ap.WDS6.LocalMACAddress = vbs[foundIndex].Value.ToString();
                    }
                }

                if (ap.IsMLOSupport == true)
                {
                    foundIndex = vbs.FindIndex(x => x.Oid.ToString() == GetInterfaceOid(InterfaceOid.IF_PHYS_ADDRESS, 81));
                    if (foundIndex >= 0)
                    {
                        ap.WDSMLO.LocalMACAddress = vbs[foundIndex].Value.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Fills packet and error counters for each SSID from the interface table, using the SSID's
        /// ifNumber as the interface index. Each counter is looked up separately, and a missing one
        /// keeps its previous value.
        /// </summary>
        public static void InterfaceToApItem(List<Vb> vbs, ref ApItem ap)
        {
            for (int i = 0; i < ap.SsidList.Count; i++)
            {
                int ifIndex = ap.SsidList[i].ifNumber;
                int foundIndex;

                // The unicast count is assigned before the non-unicast count is added, so the
                // total is rebuilt on every read. For example, 100 unicast and 7 non-unicast give
                // 107. If the unicast entry is missing, the non-unicast value is added to whatever
                // total was there before.
                foundIndex = vbs.FindIndex(x => x.Oid.ToString() == GetInterfaceOid(InterfaceOid.IF_INUCASTPKTS, ifIndex));
                if (foundIndex >= 0)
                {
                    ap.SsidList[i].in_packet_count = Convert.ToInt64(vbs[foundIndex].Value.ToString());
                }

                foundIndex = vbs.FindIndex(x => x.Oid.ToString() == GetInterfaceOid(InterfaceOid.IF_INNUCASTPKTS, ifIndex));
                if (foundIndex >= 0)
                {
                    ap.SsidList[i].in_packet_count += Convert.ToInt64(vbs[foundIndex].Value.ToString());
                }

                foundIndex = vbs.FindIndex(x => x.Oid.ToString() == GetInterfaceOid(InterfaceOid.IF_OUTUCASTPKTS, ifIndex));
                if (foundIndex >= 0)
                {
                    ap.SsidList[i].out_packet_count = Convert.ToInt64(vbs[foundIndex].Value.ToString());
                }

                foundIndex = vbs.FindIndex(x => x.Oid.ToString() == GetInterfaceOid(InterfaceOid.IF_OUTNUCASTPKTS, ifIndex));
                if (foundIndex >= 0)
                {
                    ap.SsidList[i].out_packet_count += Convert.ToInt64(vbs[foundIndex].Value.ToString());
                }

                foundIndex = vbs.FindIndex(x => x.Oid.ToString() == GetInterfaceOid(InterfaceOid.IF_INERRORS, ifIndex));
                if (foundIndex >= 0)
                {
                    ap.SsidList[i].in_error_packet_count = Convert.ToInt64(vbs[foundIndex].Value.ToString());
                }

                foundIndex = vbs.FindIndex(x => x.Oid.ToString() == GetInterfaceOid(InterfaceOid.IF_OUTERRORS, ifIndex));
                if (foundIndex >= 0)
                {
                    ap.SsidList[i].out_error_packet_count = Convert.ToInt64(vbs[foundIndex].Value.ToString());
                }
            }
        }

        /// <summary>
        /// Reads the connect/disconnect history table for one band into ap.ConnDisconnHistory. Each
        /// row has six columns. It stops at the first row whose first column is missing, and never
        /// reads more than 500 rows.
        /// </summary>
        public static void ConnDisconnHistoryToApItem(List<Vb> vbs, ref ApItem ap, SsidItem.Frequency freq)
        {
            // The history is cleared first, so a read for one band replaces any history left from
            // another band.
            ap.ConnDisconnHistory.Clear();

            // The band is encoded as an extra OID component: 4 for 2.4 GHz, 3 for 5 GHz and 2 for
            // 6 GHz. Any other frequency, such as MLO, leaves it empty, and then the row number
            // follows the column number directly.
            string lastDigit = string.Empty;
            if (freq == SsidItem.Frequency.FREQUENCY_2)
            {
                lastDigit = "4.";
            }
            else if (freq == SsidItem.Frequency.FREQUENCY_5)
            {
                lastDigit = "3.";
            }
            else if (freq == SsidItem.Frequency.FREQUENCY_6)
            {
                lastDigit = "2.";
            }

            string tableOid = SytemexOid.WIRELESSMODE_DETAIL_CONN_DISCONN_HISTORY;
            List<string> fmtOids = new List<string>();
            // Builds one prefix per column, 1 to 6. For example, column 1 on 2.4 GHz is the table
            // OID plus ".2.1.1.4.", and row 3 of it adds "3".
            for (int i = 1; i < 7; i++)
            {
                fmtOids.Add(tableOid + ".2.1." + i.ToString() + "." + lastDigit);
            }

            for (int i = 1; i <= 500; i++)
            {
                string key = fmtOids[0] + i.ToString();
                // Row numbers are assumed to be contiguous from 1. A gap in column 1 ends the
                // read, even if later rows exist.
                if (OidIsExist(vbs, key) == false)
                {
                    break;
                }

                // The six values are passed to ConnDisconnHistoryItem in column order, and that
                // order is what its constructor receives.
                string[] val = new string[6];
                for (int j = 0; j < fmtOids.Count; j++)
                {
                    key = fmtOids[j] + i.ToString();
                    val[j] = OidToString(ap, vbs, key);
                }
                ap.ConnDisconnHistory.Add(new ConnDisconnHistoryItem(val));
            }
        }

        /// <summary>
        /// Works the same way as the history reader, but on the neighbour AP table. It uses three
        /// columns and reads at most 50 rows into ap.NeighborAp, clearing it first.
        /// </summary>
        public static void NeighborApInformationToApItem(List<Vb> vbs, ref ApItem ap, SsidItem.Frequency freq)
        {
            ap.NeighborAp.Clear();

            string lastDigit = string.Empty;
            if (freq == SsidItem.Frequency.FREQUENCY_2)
            {
                lastDigit = "4.";
            }
            else if (freq == SsidItem.Frequency.FREQUENCY_5)
            {
                lastDigit = "3.";
            }
            else if (freq == SsidItem.Frequency.FREQUENCY_6)
            {
                lastDigit = "2.";
            }

            string tableOid = SytemexOid.WIRELESSMODE_DETAIL_NEIGHBOR_AP;
            List<string> fmtOids = new List<string>();
            for (int i = 1; i < 4; i++)
            {
                fmtOids.Add(tableOid + ".2.1." + i.ToString() + "." + lastDigit);
            }

            for (int i = 1; i <= 50; i++)
            {
                string key = fmtOids[0] + i.ToString();
                if (OidIsExist(vbs, key) == false)
                {
                    break;
                }

                string[] val = new string[3];
                for (int j = 0; j < fmtOids.Count; j++)
                {
                    key = fmtOids[j] + i.ToString();
                    val[j] = OidToString(ap, vbs, key);
                }
                ap.NeighborAp.Add(new NeighborApItem(val));
            }

        }

        /// <summary>
        /// Returns the physical address of interface index 1, or an empty string if the list has no
        /// such entry.
        /// </summary>
        public static string InterfaceToMacAddress(List<Vb> vbs)
        {
            string retString = string.Empty;

            int foundIndex = vbs.FindIndex(x => x.Oid.ToString() == GetInterfaceOid(InterfaceOid.IF_PHYS_ADDRESS, 1));
            if (foundIndex >= 0)
            {
                retString = vbs[foundIndex].Value.ToString();
            }

            return retString;
        }

        /// <summary>
        /// Only the value is used. The OID of the varbind is not checked, so the caller must pass
        /// the product name entry.
        /// </summary>
        public static string SystemToProductName(Vb vb)
        {
            return vb.Value.ToString();
        }

        /// <summary>
        /// Reads the sysName and sysLocation scalars at instance ".0". Missing values are set to
        /// empty strings rather than left as they were, so a stale name or location does not
        /// survive a read.
        /// </summary>
        public static void SystemToApItem(List<Vb> vbs, ref ApItem ap)
        {
            int foundIndex = vbs.FindIndex(x => x.Oid.ToString() == SystemOid.SYS_NAME + ".0");
            if (foundIndex >= 0)
            {
                ap.Name = vbs[foundIndex].Value.ToString();
            }
            else
            {
                ap.Name = string.Empty;
            }

            foundIndex = vbs.FindIndex(x => x.Oid.ToString() == SystemOid.SYS_LOCATION + ".0");
            if (foundIndex >= 0)
            {
                ap.SysLocation = vbs[foundIndex].Value.ToString();
            }
            else
            {
                ap.SysLocation = string.Empty;
            }
        }

        /// <summary>
        /// Maps the authentication type and WPA type codes to SsidItem.Auth. Auth types 1, 2 and 5
        /// decide the result alone. Any other auth type falls through to the WPA type, and codes
        /// outside 1 to 6 give UNDEFINED. For example, (3, 5) gives WPA2_PSK.
        /// </summary>
        public static SsidItem.Auth GetAuth(int authType, int wpaType)
        {
            switch (authType)
            {
                case 1:
                    return SsidItem.Auth.NONE;

                case 2:
                    return SsidItem.Auth.WEP;

                case 5:
                    return SsidItem.Auth.IEEE802;

                default:
                    switch (wpaType)
                    {
                        case 1:
                            return SsidItem.Auth.WPA_EAP;

                        case 2:
                            return SsidItem.Auth.WPA2_EAP;

                        case 3:
                            return SsidItem.Auth.WPA_MIX_EAP;

                        case 4:
                            return SsidItem.Auth.WPA_PSK;

                        case 5:
                            return SsidItem.Auth.WPA2_PSK;

                        case 6:
                            return SsidItem.Auth.WPA_MIX_PSK;

                        default:
                            return SsidItem.Auth.UNDEFINED;
                    }
            }
        }

        /// <summary>
        /// Works like GetAuth, but also handles WPA3 codes 7 to 13 and auth type 6. Auth type 6
        /// means ENHANCED_OPEN only when is6G is true. On other bands it breaks out and is decided
        /// by the WPA type, like any unlisted auth type. For example, (6, 10, false) gives
        /// WPA3_PSK.
        /// </summary>
        public static SsidItem.Auth GetWPA3supportAuth(int authType, int wpaType, bool is6G)
        {
            switch (authType)
            {
                case 1:
                    return SsidItem.Auth.NONE;

                case 2:
                    return SsidItem.Auth.WEP;

                case 5:
                    return SsidItem.Auth.IEEE802;
                case 6:
                    if (is6G == true)
                    {
                        return SsidItem.Auth.ENHANCED_OPEN;
                    }
                    break;
            }
            switch (wpaType)
            {
                case 1:
                    return SsidItem.Auth.WPA_EAP;

                case 2:
                    return SsidItem.Auth.WPA2_EAP;

                case 3:
                    return SsidItem.Auth.WPA_MIX_EAP;

                case 4:
                    return SsidItem.Auth.WPA_PSK;

                case 5:
                    return SsidItem.Auth.WPA2_PSK;

                case 6:
                    return SsidItem.Auth.WPA_MIX_PSK;

                case 7:
                    return SsidItem.Auth.WPA3_EAP192;
                case 8:
                    return SsidItem.Auth.WPA3_EAP;
                case 9:
                    return SsidItem.Auth.WPA2_3_MIX_EAP;
                case 10:
                    return SsidItem.Auth.WPA3_PSK;
                case 11:
                    return SsidItem.Auth.WPA2_3_MIX_PSK;
                case 12:
                    return SsidItem.Auth.TRANSITION_ON;
                case 13:
                    return SsidItem.Auth.TRANSITION_OFF;
                default:
                    return SsidItem.Auth.UNDEFINED;
            }
        }

        /// <summary>
        /// Collects the indexes of SSID rows whose name is empty. The index comes from the OID: the
        /// SSID name column prefix and every dot are removed, and the remaining digits are parsed.
        /// For example, prefix plus ".3" gives 3. The suffix is expected to be a single number, so
        /// a suffix such as ".1.2" would come out as 12.
        /// </summary>
        public static List<int> GetEmptySsidIndexes(List<Vb> ssidNames)
        {
            List<int> ret = new List<int>();
            for (int i = 0; i < ssidNames.Count; i++)
            {
                if (ssidNames[i].Value.ToString() == "")
                {
                    string indexStr = ssidNames[i].Oid.ToString().Replace(SytemexOid.SSIDINFORMAITON_NAME, "").Replace(".", "");
                    // Convert.ToInt32 throws FormatException if anything other than digits remains
                    // after the removal.
                    ret.Add(Convert.ToInt32(indexStr));
                }
            }
            return ret;
        }

        /// <summary>
        /// Removes the entries for the given row indexes from one column, matching oid plus the
        /// index exactly. ret refers to the same List object as vbs, so the caller's list is
        /// changed and then returned.
        /// </summary>
        public static List<Vb> RemoveIllegalSSID(string oid, List<Vb> vbs, List<int> ignores)
        {
            List<Vb> ret = vbs;

            for (int i = 0; i < ignores.Count; i++)
            {
                // The index is appended with no separator. The oid passed in must therefore
                // already end where the index starts.
                string remove = oid + ignores[i].ToString();
                ret.RemoveAll(x => x.Oid.ToString() == remove);
            }
            return ret;
        }

        /// <summary>
        /// Parses a five-part duration string into a TimeSpan by removing the unit letters and
        /// splitting on spaces. For example, "1d 2h 3m 4s 5ms" becomes "1 2 3 4 5", which is 1 day,
        /// 2 hours, 3 minutes, 4 seconds and 5 milliseconds. Because "m" and "s" are removed before
        /// "ms", "5ms" is already reduced to "5" when its turn comes.
        /// </summary>
        private static TimeSpan ConvetToTimeSpan(string timeTicks)
        {
            string[] strSpan = timeTicks
                .Replace("d", "")
                .Replace("h", "")
                .Replace("m", "")
                .Replace("s", "")
                .Replace("ms", "")
                .Split(' ');

            // Any other number of parts gives a zero TimeSpan instead of an error. A non-numeric
            // part still throws when converted.
            if (strSpan.Length != 5) return new TimeSpan();

            int days = Convert.ToInt32(strSpan[0]);
            int hours = Convert.ToInt32(strSpan[1]);
            int minums = Convert.ToInt32(strSpan[2]);
            int second = Convert.ToInt32(strSpan[3]);
            int milseconds = Convert.ToInt32(strSpan[4]);

            return new TimeSpan(days, hours, minums, second, milseconds);
        }

        /// <summary>
        /// The index is appended directly, with no separator added here.
        /// </summary>
        private static string GetInterfaceOid(string oid, int index)
        {
            return oid + index.ToString();
        }

        /// <summary>
        /// Turns a column of varbinds into an array indexed by row. The last OID component is the
        /// row number, and row N is stored at position N-1. The array length is the largest row
        /// number, and rows that are absent stay null. For example, rows .1 and .3 give [v1, null,
        /// v3]. A row number of 0 is skipped, and an empty list gives an empty array.
        /// </summary>
        private static string[] GetMacOid(List<Vb> vblist)
        {
            string[] ret = new string[0];
            int count = vblist.Count;
            if (count > 0)
            {
                int[] indices = new int[count];
                string[] values = new string[count];
                uint max_index = 0;
                foreach (var c in vblist.Select((v, i) => new { v, i }))
                {
                    string[] parse = c.v.Oid.ToString().Split('.');
                    // int.Parse throws if the last OID component is not numeric.
                    int index = int.Parse(parse[parse.Length - 1]);
                    if (index > max_index)
                    {
                        max_index = (uint)index;
                    }
                    indices[c.i] = index;
                    values[c.i] = c.v.Value.ToString();
                }

                Array.Resize(ref ret, (int)max_index);
                for (uint i = 0; i < max_index; i++)
                {
                    ret[i] = null;
                }
                for (int i = 0; i < count; i++)
                {
                    int index = indices[i];
                    if (index > 0)
                    {
                        ret[index - 1] = values[i];
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Fills a WDSParameter for one band from the WDS MIB columns. Each setting is found by
        /// first collecting the entries whose OID contains the column OID, then taking the first
        /// one that ends in the band's interface suffix. Most settings fall back to a fixed default
        /// when absent. For several enum settings, an unknown numeric value leaves the field as it
        /// was.
        /// </summary>
        private static void GetWdsParam(SsidItem.Frequency frequency, List<Vb> vblist, ref WDSParameter param)
        {
            // The suffixes .35, .43, .51 and .81 are the same WDS interface indexes that
            // IfPhysAddressToApItem reads. An unknown frequency leaves freqId empty, and then
            // EndsWith matches the first entry of each column.
            string freqId = string.Empty;

            if (frequency == SsidItem.Frequency.FREQUENCY_2)
            {
                freqId = ".35";
            }
            else if (frequency == SsidItem.Frequency.FREQUENCY_5)
            {
                freqId = ".43";
            }
            else if (frequency == SsidItem.Frequency.FREQUENCY_6)
            {
                freqId = ".51";
            }
            else if (frequency == SsidItem.Frequency.FREQUENCY_MLO)
            {
                freqId = ".81";
            }

            List<Vb> wdsInformation;
            int foundIndex;
            int readInt;
            int readInterfaceType;

            wdsInformation = vblist.FindAll(x => x.Oid.ToString().Contains(SytemexOid.WDS_FUNCTIONALITY));
            foundIndex = wdsInformation.FindIndex(x => x.Oid.ToString().EndsWith(freqId) == true);
            if (foundIndex >= 0)
            {
                readInt = Convert.ToInt32(wdsInformation[foundIndex].Value.ToString());
                switch (readInt)
                {
                    // Only the four known functionality codes are copied. Any other value hits
                    // default and keeps the earlier Functionality. An absent entry forces
                    // Disabled.
                    case (int)WDSParameter.WDSFunctionality.Disabled:
                        param.Functionality = WDSParameter.WDSFunctionality.Disabled;
                        break;

                    case (int)WDSParameter.WDSFunctionality.WDSwithAP:
                        param.Functionality = WDSParameter.WDSFunctionality.WDSwithAP;
                        break;

                    case (int)WDSParameter.WDSFunctionality.DedicatedWDS:
                        param.Functionality = WDSParameter.WDSFunctionality.DedicatedWDS;
                        break;

                    case (int)WDSParameter.WDSFunctionality.Enable:
                        param.Functionality = WDSParameter.WDSFunctionality.Enable;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                param.Functionality = WDSParameter.WDSFunctionality.Disabled;
            }

            // The peer MAC map is rebuilt with keys 1 to 8, or 1 to 3 for MLO. Slots with no entry
            // for this band are simply absent from the map, not stored as empty strings.
            param.MACAddressMap.Clear();
            int max_index;
            if (frequency == SsidItem.Frequency.FREQUENCY_MLO)
            {
                max_index = 3;
            }
            else
            {
                max_index = 8;
            }
            for (int i = 1; i <= max_index; i++)
            {
                // The slot number is added to the column OID, as in WDS_MAC + ".2", before the
                // band suffix is matched.
                wdsInformation = vblist.FindAll(x => x.Oid.ToString().Contains(SytemexOid.WDS_MAC + string.Format(".{0}",i)));
                foundIndex = wdsInformation.FindIndex(x => x.Oid.ToString().EndsWith(freqId) == true);
                if (foundIndex >= 0)
                {
                    param.MACAddressMap[i] = wdsInformation[foundIndex].Value.ToString();
                }
            }

            wdsInformation = vblist.FindAll(x => x.Oid.ToString().Contains(SytemexOid.WDS_VLANMODE));
            foundIndex = wdsInformation.FindIndex(x => x.Oid.ToString().EndsWith(freqId) == true);
            if (foundIndex >= 0)
            {
                readInt = Convert.ToInt32(wdsInformation[foundIndex].Value.ToString());
                // Only the value 1 means VLAN mode. Every other value, and an absent entry, means
                // untagged port.
                if (readInt == 1)
                {
                    param.VLAN = WDSParameter.VLANMode.VLAN;
                }
                else
                {
                    param.VLAN = WDSParameter.VLANMode.UntaggedPort;
                }
            }
            else
            {
                param.VLAN = WDSParameter.VLANMode.UntaggedPort;
            }

            wdsInformation = vblist.FindAll(x => x.Oid.ToString().Contains(SytemexOid.WDS_VLANID));
            foundIndex = wdsInformation.FindIndex(x => x.Oid.ToString().EndsWith(freqId) == true);
            if (foundIndex >= 0)
            {
                readInt = Convert.ToInt32(wdsInformation[foundIndex].Value.ToString());
                param.VLANID = readInt;
            }
            else
            {
                // When the VLAN ID is missing, it defaults to 1.
                param.VLANID = 1;
            }

            wdsInformation = vblist.FindAll(x => x.Oid.ToString().Contains(SytemexOid.WDS_ENCRYPTION));
            foundIndex = wdsInformation.FindIndex(x => x.Oid.ToString().EndsWith(freqId) == true);
            if (foundIndex >= 0)
            {
                readInt = Convert.ToInt32(wdsInformation[foundIndex].Value.ToString());
                // Encryption codes 0, 1 and 2 map to NONE, AES and TKIP/AES mixed. Any other code
                // keeps the earlier value, and an absent entry gives NONE.
                switch (readInt)
                {
                    case 0:
                        param.Enc = WDSParameter.WDSEncryption.NONE;
                        break;

                    case 1:
                        param.Enc = WDSParameter.WDSEncryption.AES;
                        break;

                    case 2:
                        param.Enc = WDSParameter.WDSEncryption.TKIPAESMixed;
                        break;

                    default:
                        break;
                }
            }
            else
            {
                param.Enc = WDSParameter.WDSEncryption.NONE;
            }

            wdsInformation = vblist.FindAll(x => x.Oid.ToString().Contains(SytemexOid.WDS_PRESHAREDKEY));
            foundIndex = wdsInformation.FindIndex(x => x.Oid.ToString().EndsWith(freqId) == true);
            if (foundIndex >= 0)
            {
                param.PresharedKey = wdsInformation[foundIndex].Value.ToString();
            }
            else
            {
                param.PresharedKey = string.Empty;
            }

            wdsInformation = vblist.FindAll(x => x.Oid.ToString().Contains(SytemexOid.WDS_MODE));
            foundIndex = wdsInformation.FindIndex(x => x.Oid.ToString().EndsWith(freqId) == true);
            if (foundIndex >= 0)
            {
                // The mode value is parsed as a base-2 string, so "101" becomes 5. A string
                // containing digits other than 0 and 1 makes Convert throw FormatException.
                param.Mode = Convert.ToInt32(wdsInformation[foundIndex].Value.ToString(), 2);
            }
            else
            {
                param.Mode = 0;
            }

            wdsInformation = vblist.FindAll(x => x.Oid.ToString().Contains(SytemexOid.WDS_INTERFACE));
            foundIndex = wdsInformation.FindIndex(x => x.Oid.ToString().EndsWith(freqId) == true);
            if (foundIndex >= 0)
            {
                readInterfaceType = Convert.ToInt32(wdsInformation[foundIndex].Value.ToString());
                // Only the four known interface combinations are copied, and an unknown value
                // keeps the earlier setting. An absent entry defaults to IF_2G_5G.
                switch (readInterfaceType)
                {
                    case (int)WDSParameter.WDSInterface.IF_2G_5G:
                        param.Interface = WDSParameter.WDSInterface.IF_2G_5G;
                        break;

                    case (int)WDSParameter.WDSInterface.IF_2G_6G:
                        param.Interface = WDSParameter.WDSInterface.IF_2G_6G;
                        break;

                    case (int)WDSParameter.WDSInterface.IF_5G_6G:
                        param.Interface = WDSParameter.WDSInterface.IF_5G_6G;
                        break;

                    case (int)WDSParameter.WDSInterface.IF_2G_5G_6G:
                        param.Interface = WDSParameter.WDSInterface.IF_2G_5G_6G;
                        break;
                    
                    default:
                        break;
                }
            }
            else
            {
                param.Interface = WDSParameter.WDSInterface.IF_2G_5G;
            }

            // The station-side MAC map is rebuilt with one slot, or three slots for MLO, in the
            // same way as the peer MAC map.
            param.StaMACAddressMap.Clear();
            if (frequency == SsidItem.Frequency.FREQUENCY_MLO)
            {
                max_index = 3;
            }
            else
            {
                max_index = 1;
            }
            for (int i = 1; i <= max_index; i++)
            {
                wdsInformation = vblist.FindAll(x => x.Oid.ToString().Contains(SytemexOid.WDS_STAMAC + string.Format(".{0}", i)));
                foundIndex = wdsInformation.FindIndex(x => x.Oid.ToString().EndsWith(freqId) == true);
                if (foundIndex >= 0)
                {
                    param.StaMACAddressMap[i] = wdsInformation[foundIndex].Value.ToString();
                }
            }

            wdsInformation = vblist.FindAll(x => x.Oid.ToString().Contains(SytemexOid.WDS_AUTHTYPE));
            foundIndex = wdsInformation.FindIndex(x => x.Oid.ToString().EndsWith(freqId) == true);
            if (foundIndex >= 0)
            {
                readInt = Convert.ToInt32(wdsInformation[foundIndex].Value.ToString());
                // The numeric auth code is converted by WDSParameter.MibToEnum. When the entry is
                // absent, the default is WPA2Personal.
                param.Auth = WDSParameter.MibToEnum(readInt);
            }
            else
            {
                param.Auth = WDSParameter.WDSAuth.WPA2Personal;
            }

            wdsInformation = vblist.FindAll(x => x.Oid.ToString().Contains(SytemexOid.WDS_CHANNEL));
            foundIndex = wdsInformation.FindIndex(x => x.Oid.ToString().EndsWith(freqId) == true);
            if (foundIndex >= 0)
            {
                param.Channel = wdsInformation[foundIndex].Value.ToString();
            }
            else
            {
                param.Channel = string.Empty;
            }

            // Lists the current WDS connections. Each row is found through the connection MAC
            // column, and the OID text that follows that column's prefix is used as the row
            // suffix. Every other column of the same row is then looked up exactly as its column
            // OID plus that suffix.
            param.ConnectionList.Clear();
            List<Vb> macAddressVblist = vblist.FindAll(x => x.Oid.ToString().Contains(SytemexOid.WDSCONNINFORMATION_MAC));
            for (int i = 0; i < macAddressVblist.Count; i++)
            {
                string rowSuffix = macAddressVblist[i].Oid.ToString().Replace(SytemexOid.WDSCONNINFORMATION_MAC, "");
                WDSParameter.WDSConnectionItem wdsConnection = new WDSParameter.WDSConnectionItem();
                wdsConnection.MACAddress = macAddressVblist[i].Value.ToString();

                // A row is added only if its band type entry exists; rows without one are dropped.
                // Band codes 2, 5 and 6 keep the row only when they match the requested frequency,
                // so for MLO every row with those codes is skipped. Any other band code is kept
                // for every frequency.
                foundIndex = vblist.FindIndex(x => x.Oid.ToString() == SytemexOid.WDSCONNINFORMATION_BANDTYPE + rowSuffix);
                if (foundIndex >= 0)
                {
                    int wdsConnectionBand = Convert.ToInt32(vblist[foundIndex].Value.ToString());
                    if (wdsConnectionBand == 2)
                    {
                        if (frequency == SsidItem.Frequency.FREQUENCY_2)
                        {
                        }
                        else
                        {
                            continue;
                        }
                    }
                    else if (wdsConnectionBand == 5)
                    {
                        if (frequency == SsidItem.Frequency.FREQUENCY_5)
                        {
                        }
                        else
                        {
                            continue;
                        }
                    }
                    else if (wdsConnectionBand == 6)
                    {
                        if (frequency == SsidItem.Frequency.FREQUENCY_6)
                        {
                        }
                        else
                        {
                            continue;
                        }
                    }

                    foundIndex = vblist.FindIndex(x => x.Oid.ToString() == SytemexOid.WDSCONNINFORMATION_CONNECTIONTIME + rowSuffix);
                    if (foundIndex >= 0)
                    {
                        // The connection time uses the same five-part parsing as client connection
                        // times. If the entry is missing, the time is MinValue.
                        wdsConnection.ConnectionTime = ConvetToTimeSpan(vblist[foundIndex].Value.ToString());
                    }
                    else
                    {
                        wdsConnection.ConnectionTime = TimeSpan.MinValue;
                    }

                    foundIndex = vblist.FindIndex(x => x.Oid.ToString() == SytemexOid.WDSCONNINFORMATION_TIMESTAMP + rowSuffix);
                    if (foundIndex >= 0)
                    {
                        // Unlike the client reader, an unparsable timestamp here gives MinValue,
                        // not the current time. An absent timestamp also gives MinValue.
                        try
                        {
                            wdsConnection.ConnectionStartDate = Convert.ToDateTime(vblist[foundIndex].Value.ToString());
                        }
                        catch (FormatException)
                        {
                            wdsConnection.ConnectionStartDate = DateTime.MinValue;
                        }
                        finally { }
                    }
                    else
                    {
                        wdsConnection.ConnectionStartDate = DateTime.MinValue;
                    }

                    foundIndex = vblist.FindIndex(x => x.Oid.ToString() == SytemexOid.WDSCONNINFORMATION_SIGNAL + rowSuffix);
                    if (foundIndex >= 0)
                    {
                        // The signal value is converted with Convert.ToInt32, which throws on
                        // non-numeric text. An absent entry gives 0.
                        wdsConnection.Signal = Convert.ToInt32(vblist[foundIndex].Value.ToString());
                    }
                    else
                    {
                        wdsConnection.Signal = 0;
                    }

                    param.ConnectionList.Add(wdsConnection);
                }
            }
        }
    }
}
