/*
 * Copies the settings an access point reports over SNMP into the ApItem passed in, working from
 * one flat list of variable bindings. Each setting is found by comparing OID strings: an exact
 * match for scalars, and a substring or suffix match for table columns. The value is then parsed
 * with Convert.ToInt32 or ToString, usually mapped onto an enum, and often given an explicit
 * default when the binding is absent. Order matters: operation mode is read first and decides
 * whether the IP address and router blocks run. MaxSSID values are read before the SSID table is
 * filtered, and the SSID array built halfway down is reused to attach client stations and to sort
 * airtime-fairness rates by band. In the per-band wireless tables the last OID arc picks the band:
 * .2 feeds the 6 GHz properties, .3 the 5 GHz properties and .4 the 2.4 GHz properties.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using SnmpSharpNet;

namespace APManagerApSytemex
{
    public partial class Mib
    {
        #region for Sytemex OID

        /// <summary>
        /// Fills ap from vbs in one pass. The object is updated in place, so any field whose branch
        /// has neither a matching binding nor an explicit default keeps the value it held before
        /// the call. vbs and the collections inside ap (VLAN interface list, MAC filter lists, SSID
        /// and RADIUS structures) must be non-null, because they are cleared or indexed without
        /// checks. Most conversions use Convert.ToInt32 on the binding's text, so a non-numeric
        /// value where a number is expected throws out of the method; only the blocks that declare
        /// a catch absorb such errors.
        /// </summary>
        public static void SytemexToApItem(List<Vb> vbs, ref ApItem ap)
        {
            // Holds the result of FindIndex over the whole binding list, where -1 means no binding
            // with that OID exists. It is reused for every scalar lookup, so each use is preceded
            // by its own FindIndex.
            int tmpInt = -1;
            List<Vb> alVbVlanId;
            // Index into a filtered sub-list such as alVbMode, not into vbs. It is used with the
            // .2/.3/.4 suffix lookups that select the band.
            int tmpIndex = -1;
            List<Vb> alVbName, alVbMode, alVbWpaType, alVbKeyLength, alVbWepKeyType, alVbWepKey, alVbWpaEncryptType, alVbPskType;
            // Positions reported by GetEmptySsidIndexes for the SSID name column. The same list is
            // handed to RemoveIllegalSSID for every SSID column so that all columns are trimmed
            // against one set of positions.
            List<int> alEmptySsidIndex;
            // One SsidItem per SSID name binding that survives filtering. The array is later
            // copied into ap.SsidList and is also searched directly by the airtime-fairness rate
            // loops near the end.
            SsidItem[] info;
            // Interface numbers parsed from the SSID name OIDs, kept in the same order as alVbName
            // so that position i refers to the same SSID in both.
            List<int> alIfIndex;
            List<Vb> alVbIndex, alVbPsk, alVbAddAuth, alVbBroadcast, alVbSeparator, alVbMacRadiusType, alVbMacRadiusPassword, alVbKeyRenew, alVbLoadBalancing, alVbMacFilter;
            SsidItem.Frequency freq;
            int tmpModeRetValue;
            int tmpRetValue;

            // Operation mode is read before anything else because the AP-only IP address read
            // below and the whole router block near the end branch on it.
            ap.Router.OpeMode = OidToEnum<RouterParameter.OperationMode>(ap, vbs, SytemexOid.OPERATIONMODE);

            tmpInt = vbs.FindIndex(x => x.Oid.ToString() == SytemexOid.IPSETTING_CONFIGURATION);
            if (tmpInt >= 0)
            {
                // The device reports this setting counting from 1, while the enum counts from 0,
                // hence the subtraction: a reported 1 becomes ordinal 0, and a reported 2 becomes
                // ordinal 1.
                tmpRetValue = Convert.ToInt32(vbs[tmpInt].Value.ToString());
                ap.IPAllocation = (ApItem.IPAddressAllocation)(tmpRetValue - 1);
            }

            // These three are reset to NOT_AVAILABLE before the lookups, so a device that omits
            // the bindings shows NOT_AVAILABLE rather than a value left over from an earlier read.
            ap.DefaultGatewayAllocation = ApItem.DefaultGWDnsServerIP.NOT_AVAILABLE;
            ap.SecondaryDnsAllocation = ApItem.DefaultGWDnsServerIP.NOT_AVAILABLE;
            ap.PrimaryDnsAllocation = ApItem.DefaultGWDnsServerIP.NOT_AVAILABLE;
            tmpInt = vbs.FindIndex(x => x.Oid.ToString() == SytemexOid.IPSETTING_DEFAULTGATEWAY_CONFIGURATION);
            if (tmpInt >= 0)
            {
                tmpRetValue = Convert.ToInt32(vbs[tmpInt].Value.ToString());
                ap.DefaultGatewayAllocation = (ApItem.DefaultGWDnsServerIP)(tmpRetValue - 1);
            }
            // The device has a single DNS allocation setting. It is applied to both primary and
            // secondary with the same minus-one mapping; a value of 2, for example, gives both
            // ordinal 1.
            tmpInt = vbs.FindIndex(x => x.Oid.ToString() == SytemexOid.IPSETTING_DNS_PRIMARY_CONFIGURATION);
            if (tmpInt >= 0)
            {
                tmpRetValue = Convert.ToInt32(vbs[tmpInt].Value.ToString());
                ap.PrimaryDnsAllocation = (ApItem.DefaultGWDnsServerIP)(tmpRetValue - 1);
                ap.SecondaryDnsAllocation = (ApItem.DefaultGWDnsServerIP)(tmpRetValue - 1);
            }

            // The device IP address is taken from these bindings only in AP mode. In any other
            // mode IPAddressString is left untouched here, while subnet mask, gateway and DNS
            // below are read in every mode.
            if (ap.Router.OpeMode == RouterParameter.OperationMode.AP)
            {
                tmpInt = vbs.FindIndex(x => x.Oid.ToString() == SytemexOid.IPCONFIG_IPADDRESS);
                if (tmpInt >= 0)
                {
                    ap.IPAddressString = vbs[tmpInt].Value.ToString();
                }
            }

            tmpInt = vbs.FindIndex(x => x.Oid.ToString() == SytemexOid.IPCONFIG_SUBNETMASK);
            if (tmpInt >= 0)
            {
                ap.SubnetMaskString = vbs[tmpInt].Value.ToString();
            }
            tmpInt = vbs.FindIndex(x => x.Oid.ToString() == SytemexOid.IPCONFIG_DEFAULTGATEWAY);
            if (tmpInt >= 0)
            {
                ap.DefaultGatewayString = vbs[tmpInt].Value.ToString();
            }
            tmpInt = vbs.FindIndex(x => x.Oid.ToString() == SytemexOid.IPCONFIG_DNS_PRIMARY);
            if (tmpInt >= 0)
            {
                ap.PrimaryDnsServer = vbs[tmpInt].Value.ToString();
            }
            tmpInt = vbs.FindIndex(x => x.Oid.ToString() == SytemexOid.IPCONFIG_DNS_SECONDARY);
            if (tmpInt >= 0)
            {
                ap.SecondaryDnsServer = vbs[tmpInt].Value.ToString();
            }
            tmpInt = vbs.FindIndex(x => x.Oid.ToString() == SytemexOid.SYSLOGSERVER);
            if (tmpInt >= 0)
            {
                ap.SyslogServerAddressString = vbs[tmpInt].Value.ToString();
            }
            // NTP settings exist only on firmware at AFTER_PHASE2 or later. Older firmware is
            // forced to disabled with an empty address, so stale values cannot carry over.
            if (ap.VersionCheckValue >= FirmwareVersion.AFTER_PHASE2)
            {
                tmpInt = vbs.FindIndex(x => x.Oid.ToString() == SytemexOid.NTPSERVER_ENABLE);
                if (tmpInt >= 0)
                {
                    // Only a raw value of 1 counts as enabled; 0, 2 or any other integer gives
                    // DISABLED. A missing binding leaves ntpServerEnabled unchanged.
                    if (Convert.ToInt32(vbs[tmpInt].Value.ToString()) == 1)
                    {
                        ap.ntpServerEnabled = ApItem.FunctionEnabled.ENABLED;
                    }
                    else
                    {
                        ap.ntpServerEnabled = ApItem.FunctionEnabled.DISABLED;
                    }
                }

                tmpInt = vbs.FindIndex(x => x.Oid.ToString() == SytemexOid.NTPSERVER_ADDRESS);
                if (tmpInt >= 0)
                {
                    ap.ntpServerAddressString = vbs[tmpInt].Value.ToString();
                }
            }
            else
            {
                ap.ntpServerEnabled = ApItem.FunctionEnabled.DISABLED;
                ap.ntpServerAddressString = string.Empty;
            }

            // The default of NOT_SUPPORTED stays when the capability flag is false, when the
            // binding is missing, or when the value is neither 1 nor 2, because the switch has no
            // default branch.
            ap.InitalState = ApItem.InitalPassword.NOT_SUPPORTED;
            if (ap.IsJcStarSupport)
            {
                tmpInt = vbs.FindIndex(x => x.Oid.ToString() == SytemexOid.LOGIN_INITIAL_PASSWORD);
                if (tmpInt >= 0)
                {
                    tmpRetValue = Convert.ToInt32(vbs[tmpInt].Value.ToString());
                    switch (tmpRetValue)
                    {
                        case (1):
                            ap.InitalState = ApItem.InitalPassword.INITIAL_PASSWORD;
                            break;
                        case (2):
                            ap.InitalState = ApItem.InitalPassword.CHANGED;
                            break;
                    }
                }
            }

            tmpInt = vbs.FindIndex(x => x.Oid.ToString() == SytemexOid.LOGIN_USERNAME);
            if (tmpInt >= 0)
            {
                ap.LoginUsername = vbs[tmpInt].Value.ToString();
            }

            // The login password is cleared on every read and never taken from the bindings, so
            // callers cannot rely on this method to fill it.
            ap.LoginPassword = string.Empty;

            tmpInt = vbs.FindIndex(x => x.Oid.ToString() == SytemexOid.SNMP_COMMUNITY_SET);
            if (tmpInt >= 0)
            {
                ap.SetCommunityName = vbs[tmpInt].Value.ToString();
            }
            tmpInt = vbs.FindIndex(x => x.Oid.ToString() == SytemexOid.SNMP_COMMUNITY_GET);
            if (tmpInt >= 0)
            {
                ap.GetCommunityName = vbs[tmpInt].Value.ToString();
            }

            string[] filterList;
            List<Vb> alVbp;
            MACFilterParameter macFilter;

            // Three filter layouts are handled. In modes other than AllowDeny and AllowDenyEx,
            // table .4 fills mac_filter and table .3 fills mac_filterEx. AllowDeny uses tables .51
            // and .52 instead. AllowDenyEx builds one named filter per number in the final branch.
            // Contains matches the pattern anywhere in the OID text, so the suffix must not also
            // occur inside unrelated OIDs.
            if (ap.MacFiliterMode != ApItem.MACFilterModeType.AllowDenyEx && ap.MacFiliterMode != ApItem.MACFilterModeType.AllowDeny)
            {
                ap.mac_filter = GetMacOid(vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.MACADDRESSFILTER + ".4")));

                ap.mac_filterEx = GetMacOid(vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.MACADDRESSFILTER + ".3")));
            }
            else if (ap.MacFiliterMode == ApItem.MACFilterModeType.AllowDeny)
            {
                ap.mac_filter = GetMacOid(vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.MACADDRESSFILTER + ".51")));

                ap.mac_filterEx = GetMacOid(vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.MACADDRESSFILTER + ".52")));
            }
            else
            {
                // The list is cleared and rebuilt with exactly MacFilterMaxNumber entries numbered
                // from 1. A filter number with no bindings still gets an entry, with an empty
                // FilterList and a Name left at its default.
                ap.MACFilters.Clear();
                for (int j = 1; j <= ap.MacFilterMaxNumber; j++)
                {
                    // Each filter's addresses sit under the extended filter prefix followed by
                    // .j.0.0.0; for j = 2 the pattern is ".2.0.0.0". GetMacOid turns the matching
                    // bindings into the address strings added to FilterList.
                    filterList = GetMacOid(vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.MACADDRESSFILTER_EX + string.Format(".{0}.0.0.0", j))));
                    macFilter = new MACFilterParameter();
                    macFilter.Number = j;
                    macFilter.FilterList.AddRange(filterList);

                    // The filter name is matched exactly as the name prefix plus ".j", so for j =
                    // 3 only the OID ending in ".3" directly under that prefix is used.
                    tmpInt = vbs.FindIndex(x => x.Oid.ToString() == SytemexOid.MACADDRESSFILTER_NAME + string.Format(".{0}", j));
                    if (tmpInt >= 0)
                    {
                        macFilter.Name = vbs[tmpInt].Value.ToString();
                    }

                    ap.MACFilters.Add(macFilter);
                }
            }

            //  VLAN
            ap.VLanProps.IfList.Clear();
            // IfList was emptied just above, so the VLAN interface list always reflects only this
            // read. The management VLAN id keeps its old value if its binding is missing.
            tmpInt = vbs.FindIndex(x => x.Oid.ToString() == SytemexOid.VLAN_MANAGEMENT_ID);
            if (tmpInt >= 0)
            {
                ap.VLanProps.ManagementId = Convert.ToInt32(vbs[tmpInt].Value.ToString());
            }
            // Every binding whose OID contains the VLAN id prefix becomes one interface entry, in
            // the order the bindings appear in vbs.
            alVbVlanId = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.VLAN_ID));
            foreach (var it in alVbVlanId)
            {
                ApItem.VLanProperty.InterfaceData ifData;
                ifData = new ApItem.VLanProperty.InterfaceData();
                // The interface number is the last arc of the OID, converted from the unsigned arc
                // value to int; an OID ending in .2 gives Number 2.
                ifData.Number = (int)(it.Oid.Last());
                int ifNumber = ifData.Number;
                ifData.Id = Convert.ToInt32(it.Value.ToString());
                // Only interfaces numbered below 3 have a VLAN mode binding. Its raw value is
                // folded to 0 or 1: raw 1 gives mode 0, and raw 2 or more gives mode 1. Interfaces
                // 3 and above always get mode 0 without a lookup.
                if (ifNumber < 3)
                {
                    string tag = "." + ifNumber.ToString();
                    tmpInt = vbs.FindIndex(y => y.Oid.ToString() == SytemexOid.VLAN_MODE + tag);
                    ifData.Mode = Convert.ToInt32(vbs[tmpInt].Value.ToString()) > 1 ? 1 : 0;
                }
                else
                {
                    ifData.Mode = 0;
                }
                ap.VLanProps.IfList.Add(ifData);
            }
            
            //  PHY

            alVbMode = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.WIRELESSMODE_ENABLE));
            // From here on, each wireless column is fetched once and split by the final arc: .2
            // for WirelessProps6, .3 for WirelessProps5 and .4 for WirelessProps2. FindIndex takes
            // the first binding with that ending.
            tmpIndex = alVbMode.FindIndex(x => x.Oid.ToString().EndsWith(".2"));

            if (tmpIndex != -1)
            {
                tmpModeRetValue = Convert.ToInt32(alVbMode[tmpIndex].Value.ToString());
                // Enabled only when the raw value is exactly 1; any other number disables the
                // band.
                ap.WirelessProps6.WirelessEnabled = tmpModeRetValue == 1 ? ApItem.FunctionEnabled.ENABLED : ApItem.FunctionEnabled.DISABLED;
            }
            else
            {
                // A band with no enable binding is treated as disabled rather than left unchanged.
                ap.WirelessProps6.WirelessEnabled = ApItem.FunctionEnabled.DISABLED;
            }

            tmpIndex = alVbMode.FindIndex(x => x.Oid.ToString().EndsWith(".3"));
            if (tmpIndex != -1)
            {
                tmpModeRetValue = Convert.ToInt32(alVbMode[tmpIndex].Value.ToString());
                ap.WirelessProps5.WirelessEnabled = tmpModeRetValue == 1 ? ApItem.FunctionEnabled.ENABLED : ApItem.FunctionEnabled.DISABLED;
            }
            else
            {
                ap.WirelessProps5.WirelessEnabled = ApItem.FunctionEnabled.DISABLED;
            }

            tmpIndex = alVbMode.FindIndex(x => x.Oid.ToString().EndsWith(".4"));
            if (tmpIndex != -1)
            {
                tmpModeRetValue = Convert.ToInt32(alVbMode[tmpIndex].Value.ToString());
                ap.WirelessProps2.WirelessEnabled = tmpModeRetValue == 1 ? ApItem.FunctionEnabled.ENABLED : ApItem.FunctionEnabled.DISABLED;
            }
            else
            {
                ap.WirelessProps2.WirelessEnabled = ApItem.FunctionEnabled.DISABLED;
            }

            // Mode values are accepted only above a per-band floor. For 6 GHz, values above 10 are
            // cast, 0 means disabled, and 1 to 10 leave Mode6 as it was. For 5 GHz the floor is 5.
            // For 2.4 GHz any positive value is cast.
            alVbMode = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.WIRELESSMODE_TYPE));
            tmpIndex = alVbMode.FindIndex(x => x.Oid.ToString().EndsWith(".2"));

            if (tmpIndex != -1)
            {
                tmpModeRetValue = Convert.ToInt32(alVbMode[tmpIndex].Value.ToString());
                // A raw value of 11, for example, becomes (WirelessMode6)11; a raw value of 7
                // falls through both branches and leaves Mode6 unchanged.
                if (tmpModeRetValue > 10)
                {
                    ap.WirelessProps6.Mode6 = (ApItem.WirelessMode6)tmpModeRetValue;
                }
                else if (tmpModeRetValue == 0)
                {
                    ap.WirelessProps6.Mode6 = ApItem.WirelessMode6.WIRELESS_DISABLED;
                }
            }
            else
            {
                ap.WirelessProps6.Mode6 = ApItem.WirelessMode6.WIRELESS_DISABLED;
            }

            tmpIndex = alVbMode.FindIndex(x => x.Oid.ToString().EndsWith(".3"));
            if (tmpIndex != -1)
            {
                tmpModeRetValue = Convert.ToInt32(alVbMode[tmpIndex].Value.ToString());
                if (tmpModeRetValue > 5)
                {
                    ap.WirelessProps5.Mode5 = (ApItem.WirelessMode5)tmpModeRetValue;
                }
                else if (tmpModeRetValue == 0)
                {
                    ap.WirelessProps5.Mode5 = ApItem.WirelessMode5.WIRELESS_DISABLED;
                }
            }
            else
            {
                ap.WirelessProps5.Mode5 = ApItem.WirelessMode5.WIRELESS_DISABLED;
            }

            tmpIndex = alVbMode.FindIndex(x => x.Oid.ToString().EndsWith(".4"));
            if (tmpIndex != -1)
            {
                tmpModeRetValue = Convert.ToInt32(alVbMode[tmpIndex].Value.ToString());
                // Unlike the 6 and 5 GHz reads, the 2.4 GHz mode has no branch for a missing
                // binding, so Mode2 then keeps its previous value; a negative value also leaves it
                // unchanged.
                if (tmpModeRetValue > 0)
                {
                    ap.WirelessProps2.Mode2 = (ApItem.WirelessMode2)tmpModeRetValue;
                }
                else if (tmpModeRetValue == 0)
                {
                    ap.WirelessProps2.Mode2 = ApItem.WirelessMode2.WIRELESS_DISABLED;
                }
            }

            // Auto channel follows the same rule as the enable flag: 1 gives ENABLED, any other
            // value or a missing binding gives DISABLED.
            alVbMode = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.WIRELESSMODE_AUTOCHANNEL));
            tmpIndex = alVbMode.FindIndex(x => x.Oid.ToString().EndsWith(".2"));

            if (tmpIndex != -1)
            {
                tmpModeRetValue = Convert.ToInt32(alVbMode[tmpIndex].Value.ToString());
                ap.WirelessProps6.AutoChannel = tmpModeRetValue == 1 ? ApItem.FunctionEnabled.ENABLED : ApItem.FunctionEnabled.DISABLED;
            }
            else
            {
                ap.WirelessProps6.AutoChannel = ApItem.FunctionEnabled.DISABLED;
            }

            tmpIndex = alVbMode.FindIndex(x => x.Oid.ToString().EndsWith(".3"));
            if (tmpIndex != -1)
            {
                tmpModeRetValue = Convert.ToInt32(alVbMode[tmpIndex].Value.ToString());
                ap.WirelessProps5.AutoChannel = tmpModeRetValue == 1 ? ApItem.FunctionEnabled.ENABLED : ApItem.FunctionEnabled.DISABLED;
            }
            else
            {
                ap.WirelessProps5.AutoChannel = ApItem.FunctionEnabled.DISABLED;
            }

            tmpIndex = alVbMode.FindIndex(x => x.Oid.ToString().EndsWith(".4"));
            if (tmpIndex != -1)
            {
                tmpModeRetValue = Convert.ToInt32(alVbMode[tmpIndex].Value.ToString());
                ap.WirelessProps2.AutoChannel = tmpModeRetValue == 1 ? ApItem.FunctionEnabled.ENABLED : ApItem.FunctionEnabled.DISABLED;
            }
            else
            {
                ap.WirelessProps2.AutoChannel = ApItem.FunctionEnabled.DISABLED;
            }

            alVbMode = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.WIRELESSMODE_AUTOCHANNELNO));
            tmpIndex = alVbMode.FindIndex(x => x.Oid.ToString().EndsWith(".2"));

            if (tmpIndex != -1)
            {
                tmpModeRetValue = Convert.ToInt32(alVbMode[tmpIndex].Value.ToString());
                // For 6 GHz every non-zero channel number is cast directly to the manual channel
                // enum; 0 or a missing binding gives WIRELESS_DISABLED.
                if (tmpModeRetValue != 0)
                {
                    ap.WirelessProps6.ChannelManual6 = (ApItem.WirelessChannelManual6)tmpModeRetValue;
                }
                else if (tmpModeRetValue == 0)
                {
                    ap.WirelessProps6.ChannelManual6 = ApItem.WirelessChannelManual6.WIRELESS_DISABLED;
                }
            }
            else
            {
                ap.WirelessProps6.ChannelManual6 = ApItem.WirelessChannelManual6.WIRELESS_DISABLED;
            }

            tmpIndex = alVbMode.FindIndex(x => x.Oid.ToString().EndsWith(".3"));
            if (tmpIndex != -1)
            {
                tmpModeRetValue = Convert.ToInt32(alVbMode[tmpIndex].Value.ToString());
                if (tmpModeRetValue != 0)
                {
                    // The 5 GHz channel is converted through ApItem.GetChannel5 rather than a
                    // direct cast, so the raw number and the enum value need not match.
                    ap.WirelessProps5.ChannelManual5 = ApItem.GetChannel5(tmpModeRetValue);
                }
                else if (tmpModeRetValue == 0)
                {
                    ap.WirelessProps5.ChannelManual5 = ApItem.WirelessChannelManual5.WIRELESS_DISABLED;
                }
            }
            else
            {
                ap.WirelessProps5.ChannelManual5 = ApItem.WirelessChannelManual5.WIRELESS_DISABLED;
            }

            tmpIndex = alVbMode.FindIndex(x => x.Oid.ToString().EndsWith(".4"));
            if (tmpIndex != -1)
            {
                tmpModeRetValue = Convert.ToInt32(alVbMode[tmpIndex].Value.ToString());
                // The 2.4 GHz channel is accepted only from 1 to 13: 6 becomes
                // (WirelessChannelManual2)6, while 0, 14 or a negative value all give
                // WIRELESS_DISABLED.
                if (tmpModeRetValue > 0 && tmpModeRetValue <= 13)
                {
                    ap.WirelessProps2.ChannelManual2 = (ApItem.WirelessChannelManual2)tmpModeRetValue;
                }
                else if (tmpModeRetValue == 0)
                {
                    ap.WirelessProps2.ChannelManual2 = ApItem.WirelessChannelManual2.WIRELESS_DISABLED;
                }
                else
                {
                    ap.WirelessProps2.ChannelManual2 = ApItem.WirelessChannelManual2.WIRELESS_DISABLED;
                }
            }
            else
            {
                ap.WirelessProps2.ChannelManual2 = ApItem.WirelessChannelManual2.WIRELESS_DISABLED;
            }

            alVbMode = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.WIRELESSMODE_AUTOCHANNELRANGE));
            tmpIndex = alVbMode.FindIndex(x => x.Oid.ToString().EndsWith(".2"));

            if (tmpIndex != -1)
            {
                tmpModeRetValue = Convert.ToInt32(alVbMode[tmpIndex].Value.ToString());
                // The 6 GHz auto-channel range is cast only for values above 6; 0 gives disabled,
                // and 1 to 6 leave ChannelAuto6 unchanged. A raw 4, for example, changes nothing.
                if (tmpModeRetValue != 0 && tmpModeRetValue > 6)
                {
                    ap.WirelessProps6.ChannelAuto6 = (ApItem.WirelessChannelAuto6)tmpModeRetValue;
                }
                else if (tmpModeRetValue == 0)
                {
                    ap.WirelessProps6.ChannelAuto6 = ApItem.WirelessChannelAuto6.WIRELESS_DISABLED;
                }
            }
            else
            {
                ap.WirelessProps6.ChannelAuto6 = ApItem.WirelessChannelAuto6.WIRELESS_DISABLED;
            }

            tmpIndex = alVbMode.FindIndex(x => x.Oid.ToString().EndsWith(".3"));
            if (tmpIndex != -1)
            {
                tmpModeRetValue = Convert.ToInt32(alVbMode[tmpIndex].Value.ToString());
                // For 5 GHz the cut-off is 2: values 3 and up are cast, 0 gives disabled, and 1 or
                // 2 leave ChannelAuto5 unchanged.
                if (tmpModeRetValue != 0 && tmpModeRetValue > 2)
                {
                    ap.WirelessProps5.ChannelAuto5 = (ApItem.WirelessChannelAuto5)tmpModeRetValue;
                }
                else if (tmpModeRetValue == 0)
                {
                    ap.WirelessProps5.ChannelAuto5 = ApItem.WirelessChannelAuto5.WIRELESS_DISABLED;
                }
            }
            else
            {
                ap.WirelessProps5.ChannelAuto5 = ApItem.WirelessChannelAuto5.WIRELESS_DISABLED;
            }

            tmpIndex = alVbMode.FindIndex(x => x.Oid.ToString().EndsWith(".4"));
            if (tmpIndex != -1)
            {
                tmpModeRetValue = Convert.ToInt32(alVbMode[tmpIndex].Value.ToString());
                // For 2.4 GHz only 1 and 2 are cast; every other value, including 0 and anything
                // above 2, gives WIRELESS_DISABLED.
                if (tmpModeRetValue != 0 && tmpModeRetValue < 3)
                {
                    ap.WirelessProps2.ChannelAuto2 = (ApItem.WirelessChannelAuto2)tmpModeRetValue;
                }
                else
                {
                    ap.WirelessProps2.ChannelAuto2 = ApItem.WirelessChannelAuto2.WIRELESS_DISABLED;
                }
            }
            else
            {
                ap.WirelessProps2.ChannelAuto2 = ApItem.WirelessChannelAuto2.WIRELESS_DISABLED;
            }

            alVbMode = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.WIRELESSMODE_AUTOCHANNELWIDTH));
            tmpIndex = alVbMode.FindIndex(x => x.Oid.ToString().EndsWith(".2"));

            if (tmpIndex != -1)
            {
                tmpModeRetValue = Convert.ToInt32(alVbMode[tmpIndex].Value.ToString());
                // Bandwidth values above 0 are cast directly; 0 or a missing binding gives
                // WIRELESS_DISABLED, and a negative value leaves the field unchanged.
                if (tmpModeRetValue > 0)
                {
                    ap.WirelessProps6.BandWidth = (ApItem.WirelessBandWidth)tmpModeRetValue;
                }
                else if (tmpModeRetValue == 0)
                {
                    ap.WirelessProps6.BandWidth = ApItem.WirelessBandWidth.WIRELESS_DISABLED;
                }
            }
            else
            {
                ap.WirelessProps6.BandWidth = ApItem.WirelessBandWidth.WIRELESS_DISABLED;
            }

            tmpIndex = alVbMode.FindIndex(x => x.Oid.ToString().EndsWith(".3"));
            if (tmpIndex != -1)
            {
                tmpModeRetValue = Convert.ToInt32(alVbMode[tmpIndex].Value.ToString());
                if (tmpModeRetValue > 0)
                {
                    ap.WirelessProps5.BandWidth = (ApItem.WirelessBandWidth)tmpModeRetValue;
                }
                else if (tmpModeRetValue == 0)
                {
                    ap.WirelessProps5.BandWidth = ApItem.WirelessBandWidth.WIRELESS_DISABLED;
                }
            }
            else
            {
                ap.WirelessProps5.BandWidth = ApItem.WirelessBandWidth.WIRELESS_DISABLED;
            }

            // On devices without standard channel bandwidth, a reported 40 MHz on 5 GHz is shown
            // as Auto instead. This adjustment sits between the 5 GHz and 2.4 GHz reads and
            // touches only the 5 GHz value.
            if (!ap.IsStandardChannelBandWitdh)
            {
                if (ap.WirelessProps5.BandWidth == ApItem.WirelessBandWidth.MHZ_40)
                {
                    ap.WirelessProps5.BandWidth = ApItem.WirelessBandWidth.MHZ_Auto;
                }
            }

            tmpIndex = alVbMode.FindIndex(x => x.Oid.ToString().EndsWith(".4"));
            if (tmpIndex != -1)
            {
                tmpModeRetValue = Convert.ToInt32(alVbMode[tmpIndex].Value.ToString());
                if (tmpModeRetValue > 0)
                {
                    ap.WirelessProps2.BandWidth = (ApItem.WirelessBandWidth)tmpModeRetValue;
                }
                else if (tmpModeRetValue == 0)
                {
                    ap.WirelessProps2.BandWidth = ApItem.WirelessBandWidth.WIRELESS_DISABLED;
                }
            }
            else
            {
                ap.WirelessProps2.BandWidth = ApItem.WirelessBandWidth.WIRELESS_DISABLED;
            }

            alVbMode = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.WIRELESSMODE_AUTOCHANNELBSS));
            tmpIndex = alVbMode.FindIndex(x => x.Oid.ToString().EndsWith(".2"));

            if (tmpIndex != -1)
            {
                tmpModeRetValue = Convert.ToInt32(alVbMode[tmpIndex].Value.ToString());
                // BSS follows the bandwidth pattern: positive values cast, 0 or missing gives
                // disabled, negative values leave it unchanged.
                if (tmpModeRetValue > 0)
                {
                    ap.WirelessProps6.Bss = (ApItem.WirelessBSS)tmpModeRetValue;
                }
                else if (tmpModeRetValue == 0)
                {
                    ap.WirelessProps6.Bss = ApItem.WirelessBSS.WIRELESS_DISABLED;
                }
            }
            else
            {
                ap.WirelessProps6.Bss = ApItem.WirelessBSS.WIRELESS_DISABLED;
            }

            tmpIndex = alVbMode.FindIndex(x => x.Oid.ToString().EndsWith(".3"));
            if (tmpIndex != -1)
            {
                tmpModeRetValue = Convert.ToInt32(alVbMode[tmpIndex].Value.ToString());
                if (tmpModeRetValue > 0)
                {
                    ap.WirelessProps5.Bss = (ApItem.WirelessBSS)tmpModeRetValue;
                }
                else if (tmpModeRetValue == 0)
                {
                    ap.WirelessProps5.Bss = ApItem.WirelessBSS.WIRELESS_DISABLED;
                }
            }
            else
            {
                ap.WirelessProps5.Bss = ApItem.WirelessBSS.WIRELESS_DISABLED;
            }

            tmpIndex = alVbMode.FindIndex(x => x.Oid.ToString().EndsWith(".4"));
            if (tmpIndex != -1)
            {
                tmpModeRetValue = Convert.ToInt32(alVbMode[tmpIndex].Value.ToString());
                if (tmpModeRetValue > 0)
                {
                    ap.WirelessProps2.Bss = (ApItem.WirelessBSS)tmpModeRetValue;
                }
                else if (tmpModeRetValue == 0)
                {
                    ap.WirelessProps2.Bss = ApItem.WirelessBSS.WIRELESS_DISABLED;
                }
            }
            else
            {
                ap.WirelessProps2.Bss = ApItem.WirelessBSS.WIRELESS_DISABLED;
            }

            alVbMode = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.WIRELESSMODE_AUTOCHANNELTXPOWE));
            tmpIndex = alVbMode.FindIndex(x => x.Oid.ToString().EndsWith(".2"));

            if (tmpIndex != -1)
            {
                tmpRetValue = Convert.ToInt32(alVbMode[tmpIndex].Value.ToString());
                // Transmit power is stored as the raw integer with no enum mapping; a missing
                // binding gives 0.
                ap.WirelessProps6.TxPower = tmpRetValue;
            }
            else
            {
                ap.WirelessProps6.TxPower = 0;
            }

            tmpIndex = alVbMode.FindIndex(x => x.Oid.ToString().EndsWith(".3"));
            if (tmpIndex != -1)
            {
                tmpRetValue = Convert.ToInt32(alVbMode[tmpIndex].Value.ToString());
                ap.WirelessProps5.TxPower = tmpRetValue;
            }
            else
            {
                ap.WirelessProps5.TxPower = 0;
            }

            tmpIndex = alVbMode.FindIndex(x => x.Oid.ToString().EndsWith(".4"));
            if (tmpIndex != -1)
            {
                tmpRetValue = Convert.ToInt32(alVbMode[tmpIndex].Value.ToString());
                ap.WirelessProps2.TxPower = tmpRetValue;
            }
            else
            {
                ap.WirelessProps2.TxPower = 0;
            }


            // MaxSSID is read per band only on AFTER_PHASE2 firmware, and it must be read before
            // the SSID list is trimmed further down. Older firmware skips this read and has
            // MaxSSID recomputed from the SSID counts after the list is built.
            if (ap.VersionCheckValue >= FirmwareVersion.AFTER_PHASE2)
            {
                alVbMode = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.WIRELESSMODE_NUMBEROFSSIDENBALED));
                tmpIndex = alVbMode.FindIndex(x => x.Oid.ToString().EndsWith(".2"));

                if (tmpIndex != -1)
                {
                    tmpRetValue = Convert.ToInt32(alVbMode[tmpIndex].Value.ToString());
                    ap.WirelessProps6.MaxSSID = tmpRetValue;
                }
                else
                {
                    ap.WirelessProps6.MaxSSID = 0;
                }

                tmpIndex = alVbMode.FindIndex(x => x.Oid.ToString().EndsWith(".3"));
                if (tmpIndex != -1)
                {
                    tmpRetValue = Convert.ToInt32(alVbMode[tmpIndex].Value.ToString());
                    ap.WirelessProps5.MaxSSID = tmpRetValue;
                }
                else
                {
                    ap.WirelessProps5.MaxSSID = 0;
                }

                tmpIndex = alVbMode.FindIndex(x => x.Oid.ToString().EndsWith(".4"));
                if (tmpIndex != -1)
                {
                    tmpRetValue = Convert.ToInt32(alVbMode[tmpIndex].Value.ToString());
                    ap.WirelessProps2.MaxSSID = tmpRetValue;
                }
                else
                {
                    ap.WirelessProps2.MaxSSID = 0;
                }
            }

            // SSID
            alVbName = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.SSIDINFORMAITON_NAME));
            // GetEmptySsidIndexes examines the name column. RemoveIllegalSSID is then given the
            // same index list for the name column and for every column below, so position i in
            // each trimmed list refers to the same SSID row. The loop at the end of this section
            // depends on that alignment.
            alEmptySsidIndex = GetEmptySsidIndexes(alVbName);
            alVbName = RemoveIllegalSSID(SytemexOid.SSIDINFORMAITON_NAME, alVbName, alEmptySsidIndex);

            // One SsidItem slot per remaining name binding. Each column below is indexed up to
            // alVbName.Count, so the columns read without a Count check must have at least that
            // many entries.
            info = new SsidItem[alVbName.Count];
            alIfIndex = new List<int>();
            for (int i = 0; i < alVbName.Count; i++)
            {
                // Removing the name prefix from the OID must leave text that Convert.ToInt32
                // accepts. That integer becomes the SSID's interface number, which later decides
                // its band and whether it counts as 6 GHz for WPA3.
                string tmpStr = alVbName[i].Oid.ToString().Replace(SytemexOid.SSIDINFORMAITON_NAME, "");
                alIfIndex.Add(Convert.ToInt32(tmpStr));
            }

            // Each SSID column is gathered by prefix and trimmed against the same empty-SSID
            // positions, keeping all columns aligned with alVbName.
            alVbIndex = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.SSIDINFORMAITON_INDEX));
            alVbIndex = RemoveIllegalSSID(SytemexOid.SSIDINFORMAITON_INDEX, alVbIndex, alEmptySsidIndex);

            alVbMode = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.SSIDINFORMAITON_AUTHMODE));
            alVbMode = RemoveIllegalSSID(SytemexOid.SSIDINFORMAITON_AUTHMODE, alVbMode, alEmptySsidIndex);

            alVbWpaType = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.SSIDINFORMAITON_WPATYPE));
            alVbWpaType = RemoveIllegalSSID(SytemexOid.SSIDINFORMAITON_WPATYPE, alVbWpaType, alEmptySsidIndex);

            alVbKeyLength = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.SSIDINFORMAITON_KEYLENGTH));
            alVbKeyLength = RemoveIllegalSSID(SytemexOid.SSIDINFORMAITON_KEYLENGTH, alVbKeyLength, alEmptySsidIndex);

            alVbWepKeyType = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.SSIDINFORMAITON_WEPKEYTYPE));
            alVbWepKeyType = RemoveIllegalSSID(SytemexOid.SSIDINFORMAITON_WEPKEYTYPE, alVbWepKeyType, alEmptySsidIndex);

            alVbWepKey = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.SSIDINFORMAITON_WEPENCRYPTKEY));
            alVbWepKey = RemoveIllegalSSID(SytemexOid.SSIDINFORMAITON_WEPENCRYPTKEY, alVbWepKey, alEmptySsidIndex);

            alVbWpaEncryptType = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.SSIDINFORMAITON_WPAENCRYPTTYPE));
            alVbWpaEncryptType = RemoveIllegalSSID(SytemexOid.SSIDINFORMAITON_WPAENCRYPTTYPE, alVbWpaEncryptType, alEmptySsidIndex);

            alVbPskType = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.SSIDINFORMAITON_PRESHAREDKEYTYPE));
            alVbPskType = RemoveIllegalSSID(SytemexOid.SSIDINFORMAITON_PRESHAREDKEYTYPE, alVbPskType, alEmptySsidIndex);

            alVbPsk = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.SSIDINFORMAITON_PRESHAREDKEY));
            alVbPsk = RemoveIllegalSSID(SytemexOid.SSIDINFORMAITON_PRESHAREDKEY, alVbPsk, alEmptySsidIndex);

            alVbAddAuth = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.SSIDINFORMAITON_ADDAUTH));
            alVbAddAuth = RemoveIllegalSSID(SytemexOid.SSIDINFORMAITON_ADDAUTH, alVbAddAuth, alEmptySsidIndex);

            alVbBroadcast = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.SSIDINFORMAITON_BROADCAST));
            alVbBroadcast = RemoveIllegalSSID(SytemexOid.SSIDINFORMAITON_BROADCAST, alVbBroadcast, alEmptySsidIndex);

            alVbSeparator = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.SSIDINFORMAITON_SEPARATOR));
            alVbSeparator = RemoveIllegalSSID(SytemexOid.SSIDINFORMAITON_SEPARATOR, alVbSeparator, alEmptySsidIndex);

            alVbMacRadiusType = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.SSIDINFORMATION_MACRADIUSTYPE));
            alVbMacRadiusType = RemoveIllegalSSID(SytemexOid.SSIDINFORMATION_MACRADIUSTYPE, alVbMacRadiusType, alEmptySsidIndex);

            alVbMacRadiusPassword = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.SSIDINFORMATION_MACRADIUSPASSWORD));
            alVbMacRadiusPassword = RemoveIllegalSSID(SytemexOid.SSIDINFORMATION_MACRADIUSPASSWORD, alVbMacRadiusPassword, alEmptySsidIndex);

            alVbKeyRenew = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.SSIDINFORMATION_KEYRENEWINTERVAL));
            alVbKeyRenew = RemoveIllegalSSID(SytemexOid.SSIDINFORMATION_KEYRENEWINTERVAL, alVbKeyRenew, alEmptySsidIndex);

            alVbLoadBalancing = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.SSIDINFORMATION_LOADBALANCING));
            alVbLoadBalancing = RemoveIllegalSSID(SytemexOid.SSIDINFORMATION_LOADBALANCING, alVbLoadBalancing, alEmptySsidIndex);

            alVbMacFilter = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.SSIDINFORMATION_MACADDRESSFILTER));
            alVbMacFilter = RemoveIllegalSSID(SytemexOid.SSIDINFORMATION_MACADDRESSFILTER, alVbMacFilter, alEmptySsidIndex);
            // Builds one SsidItem per surviving name by reading position i of every aligned
            // column. Optional columns are guarded by a Count check further down, but name, index,
            // auth mode, WPA type, additional auth, broadcast and separator are read
            // unconditionally.
            for (int i = 0; i < alVbName.Count; i++)
            {
                info[i] = new SsidItem();
                // Each SSID starts with an empty station list. Stations and MLO stations are
                // appended after the frequency of every SSID is known.
                info[i].StationList = new List<StationItem>();
                info[i].Ssid = alVbName[i].Value.ToString();
                info[i].ifNumber = alIfIndex[i];
                info[i].index = Convert.ToInt32(alVbIndex[i].Value.ToString());

                int authRetValue = Convert.ToInt32(alVbMode[i].Value.ToString());
                int wpa_typeRetValue = Convert.ToInt32(alVbWpaType[i].Value.ToString());
                if (ap.IsWPA3Support)
                {
                    // With WPA3 support, an interface number from 60 up to 79 counts as 6 GHz: 65
                    // gives true, while 59 or 80 give false. This matches the band rule used
                    // later, where 80 marks the MLO interface.
                    bool is6GHz = (alIfIndex[i] < 60 || alIfIndex[i] >= 80) ? false : true;
                    info[i].auth = GetWPA3supportAuth(authRetValue, wpa_typeRetValue, is6GHz);
                }
                else
                {
                    info[i].auth = GetAuth(authRetValue, wpa_typeRetValue);
                }

                tmpRetValue = Convert.ToInt32(alVbAddAuth[i].Value.ToString());
                // Zero means no additional authentication; any other value is cast straight to
                // AdditionalAuth.
                info[i].additional = (tmpRetValue == 0) ? SsidItem.AdditionalAuth.NONE : (SsidItem.AdditionalAuth)tmpRetValue;
                // For broadcast SSID the device uses 2 to mean enabled, unlike most flags here
                // where 1 means enabled; every other value gives DISABLED.
                if (Convert.ToInt32(alVbBroadcast[i].Value.ToString()) == 2)
                {
                    info[i].broadcast_ssid = ApItem.FunctionEnabled.ENABLED;
                }
                else
                {
                    info[i].broadcast_ssid = ApItem.FunctionEnabled.DISABLED;
                }
                tmpRetValue = Convert.ToInt32(alVbSeparator[i].Value.ToString());
                // The separator value is cast directly, with no range check or default.
                info[i].separater = (SsidItem.Separetor)tmpRetValue;

                // MAC RADIUS settings exist only on AFTER_PHASE2 firmware. When the type column is
                // present, the password column is read at the same position, so both columns must
                // be populated together.
                if (ap.VersionCheckValue >= FirmwareVersion.AFTER_PHASE2)
                {
                    if (alVbMacRadiusType.Count > 0)
                    {
                        tmpRetValue = Convert.ToInt32(alVbMacRadiusType[i].Value.ToString());
                        info[i].macRadiusType = (SsidItem.MacRadiusType)tmpRetValue;
                        info[i].macRadiusPassword = alVbMacRadiusPassword[i].Value.ToString();
                    }
                    else
                    {
                        info[i].macRadiusType = SsidItem.MacRadiusType.DISABLE;
                        info[i].macRadiusPassword = string.Empty;
                    }
                }
                else
                {
                    info[i].macRadiusType = SsidItem.MacRadiusType.DISABLE;
                    info[i].macRadiusPassword = string.Empty;
                }

                // A keyRenewInterval of -1 marks the feature as unsupported on this device. 0
                // means supported but no value was reported, so consumers can tell the two cases
                // apart.
                if (ap.IsWPAKeyRenewIntervalSupport)
                {
                    if (alVbKeyRenew.Count > 0)
                    {
                        info[i].keyRenewInterval = Convert.ToInt32(alVbKeyRenew[i].Value.ToString());
                    }
                    else
                    {
                        info[i].keyRenewInterval = 0;
                    }
                }
                else
                {
                    info[i].keyRenewInterval = -1;
                }

                // Load balancing uses the same convention: -1 when unsupported, 0 when supported
                // but missing, otherwise the raw value.
                if (ap.IsSSIDLoadBalancingSupport)
                {
                    if (alVbLoadBalancing.Count > 0)
                    {
                        info[i].loadBalancing = Convert.ToInt32(alVbLoadBalancing[i].Value.ToString());
                    }
                    else
                    {
                        info[i].loadBalancing = 0;
                    }
                }
                else
                {
                    info[i].loadBalancing = -1;
                }

                // The per-SSID MAC filter number applies only in AllowDenyEx mode, where the named
                // filters built earlier exist. Other modes store -1.
                if (ap.MacFiliterMode == ApItem.MACFilterModeType.AllowDenyEx)
                {
                    if (alVbMacFilter.Count > 0)
                    {
                        info[i].macAddressFilter = Convert.ToInt32(alVbMacFilter[i].Value.ToString());
                    }
                    else
                    {
                        info[i].macAddressFilter = 0;
                    }
                }
                else
                {
                    info[i].macAddressFilter = -1;
                }



                // Only the columns that belong to the chosen auth type are read; fields for other
                // auth types keep their SsidItem defaults. For WEP, the key length decides whether
                // the key type is stored as the 64-bit or the 128-bit enum.
                if (info[i].auth == SsidItem.Auth.WEP)
                {
                    tmpRetValue = Convert.ToInt32(alVbKeyLength[i].Value.ToString());
                    info[i].key_length = (SsidItem.WEPKeyLength)tmpRetValue;
                    if (info[i].key_length == SsidItem.WEPKeyLength.BIT_64)
                    {
                        tmpRetValue = Convert.ToInt32(alVbWepKeyType[i].Value.ToString());
                        info[i].key_type64 = (SsidItem.WEPKeyType64)tmpRetValue;
                    }
                    else
                    {
                        tmpRetValue = Convert.ToInt32(alVbWepKeyType[i].Value.ToString());
                        info[i].key_type128 = (SsidItem.WEPKeyType128)tmpRetValue;
                    }

                    info[i].wep_key = alVbWepKey[i].Value.ToString();
                }
                else if (info[i].auth == SsidItem.Auth.IEEE802)
                {
                    // IEEE802 takes only the key length; no key type or key text is stored.
                    tmpRetValue = Convert.ToInt32(alVbKeyLength[i].Value.ToString());
                    info[i].key_length = (SsidItem.WEPKeyLength)tmpRetValue;
                }
                else if (info[i].auth == SsidItem.Auth.WPA_EAP)
                {
                    tmpRetValue = Convert.ToInt32(alVbWpaEncryptType[i].Value.ToString());
                    info[i].wpa_eap_enc = (SsidItem.AuthWpaEapEnc)tmpRetValue;
                }
                else if (info[i].auth == SsidItem.Auth.WPA2_EAP)
                {
                    tmpRetValue = Convert.ToInt32(alVbWpaEncryptType[i].Value.ToString());
                    info[i].wpa2_eap_enc = (SsidItem.AuthWpa2EapEnc)tmpRetValue;
                }
                else if (info[i].auth == SsidItem.Auth.WPA_MIX_EAP)
                {
                    tmpRetValue = Convert.ToInt32(alVbWpaEncryptType[i].Value.ToString());
                    info[i].wpa_mix_eap_enc = (SsidItem.AuthWpaMixEapEnc)tmpRetValue;
                }
                else if (info[i].auth == SsidItem.Auth.WPA_PSK)
                {
                    // The PSK branches each read encryption type, PSK type and key text from the
                    // same row position.
                    tmpRetValue = Convert.ToInt32(alVbWpaEncryptType[i].Value.ToString());
                    info[i].wpa_psk_enc = (SsidItem.AuthWpaPskEnc)tmpRetValue;
                    tmpRetValue = Convert.ToInt32(alVbPskType[i].Value.ToString());
                    info[i].psk_type = (SsidItem.PSKType)tmpRetValue;
                    info[i].wpa_psk = alVbPsk[i].Value.ToString();
                }
                else if (info[i].auth == SsidItem.Auth.WPA2_PSK)
                {
                    tmpRetValue = Convert.ToInt32(alVbWpaEncryptType[i].Value.ToString());
                    info[i].wpa2_psk_enc = (SsidItem.AuthWpa2PskEnc)tmpRetValue;
                    tmpRetValue = Convert.ToInt32(alVbPskType[i].Value.ToString());
                    info[i].psk_type = (SsidItem.PSKType)tmpRetValue;
                    info[i].wpa_psk = alVbPsk[i].Value.ToString();
                }
                else if (info[i].auth == SsidItem.Auth.WPA_MIX_PSK)
                {
                    tmpRetValue = Convert.ToInt32(alVbWpaEncryptType[i].Value.ToString());
                    info[i].wpa_mix_psk_enc = (SsidItem.AuthWpaMixPskEnc)tmpRetValue;
                    tmpRetValue = Convert.ToInt32(alVbPskType[i].Value.ToString());
                    info[i].psk_type = (SsidItem.PSKType)tmpRetValue;
                    info[i].wpa_psk = alVbPsk[i].Value.ToString();
                }
                else if (info[i].auth == SsidItem.Auth.WPA3_EAP)
                {
                    tmpRetValue = Convert.ToInt32(alVbWpaEncryptType[i].Value.ToString());
                    info[i].wpa3_eap_enc = (SsidItem.AuthWpa3EapEnc)tmpRetValue;
                }
                else if (info[i].auth == SsidItem.Auth.WPA3_EAP192)
                {
                    tmpRetValue = Convert.ToInt32(alVbWpaEncryptType[i].Value.ToString());
                    info[i].wpa3_eap192_enc = (SsidItem.AuthWpa3Eap192Enc)tmpRetValue;
                }
                else if (info[i].auth == SsidItem.Auth.WPA2_3_MIX_EAP)
                {
                    tmpRetValue = Convert.ToInt32(alVbWpaEncryptType[i].Value.ToString());
                    info[i].wpa2_3_mix_eap_enc = (SsidItem.AuthWpa2_3MixEapEnc)tmpRetValue;
                }
                else if (info[i].auth == SsidItem.Auth.WPA3_PSK)
                {
                    // WPA3_PSK reads the encryption type and key text but no PSK type, so psk_type
                    // keeps its default for these SSIDs.
                    tmpRetValue = Convert.ToInt32(alVbWpaEncryptType[i].Value.ToString());
                    info[i].wpa3_psk_enc = (SsidItem.AuthWpa3PskEnc)tmpRetValue;
                    info[i].wpa_psk = alVbPsk[i].Value.ToString();
                }
                else if (info[i].auth == SsidItem.Auth.WPA2_3_MIX_PSK)
                {
                    tmpRetValue = Convert.ToInt32(alVbWpaEncryptType[i].Value.ToString());
                    info[i].wpa2_3_mix_psk_enc = (SsidItem.AuthWpa2_3MixPskEnc)tmpRetValue;
                    tmpRetValue = Convert.ToInt32(alVbPskType[i].Value.ToString());
                    info[i].psk_type = (SsidItem.PSKType)tmpRetValue;
                    info[i].wpa_psk = alVbPsk[i].Value.ToString();
                }
                else if (info[i].auth == SsidItem.Auth.TRANSITION_OFF)
                {
                    // Transition and enhanced-open modes read nothing from the bindings; their
                    // encryption field is set to NONE.
                    info[i].trn_off_enc = SsidItem.AuthTrnOffEnc.NONE;
                }
                else if (info[i].auth == SsidItem.Auth.TRANSITION_ON)
                {
                    info[i].trn_on_enc = SsidItem.AuthTrnOnEnc.NONE;
                }
                else if (info[i].auth == SsidItem.Auth.ENHANCED_OPEN)
                {
                    info[i].enhanced_open_enc = SsidItem.AuthEnhancedOpenEnc.NONE;
                }
            }

            // Band assignment for the first two entries depends on whether any name OID ends in
            // .3. If one does, entry 0 is 5 GHz and entry 1 is 2.4 GHz; otherwise entry 0 is 2.4
            // GHz and entry 1 keeps its default freq. Entries 0 and 1 are never reclassified by
            // interface number.
            int idx5 = alVbName.FindIndex(x => x.Oid.ToString().EndsWith(".3"));
            if (idx5 != -1)
            {
                info[0].freq = SsidItem.Frequency.FREQUENCY_5;
                if (info.Length > 1)
                {
                    info[1].freq = SsidItem.Frequency.FREQUENCY_2;
                }
            }
            else if (info.Length > 0)
            {
                info[0].freq = SsidItem.Frequency.FREQUENCY_2;
            }
            // From entry 2 onward, the interface number alone picks the band. Exactly 80 gives
            // MLO, 60 or more gives 6 GHz, IfBoundary2GHz or more gives 2.4 GHz, and anything
            // lower gives 5 GHz. With a boundary of 20, interface numbers 65, 80, 25 and 10 give 6
            // GHz, MLO, 2.4 GHz and 5 GHz.
            freq = SsidItem.Frequency.FREQUENCY_5;
            for (int i = 2; i < info.Length; i++)
            {
                if (info[i].ifNumber == 80)
                {
                    freq = SsidItem.Frequency.FREQUENCY_MLO;
                }
                else if (info[i].ifNumber >= 60)
                {
                    freq = SsidItem.Frequency.FREQUENCY_6;
                }
                else if (info[i].ifNumber >= ap.IfBoundary2GHz)
                {
                    freq = SsidItem.Frequency.FREQUENCY_2;
                }
                else
                {
                    freq = SsidItem.Frequency.FREQUENCY_5;
                }
                info[i].freq = freq;
            }

            // The list is built from the finished array. The array itself stays in scope and is
            // searched again by the airtime-fairness loops, including for SSIDs that the trimming
            // below removes from the list.
            ap.SsidList = info.ToList();

            // On AFTER_PHASE2 firmware, SSIDs whose index exceeds their band's MaxSSID are
            // removed. With MaxSSID 4 on 5 GHz, a 5 GHz SSID with index 5 is dropped. A band whose
            // MaxSSID binding was missing has MaxSSID 0 and loses every SSID with a positive
            // index. MLO entries are never removed here.
            if (ap.VersionCheckValue >= FirmwareVersion.AFTER_PHASE2)
            {
                int max = ap.WirelessProps5.MaxSSID;
                ap.SsidList.RemoveAll(item => item.freq == SsidItem.Frequency.FREQUENCY_5 && item.index > max);
                max = ap.WirelessProps2.MaxSSID;
                ap.SsidList.RemoveAll(item => item.freq == SsidItem.Frequency.FREQUENCY_2 && item.index > max);
                max = ap.WirelessProps6.MaxSSID;
                ap.SsidList.RemoveAll(item => item.freq == SsidItem.Frequency.FREQUENCY_6 && item.index > max);
            }
            else
            {
                // Older firmware has no MaxSSID binding, so each band's limit is the number of
                // SSIDs found for it; three 2.4 GHz entries give WirelessProps2.MaxSSID 3.
                ap.WirelessProps2.MaxSSID = ap.SsidList.FindAll(item => item.freq == SsidItem.Frequency.FREQUENCY_2).Count;
                ap.WirelessProps5.MaxSSID = ap.SsidList.FindAll(item => item.freq == SsidItem.Frequency.FREQUENCY_5).Count;
                ap.WirelessProps6.MaxSSID = ap.SsidList.FindAll(item => item.freq == SsidItem.Frequency.FREQUENCY_6).Count;
            }

            //stations
            {
                // The client columns are matched by list position, so entry i of every column is
                // assumed to describe the same client. The station array is sized by the MAC
                // column.
                List<Vb> alMac = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.CLIENTINFORMATION_MAC));
                List<Vb> alBand = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.CLIENTINFORMATION_BANDTYPE));
                StationItem[] stas = new StationItem[alMac.Count];
                List<Vb> alTime = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.CLIENTINFORMATION_CONNECTIONTIME));
                List<Vb> alStart = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.CLIENTINFORMATION_TIMESTAMP));
                List<Vb> alIp = vbs.FindAll( x => x.Oid.ToString().Contains(SytemexOid.CLIENTINFORMATION_IP));
                List<Vb> alSsid = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.CLIENTINFORMATION_SSID));
                for (int i = 0; i < stas.Length; i++)
                {
                    stas[i] = new StationItem();
                    stas[i].MacAddressString = alMac[i].Value.ToString();
                    // Detailed fields are filled only when the time, timestamp and IP columns are
                    // all non-empty. In the other branch placeholders are set and the SSID is not
                    // set, so such stations are not attached to any SSID below.
                    if (alTime.Count != 0 && alStart.Count != 0 && alIp.Count != 0 )
                    {
                        // Firmware older than BEFORE_PHASE1 gets MinValue for both time fields
                        // even when the columns exist.
                        if (ap.VersionCheckValue < FirmwareVersion.BEFORE_PHASE1)
                        {
                            stas[i].ConnectionTime = TimeSpan.MinValue;
                            stas[i].ConnectionStartDate = DateTime.MinValue;
                        }
                        else
                        {
                            stas[i].ConnectionTime = ConvetToTimeSpan(alTime[i].Value.ToString());
                            try
                            {
                                // Convert.ToDateTime parses with the current culture. A string it
                                // cannot parse makes the start time the local current time, and
                                // the message is written to the console together with the device
                                // address and the raw text.
                                stas[i].ConnectionStartDate = Convert.ToDateTime(alStart[i].Value.ToString());
                            }
                            catch (FormatException ex)
                            {
                                stas[i].ConnectionStartDate = DateTime.Now;
                                Console.WriteLine(ex.Message + ":"+ap.IPAddressString+":"+ alStart[i].Value.ToString());
                            }
                        }

                        // Client IP addresses are shown only for AFTER_PHASE2 firmware; older
                        // firmware gets the "-----" placeholder.
                        if (ap.VersionCheckValue >= FirmwareVersion.AFTER_PHASE2)
                        {
                            stas[i].ipAddressString = alIp[i].Value.ToString();
                        }
                        else
                        {
                            stas[i].ipAddressString = "-----";
                        }

                        stas[i].Ssid = alSsid[i].Value.ToString();
                    }
                    else
                    {
                        stas[i].ConnectionTime = TimeSpan.MinValue;
                        stas[i].ConnectionStartDate = DateTime.MinValue;
                        stas[i].ipAddressString = "-----";
                    }
                }

                for (int i = 0; i < stas.Length; ++i)
                {
                    // A station is attached only when its SSID text is non-empty. Band code 2, 5
                    // or 6 selects the frequency, and any other code skips the station through
                    // continue. A band value that does not parse throws FormatException, which is
                    // swallowed, and the station stays unattached.
                    if (stas[i].Ssid != "")
                    {
                        try
                        {
                            SsidItem.Frequency stationFreq;
                            int bandCode = Convert.ToInt32(alBand[i].Value.ToString());
                            if (bandCode == 2)
                            {
                                stationFreq = SsidItem.Frequency.FREQUENCY_2;
                            }
                            else if (bandCode == 5)
                            {
                                stationFreq = SsidItem.Frequency.FREQUENCY_5;
                            }
                            else if (bandCode == 6)
                            {
                                stationFreq = SsidItem.Frequency.FREQUENCY_6;
                            }
                            else
                            {
                                continue;
                            }
                            // The station goes to the first SSID with the same name on the same
                            // band. If two SSIDs share a name and band, only the first one
                            // receives stations.
                            int ssidIndex = ap.SsidList.FindIndex(x => x.Ssid == stas[i].Ssid && x.freq == stationFreq);
                            if (ssidIndex >= 0)
                            {
                                ap.SsidList[ssidIndex].StationList.Add(stas[i]);
                            }
                        }
                        catch (FormatException)
                        {
                        }
                    }
                }
            }

            // WDS
            if (ap.IsWDSSupport)
            {
                // WDS parameters are read for 2.4 GHz whenever WDS is supported. The 5 GHz, 6 GHz
                // and MLO reads also depend on their own capability flags.
                GetWdsParam(SsidItem.Frequency.FREQUENCY_2, vbs, ref ap.WDS2);
                if (ap.IsWireless5GHzSupport)
                {
                    GetWdsParam(SsidItem.Frequency.FREQUENCY_5, vbs, ref ap.WDS5);
                }
                if (ap.IsWireless6GHzSupport)
                {
                    GetWdsParam(SsidItem.Frequency.FREQUENCY_6, vbs, ref ap.WDS6);
                }
                if (ap.IsMLOSupport)
                {
                    GetWdsParam(SsidItem.Frequency.FREQUENCY_MLO, vbs, ref ap.WDSMLO);
                }
            }
            //  MLO
            if (ap.IsMLOSupport)
            {
                // Every MLO field below gets an explicit default when its binding is missing, so
                // an absent binding never leaves a value from an earlier read. The exceptions are
                // switch values that no case handles.
                tmpInt = vbs.FindIndex(x => x.Oid.ToString() == SytemexOid.MLO_FUNCTIONALITY);
                List<Vb> alVbMloMac;
                if (tmpInt >= 0)
                {
                    tmpRetValue = Convert.ToInt32(vbs[tmpInt].Value.ToString());
                    ap.MLO.Enabled = tmpRetValue == 1 ? ApItem.FunctionEnabled.ENABLED : ApItem.FunctionEnabled.DISABLED;
                }
                else
                {
                    ap.MLO.Enabled = ApItem.FunctionEnabled.DISABLED;
                }

                tmpInt = vbs.FindIndex(x => x.Oid.ToString() == SytemexOid.MLO_SSID);
                if (tmpInt >= 0)
                {
                    ap.MLO.SSID = vbs[tmpInt].Value.ToString();
                }
                else
                {
                    ap.MLO.SSID = string.Empty;
                }

                tmpInt = vbs.FindIndex(x => x.Oid.ToString() == SytemexOid.MLO_MAC);
                if (tmpInt >= 0)
                {
                    ap.MLO.MACAddress = vbs[tmpInt].Value.ToString();
                }
                else
                {
                    ap.MLO.MACAddress = string.Empty;
                }

                tmpInt = vbs.FindIndex(x => x.Oid.ToString() == SytemexOid.MLO_INTERFACE);
                if (tmpInt >= 0)
                {
                    tmpRetValue = Convert.ToInt32(vbs[tmpInt].Value.ToString());
                    // Only raw values 1 to 4 map to an interface combination. Any other value
                    // leaves Interface unchanged, while a missing binding gives IF_2G_5G.
                    switch (tmpRetValue)
                    {
                        case (1):
                            ap.MLO.Interface = MLOParameter.MLOInterface.IF_2G_5G;
                            break;
                        case (2):
                            ap.MLO.Interface = MLOParameter.MLOInterface.IF_2G_6G;
                            break;
                        case (3):
                            ap.MLO.Interface = MLOParameter.MLOInterface.IF_5G_6G;
                            break;
                        case (4):
                            ap.MLO.Interface = MLOParameter.MLOInterface.IF_2G_5G_6G;
                            break;
                    }
                }
                else
                {
                    ap.MLO.Interface = MLOParameter.MLOInterface.IF_2G_5G;
                }

                tmpInt = vbs.FindIndex(x => x.Oid.ToString() == SytemexOid.MLO_VLANID);
                if (tmpInt >= 0)
                {
                    tmpRetValue = Convert.ToInt32(vbs[tmpInt].Value.ToString());
                    ap.MLO.VLAN = tmpRetValue;
                }
                else
                {
                    // The VLAN defaults to 1 when no binding is present.
                    ap.MLO.VLAN = 1;
                }

                tmpInt = vbs.FindIndex(x => x.Oid.ToString() == SytemexOid.MLO_AUTH);
                if (tmpInt >= 0)
                {
                    tmpRetValue = Convert.ToInt32(vbs[tmpInt].Value.ToString());
                    ap.MLO.Auth = MLOParameter.MibToEnum(tmpRetValue);
                }
                else
                {
                    ap.MLO.Auth = MLOParameter.AuthType.WPA3Personal;
                }

                tmpInt = vbs.FindIndex(x => x.Oid.ToString() == SytemexOid.MLO_ENCRYPTION);
                if (tmpInt >= 0)
                {
                    tmpRetValue = Convert.ToInt32(vbs[tmpInt].Value.ToString());
                    // Only 1 and 2 map to an encryption type; other values leave Enc unchanged,
                    // and a missing binding gives AES.
                    switch (tmpRetValue)
                    {
                        case 1:
                            ap.MLO.Enc = MLOParameter.MLOEncryption.AES;
                            break;
                        case (2):
                            ap.MLO.Enc = MLOParameter.MLOEncryption.TKIP_AES_MIXED;
                            break;
                    }
                }
                else
                {
                    ap.MLO.Enc = MLOParameter.MLOEncryption.AES;
                }

                tmpInt = vbs.FindIndex(x => x.Oid.ToString() == SytemexOid.MLO_KEYINTERVAL);
                if (tmpInt >= 0)
                {
                    tmpRetValue = Convert.ToInt32(vbs[tmpInt].Value.ToString());
                    ap.MLO.KeyInterval = tmpRetValue;
                }
                else
                {
                    ap.MLO.KeyInterval = 0;
                }

                tmpInt = vbs.FindIndex(x => x.Oid.ToString() == SytemexOid.MLO_PRESHAREDKEYTYPE);
                if (tmpInt >= 0)
                {
                    tmpRetValue = Convert.ToInt32(vbs[tmpInt].Value.ToString());
                    // Only a raw 1 sets the key type; any other value leaves KeyType as it was,
                    // while a missing binding sets PathPhrase.
                    if (tmpRetValue == 1)
                    {
                        ap.MLO.KeyType = MLOParameter.PresharedKeyType.PathPhrase;
                    }
                }
                else
                {
                    ap.MLO.KeyType = MLOParameter.PresharedKeyType.PathPhrase;
                }

                tmpInt = vbs.FindIndex(x => x.Oid.ToString() == SytemexOid.MLO_PRESHAREDKEY);
                if (tmpInt >= 0)
                {
                    ap.MLO.PresharedKey = vbs[tmpInt].Value.ToString();
                }
                else
                {
                    ap.MLO.PresharedKey = string.Empty;
                }

                tmpInt = vbs.FindIndex(x => x.Oid.ToString() == SytemexOid.MLO_BROADCASTSSID);
                if (tmpInt >= 0)
                {
                    tmpRetValue = Convert.ToInt32(vbs[tmpInt].Value.ToString());
                    // As for per-SSID broadcast, 2 means enabled and every other value disabled.
                    ap.MLO.BroadcastSSID = tmpRetValue == 2 ? ApItem.FunctionEnabled.ENABLED : ApItem.FunctionEnabled.DISABLED;
                }
                else
                {
                    ap.MLO.BroadcastSSID = ApItem.FunctionEnabled.DISABLED;
                }

                tmpInt = vbs.FindIndex(x => x.Oid.ToString() == SytemexOid.MLO_SEPARATOR);
                if (tmpInt >= 0)
                {
                    tmpRetValue = Convert.ToInt32(vbs[tmpInt].Value.ToString());
                    // Raw 2, 3 and 4 select the station, SSID, and station-and-SSID separators;
                    // any other value, like a missing binding, gives DISABLE.
                    switch (tmpRetValue)
                    {
                        case (2):
                            ap.MLO.Separator = SsidItem.Separetor.STA;
                            break;
                        case (3):
                            ap.MLO.Separator = SsidItem.Separetor.SSID;
                            break;
                        case (4):
                            ap.MLO.Separator = SsidItem.Separetor.STA_AND_SSID;
                            break;
                        default:
                            ap.MLO.Separator = SsidItem.Separetor.DISABLE;
                            break;
                    }
                }
                else
                {
                    ap.MLO.Separator = SsidItem.Separetor.DISABLE;
                }

                tmpInt = vbs.FindIndex(x => x.Oid.ToString() == SytemexOid.MLO_LOADBALANCING);
                if (tmpInt >= 0)
                {
                    tmpRetValue = Convert.ToInt32(vbs[tmpInt].Value.ToString());
                    ap.MLO.LoadBalancing = tmpRetValue;
                }
                else
                {
                    // Load balancing defaults to 1 here, unlike the per-SSID field, which defaults
                    // to 0 when supported but missing.
                    ap.MLO.LoadBalancing = 1;
                }

                tmpInt = vbs.FindIndex(x => x.Oid.ToString() == SytemexOid.MLO_MACRADIUSTYPE);
                if (tmpInt >= 0)
                {
                    tmpRetValue = Convert.ToInt32(vbs[tmpInt].Value.ToString());
                    switch (tmpRetValue)
                    {
                        case (1):
                            ap.MLO.MacRadiusType = SsidItem.MacRadiusType.MAC;
                            break;
                        case (2):
                            ap.MLO.MacRadiusType = SsidItem.MacRadiusType.PASSWORD;
                            break;
                        default:
                            ap.MLO.MacRadiusType = SsidItem.MacRadiusType.DISABLE;
                            break;
                    }
                }
                else
                {
                    ap.MLO.MacRadiusType = SsidItem.MacRadiusType.DISABLE;
                }

                tmpInt = vbs.FindIndex(x => x.Oid.ToString() == SytemexOid.MLO_MACRADIUSPASSWORD);
                if (tmpInt >= 0)
                {
                    ap.MLO.MacRadiusPassword = vbs[tmpInt].Value.ToString();
                }
                else
                {
                    ap.MLO.MacRadiusPassword = string.Empty;
                }

                tmpInt = vbs.FindIndex(x => x.Oid.ToString() == SytemexOid.MLO_ADDITIONALAUTH);
                if (tmpInt >= 0)
                {
                    int retVal = Convert.ToInt32(vbs[tmpInt].Value.ToString());
                    // Only raw 4, 6, 7 and 8 map to additional-auth values; every other value
                    // gives NONE.
                    switch (retVal)
                    {
                        case (4):
                            ap.MLO.AdditionalAuth = SsidItem.AdditionalAuth.MAC_RADIUS;
                            break;
                        case (6):
                            ap.MLO.AdditionalAuth = SsidItem.AdditionalAuth.MAC_FILTER_2;
                            break;
                        case (7):
                            ap.MLO.AdditionalAuth = SsidItem.AdditionalAuth.MAC_FILTER_DENY_2;
                            break;
                        case (8):
                            ap.MLO.AdditionalAuth = SsidItem.AdditionalAuth.MAC_FILTER_AND_RADIUS_2;
                            break;
                        default:
                            ap.MLO.AdditionalAuth = SsidItem.AdditionalAuth.NONE;
                            break;
                    }
                }
                else
                {
                    ap.MLO.AdditionalAuth = SsidItem.AdditionalAuth.NONE;
                }

                tmpInt = vbs.FindIndex(x => x.Oid.ToString() == SytemexOid.MLO_MACADDRESSFILTER);
                if (tmpInt >= 0)
                {
                    ap.MLO.MacAddressFilter = Convert.ToInt32(vbs[tmpInt].Value.ToString());
                }
                else
                {
                    // The MAC filter number defaults to 1 when absent.
                    ap.MLO.MacAddressFilter = 1;
                }

                //stations
                alVbMloMac = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.MLOCLIENTINFORMATION_MAC));
                // Each MLO client row is identified by the OID text left after removing the MAC
                // column prefix. That row suffix is appended to other column prefixes for exact
                // lookups, and is used as an EndsWith test for the per-band detail columns.
                for (int i = 0; i < alVbMloMac.Count; i++)
                {
                    string rowSuffix = alVbMloMac[i].Oid.ToString().Replace(SytemexOid.MLOCLIENTINFORMATION_MAC, "");
                    StationItem station = new StationItem();
                    // MLO stations carry no connection time or start date; both are set to
                    // MinValue.
                    station.ConnectionTime = TimeSpan.MinValue;
                    station.ConnectionStartDate = DateTime.MinValue;
                    station.MacAddressString = alVbMloMac[i].Value.ToString();

                    tmpInt = vbs.FindIndex(x => x.Oid.ToString() == SytemexOid.MLOCLIENTINFORMATION_SSID + rowSuffix);
                    // A row without an SSID binding is dropped completely: no IP, per-band details
                    // or attachment.
                    if (tmpInt >= 0)
                    {
                        station.Ssid = vbs[tmpInt].Value.ToString();

                        tmpInt = vbs.FindIndex(x => x.Oid.ToString() == SytemexOid.MLOCLIENTINFORMATION_IP + rowSuffix);
                        if (tmpInt >= 0)
                        {
                            station.ipAddressString = vbs[tmpInt].Value.ToString();
                        }
                        else
                        {
                            station.ipAddressString = string.Empty;
                        }

                        // Each band's detail bindings for this row are collected and, if any
                        // exist, turned into one MLOStationItem by GetMloStationItem. A client can
                        // therefore list up to three bands.
                        alVbp = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.MLOCLIENTINFORMATION_2G) && x.Oid.ToString().EndsWith(rowSuffix));
                        if (alVbp.Count > 0)
                        {
                            MLOStationItem msi2g = GetMloStationItem(SsidItem.Frequency.FREQUENCY_2, alVbp);
                            station.MLOStationList.Add(msi2g);
                        }
                        alVbp = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.MLOCLIENTINFORMATION_5G) && x.Oid.ToString().EndsWith(rowSuffix));
                        if (alVbp.Count > 0)
                        {
                            MLOStationItem msi5g = GetMloStationItem(SsidItem.Frequency.FREQUENCY_5, alVbp);
                            station.MLOStationList.Add(msi5g);
                        }
                        alVbp = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.MLOCLIENTINFORMATION_6G) && x.Oid.ToString().EndsWith(rowSuffix));
                        if (alVbp.Count > 0)
                        {
                            MLOStationItem msi6g = GetMloStationItem(SsidItem.Frequency.FREQUENCY_6, alVbp);
                            station.MLOStationList.Add(msi6g);
                        }
                        // MLO stations attach only to an SSID with the same name whose freq is
                        // FREQUENCY_MLO, which the band loop gives to interface 80.
                        int mloSsidIndex = ap.SsidList.FindIndex(x => x.Ssid == station.Ssid && x.freq == SsidItem.Frequency.FREQUENCY_MLO);
                        if (mloSsidIndex >= 0)
                        {
                            ap.SsidList[mloSsidIndex].StationList.Add(station);
                        }
                    }
                }
            }

            // Array.Resize keeps the existing elements and adds default slots. Slots 0 to 7 are
            // written below, so RadiusServerPropertyType.Max must be at least 8.
            if (ap.RadiusServer.Length < (int)ApItem.RadiusServerPropertyType.Max)
            {
                Array.Resize<ApItem.RadiusServerProperties>(ref ap.RadiusServer, (int)ApItem.RadiusServerPropertyType.Max);
            }
            if (ap.VersionCheckValue >= FirmwareVersion.AFTER_PHASE2)
            {
                // Primary servers go to even slots and secondary servers to odd slots. Suffix .2
                // maps to slots 4 and 5, .3 to 2 and 3, .4 to 0 and 1, and .5 to 6 and 7. The
                // slots are replaced with new objects first, so fields with no binding take
                // RadiusServerProperties defaults rather than earlier values.
                ap.RadiusServer[4] = new ApItem.RadiusServerProperties();
                ap.RadiusServer[2] = new ApItem.RadiusServerProperties();
                ap.RadiusServer[0] = new ApItem.RadiusServerProperties();
                ap.RadiusServer[6] = new ApItem.RadiusServerProperties();

                alVbp = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.RADIUS_PRIMARY_SERVER));
                tmpIndex = alVbp.FindIndex(x => x.Oid.ToString().EndsWith(".2"));
                if (tmpIndex != -1)
                {
                    ap.RadiusServer[4].Url = alVbp[tmpIndex].Value.ToString();
                }
                tmpIndex = alVbp.FindIndex(x => x.Oid.ToString().EndsWith(".3"));
                if (tmpIndex != -1)
                {
                    ap.RadiusServer[2].Url = alVbp[tmpIndex].Value.ToString();
                }
                tmpIndex = alVbp.FindIndex(x => x.Oid.ToString().EndsWith(".4"));
                if (tmpIndex != -1)
                {
                    ap.RadiusServer[0].Url = alVbp[tmpIndex].Value.ToString();
                }
                tmpIndex = alVbp.FindIndex(x => x.Oid.ToString().EndsWith(".5"));
                if (tmpIndex != -1)
                {
                    ap.RadiusServer[6].Url = alVbp[tmpIndex].Value.ToString();
                }

                alVbp = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.RADIUS_PRIMARY_AUTHPORT));
                tmpIndex = alVbp.FindIndex(x => x.Oid.ToString().EndsWith(".2"));
                if (tmpIndex != -1)
                {
                    tmpRetValue = Convert.ToInt32(alVbp[tmpIndex].Value.ToString());
                    ap.RadiusServer[4].AuthPort = tmpRetValue;
                }
                tmpIndex = alVbp.FindIndex(x => x.Oid.ToString().EndsWith(".3"));
                if (tmpIndex != -1)
                {
                    tmpRetValue = Convert.ToInt32(alVbp[tmpIndex].Value.ToString());
                    ap.RadiusServer[2].AuthPort = tmpRetValue;
                }
                tmpIndex = alVbp.FindIndex(x => x.Oid.ToString().EndsWith(".4"));
                if (tmpIndex != -1)
                {
                    tmpRetValue = Convert.ToInt32(alVbp[tmpIndex].Value.ToString());
                    ap.RadiusServer[0].AuthPort = tmpRetValue;
                }
                tmpIndex = alVbp.FindIndex(x => x.Oid.ToString().EndsWith(".5"));
                if (tmpIndex != -1)
                {
                    tmpRetValue = Convert.ToInt32(alVbp[tmpIndex].Value.ToString());
                    ap.RadiusServer[6].AuthPort = tmpRetValue;
                }

                alVbp = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.RADIUS_PRIMARY_SHAREDSECRET));
                tmpIndex = alVbp.FindIndex(x => x.Oid.ToString().EndsWith(".2"));
                if (tmpIndex != -1)
                {
                    ap.RadiusServer[4].SharedSecret = alVbp[tmpIndex].Value.ToString();
                }
                tmpIndex = alVbp.FindIndex(x => x.Oid.ToString().EndsWith(".3"));
                if (tmpIndex != -1)
                {
                    ap.RadiusServer[2].SharedSecret = alVbp[tmpIndex].Value.ToString();
                }
                tmpIndex = alVbp.FindIndex(x => x.Oid.ToString().EndsWith(".4"));
                if (tmpIndex != -1)
                {
                    ap.RadiusServer[0].SharedSecret = alVbp[tmpIndex].Value.ToString();
                }
                tmpIndex = alVbp.FindIndex(x => x.Oid.ToString().EndsWith(".5"));
                if (tmpIndex != -1)
                {
                    ap.RadiusServer[6].SharedSecret = alVbp[tmpIndex].Value.ToString();
                }

                alVbp = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.RADIUS_PRIMARY_SESSIONTIMEOUT));
                tmpIndex = alVbp.FindIndex(x => x.Oid.ToString().EndsWith(".2"));
                if (tmpIndex != -1)
                {
                    tmpRetValue = Convert.ToInt32(alVbp[tmpIndex].Value.ToString());
                    ap.RadiusServer[4].SessionTimeout = tmpRetValue;
                }
                tmpIndex = alVbp.FindIndex(x => x.Oid.ToString().EndsWith(".3"));
                if (tmpIndex != -1)
                {
                    tmpRetValue = Convert.ToInt32(alVbp[tmpIndex].Value.ToString());
                    ap.RadiusServer[2].SessionTimeout = tmpRetValue;
                }
                tmpIndex = alVbp.FindIndex(x => x.Oid.ToString().EndsWith(".4"));
                if (tmpIndex != -1)
                {
                    tmpRetValue = Convert.ToInt32(alVbp[tmpIndex].Value.ToString());
                    ap.RadiusServer[0].SessionTimeout = tmpRetValue;
                }
                tmpIndex = alVbp.FindIndex(x => x.Oid.ToString().EndsWith(".5"));
                if (tmpIndex != -1)
                {
                    tmpRetValue = Convert.ToInt32(alVbp[tmpIndex].Value.ToString());
                    ap.RadiusServer[6].SessionTimeout = tmpRetValue;
                }

                if (ap.IsRadiusManagementPortSupport)
                {
                    alVbp = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.RADIUS_PRIMARY_ACCOUNTING));
                    tmpIndex = alVbp.FindIndex(x => x.Oid.ToString().EndsWith(".2"));
                    if (tmpIndex != -1)
                    {
                        tmpRetValue = Convert.ToInt32(alVbp[tmpIndex].Value.ToString());
                        // Accounting management is true only when the raw value is 1.
                        ap.RadiusServer[4].Management = (tmpRetValue == 1);
                    }
                    tmpIndex = alVbp.FindIndex(x => x.Oid.ToString().EndsWith(".3"));
                    if (tmpIndex != -1)
                    {
                        tmpRetValue = Convert.ToInt32(alVbp[tmpIndex].Value.ToString());
                        ap.RadiusServer[2].Management = (tmpRetValue == 1);
                    }
                    tmpIndex = alVbp.FindIndex(x => x.Oid.ToString().EndsWith(".4"));
                    if (tmpIndex != -1)
                    {
                        tmpRetValue = Convert.ToInt32(alVbp[tmpIndex].Value.ToString());
                        ap.RadiusServer[0].Management = (tmpRetValue == 1);
                    }
                    tmpIndex = alVbp.FindIndex(x => x.Oid.ToString().EndsWith(".5"));
                    if (tmpIndex != -1)
                    {
                        tmpRetValue = Convert.ToInt32(alVbp[tmpIndex].Value.ToString());
                        ap.RadiusServer[6].Management = (tmpRetValue == 1);
                    }

                    alVbp = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.RADIUS_PRIMARY_ACCOUNTINGPORT));
                    tmpIndex = alVbp.FindIndex(x => x.Oid.ToString().EndsWith(".2"));
                    if (tmpIndex != -1)
                    {
                        tmpRetValue = Convert.ToInt32(alVbp[tmpIndex].Value.ToString());
                        ap.RadiusServer[4].ManagementPort = tmpRetValue;
                    }
                    tmpIndex = alVbp.FindIndex(x => x.Oid.ToString().EndsWith(".3"));
                    if (tmpIndex != -1)
                    {
                        tmpRetValue = Convert.ToInt32(alVbp[tmpIndex].Value.ToString());
                        ap.RadiusServer[2].ManagementPort = tmpRetValue;
                    }
                    tmpIndex = alVbp.FindIndex(x => x.Oid.ToString().EndsWith(".4"));
                    if (tmpIndex != -1)
                    {
                        tmpRetValue = Convert.ToInt32(alVbp[tmpIndex].Value.ToString());
                        ap.RadiusServer[0].ManagementPort = tmpRetValue;
                    }
                    tmpIndex = alVbp.FindIndex(x => x.Oid.ToString().EndsWith(".5"));
                    if (tmpIndex != -1)
                    {
                        tmpRetValue = Convert.ToInt32(alVbp[tmpIndex].Value.ToString());
                        ap.RadiusServer[6].ManagementPort = tmpRetValue;
                    }
                }
                else
                {
                    // Without management-port support, every primary slot gets management off and
                    // the fixed port 1813.
                    ap.RadiusServer[4].Management = false;
                    ap.RadiusServer[4].ManagementPort = 1813;
                    ap.RadiusServer[2].Management = false;
                    ap.RadiusServer[2].ManagementPort = 1813;
                    ap.RadiusServer[0].Management = false;
                    ap.RadiusServer[0].ManagementPort = 1813;
                    ap.RadiusServer[6].Management = false;
                    ap.RadiusServer[6].ManagementPort = 1813;
                }

                ap.RadiusServer[5] = new ApItem.RadiusServerProperties();
                ap.RadiusServer[3] = new ApItem.RadiusServerProperties();
                ap.RadiusServer[1] = new ApItem.RadiusServerProperties();
                ap.RadiusServer[7] = new ApItem.RadiusServerProperties();

                alVbp = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.RADIUS_SECONDARY_SERVER));
                tmpIndex = alVbp.FindIndex(x => x.Oid.ToString().EndsWith(".2"));
                if (tmpIndex != -1)
                {
                    ap.RadiusServer[5].Url = alVbp[tmpIndex].Value.ToString();
                }
                tmpIndex = alVbp.FindIndex(x => x.Oid.ToString().EndsWith(".3"));
                if (tmpIndex != -1)
                {
                    ap.RadiusServer[3].Url = alVbp[tmpIndex].Value.ToString();
                }
                tmpIndex = alVbp.FindIndex(x => x.Oid.ToString().EndsWith(".4"));
                if (tmpIndex != -1)
                {
                    ap.RadiusServer[1].Url = alVbp[tmpIndex].Value.ToString();
                }
                tmpIndex = alVbp.FindIndex(x => x.Oid.ToString().EndsWith(".5"));
                if (tmpIndex != -1)
                {
                    ap.RadiusServer[7].Url = alVbp[tmpIndex].Value.ToString();
                }

                alVbp = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.RADIUS_SECONDARY_AUTHPORT));
                tmpIndex = alVbp.FindIndex(x => x.Oid.ToString().EndsWith(".2"));
                if (tmpIndex != -1)
                {
                    tmpRetValue = Convert.ToInt32(alVbp[tmpIndex].Value.ToString());
                    ap.RadiusServer[5].AuthPort = tmpRetValue;
                }
                tmpIndex = alVbp.FindIndex(x => x.Oid.ToString().EndsWith(".3"));
                if (tmpIndex != -1)
                {
                    tmpRetValue = Convert.ToInt32(alVbp[tmpIndex].Value.ToString());
                    ap.RadiusServer[3].AuthPort = tmpRetValue;
                }
                tmpIndex = alVbp.FindIndex(x => x.Oid.ToString().EndsWith(".4"));
                if (tmpIndex != -1)
                {
                    tmpRetValue = Convert.ToInt32(alVbp[tmpIndex].Value.ToString());
                    ap.RadiusServer[1].AuthPort = tmpRetValue;
                }
                tmpIndex = alVbp.FindIndex(x => x.Oid.ToString().EndsWith(".5"));
                if (tmpIndex != -1)
                {
                    tmpRetValue = Convert.ToInt32(alVbp[tmpIndex].Value.ToString());
                    ap.RadiusServer[7].AuthPort = tmpRetValue;
                }

                alVbp = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.RADIUS_SECONDARY_SHAREDSECRET));
                tmpIndex = alVbp.FindIndex(x => x.Oid.ToString().EndsWith(".2"));
                if (tmpIndex != -1)
                {
                    ap.RadiusServer[5].SharedSecret = alVbp[tmpIndex].Value.ToString();
                }
                tmpIndex = alVbp.FindIndex(x => x.Oid.ToString().EndsWith(".3"));
                if (tmpIndex != -1)
                {
                    ap.RadiusServer[3].SharedSecret = alVbp[tmpIndex].Value.ToString();
                }
                tmpIndex = alVbp.FindIndex(x => x.Oid.ToString().EndsWith(".4"));
                if (tmpIndex != -1)
                {
                    ap.RadiusServer[1].SharedSecret = alVbp[tmpIndex].Value.ToString();
                }
                tmpIndex = alVbp.FindIndex(x => x.Oid.ToString().EndsWith(".5"));
                if (tmpIndex != -1)
                {
                    ap.RadiusServer[7].SharedSecret = alVbp[tmpIndex].Value.ToString();
                }

                alVbp = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.RADIUS_SECONDARY_SESSIONTIMEOUT));
                tmpIndex = alVbp.FindIndex(x => x.Oid.ToString().EndsWith(".2"));
                if (tmpIndex != -1)
                {
                    tmpRetValue = Convert.ToInt32(alVbp[tmpIndex].Value.ToString());
                    ap.RadiusServer[5].SessionTimeout = tmpRetValue;
                }
                tmpIndex = alVbp.FindIndex(x => x.Oid.ToString().EndsWith(".3"));
                if (tmpIndex != -1)
                {
                    tmpRetValue = Convert.ToInt32(alVbp[tmpIndex].Value.ToString());
                    ap.RadiusServer[3].SessionTimeout = tmpRetValue;
                }
                tmpIndex = alVbp.FindIndex(x => x.Oid.ToString().EndsWith(".4"));
                if (tmpIndex != -1)
                {
                    tmpRetValue = Convert.ToInt32(alVbp[tmpIndex].Value.ToString());
                    ap.RadiusServer[1].SessionTimeout = tmpRetValue;
                }
                tmpIndex = alVbp.FindIndex(x => x.Oid.ToString().EndsWith(".5"));
                if (tmpIndex != -1)
                {
                    tmpRetValue = Convert.ToInt32(alVbp[tmpIndex].Value.ToString());
                    ap.RadiusServer[7].SessionTimeout = tmpRetValue;
                }

                if (ap.IsRadiusManagementPortSupport)
                {
                    alVbp = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.RADIUS_SECONDARY_ACCOUNTING));
                    tmpIndex = alVbp.FindIndex(x => x.Oid.ToString().EndsWith(".2"));
                    if (tmpIndex != -1)
                    {
                        tmpRetValue = Convert.ToInt32(alVbp[tmpIndex].Value.ToString());
                        ap.RadiusServer[5].Management = (tmpRetValue == 1);
                    }
                    tmpIndex = alVbp.FindIndex(x => x.Oid.ToString().EndsWith(".3"));
                    if (tmpIndex != -1)
                    {
                        tmpRetValue = Convert.ToInt32(alVbp[tmpIndex].Value.ToString());
                        ap.RadiusServer[3].Management = (tmpRetValue == 1);
                    }
                    tmpIndex = alVbp.FindIndex(x => x.Oid.ToString().EndsWith(".4"));
                    if (tmpIndex != -1)
                    {
                        tmpRetValue = Convert.ToInt32(alVbp[tmpIndex].Value.ToString());
                        ap.RadiusServer[1].Management = (tmpRetValue == 1);
                    }
                    tmpIndex = alVbp.FindIndex(x => x.Oid.ToString().EndsWith(".5"));
                    if (tmpIndex != -1)
                    {
                        tmpRetValue = Convert.ToInt32(alVbp[tmpIndex].Value.ToString());
                        ap.RadiusServer[7].Management = (tmpRetValue == 1);
                    }

                    alVbp = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.RADIUS_SECONDARY_ACCOUNTINGPORT));
                    tmpIndex = alVbp.FindIndex(x => x.Oid.ToString().EndsWith(".2"));
                    if (tmpIndex != -1)
                    {
                        tmpRetValue = Convert.ToInt32(alVbp[tmpIndex].Value.ToString());
                        ap.RadiusServer[5].ManagementPort = tmpRetValue;
                    }
                    tmpIndex = alVbp.FindIndex(x => x.Oid.ToString().EndsWith(".3"));
                    if (tmpIndex != -1)
                    {
                        tmpRetValue = Convert.ToInt32(alVbp[tmpIndex].Value.ToString());
                        ap.RadiusServer[3].ManagementPort = tmpRetValue;
                    }
                    tmpIndex = alVbp.FindIndex(x => x.Oid.ToString().EndsWith(".4"));
                    if (tmpIndex != -1)
                    {
                        tmpRetValue = Convert.ToInt32(alVbp[tmpIndex].Value.ToString());
                        ap.RadiusServer[1].ManagementPort = tmpRetValue;
                    }
                    tmpIndex = alVbp.FindIndex(x => x.Oid.ToString().EndsWith(".5"));
                    if (tmpIndex != -1)
                    {
                        tmpRetValue = Convert.ToInt32(alVbp[tmpIndex].Value.ToString());
                        ap.RadiusServer[7].ManagementPort = tmpRetValue;
                    }
                }
                else
                {
                    // Secondary slots receive the same fixed values as the primary slots when
                    // management ports are unsupported.
                    ap.RadiusServer[5].Management = false;
                    ap.RadiusServer[5].ManagementPort = 1813;
                    ap.RadiusServer[3].Management = false;
                    ap.RadiusServer[3].ManagementPort = 1813;
                    ap.RadiusServer[1].Management = false;
                    ap.RadiusServer[1].ManagementPort = 1813;
                    ap.RadiusServer[7].Management = false;
                    ap.RadiusServer[7].ManagementPort = 1813;
                }

                // Guest network is enabled only when the first matching binding is exactly 1; a
                // missing binding disables it.
                alVbp = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.GUESTWIFI_ENABLE));
                if (alVbp.Count > 0)
                {
                    tmpRetValue = Convert.ToInt32(alVbp[0].Value.ToString());
                }
                else
                {
                    ap.GuestNetworkProps.Enable = false;
                    tmpRetValue = 0;
                }
                if (tmpRetValue == 1)
                {
                    ap.GuestNetworkProps.Enable = true;
                }
                else
                {
                    ap.GuestNetworkProps.Enable = false;
                }

                // Each read in this block takes element 0 of its match list without checking
                // Count, so a device with guest network enabled must supply every one of these
                // bindings or the method throws.
                if (ap.GuestNetworkProps.Enable)
                {
                    alVbp = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.GUESTWIFI_WIRELESS));
                    tmpRetValue = Convert.ToInt32(alVbp[0].Value.ToString());
                    // Raw 1 to 4 select the 2.4 GHz, 5 GHz, 6 GHz and MLO bands; any other value
                    // leaves Frequency unchanged.
                    if (tmpRetValue == 1)
                    {
                        ap.GuestNetworkProps.Frequency = SsidItem.Frequency.FREQUENCY_2;
                    }
                    else if (tmpRetValue == 2)
                    {
                        ap.GuestNetworkProps.Frequency = SsidItem.Frequency.FREQUENCY_5;
                    }
                    else if (tmpRetValue == 3)
                    {
                        ap.GuestNetworkProps.Frequency = SsidItem.Frequency.FREQUENCY_6;
                    }
                    else if (tmpRetValue == 4)
                    {
                        ap.GuestNetworkProps.Frequency = SsidItem.Frequency.FREQUENCY_MLO;
                    }

                    alVbp = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.GUESTWIFI_SSIDSELECT));
                    tmpRetValue = Convert.ToInt32(alVbp[0].Value.ToString());
                    ap.GuestNetworkProps.SsidIndex = tmpRetValue;

                    alVbp = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.GUESTWIFI_SSID));
                    ap.GuestNetworkProps.Ssid = alVbp[0].Value.ToString();

                    alVbp = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.GUESTWIFI_DHCPIPADDRESS));
                    ap.GuestNetworkProps.DhcpIpAddress = alVbp[0].Value.ToString();

                    alVbp = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.GUESTWIFI_DHCPSUBNETMASK));
                    ap.GuestNetworkProps.DhcpSubnetMask = alVbp[0].Value.ToString();

                    alVbp = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.GUESTWIFI_DHCPLEASETIME));
                    tmpRetValue = Convert.ToInt32(alVbp[0].Value.ToString());
                    // The lease time is stored counting from 1, so raw 1 becomes ordinal 0 and raw
                    // 3 becomes ordinal 2; 0 or a negative value gives UNLIMITED.
                    if (tmpRetValue > 0)
                    {
                        ap.GuestNetworkProps.DhcpLeaseTime = (ApItem.DhcpLeaseTimeEnum)(tmpRetValue - 1);
                    }
                    else
                    {
                        ap.GuestNetworkProps.DhcpLeaseTime = ApItem.DhcpLeaseTimeEnum.UNLIMITED;
                    }

                    alVbp = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.GUESTWIFI_DHCPSTARTIP));
                    ap.GuestNetworkProps.DhcpStartAddress = alVbp[0].Value.ToString();

                    alVbp = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.GUESTWIFI_DHCPENDIP));
                    ap.GuestNetworkProps.DhcpEndAddress = alVbp[0].Value.ToString();

                    alVbp = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.GUESTWIFI_CONNECTABLETIME));
                    tmpRetValue = Convert.ToInt32(alVbp[0].Value.ToString());
                    // A non-positive connectable time is replaced by 6.
                    if (tmpRetValue > 0)
                    {
                        ap.GuestNetworkProps.ConnectableTime = tmpRetValue;
                    }
                    else
                    {
                        ap.GuestNetworkProps.ConnectableTime = 6;
                    }

                    alVbp = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.GUESTWIFI_CONNECTIONRESTRICTIONTIME));
                    tmpRetValue = Convert.ToInt32(alVbp[0].Value.ToString());
                    // A non-positive restriction time is replaced by 12.
                    if (tmpRetValue > 0)
                    {
                        ap.GuestNetworkProps.RestrictionTime = tmpRetValue;
                    }
                    else
                    {
                        ap.GuestNetworkProps.RestrictionTime = 12;
                    }

                    alVbp = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.GUESTWIFI_EMAILAUTHENABLE));
                    tmpRetValue = Convert.ToInt32(alVbp[0].Value.ToString());
                    // A non-positive authentication type becomes 3. Type 2 then unlocks the mail
                    // and SMTP settings below, and types 1 and 2 unlock the AP name.
                    if (tmpRetValue > 0)
                    {
                        ap.GuestNetworkProps.AuthType = tmpRetValue;
                    }
                    else
                    {
                        ap.GuestNetworkProps.AuthType = 3;
                    }

                    if (ap.GuestNetworkProps.AuthType == 2)
                    {
                        alVbp = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.GUESTWIFI_EMAILADDRESS));
                        ap.GuestNetworkProps.EmailAddress = alVbp[0].Value.ToString();

                        alVbp = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.GUESTWIFI_SMTPADDRESS));
                        ap.GuestNetworkProps.SmtpServerAddress = alVbp[0].Value.ToString();

                        alVbp = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.GUESTWIFI_SMTPPORT));
                        tmpRetValue = Convert.ToInt32(alVbp[0].Value.ToString());
                        // A non-positive SMTP port is replaced by 587.
                        if (tmpRetValue > 0)
                        {
                            ap.GuestNetworkProps.SmtpServerPort = tmpRetValue;
                        }
                        else
                        {
                            ap.GuestNetworkProps.SmtpServerPort = 587;
                        }

                        if (ap.IsGNWDomainNameSupport)
                        {
                            alVbp = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.GUESTWIFI_SMTPDOMAIN));
                            ap.GuestNetworkProps.SmtpServerDomain = alVbp[0].Value.ToString();
                        }

                        alVbp = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.GUESTWIFI_SMTPAUTHTYPE));
                        tmpRetValue = Convert.ToInt32(alVbp[0].Value.ToString());
                        // Raw 2 gives SSL and raw 3 gives TLS; anything else disables SMTP
                        // authentication, and the account and password are then cleared rather
                        // than read.
                        switch (tmpRetValue)
                        {
                            case (2):
                                ap.GuestNetworkProps.SmtpAuthType = ApItem.GuestNetworkSmtpAuthType.SSL;
                                break;
                            case (3):
                                ap.GuestNetworkProps.SmtpAuthType = ApItem.GuestNetworkSmtpAuthType.TLS;
                                break;
                            default:
                                ap.GuestNetworkProps.SmtpAuthType = ApItem.GuestNetworkSmtpAuthType.Disable;
                                break;
                        }

                        if (ap.GuestNetworkProps.SmtpAuthType != ApItem.GuestNetworkSmtpAuthType.Disable)
                        {
                            alVbp = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.GUESTWIFI_SSLACCOUNT));
                            ap.GuestNetworkProps.SslAccount = alVbp[0].Value.ToString();

                            alVbp = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.GUESTWIFI_SSLPASSWORD));
                            ap.GuestNetworkProps.SslPassword = alVbp[0].Value.ToString();
                        }
                        else
                        {
                            ap.GuestNetworkProps.SslAccount = string.Empty;
                            ap.GuestNetworkProps.SslPassword = string.Empty;
                        }
                    }

                    // The guest AP name is read only with the capability flag and only for auth
                    // types 1 and 2; otherwise GuestApName is left as it was.
                    if (ap.IsGNWApNameSupport)
                    {
                        if (ap.GuestNetworkProps.AuthType == 1
                        || ap.GuestNetworkProps.AuthType == 2)
                        {
                            alVbp = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.GUESTWIFI_APNAME));
                            ap.GuestNetworkProps.GuestApName = alVbp[0].Value.ToString();
                        }
                    }

                    alVbp = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.GUESTWIFI_TRAFFICSHAPING));
                    tmpRetValue = Convert.ToInt32(alVbp[0].Value.ToString());
                    if (tmpRetValue == 1)
                    {
                        ap.GuestNetworkProps.TrafficShapingEnable = true;
                    }
                    else
                    {
                        ap.GuestNetworkProps.TrafficShapingEnable = false;
                    }

                    // The limited rate is read only while traffic shaping is on, defaulting to 100
                    // when the value is not positive. With shaping off, LimitedRate keeps its
                    // previous value.
                    if (ap.GuestNetworkProps.TrafficShapingEnable)
                    {
                        alVbp = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.GUESTWIFI_LIMITEDRATE));
                        tmpRetValue = Convert.ToInt32(alVbp[0].Value.ToString());
                        if (tmpRetValue > 0)
                        {
                            ap.GuestNetworkProps.LimitedRate = tmpRetValue;
                        }
                        else
                        {
                            ap.GuestNetworkProps.LimitedRate = 100;
                        }
                    }

                    alVbp = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.GUESTWIFI_ADMINMAC));
                    ap.GuestNetworkProps.AdminMac = alVbp[0].Value.ToString();

                    // ConnectableTimes uses -1 for unsupported and 0 for supported-but-missing,
                    // matching the convention used for the per-SSID fields.
                    if (ap.IsGNWConnectableTimesSupport)
                    {
                        alVbp = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.GUESTWIFI_CONNECTABLETIMES));
                        if (alVbp.Count > 0)
                        {
                            tmpRetValue = Convert.ToInt32(alVbp[0].Value.ToString());
                            ap.GuestNetworkProps.ConnectableTimes = tmpRetValue;
                        }
                        else
                        {
                            ap.GuestNetworkProps.ConnectableTimes = 0;
                        }
                    }
                    else
                    {
                        ap.GuestNetworkProps.ConnectableTimes = -1;
                    }

                    // Guest load balancing follows the same -1 and 0 convention.
                    if (ap.IsGNWLoadBalancingSupport)
                    {
                        alVbp = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.GUESTWIFI_LOADBALANCING));
                        if (alVbp.Count > 0)
                        {
                            tmpRetValue = Convert.ToInt32(alVbp[0].Value.ToString());
                            ap.GuestNetworkProps.LoadBalancing = tmpRetValue;
                        }
                        else
                        {
                            ap.GuestNetworkProps.LoadBalancing = 0;
                        }
                    }
                    else
                    {
                        ap.GuestNetworkProps.LoadBalancing = -1;
                    }

                    // With port restriction support, raw 2 selects web-and-mail-only ports and any
                    // other value, or a missing binding, means no restriction. Without support,
                    // the type becomes Undefined and the port map is emptied.
                    if (ap.IsPortsRestrictionSupport)
                    {
                        alVbp = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.GUESTWIFI_AVAILABLEPORTS));
                        if (alVbp.Count > 0)
                        {
                            tmpRetValue = Convert.ToInt32(alVbp[0].Value.ToString());
                            ap.GuestNetworkProps.availablePort.PortType = tmpRetValue == 2 ? ApItem.AvailablePortType.WebMailOnly : ApItem.AvailablePortType.NoRestriction;
                        }
                        else
                        {
                            ap.GuestNetworkProps.availablePort.PortType = ApItem.AvailablePortType.NoRestriction;
                        }

                        // The port map is rebuilt from scratch. Each binding's OID, with the
                        // prefix and every ".0" removed, must parse as the port number, and the
                        // value 1 marks the port allowed. A binding whose number or value fails to
                        // parse is skipped by the empty catch, and a repeated number overwrites
                        // the earlier entry.
                        ap.GuestNetworkProps.availablePort.PortMap.Clear();
                        alVbp = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.GUESTWIFI_EDITPORTS));
                        foreach (var it in alVbp)
                        {
                            try
                            {
                                int no = int.Parse(it.Oid.ToString().Replace(SytemexOid.GUESTWIFI_EDITPORTS, "").Replace(".0", ""));
                                bool state = (Convert.ToInt32(it.Value.ToString()) == 1);
                                ap.GuestNetworkProps.availablePort.PortMap[no] = state;
                            }
                            catch
                            {
                            }
                        }
                    }
                    else
                    {
                        ap.GuestNetworkProps.availablePort.PortType = ApItem.AvailablePortType.Undefined;
                        ap.GuestNetworkProps.availablePort.PortMap.Clear();
                    }
                }

                // Emergency mode is on only for a raw 1; a missing binding turns it off.
                alVbp = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.EMERGENCY_SETTING));
                if (alVbp.Count > 0)
                {
                    tmpRetValue = Convert.ToInt32(alVbp[0].Value.ToString());
                    if (tmpRetValue == 1)
                    {
                        ap.EmergencyMode = true;
                    }
                    else
                    {
                        ap.EmergencyMode = false;
                    }
                }
                else
                {
                    ap.EmergencyMode = false;
                }

                // Devices without a separate execution flag report the mode value as the execution
                // state. Supporting devices read their own binding, where only 1 counts as
                // executing.
                if (!ap.IsEmergencyExecSupport)
                {
                    ap.EmergencyExec = ap.EmergencyMode;
                }
                else
                {
                    alVbp = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.EMERGENCY_WORK));
                    if (alVbp.Count > 0)
                    {
                        tmpRetValue = Convert.ToInt32(alVbp[0].Value.ToString());
                        if (tmpRetValue == 1)
                        {
                            ap.EmergencyExec = true;
                        }
                        else
                        {
                            ap.EmergencyExec = false;
                        }
                    }
                    else
                    {
                        ap.EmergencyExec = false;
                    }
                }

                // The emergency port restriction is read the same way as the guest network's: raw
                // 2 means web and mail only, and the port map is rebuilt with unparsable entries
                // skipped.
                if (ap.IsPortsRestrictionSupport)
                {
                    alVbp = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.EMERGENCY_AVAILABLEPORTS));
                    if (alVbp.Count > 0)
                    {
                        tmpRetValue = Convert.ToInt32(alVbp[0].Value.ToString());
                        ap.EmergencyAvailablePort.PortType = tmpRetValue == 2 ? ApItem.AvailablePortType.WebMailOnly : ApItem.AvailablePortType.NoRestriction;
                    }
                    else
                    {
                        ap.EmergencyAvailablePort.PortType = ApItem.AvailablePortType.NoRestriction;
                    }

                    ap.EmergencyAvailablePort.PortMap.Clear();
                    alVbp = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.EMERGENCY_EDITPORTS));
                    foreach (var it in alVbp)
                    {
                        try
                        {
                            int no = int.Parse(it.Oid.ToString().Replace(SytemexOid.EMERGENCY_EDITPORTS, "").Replace(".0", ""));
                            bool state = (Convert.ToInt32(it.Value.ToString()) == 1);
                            ap.EmergencyAvailablePort.PortMap[no] = state;
                        }
                        catch
                        {
                        }
                    }
                }
                else
                {
                    ap.EmergencyAvailablePort.PortType = ApItem.AvailablePortType.Undefined;
                    ap.EmergencyAvailablePort.PortMap.Clear();
                }
            }
            else
            {
                // Firmware older than AFTER_PHASE2 gets all eight RADIUS slots reset to new
                // defaults and emergency mode cleared. Guest network settings are not touched on
                // this path.
                ap.RadiusServer[4] = new ApItem.RadiusServerProperties();
                ap.RadiusServer[2] = new ApItem.RadiusServerProperties();
                ap.RadiusServer[0] = new ApItem.RadiusServerProperties();
                ap.RadiusServer[6] = new ApItem.RadiusServerProperties();
                ap.RadiusServer[5] = new ApItem.RadiusServerProperties();
                ap.RadiusServer[3] = new ApItem.RadiusServerProperties();
                ap.RadiusServer[1] = new ApItem.RadiusServerProperties();
                ap.RadiusServer[7] = new ApItem.RadiusServerProperties();
                ap.EmergencyMode = false;
                ap.EmergencyExec = false;
            }

            // Router settings are read only when the device runs in router mode; in AP mode the
            // Router fields keep their previous contents. Operation mode is read again from the
            // same OID inside the block.
            if (ap.Router.OpeMode == RouterParameter.OperationMode.ROUTER)
            {
                //  Router
                ap.Router.OpeMode = OidToEnum<RouterParameter.OperationMode>(ap, vbs, SytemexOid.OPERATIONMODE);
                ap.Router.Wan.AccType = OidToEnum<RouterParameter.WANSetting.AccessType>(ap, vbs, SytemexOid.WANCONFIG_ACCESS_TYPE);
                ap.Router.Wan.StaticIpAddress = OidToString(ap, vbs, SytemexOid.WANCONFIG_STATIC_IP_ADDRESS);
                ap.Router.Wan.SubnetMask = OidToString(ap, vbs, SytemexOid.WANCONFIG_SUBNET_MASK);
                ap.Router.Wan.DefaultGateway = OidToString(ap, vbs, SytemexOid.WANCONFIG_DEFAULT_GATEWAY);
                ap.Router.Wan.PPPoEUserName = OidToString(ap, vbs, SytemexOid.WANCONFIG_USERNAME);
                ap.Router.Wan.PPPoEPassword = OidToString(ap, vbs, SytemexOid.WANCONFIG_PASSWORD);
                ap.Router.Wan.MTUSize = OidToInteger(ap, vbs, SytemexOid.WANCONFIG_MTU_SIZE);
                ap.Router.Wan.DnsServerGet = OidToEnum<RouterParameter.WANSetting.DNSServerAddressGet>(ap, vbs, SytemexOid.WANCONFIG_GET_DNS_SERVER_ADDRESS);
                ap.Router.Wan.DNSServer1 = OidToString(ap, vbs, SytemexOid.WANCONFIG_DNS1);
                ap.Router.Wan.DNSServer2 = OidToString(ap, vbs, SytemexOid.WANCONFIG_DNS2);
                ap.Router.Wan.UPNPEnable = FlagFromMib(OidToInteger(ap, vbs, SytemexOid.WANCONFIG_UPNP_ENABLE));
                ap.Router.Wan.PingResponseFromWanEnable = FlagFromMib(OidToInteger(ap, vbs, SytemexOid.WANCONFIG_PING_FROM_WAN));
                ap.Router.Wan.IPv6PassEnable = FlagFromMib(OidToInteger(ap, vbs, SytemexOid.WANCONFIG_IPV6_PASSTHROUGH));
                // Hardware NAT is read only for the two vendor codes tested here, and the WAN MAC
                // copy only for the single vendor code tested next. Other vendors leave these
                // fields unchanged.
                if (ap.VendorCode == ApItem.Vendor.CAMEO ||
                    ap.VendorCode == ApItem.Vendor.WNC)
                {
                    ap.Router.Wan.HWNATEnable = FlagFromMib(OidToInteger(ap, vbs, SytemexOid.WANCONFIG_HWNAT_ENABLE));
                }
                if (ap.VendorCode == ApItem.Vendor.EDIMAX)
                {
                    ap.Router.Wan.MacAddressCopy = OidToString(ap, vbs, SytemexOid.WANCONFIG_MAC_ADDRESS_COPY);
                }
                if (ap.IsDNSRebindingProtectionSupport)
                {
                    ap.Router.Wan.DNSRebindingProtection = FlagFromMib(OidToInteger(ap, vbs, SytemexOid.WANCONFIG_DNS_REBINDING_PROTECTION));
                }
                if (ap.IsIPv6Support)
                {
                    // For these two IPv6 access types, the tunnel OIDs are built by appending the
                    // access type's integer value and ".0" to each prefix. An access type whose
                    // value is 5, for example, reads prefix + "5.0".
                    if (ap.Router.Wan.AccType == RouterParameter.WANSetting.AccessType.IPv6Transix ||
                        ap.Router.Wan.AccType == RouterParameter.WANSetting.AccessType.IPv6Plus)
                    {
                        int index = (int)(ap.Router.Wan.AccType);
                        ap.Router.Wan.IPv6TunnelBRAddress = OidToString(ap, vbs, SytemexOid.WANCONFIG_IPV6_TUNNELBR_ADDRESS + index.ToString() + ".0");
                        ap.Router.Wan.InterfaceID = OidToString(ap, vbs, SytemexOid.WANCONFIG_INTERFACE_ID + index.ToString() + ".0");
                        ap.Router.Wan.AssignedIPv4Address = OidToString(ap, vbs, SytemexOid.WANCONFIG_ASSIGNED_IPV4_ADDRESS + index.ToString() + ".0");
                        ap.Router.Wan.UpdateUserID = OidToString(ap, vbs, SytemexOid.WANCONFIG_UPDATE_USERID + index.ToString() + ".0");
                        ap.Router.Wan.UpdatePassword = OidToString(ap, vbs, SytemexOid.WANCONFIG_UPDATE_PASSWORD + index.ToString() + ".0");
                    }
                    tmpInt = vbs.FindIndex(x => x.Oid.ToString() == SytemexOid.WANCONFIG_CURRENT_WAN_TYPE);
                    if (tmpInt >= 0)
                    {
                        // The value is cast to OctetString, so this binding must carry an octet
                        // string. When IsHex is set, the raw bytes are decoded as UTF-8; otherwise
                        // the library's text form is used as is.
                        OctetString os = (OctetString)(vbs[tmpInt].Value);
                        ap.Router.Wan.CurrentWANType = os.IsHex ? Encoding.UTF8.GetString(os.ToArray()) : vbs[tmpInt].Value.ToString();
                    }
                }

                ap.Router.Lan.IPAddress = OidToString(ap, vbs, SytemexOid.LANCONFIG_IPADDRESS);
                ap.Router.Lan.SubnetMask = OidToString(ap, vbs, SytemexOid.LANCONFIG_SUBNET_MASK);
                ap.Router.Lan.DHCPStartAddress = OidToString(ap, vbs, SytemexOid.LANCONFIG_DHCP_START_IP);
                ap.Router.Lan.DHCPEndAddress = OidToString(ap, vbs, SytemexOid.LANCONFIG_DHCP_END_IP);
                // The LAN client table lives under different OIDs depending on vendor. The single
                // tested vendor code uses one set of columns, and every other vendor uses the
                // alternate set.
                string oidIp = (ap.VendorCode == ApItem.Vendor.EDIMAX ?
                    SytemexOid.LANCONFIG_CLIENT_IPADDRESS :
                    SytemexOid.LANCONFIG_CLIENT_IPADDRESS_CAMEO);
                string oidMac = (ap.VendorCode == ApItem.Vendor.EDIMAX ?
                    SytemexOid.LANCONFIG_CLIENT_MACADDRESS :
                    SytemexOid.LANCONFIG_CLIENT_MACADDRESS_CAMEO);
                string oidRemain = (ap.VendorCode == ApItem.Vendor.EDIMAX ?
                    SytemexOid.LANCONFIG_CLIENT_REMAINING_TIME :
                    SytemexOid.LANCONFIG_CLIENT_REMAINING_TIME_CAMEO);
                alVbp = vbs.FindAll(x => x.Oid.ToString().Contains(oidIp));
                if (alVbp.Count > 0)
                {
                    List<Vb> alVbq, alVbr;
                    alVbq = vbs.FindAll(x => x.Oid.ToString().Contains(oidMac));
                    alVbr = vbs.FindAll(x => x.Oid.ToString().Contains(oidRemain));
                    // The three client columns are used only when their counts agree; otherwise
                    // the existing list is left untouched. Each row goes into the slot given by
                    // its last OID arc minus one, so a row ending in .3 fills slot 2. Arcs outside
                    // 1 to Count are skipped, and slots that no row fills stay null and are still
                    // added to the list.
                    if (alVbp.Count == alVbq.Count &&
                        alVbp.Count == alVbr.Count)
                    {
                        STAIPInformation[] staList = new STAIPInformation[alVbp.Count];
                        for (int idx = 0; idx < alVbp.Count; idx++)
                        {
                            string[] tmpIds = alVbp[idx].Oid.ToString().Split('.');
                            int oidx = Convert.ToInt32(tmpIds[tmpIds.Length - 1]) - 1;
                            if (oidx < 0 || oidx >= staList.Length)
                            {
                                continue;
                            }
                            staList[oidx] = new STAIPInformation();
                            staList[oidx].IPAddress = alVbp[idx].Value.ToString();
                            staList[oidx].MACAddress = alVbq[idx].Value.ToString();
                            staList[oidx].RemainingTime = Convert.ToInt32(alVbr[idx].Value.ToString());
                        }
                        // The list is replaced only after a full, count-consistent read. When no
                        // client IP bindings exist at all, there is no else branch, so the
                        // previous client list remains.
                        ap.Router.Lan.StaIpList.Clear();
                        ap.Router.Lan.StaIpList.AddRange(staList);
                    }
                }
                ap.Router.Lan.DHCPLeaseTime = OidToInteger(ap, vbs, SytemexOid.LANCONFIG_DHCP_LEASE);

                if (ap.VendorCode == ApItem.Vendor.CAMEO ||
                    ap.VendorCode == ApItem.Vendor.WNC)
                {
                    // The wired MAC filter apply mode and lists are read only for the two vendor
                    // codes tested above. In AllowDeny mode separate allow and deny lists are
                    // kept; otherwise one combined list is read.
                    ap.Router.Lan.MacFilter = OidToEnum<RouterParameter.LanSetting.MacFilterApply>(ap, vbs, SytemexOid.LANCONFIG_MACFILTER_APPLY);
                    if (ap.WiredLanMacFiliterMode != ApItem.MACFilterModeType.AllowDeny)
                    {
                        alVbp = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.LANCONFIG_MACFILTER_SHOWLIST));
                        ap.Router.WiredLanMacFilter.Clear();
                        ap.Router.WiredLanMacFilter.AddRange(GetMacOid(alVbp));
                    }
                    else
                    {
                        alVbp = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.LANCONFIG_MACFILTER_ALLOW_SHOWLIST));
                        ap.Router.WiredLanMacFilter.Clear();
                        ap.Router.WiredLanMacFilter.AddRange(GetMacOid(alVbp));

                        alVbp = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.LANCONFIG_MACFILTER_DENY_SHOWLIST));
                        ap.Router.WiredLanMacFilterEx.Clear();
                        ap.Router.WiredLanMacFilterEx.AddRange(GetMacOid(alVbp));
                    }
                }

                ap.Router.FixedDhcp.Enabled = FlagFromMib(OidToInteger(ap, vbs, SytemexOid.FIXED_DHCP_ENABLE));
                alVbp = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.FIXED_DHCP_IPADDRESS));
                if (alVbp.Count > 0)
                {
                    List<Vb> alVbq, alVbr;
                    alVbq = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.FIXED_DHCP_MACADDRESS));
                    alVbr = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.FIXED_DHCP_COMMENT));
                    if (alVbp.Count == alVbq.Count &&
                        alVbp.Count == alVbr.Count)
                    {
                        // The fixed DHCP array is sized by the last arc of the last IP binding. If
                        // the rows end in .1, .2 and .5, there are five slots, and slots 3 and 4
                        // stay null but are still added to the list.
                        string[] tmpIds = alVbp[alVbp.Count - 1].Oid.ToString().Split('.');
                        int num = Convert.ToInt32(tmpIds[tmpIds.Length - 1]);
                        RouterParameter.FixedDhcpSetting.IPInformation[] staList = new RouterParameter.FixedDhcpSetting.IPInformation[num];
                        for (int idx = 0; idx < alVbp.Count; idx++)
                        {
                            tmpIds = alVbp[idx].Oid.ToString().Split('.');
                            int oidx = Convert.ToInt32(tmpIds[tmpIds.Length - 1]) - 1;
                            if (oidx < 0 || oidx >= staList.Length)
                            {
                                continue;
                            }
                            staList[oidx] = new RouterParameter.FixedDhcpSetting.IPInformation();
                            staList[oidx].IPAddress = alVbp[idx].Value.ToString();
                            staList[oidx].MacAddress = alVbq[idx].Value.ToString();
                            OctetString os = (OctetString)(alVbr[idx].Value);
                            // Comments may hold non-printable or multibyte text, so a value
                            // flagged as hex is decoded as UTF-8. As above, this column must carry
                            // octet strings.
                            staList[oidx].Comment = os.IsHex ? Encoding.UTF8.GetString(os.ToArray()) : alVbr[idx].Value.ToString();
                        }
                        ap.Router.FixedDhcp.IpInformationList.Clear();
                        ap.Router.FixedDhcp.IpInformationList.AddRange(staList);
                    }
                }
                else
                {
                    ap.Router.FixedDhcp.IpInformationList.Clear();
                }

                ap.Router.HttpAccess.Enabled = FlagFromMib(OidToInteger(ap, vbs, SytemexOid.HTTP_ACCESS_ENABLE));
                ap.Router.HttpAccess.AllowHost = OidToEnum<RouterParameter.AccessSetting.AllowedHost>(ap, vbs, SytemexOid.HTTP_ACCESS_ALLOW_HOST);
                ap.Router.HttpAccess.IPAddress1 = OidToString(ap, vbs, SytemexOid.HTTP_ACCESS_IPADDRESS1);
                ap.Router.HttpAccess.IPAddress2 = OidToString(ap, vbs, SytemexOid.HTTP_ACCESS_IPADDRESS2);
                ap.Router.HttpAccess.IPAddress3 = OidToString(ap, vbs, SytemexOid.HTTP_ACCESS_IPADDRESS3);
                ap.Router.HttpAccess.SubnetMask1 = OidToString(ap, vbs, SytemexOid.HTTP_ACCESS_SUNET_MASK1);
                ap.Router.HttpAccess.SubnetMask2 = OidToString(ap, vbs, SytemexOid.HTTP_ACCESS_SUNET_MASK2);
                ap.Router.HttpAccess.SubnetMask3 = OidToString(ap, vbs, SytemexOid.HTTP_ACCESS_SUNET_MASK3);

                ap.Router.SnmpAccess.Enabled = FlagFromMib(OidToInteger(ap, vbs, SytemexOid.SNMP_ACCESS_ENABLE));
                ap.Router.SnmpAccess.AllowHost = OidToEnum<RouterParameter.AccessSetting.AllowedHost>(ap, vbs, SytemexOid.SNMP_ACCESS_ALLOW_HOST);
                ap.Router.SnmpAccess.IPAddress1 = OidToString(ap, vbs, SytemexOid.SNMP_ACCESS_IPADDRESS);
                ap.Router.SnmpAccess.SubnetMask1 = OidToString(ap, vbs, SytemexOid.SNMP_ACCESS_SUNET_MASK);

                ap.Router.DDNS.Enabled = FlagFromMib(OidToInteger(ap, vbs, SytemexOid.DDNS_ENABLE));
                ap.Router.DDNS.ProviderName = OidToEnum<RouterParameter.DDNSSetting.Provider>(ap, vbs, SytemexOid.DDNS_SELECT_SERVICE);
                ap.Router.DDNS.DomainName = OidToString(ap, vbs, SytemexOid.DDNS_DOMAIN_NAME);
                ap.Router.DDNS.UserName = OidToString(ap, vbs, SytemexOid.DDNS_USERNAME);
                ap.Router.DDNS.Password = OidToString(ap, vbs, SytemexOid.DDNS_PASSWORD);

                ap.Router.QoS.Enabled = FlagFromMib(OidToInteger(ap, vbs, SytemexOid.QOS_ENABLE));
                ap.Router.QoS.DownBandWidth = OidToInteger(ap, vbs, SytemexOid.QOS_DOWN_WIDTH);
                ap.Router.QoS.UpBandWidth = OidToInteger(ap, vbs, SytemexOid.QOS_UP_WIDTH);
                // The per-rule QoS table exists only for the single vendor code tested here. The
                // four columns must have equal counts, and the array is sized by the last
                // direction binding's final arc, the same way as the fixed DHCP table.
                if (ap.VendorCode == ApItem.Vendor.EDIMAX)
                {
                    alVbp = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.QOS_DIRECTION));
                    if (alVbp.Count > 0)
                    {
                        List<Vb> alVbq, alVbr, alVbs;
                        alVbq = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.QOS_LIMITATION));
                        alVbr = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.QOS_BANDWIDTH));
                        alVbs = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.QOS_LOCALIP));
                        if (alVbp.Count == alVbq.Count &&
                            alVbp.Count == alVbr.Count &&
                            alVbp.Count == alVbs.Count)
                        {
                            string[] tmpIds = alVbp[alVbp.Count - 1].Oid.ToString().Split('.');
                            int num = Convert.ToInt32(tmpIds[tmpIds.Length - 1]);
                            RouterParameter.QoSSetting.QoSItem[] staList = new RouterParameter.QoSSetting.QoSItem[num];
                            for (int idx = 0; idx < alVbp.Count; idx++)
                            {
                                tmpIds = alVbp[idx].Oid.ToString().Split('.');
                                int oidx = Convert.ToInt32(tmpIds[tmpIds.Length - 1]) - 1;
                                if (oidx < 0 || oidx >= staList.Length)
                                {
                                    continue;
                                }
                                staList[oidx] = new RouterParameter.QoSSetting.QoSItem();
                                // Direction and limitation are cast directly from their raw
                                // integers, with no range check.
                                staList[oidx].DirectionType = (RouterParameter.QoSSetting.QoSItem.Direction)Convert.ToInt32(alVbp[idx].Value.ToString());
                                staList[oidx].LimitationType = (RouterParameter.QoSSetting.QoSItem.Limitation)Convert.ToInt32(alVbq[idx].Value.ToString());
                                staList[oidx].BandWidth = Convert.ToInt32(alVbr[idx].Value.ToString());
                                staList[oidx].IPAddress = alVbs[idx].Value.ToString();
                            }
                            ap.Router.QoS.QoSList.Clear();
                            ap.Router.QoS.QoSList.AddRange(staList);
                        }
                    }
                    else
                    {
                        ap.Router.QoS.QoSList.Clear();
                    }
                }

                ap.Router.DMZ.Enabled = FlagFromMib(OidToInteger(ap, vbs, SytemexOid.DMZ_ENABLE));
                ap.Router.DMZ.IPAddress = OidToString(ap, vbs, SytemexOid.DMZ_IPADDRESS);

                // Port forwarding rules follow the fixed DHCP pattern: four aligned columns, an
                // array sized by the last row number, slots indexed by row number minus one, and
                // comments decoded as UTF-8 when flagged hex. Missing IP bindings clear the rule
                // list.
                ap.Router.PortFoward.Enabled = FlagFromMib(OidToInteger(ap, vbs, SytemexOid.PORT_FOWARD_ENABLE));
                alVbp = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.PORT_FOWARD_LOCALIP));
                if (alVbp.Count > 0)
                {
                    List<Vb> alVbq, alVbr, alVbs;
                    alVbq = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.PORT_FOWARD_TYPE));
                    alVbr = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.PORT_FOWARD_PORT_NUMBER));
                    alVbs = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.PORT_FOWARD_COMMENT));
                    if (alVbp.Count == alVbq.Count &&
                        alVbp.Count == alVbr.Count &&
                        alVbp.Count == alVbs.Count)
                    {
                        string[] tmpIds = alVbp[alVbp.Count - 1].Oid.ToString().Split('.');
                        int num = Convert.ToInt32(tmpIds[tmpIds.Length - 1]);
                        RouterParameter.PortFowardSetting.PortFowardingItem[] staList = new RouterParameter.PortFowardSetting.PortFowardingItem[num];
                        for (int idx = 0; idx < alVbp.Count; idx++)
                        {
                            tmpIds = alVbp[idx].Oid.ToString().Split('.');
                            int oidx = Convert.ToInt32(tmpIds[tmpIds.Length - 1]) - 1;
                            if (oidx < 0 || oidx >= staList.Length)
                            {
                                continue;
                            }
                            staList[oidx] = new RouterParameter.PortFowardSetting.PortFowardingItem();
                            staList[oidx].IPAddress = alVbp[idx].Value.ToString();
                            staList[oidx].ProtcolType = (RouterParameter.PortFowardSetting.PortFowardingItem.Protcol)(Convert.ToInt32(alVbq[idx].Value.ToString()));
                            staList[oidx].PortNumber = Convert.ToInt32(alVbr[idx].Value.ToString());
                            OctetString os = (OctetString)(alVbs[idx].Value);
                            staList[oidx].Comment = os.IsHex ? Encoding.UTF8.GetString(os.ToArray()) : alVbs[idx].Value.ToString();
                        }
                        ap.Router.PortFoward.RuleList.Clear();
                        ap.Router.PortFoward.RuleList.AddRange(staList);
                    }
                }
                else
                {
                    ap.Router.PortFoward.RuleList.Clear();
                }
            }

            //  SNMPv3 サポート暗号
            if (OidIsExist(vbs, SytemexOid.SNMP_VERSION_SUPPORTED_ENCRYPTION))
            {
                // The supported SNMPv3 encryption string is updated only when the binding exists;
                // otherwise V3SupportedEncryption keeps its previous value.
                ap.V3SupportedEncryption = OidToString(ap, vbs, SytemexOid.SNMP_VERSION_SUPPORTED_ENCRYPTION);
            }

            //  2.4G Advanced
            if (OidIsExist(vbs, SytemexOid.WIRELESSMODE_DETAIL_AIRTIME_FAIRNESS + ".4"))
            {
                // The advanced 2.4 GHz block runs only when the airtime-fairness binding with
                // suffix .4 exists. The antenna setting needs its own binding as well.
                ap.WirelessDetail2.AirtimeFairnessType = OidToEnum<WirelessDetailParameter.AirtimeFairness>(ap, vbs, SytemexOid.WIRELESSMODE_DETAIL_AIRTIME_FAIRNESS + ".4");
                ap.WirelessDetail2.MultiUnicastConversion = FlagFromMib(OidToInteger(ap, vbs, SytemexOid.WIRELESSMODE_DETAIL_MULTI_UNICAST_CONV + ".4"));

                if (OidIsExist(vbs, SytemexOid.WIRELESSMODE_DETAIL_SWITCH_ANTHENNA + ".4"))
                {
                    ap.WirelessDetail2.SwitchAnthennaType = OidToEnum<WirelessDetailParameter.SwitchAntenna>(ap, vbs, SytemexOid.WIRELESSMODE_DETAIL_SWITCH_ANTHENNA + ".4");
                }

                // Shared rates are rebuilt from every airtime-fairness rate binding. Each
                // binding's suffix is parsed as an interface number and looked up in the SSID
                // array; only interfaces whose SSID is on 2.4 GHz are kept. If no SSID has that
                // interface number, Array.Find returns null, the access throws, and the empty
                // catch skips that rate.
                ap.WirelessDetail2.ClearSharedRate();
                alVbp = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.WIRELESSMODE_DETAIL_AIRTIME_FAIRNESS_RATE));
                foreach (var it in alVbp)
                {
                    try
                    {
                        int no = int.Parse(it.Oid.ToString().Replace(SytemexOid.WIRELESSMODE_DETAIL_AIRTIME_FAIRNESS_RATE + ".", ""));
                        // The search uses the full SSID array rather than ap.SsidList, so rates
                        // for SSIDs that the MaxSSID trimming removed are still assigned to their
                        // band.
                        SsidItem.Frequency f = Array.Find(info, x => x.ifNumber == no).freq;
                        if (f == SsidItem.Frequency.FREQUENCY_2)
                        {
                            // The rate value is looked up in the filtered rate list by the
                            // binding's own OID rather than in the full binding list.
                            ap.WirelessDetail2.SetSharedRate(no, OidToInteger(ap, alVbp, it.Oid.ToString()));
                        }
                    }
                    catch
                    {
                    }
                }
            }
            // The transmit power level is mapped to an enum here, separately from the raw TxPower
            // integer stored earlier from the same OID.
            if (OidIsExist(vbs, SytemexOid.WIRELESSMODE_AUTOCHANNELTXPOWE + ".4"))
            {
                ap.WirelessDetail2.TxPowerLevel = OidToEnum<WirelessDetailParameter.TxPower>(ap, vbs, SytemexOid.WIRELESSMODE_AUTOCHANNELTXPOWE + ".4");
            }
            // The roaming group (fast roaming, 802.11k, v and r) is gated on the fast-roaming
            // binding alone. The other three OIDs are then read without their own existence
            // checks.
            if (OidIsExist(vbs, SytemexOid.WIRELESSMODE_DETAIL_FAST_ROAMING + ".4"))
            {
                ap.WirelessDetail2.FastRoaming = FlagFromMib(OidToInteger(ap, vbs, SytemexOid.WIRELESSMODE_DETAIL_FAST_ROAMING + ".4"));
                ap.WirelessDetail2.Enable80211k = FlagFromMib(OidToInteger(ap, vbs, SytemexOid.WIRELESSMODE_DETAIL_80211K + ".4"));
                ap.WirelessDetail2.Enable80211v = FlagFromMib(OidToInteger(ap, vbs, SytemexOid.WIRELESSMODE_DETAIL_80211V + ".4"));
                ap.WirelessDetail2.Enable80211r = FlagFromMib(OidToInteger(ap, vbs, SytemexOid.WIRELESSMODE_DETAIL_80211R + ".4"));
            }

            //  5GHz Advanced
            if (OidIsExist(vbs, SytemexOid.WIRELESSMODE_DETAIL_AIRTIME_FAIRNESS + ".3"))
            {
                // The 5 GHz advanced block repeats the 2.4 GHz logic with suffix .3 and keeps only
                // the rates whose SSID is on 5 GHz.
                ap.WirelessDetail5.AirtimeFairnessType = OidToEnum<WirelessDetailParameter.AirtimeFairness>(ap, vbs, SytemexOid.WIRELESSMODE_DETAIL_AIRTIME_FAIRNESS + ".3");
                ap.WirelessDetail5.MultiUnicastConversion = FlagFromMib(OidToInteger(ap, vbs, SytemexOid.WIRELESSMODE_DETAIL_MULTI_UNICAST_CONV + ".3"));

                if (OidIsExist(vbs, SytemexOid.WIRELESSMODE_DETAIL_SWITCH_ANTHENNA + ".3"))
                {
                    ap.WirelessDetail5.SwitchAnthennaType = OidToEnum<WirelessDetailParameter.SwitchAntenna>(ap, vbs, SytemexOid.WIRELESSMODE_DETAIL_SWITCH_ANTHENNA + ".3");
                }

                // The rate list is gathered again and filtered by band, so each band's shared
                // rates contain only its own interfaces.
                ap.WirelessDetail5.ClearSharedRate();
                alVbp = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.WIRELESSMODE_DETAIL_AIRTIME_FAIRNESS_RATE));
                foreach (var it in alVbp)
                {
                    try
                    {
                        int no = int.Parse(it.Oid.ToString().Replace(SytemexOid.WIRELESSMODE_DETAIL_AIRTIME_FAIRNESS_RATE + ".", ""));
                        SsidItem.Frequency f = Array.Find(info, x => x.ifNumber == no).freq;
                        if (f == SsidItem.Frequency.FREQUENCY_5)
                        {
                            ap.WirelessDetail5.SetSharedRate(no, OidToInteger(ap, alVbp, it.Oid.ToString()));
                        }
                    }
                    catch
                    {
                    }
                }
            }
            if (OidIsExist(vbs, SytemexOid.WIRELESSMODE_AUTOCHANNELTXPOWE + ".3"))
            {
                ap.WirelessDetail5.TxPowerLevel = OidToEnum<WirelessDetailParameter.TxPower>(ap, vbs, SytemexOid.WIRELESSMODE_AUTOCHANNELTXPOWE + ".3");
            }
            if (OidIsExist(vbs, SytemexOid.WIRELESSMODE_DETAIL_FAST_ROAMING + ".3"))
            {
                ap.WirelessDetail5.FastRoaming = FlagFromMib(OidToInteger(ap, vbs, SytemexOid.WIRELESSMODE_DETAIL_FAST_ROAMING + ".3"));
                ap.WirelessDetail5.Enable80211k = FlagFromMib(OidToInteger(ap, vbs, SytemexOid.WIRELESSMODE_DETAIL_80211K + ".3"));
                ap.WirelessDetail5.Enable80211v = FlagFromMib(OidToInteger(ap, vbs, SytemexOid.WIRELESSMODE_DETAIL_80211V + ".3"));
                ap.WirelessDetail5.Enable80211r = FlagFromMib(OidToInteger(ap, vbs, SytemexOid.WIRELESSMODE_DETAIL_80211R + ".3"));
            }

            //  6GHz Advanced
            if (OidIsExist(vbs, SytemexOid.WIRELESSMODE_DETAIL_AIRTIME_FAIRNESS + ".2"))
            {
                // The 6 GHz advanced block uses suffix .2 and keeps only rates belonging to 6 GHz
                // SSIDs; MLO interfaces match none of the three band checks.
                ap.WirelessDetail6.AirtimeFairnessType = OidToEnum<WirelessDetailParameter.AirtimeFairness>(ap, vbs, SytemexOid.WIRELESSMODE_DETAIL_AIRTIME_FAIRNESS + ".2");
                ap.WirelessDetail6.MultiUnicastConversion = FlagFromMib(OidToInteger(ap, vbs, SytemexOid.WIRELESSMODE_DETAIL_MULTI_UNICAST_CONV + ".2"));

                if (OidIsExist(vbs, SytemexOid.WIRELESSMODE_DETAIL_SWITCH_ANTHENNA + ".2"))
                {
                    ap.WirelessDetail6.SwitchAnthennaType = OidToEnum<WirelessDetailParameter.SwitchAntenna>(ap, vbs, SytemexOid.WIRELESSMODE_DETAIL_SWITCH_ANTHENNA + ".2");
                }

                ap.WirelessDetail6.ClearSharedRate();
                alVbp = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.WIRELESSMODE_DETAIL_AIRTIME_FAIRNESS_RATE));
                foreach (var it in alVbp)
                {
                    try
                    {
                        int no = int.Parse(it.Oid.ToString().Replace(SytemexOid.WIRELESSMODE_DETAIL_AIRTIME_FAIRNESS_RATE + ".", ""));
                        SsidItem.Frequency f = Array.Find(info, x => x.ifNumber == no).freq;
                        if (f == SsidItem.Frequency.FREQUENCY_6)
                        {
                            ap.WirelessDetail6.SetSharedRate(no, OidToInteger(ap, alVbp, it.Oid.ToString()));
                        }
                    }
                    catch
                    {
                    }
                }
            }
            if (OidIsExist(vbs, SytemexOid.WIRELESSMODE_AUTOCHANNELTXPOWE + ".2"))
            {
                ap.WirelessDetail6.TxPowerLevel = OidToEnum<WirelessDetailParameter.TxPower>(ap, vbs, SytemexOid.WIRELESSMODE_AUTOCHANNELTXPOWE + ".2");
            }
            if (OidIsExist(vbs, SytemexOid.WIRELESSMODE_DETAIL_FAST_ROAMING + ".2"))
            {
                ap.WirelessDetail6.FastRoaming = FlagFromMib(OidToInteger(ap, vbs, SytemexOid.WIRELESSMODE_DETAIL_FAST_ROAMING + ".2"));
                ap.WirelessDetail6.Enable80211k = FlagFromMib(OidToInteger(ap, vbs, SytemexOid.WIRELESSMODE_DETAIL_80211K + ".2"));
                ap.WirelessDetail6.Enable80211v = FlagFromMib(OidToInteger(ap, vbs, SytemexOid.WIRELESSMODE_DETAIL_80211V + ".2"));
                ap.WirelessDetail6.Enable80211r = FlagFromMib(OidToInteger(ap, vbs, SytemexOid.WIRELESSMODE_DETAIL_80211R + ".2"));
            }

            //  AP DHCP Server
            if (ap.IsAPModeDHCPServerSupport)
            {
                // The AP-mode DHCP server is enabled only for a raw 1. A missing binding disables
                // it.
                tmpInt = vbs.FindIndex(x => x.Oid.ToString() == SytemexOid.IPCONFIG_DHCP_ENABLE);
                if (tmpInt >= 0)
                {
                    if (Convert.ToInt32(vbs[tmpInt].Value.ToString()) == 1)
                    {
                        ap.LanDhcp.Enabled = ApItem.FunctionEnabled.ENABLED;
                    }
                    else
                    {
                        ap.LanDhcp.Enabled = ApItem.FunctionEnabled.DISABLED;
                    }
                }
                else
                {
                    ap.LanDhcp.Enabled = ApItem.FunctionEnabled.DISABLED;
                }
                ap.LanDhcp.DHCPStartAddress = OidToString(ap, vbs, SytemexOid.IPCONFIG_DHCP_START_IP);
                ap.LanDhcp.DHCPEndAddress = OidToString(ap, vbs, SytemexOid.IPCONFIG_DHCP_END_IP);
                ap.LanDhcp.DHCPLeaseTime = OidToInteger(ap, vbs, SytemexOid.IPCONFIG_DHCP_LEASE_TIME);

                alVbp = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.IPCONFIG_DHCP_CLIENT_IPADDRESS));
                if (alVbp.Count > 0)
                {
                    List<Vb> alVbq, alVbr;
                    alVbq = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.IPCONFIG_DHCP_CLIENT_MACADDRESS));
                    alVbr = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.IPCONFIG_DHCP_CLIENT_REMAINING_TIME));
                    if (alVbp.Count == alVbq.Count &&
                        alVbp.Count == alVbr.Count)
                    {
                        // The DHCP client table follows the LAN client pattern: three
                        // count-matched columns, slots from the last arc minus one, out-of-range
                        // rows skipped. When no client IP bindings exist, the list is cleared.
                        STAIPInformation[] staList = new STAIPInformation[alVbp.Count];
                        for (int idx = 0; idx < alVbp.Count; idx++)
                        {
                            string[] tmpIds = alVbp[idx].Oid.ToString().Split('.');
                            int oidx = Convert.ToInt32(tmpIds[tmpIds.Length - 1]) - 1;
                            if (oidx < 0 || oidx >= staList.Length)
                            {
                                continue;
                            }
                            staList[oidx] = new STAIPInformation();
                            staList[oidx].IPAddress = alVbp[idx].Value.ToString();
                            staList[oidx].MACAddress = alVbq[idx].Value.ToString();
                            staList[oidx].RemainingTime = Convert.ToInt32(alVbr[idx].Value.ToString());
                        }
                        ap.LanDhcp.StaIpList.Clear();
                        ap.LanDhcp.StaIpList.AddRange(staList);
                    }
                }
                else
                {
                    ap.LanDhcp.StaIpList.Clear();
                }
            }
            else
            {
                // Without AP DHCP server support, the settings are reset to disabled, empty
                // addresses, a lease time of 1 and no clients.
                ap.LanDhcp.Enabled = ApItem.FunctionEnabled.DISABLED;
                ap.LanDhcp.DHCPStartAddress = string.Empty;
                ap.LanDhcp.DHCPEndAddress = string.Empty;
                ap.LanDhcp.DHCPLeaseTime = 1;
                ap.LanDhcp.StaIpList.Clear();
            }

            // Reboot Schedule
            if (ap.IsRebootScheduleSupport)
            {
                // The reboot schedule is enabled only for a raw 1; a missing binding disables it.
                tmpInt = vbs.FindIndex(x => x.Oid.ToString() == SytemexOid.REBOOT_SCHEDULE_ENABLE);
                if (tmpInt >= 0)
                {
                    if (Convert.ToInt32(vbs[tmpInt].Value.ToString()) == 1)
                    {
                        ap.RebootSchedule.Enabled = ApItem.FunctionEnabled.ENABLED;
                    }
                    else
                    {
                        ap.RebootSchedule.Enabled = ApItem.FunctionEnabled.DISABLED;
                    }
                }
                else
                {
                    ap.RebootSchedule.Enabled = ApItem.FunctionEnabled.DISABLED;
                }

                alVbp = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.REBOOT_SCHEDULE_DAYS));
                if (alVbp.Count > 0)
                {
                    List<Vb> alVbq;
                    alVbq = vbs.FindAll(x => x.Oid.ToString().Contains(SytemexOid.REBOOT_SCHEDULE_TIME));
                    if (alVbp.Count == alVbq.Count)
                    {
                        // The schedule array is sized by the last day binding's final arc. Each
                        // entry goes to its row number minus one, and the time column must match
                        // the day column in count.
                        string[] tmpIds = alVbp[alVbp.Count - 1].Oid.ToString().Split('.');
                        int num = Convert.ToInt32(tmpIds[tmpIds.Length - 1]);
                        RebootScheduleParameter.SucheduledItem[] staList = new RebootScheduleParameter.SucheduledItem[num];
                        for (int idx = 0; idx < alVbp.Count; idx++)
                        {
                            tmpIds = alVbp[idx].Oid.ToString().Split('.');
                            int oidx = Convert.ToInt32(tmpIds[tmpIds.Length - 1]) - 1;
                            if (oidx < 0 || oidx >= staList.Length)
                            {
                                continue;
                            }
                            staList[oidx] = new RebootScheduleParameter.SucheduledItem();
                            // The day value is a string of binary digits parsed in base 2, so
                            // "0000011" gives 3 and "1010" gives 10. Text with other characters
                            // throws.
                            staList[oidx].DayOfWeek = Convert.ToInt32(alVbp[idx].Value.ToString(), 2);
                            staList[oidx].RebootTime = Convert.ToInt32(alVbq[idx].Value.ToString());
                        }
                        ap.RebootSchedule.SucheduledItemList.Clear();
                        ap.RebootSchedule.SucheduledItemList.AddRange(staList);
                    }
                }
                else
                {
                    ap.RebootSchedule.SucheduledItemList.Clear();
                }
            }
            else
            {
                ap.RebootSchedule.Enabled = ApItem.FunctionEnabled.DISABLED;
                ap.RebootSchedule.SucheduledItemList.Clear();
            }

            // Admin Link
            if (ap.IsAdminLinkSupport)
            {
                // Each admin link flag counts as enabled only for a raw 1 and is disabled when
                // missing. Strings default to empty and the proxy port to 0. Without admin link
                // support, none of these fields are touched.
                tmpInt = vbs.FindIndex(x => x.Oid.ToString() == SytemexOid.ADMIN_LINK_ENABLE);
                if (tmpInt >= 0)
                {
                    tmpRetValue = Convert.ToInt32(vbs[tmpInt].Value.ToString());
                    ap.AdminLink.Enabled = tmpRetValue == 1 ? ApItem.FunctionEnabled.ENABLED : ApItem.FunctionEnabled.DISABLED;
                }
                else
                {
                    ap.AdminLink.Enabled = ApItem.FunctionEnabled.DISABLED;
                }

                tmpInt = vbs.FindIndex(x => x.Oid.ToString() == SytemexOid.ADMIN_LINK_PROXYSERVER_USED);
                if (tmpInt >= 0)
                {
                    tmpRetValue = Convert.ToInt32(vbs[tmpInt].Value.ToString());
                    ap.AdminLink.ProxyServerUsed = tmpRetValue == 1 ? ApItem.FunctionEnabled.ENABLED : ApItem.FunctionEnabled.DISABLED;
                }
                else
                {
                    ap.AdminLink.ProxyServerUsed = ApItem.FunctionEnabled.DISABLED;
                }

                tmpInt = vbs.FindIndex(x => x.Oid.ToString() == SytemexOid.ADMIN_LINK_PROXYSERVER_ADDRESS);
                if (tmpInt >= 0)
                {
                    ap.AdminLink.ProxyServerAddress = vbs[tmpInt].Value.ToString();
                }
                else
                {
                    ap.AdminLink.ProxyServerAddress = string.Empty;
                }

                tmpInt = vbs.FindIndex(x => x.Oid.ToString() == SytemexOid.ADMIN_LINK_PROXYSERVER_PORT);
                if (tmpInt >= 0)
                {
                    ap.AdminLink.ProxyServerPort = Convert.ToInt32(vbs[tmpInt].Value.ToString());
                }
                else
                {
                    ap.AdminLink.ProxyServerPort = 0;
                }

                tmpInt = vbs.FindIndex(x => x.Oid.ToString() == SytemexOid.ADMIN_LINK_PROXYSERVER_USER);
                if (tmpInt >= 0)
                {
                    ap.AdminLink.ProxyServerUser = vbs[tmpInt].Value.ToString();
                }
                else
                {
                    ap.AdminLink.ProxyServerUser = string.Empty;
                }

                tmpInt = vbs.FindIndex(x => x.Oid.ToString() == SytemexOid.ADMIN_LINK_PROXYSERVER_PASSWORD);
                if (tmpInt >= 0)
                {
                    ap.AdminLink.ProxyServerPassword = vbs[tmpInt].Value.ToString();
                }
                else
                {
                    ap.AdminLink.ProxyServerPassword = string.Empty;
                }

                tmpInt = vbs.FindIndex(x => x.Oid.ToString() == SytemexOid.ADMIN_LINK_REMOTECONTROL);
                if (tmpInt >= 0)
                {
                    tmpRetValue = Convert.ToInt32(vbs[tmpInt].Value.ToString());
                    ap.AdminLink.RemoteControlPermission = tmpRetValue == 1 ? ApItem.FunctionEnabled.ENABLED : ApItem.FunctionEnabled.DISABLED;
                }
                else
                {
                    ap.AdminLink.RemoteControlPermission = ApItem.FunctionEnabled.DISABLED;
                }

                tmpInt = vbs.FindIndex(x => x.Oid.ToString() == SytemexOid.ADMIN_LINK_CONFIGFILE_UPLOAD);
                if (tmpInt >= 0)
                {
                    tmpRetValue = Convert.ToInt32(vbs[tmpInt].Value.ToString());
                    ap.AdminLink.ConfigFileUploadPermission = tmpRetValue == 1 ? ApItem.FunctionEnabled.ENABLED : ApItem.FunctionEnabled.DISABLED;
                }
                else
                {
                    ap.AdminLink.ConfigFileUploadPermission = ApItem.FunctionEnabled.DISABLED;
                }

                tmpInt = vbs.FindIndex(x => x.Oid.ToString() == SytemexOid.ADMIN_LINK_LOGFILE_UPLOAD);
                if (tmpInt >= 0)
                {
                    tmpRetValue = Convert.ToInt32(vbs[tmpInt].Value.ToString());
                    ap.AdminLink.LogFileUploadPermission = tmpRetValue == 1 ? ApItem.FunctionEnabled.ENABLED : ApItem.FunctionEnabled.DISABLED;
                }
                else
                {
                    ap.AdminLink.LogFileUploadPermission = ApItem.FunctionEnabled.DISABLED;
                }

                tmpInt = vbs.FindIndex(x => x.Oid.ToString() == SytemexOid.ADMIN_LINK_CLIENTFILE_UPLOAD);
                if (tmpInt >= 0)
                {
                    tmpRetValue = Convert.ToInt32(vbs[tmpInt].Value.ToString());
                    ap.AdminLink.ClientFileUploadPermission = tmpRetValue == 1 ? ApItem.FunctionEnabled.ENABLED : ApItem.FunctionEnabled.DISABLED;
                }
                else
                {
                    ap.AdminLink.ClientFileUploadPermission = ApItem.FunctionEnabled.DISABLED;
                }

                tmpInt = vbs.FindIndex(x => x.Oid.ToString() == SytemexOid.ADMIN_LINK_AUTO_UPLOAD_INTERVAL);
                if (tmpInt >= 0)
                {
                    tmpRetValue = Convert.ToInt32(vbs[tmpInt].Value.ToString());
                    // Raw 1, 2 and 3 select the 1, 3 and 6 hour upload intervals; any other value,
                    // or a missing binding, disables automatic upload.
                    switch (tmpRetValue)
                    {
                        case (1):
                            ap.AdminLink.Interval = AdminLinkParameter.AutoUploadInterval.HOUR_1;
                            break;
                        case (2):
                            ap.AdminLink.Interval = AdminLinkParameter.AutoUploadInterval.HOUR_3;
                            break;
                        case (3):
                            ap.AdminLink.Interval = AdminLinkParameter.AutoUploadInterval.HOUR_6;
                            break;
                        default:
                            ap.AdminLink.Interval = AdminLinkParameter.AutoUploadInterval.DISABLE;
                            break;
                    }
                }
                else
                {
                    ap.AdminLink.Interval = AdminLinkParameter.AutoUploadInterval.DISABLE;
                }
            }

            // The HTTP firmware-update flag is read on every device regardless of capability
            // flags: true only for a raw 1, false when absent.
            tmpInt = vbs.FindIndex(x => x.Oid.ToString() == SytemexOid.OID_FW_UPDATE_HTTP_FLAG);
            if (tmpInt >= 0)
            {
                tmpRetValue = Convert.ToInt32(vbs[tmpInt].Value.ToString());
                ap.IsFWUpdateUsingHTTP = tmpRetValue == 1;
            }
            else
            {
                ap.IsFWUpdateUsingHTTP = false;
            }

            // Auto Firmware Update
            if (ap.IsFwAutoUpdateSupport)
            {
                // Automatic firmware update settings are read only with the capability flag. Each
                // field gets an explicit default when its binding is missing: disabled flags,
                // update time 0, empty strings.
                tmpInt = vbs.FindIndex(x => x.Oid.ToString() == SytemexOid.FIRMWARE_AUTO_UPDATE);
                if (tmpInt >= 0)
                {
                    tmpRetValue = Convert.ToInt32(vbs[tmpInt].Value.ToString());
                    ap.FwAutoUpdate.Enabled = tmpRetValue == 1 ? ApItem.FunctionEnabled.ENABLED : ApItem.FunctionEnabled.DISABLED;
                }
                else
                {
                    ap.FwAutoUpdate.Enabled = ApItem.FunctionEnabled.DISABLED;
                }
                tmpInt = vbs.FindIndex(x => x.Oid.ToString() == SytemexOid.FIRMWARE_UPDATE_TIME);
                if (tmpInt >= 0)
                {
                    tmpRetValue = Convert.ToInt32(vbs[tmpInt].Value.ToString());
                    ap.FwAutoUpdate.UpdateTime = tmpRetValue;
                }
                else
                {
                    ap.FwAutoUpdate.UpdateTime = 0;
                }
                tmpInt = vbs.FindIndex(x => x.Oid.ToString() == SytemexOid.FIRMWARE_LATEST_VERSION);
                if (tmpInt >= 0)
                {
                    ap.FwAutoUpdate.LatestVersion = vbs[tmpInt].Value.ToString();
                }
                else
                {
                    ap.FwAutoUpdate.LatestVersion = string.Empty;
                }
                tmpInt = vbs.FindIndex(x => x.Oid.ToString() == SytemexOid.FIRMWARE_UPDATE_FLAG);
                if (tmpInt >= 0)
                {
                    tmpRetValue = Convert.ToInt32(vbs[tmpInt].Value.ToString());
                    ap.FwAutoUpdate.UpdateFlag = tmpRetValue == 1 ? ApItem.FunctionEnabled.ENABLED : ApItem.FunctionEnabled.DISABLED;
                }
                else
                {
                    ap.FwAutoUpdate.UpdateFlag = ApItem.FunctionEnabled.DISABLED;
                }
                tmpInt = vbs.FindIndex(x => x.Oid.ToString() == SytemexOid.FIRMWARE_AUTO_UPDATE_TIME);
                if (tmpInt >= 0)
                {
                    // The auto-update time must be an octet string because of the cast. A
                    // hex-flagged value is decoded from its bytes as UTF-8, and any other value
                    // uses its library text form.
                    OctetString os = (OctetString)(vbs[tmpInt].Value);
                    if (os.IsHex)
                    {
                        ap.FwAutoUpdate.AutoUpdateTime = Encoding.GetEncoding("utf-8").GetString(os.ToArray());
                    }
                    else
                    {
                        ap.FwAutoUpdate.AutoUpdateTime = (vbs[tmpInt].Value).ToString();
                    }
                }
                else
                {
                    ap.FwAutoUpdate.AutoUpdateTime = string.Empty;
                }
            }
        }

        #endregion for Sytemex OID
    }
}
