/*
 * Reads status from wireless access points and routers over SNMP and writes their settings. The
 * Update methods walk OID subtrees through the Snmp helper and hand the varbind lists to Mib
 * converters, which fill an ApItem in place. The set methods build OIDs from SytemexOid constants
 * plus band, row or index suffixes, and report SNMP_RESULT. A few low-level methods at the end
 * (getSnmpData, the setSnmpData overloads and getSnmpOid) talk to SnmpSharpNet directly and pick
 * the community-based V1/V2c path or the V3 path with a discovery step from
 * SnmpVersionParameter.VersionCode. Reads use the getCommunityName field and writes use
 * setCommunityName, both instance state shared by every method, and many setters turn a failed
 * write into a private exception so that the first failure stops the rest of the sequence.
 */
using System;
using System.Collections.Generic;
using System.Net;

using SnmpSharpNet;
using APManagerApSytemex;

namespace APManagerApSytemex
{
    public class ApSytemexInterface
    {
        /// <summary>
        /// Community string that the three setSnmpData overloads place in V1/V2c Set requests.
        /// Reads never use it. It stays at its default until a caller assigns SetCommunityName, and
        /// setApCommunityName changes only the device, not this field.
        /// </summary>
        private string setCommunityName = "private";
        public string SetCommunityName
        {
            get { return setCommunityName; }
            set { setCommunityName = value; }
        }

        /// <summary>
        /// Community string for V1/V2c reads: getSnmpData, getSnmpOid, GetMacAddress and every
        /// Snmp.BulkGet or GetRequest call in the Update methods pass this value.
        /// </summary>
        private string getCommunityName = "public";
        public string GetCommunityName
        {
            get { return getCommunityName; }
            set { getCommunityName = value; }
        }

        /// <summary>
        /// The packet and client pollers use this in place of the AP's own parameters
        /// whenever the AP is not on V1/V2c.
        /// </summary>
        private SnmpVersionParameter v3Sp = new SnmpVersionParameter();
        /// <summary>
        /// The field is read again on each call of UpdateApItemPackets and UpdateApItemClient, so a
        /// replacement takes effect on the next poll without any reset.
        /// </summary>
        public SnmpVersionParameter V3Sp
        {
            get { return v3Sp; }
            set { v3Sp = value; }
        }
        /// <summary>
        /// Private signal used to stop a run of writes at the first failure. The writeSnmp helpers
        /// throw it, and some setters throw it themselves after a nested call returned an error.
        /// Each setter that can raise it catches it and returns SNMP_RESULT.ERROR in its place.
        /// </summary>
        class SNMPWriteException : Exception
        {
            /// <summary>
            /// Holds the OID whose write failed, for the writeSnmp overloads. The parameterless
            /// constructor leaves it null.
            /// </summary>
            public string Oid { get; private set; }

            /// <summary>
            /// Used where a nested call returned an error code instead of throwing, only to jump to
            /// the catch block of the caller.
            /// </summary>
            public SNMPWriteException() { }

            public SNMPWriteException(string oid, string message)
                : base(message)
            {
                Oid = oid;
            }

            public SNMPWriteException(string oid)
            {
                Oid = oid;
            }
        }

        /// <summary>
        /// Milliseconds. UdpTarget and the Snmp helpers take it for single Gets, bulk walks and the
        /// walk in getSnmpOid. UpdateApItem multiplies it by five for the split walk, which gives
        /// 10000 ms.
        /// </summary>
        private const int SNMP_GET_TIMEOUT = 2000;
        /// <summary>
        /// Milliseconds for Set requests in the two setSnmpData overloads without a timeout
        /// argument. The overload with a timeout argument takes seconds instead and does not use
        /// this constant.
        /// </summary>
        private const int SNMP_SET_TIMEOUT = 2000;
        /// <summary>
        /// Sixty seconds, used only for the connection history and neighbor AP walks.
        /// </summary>
        private const int SNMP_GET_HISTORY_TIMEOUT = 60000;

        /// <summary>
        /// Marker MAC that a caller passes to GetApBase when it does not know the AP's MAC.
        /// GetApBase then reads the MAC from the device and flags the ApBase as manual.
        /// </summary>
        public const string MANUAL_AP_MAC = "00:00:00:00:00:00";

        /// <summary>
        /// Public, so a caller can hold an instance with its own community names. GetInstance
        /// returns one shared instance that the static field initializer builds.
        /// </summary>
        public ApSytemexInterface()
        {

        }

        /// <summary>
        /// Shared instance. Its community fields are per object, so setting them here changes them
        /// for every caller that uses GetInstance.
        /// </summary>
        private static ApSytemexInterface instance = new ApSytemexInterface();

        public static ApSytemexInterface GetInstance()
        {
            return instance;
        }

        /// <summary>
        /// Builds an ApBase from the device's name and model/version string. Returns null when
        /// either read fails. Throws ApSytemexInterfaceException when the model string has fewer
        /// than three space-separated words.
        /// </summary>
        public ApBase GetApBase(IPAddress agent_addr, string macAddress, SnmpVersionParameter sp = null)
        {
            // manual is passed to ApBase so that it records whether the MAC was read from the
            // device rather than supplied by the caller.
            bool manual = false;

            if (macAddress == ApSytemexInterface.MANUAL_AP_MAC)
            {
                // This runs before the null check on sp below, so GetMacAddress may receive null.
                // GetMacAddress substitutes its own default. Its ApSytemexInterfaceException is
                // not caught here and leaves GetApBase.
                macAddress = GetMacAddress(agent_addr.ToString(), 1, sp);
                manual = true;
            }
            #region 製品情報取得

            // Two separate Gets, one per OID. getSnmpData stores a non-INTEGER reply as text in
            // str, which is how both values are read below.
            SnmpData[] dataList = new SnmpData[] {
                    new SnmpData(agent_addr, SytemexOid.OID_NAME),
                    new SnmpData(agent_addr, SytemexOid.OID_MODEL_VER),
            };
            // A null sp means a default-constructed SnmpVersionParameter for the two Gets below.
            if (sp == null)
            {
                sp = new SnmpVersionParameter();
            }
            // Any result other than SUCCESS (agent error, Report PDU or no response) returns null
            // at once, and the remaining OID is not read.
            foreach (SnmpData data in dataList)
            {
                if (getSnmpData(data, sp) != SNMP_RESULT.SUCCESS)
                {
                    return null;
                }
            }

            // Both fields come from str. getSnmpData fills str only when the reply was not an
            // INTEGER.
            string name = dataList[0].str;
            string modelVer = dataList[1].str;
            // At least three words are required, so the model token used below is always
            // modelVerWords[1]. Example: "X S600 Ver1.0" gives model token "S600".
            string[] modelVerWords = modelVer.Split(' ');
            if (modelVerWords.Length < 3)
            {
                throw new ApSytemexInterfaceException("製品モデル・バージョン文字列が正しくありません。");
            }

            // Contains is tested in a fixed order, so a longer name that shares a prefix is tested
            // before the shorter one: "S1167P", "S1167IW" and "S1167-PS" before plain "S1167", and
            // "S300P" and "S300IW" before "S300". Example: "X S1167-PS Ver1" gives S1167, while "X
            // S1167 Ver1" gives S1167NonePS. If no name matches, the model stays NotSupport and
            // the ApBase is still built.
            ApBase.ApModel model = ApBase.ApModel.NotSupport;

            if (modelVer.Contains("S1167P"))
            {
                model = ApBase.ApModel.S1167P;
            }
            else if (modelVer.Contains("S1167IW"))
            {
                model = ApBase.ApModel.S1167IW;
            }
            else if (modelVer.Contains("S1167-PS"))
            {
                model = ApBase.ApModel.S1167;
            }
            else if (modelVer.Contains("S1167"))
            {
                model = ApBase.ApModel.S1167NonePS;
            }
            else if (modelVer.Contains("S600"))
            {
                model = ApBase.ApModel.S600;
            }
            else if (modelVer.Contains("S300P"))
            {
                model = ApBase.ApModel.S300P;
            }
            else if (modelVer.Contains("S300IW"))
            {
                model = ApBase.ApModel.S300IW;
            }
            else if (modelVer.Contains("S733IW"))
            {
                model = ApBase.ApModel.S733IW;
            }
            else if (modelVer.Contains("S300"))
            {
                model = ApBase.ApModel.S300;
            }
            else if (modelVer.Contains("WRH-583"))
            {
                model = ApBase.ApModel.WRH583xx2;
            }
            else if (modelVer.Contains("I1750"))
            {
                model = ApBase.ApModel.L1750;
            }
            else if (modelVer.Contains("M2133"))
            {
                model = ApBase.ApModel.M2133;
            }
            else if (modelVer.Contains("S733MI"))
            {
                model = ApBase.ApModel.S733MI;
            }
            else if (modelVer.Contains("S1775"))
            {
                model = ApBase.ApModel.S1775;
            }
            else if (modelVer.Contains("M1775"))
            {
                model = ApBase.ApModel.M1775;
            }
            else if (modelVer.Contains("BE187-M"))
            {
                model = ApBase.ApModel.BE187M;
            }
            else if (modelVer.Contains("BE72-M"))
            {
                model = ApBase.ApModel.BE72M;
            }
            else if (modelVer.Contains("BE36-M"))
            {
                model = ApBase.ApModel.BE36M;
            }
            else if (modelVer.Contains("BE36-S"))
            {
                model = ApBase.ApModel.BE36S;
            }

            // The version is everything from the first "Ver" to the end. Example: "X S600 Ver1.0"
            // gives "Ver1.0". Without "Ver", IndexOf returns -1, Substring throws
            // ArgumentOutOfRangeException, and that exception leaves GetApBase uncaught.
            int verIndex = modelVer.IndexOf("Ver");
            string version = modelVer.Substring(verIndex, modelVer.Length - verIndex);

            // The address goes in as text, together with the MAC that may have been read from the
            // device above and the manual flag. Because fewer than three words throws earlier, the
            // model token passed is the second word.
            return new ApBase(agent_addr.ToString(), macAddress,
                        name, model, (modelVerWords.Length == 2) ? modelVerWords[0] : modelVerWords[1], version, manual);

            #endregion
        }

        /**
         * ポーリング用可変長情報取得
         */

        public void UpdateApItem(string ipAddressString, ApItem ap, SnmpVersionParameter opsp = null)
        {

            // opsp overrides ap.SnmpVersion for this call only. Unlike UpdateApItemPackets and
            // UpdateApItemClient, this method never switches to v3Sp.
            SnmpVersionParameter sp = opsp == null ? ap.SnmpVersion : opsp;
            // Every stage runs in order in one try block. A failure in a later stage leaves ap
            // holding what the earlier converters wrote, but LatestGettingInfoDateTime is not
            // updated.
            try
            {
                List<Vb> list = new List<Vb>();
                // IsSplitBulk selects either one walk of the whole ROOT subtree or a series of
                // smaller reads that together give the same converter one combined list.
                if (!ap.IsSplitBulk)
                {
                    list = Snmp.BulkGet(SytemexOid.ROOT, ipAddressString, SNMP_GET_TIMEOUT, getCommunityName, sp);
                }
                else
                {
                    // ファームサイズ削減のためFastRoaming,80211k,80211v,80211rを除いて取得
                    string[] infoOids = {
                        SytemexOid.WIRELESSMODE_DETAIL_FAST_ROAMING + ".4"
                    };
                    // infoOids is handed to SuspendingBulkGet with a 10000 ms timeout. The same
                    // OID is then fetched alone by GetRequest with one retry and appended, so
                    // SytemexToApItem receives it either way.
                    list = Snmp.SuspendingBulkGet(SytemexOid.ROOT, ipAddressString, SNMP_GET_TIMEOUT * 5, getCommunityName, infoOids, sp);
                    list.Add(Snmp.GetRequest(infoOids[0], ipAddressString, SNMP_GET_TIMEOUT, getCommunityName, 1, sp));
                    // The 802.11k, v and r OIDs are read one instance at a time, ".3" and ".4".
                    // These are the same suffixes that setWirelessDetail uses for FREQUENCY_5 and
                    // FREQUENCY_2.
                    foreach (string s in new string[] {
                        SytemexOid.WIRELESSMODE_DETAIL_80211K,
                        SytemexOid.WIRELESSMODE_DETAIL_80211V,
                        SytemexOid.WIRELESSMODE_DETAIL_80211R })
                    {
                        list.Add(Snmp.GetRequest(s + ".3", ipAddressString, SNMP_GET_TIMEOUT, getCommunityName, 1, sp));
                        list.Add(Snmp.GetRequest(s + ".4", ipAddressString, SNMP_GET_TIMEOUT, getCommunityName, 1, sp));
                    }
                    // The VLAN, WDS and ROOT.2000 subtrees are appended to the same list, so
                    // SytemexToApItem gets one combined input as on the unsplit path.
                    list.AddRange(Snmp.BulkGet(SytemexOid.VLAN, ipAddressString, SNMP_GET_TIMEOUT, getCommunityName, sp));
                    list.AddRange(Snmp.BulkGet(SytemexOid.WDS, ipAddressString, SNMP_GET_TIMEOUT, getCommunityName, sp));
                    list.AddRange(Snmp.BulkGet(SytemexOid.ROOT + ".2000", ipAddressString, SNMP_GET_TIMEOUT, getCommunityName, sp));
                }
                // ap is passed by ref and updated in place. The IsWDSSupport test below reads ap
                // only after this conversion.
                Mib.SytemexToApItem(list, ref ap);

                // WDS対応は時間がかかるので取得するOIDを少なくする
                if (ap.IsWDSSupport)
                {
                    // ifPhysAddress is walked only for WDS-capable APs. The result is converted on
                    // its own before list is reused for the counters.
                    list = Snmp.BulkGet(InterfaceOid.IF_PHYS_ADDRESS_ROOT, ipAddressString, SNMP_GET_TIMEOUT, getCommunityName, sp);
                    Mib.IfPhysAddressToApItem(list, ref ap);
                }

                // インターフェイス情報取得
                list = Snmp.BulkGet(InterfaceOid.IF_INUCASTPKTS_ROOT, ipAddressString, SNMP_GET_TIMEOUT, getCommunityName, sp);
                // The six counter tables are appended into one list before a single
                // InterfaceToApItem call, so the converter sees the in and out counters together.
                list.AddRange(Snmp.BulkGet(InterfaceOid.IF_INNUCASTPKTS_ROOT, ipAddressString, SNMP_GET_TIMEOUT, getCommunityName, sp));
                list.AddRange(Snmp.BulkGet(InterfaceOid.IF_INERRORS_ROOT, ipAddressString, SNMP_GET_TIMEOUT, getCommunityName, sp));
                list.AddRange(Snmp.BulkGet(InterfaceOid.IF_OUTUCASTPKTS_ROOT, ipAddressString, SNMP_GET_TIMEOUT, getCommunityName, sp));
                list.AddRange(Snmp.BulkGet(InterfaceOid.IF_OUTNUCASTPKTS_ROOT, ipAddressString, SNMP_GET_TIMEOUT, getCommunityName, sp));
                list.AddRange(Snmp.BulkGet(InterfaceOid.IF_OUTERRORS_ROOT, ipAddressString, SNMP_GET_TIMEOUT, getCommunityName, sp));
                Mib.InterfaceToApItem(list, ref ap);

                // システム情報取得
                list = Snmp.BulkGet(SystemOid.SYS_NAME, ipAddressString, SNMP_GET_TIMEOUT, getCommunityName, sp);
                // sysName and sysLocation are walked into one list, then converted into ap.
                list.AddRange(Snmp.BulkGet(SystemOid.SYS_LOCATION, ipAddressString, SNMP_GET_TIMEOUT, getCommunityName, sp));
                Mib.SystemToApItem(list, ref ap);

                // Set only when every stage above finished without throwing.
                ap.LatestGettingInfoDateTime = System.DateTime.Now;
            }
            catch (Exception e)
            {
                // The original message goes only to the console. The exception thrown in its place
                // carries a fixed text and no inner exception.
                Console.WriteLine(e.Message);
                throw new ApSytemexInterfaceException("AP情報再取得に失敗しました。");
            }
        }

        // サイクリック巡回用
        public void UpdateApItemWithoutPackets(string ipAddressString, ApItem ap)
        {
            // Lighter pass for the cyclic round: only the ROOT subtree, read with ap.SnmpVersion
            // as it is. There is no v3Sp substitution and no interface or system tables.
            try
            {
                // 製品情報取得
                List<Vb> list = Snmp.BulkGet(SytemexOid.ROOT, ipAddressString, SNMP_GET_TIMEOUT, getCommunityName, ap.SnmpVersion);
                Mib.SytemexToApItem(list, ref ap);
                ap.LatestGettingInfoDateTime = System.DateTime.Now;
            }
            catch (Exception)
            {
                // The original exception is dropped, and only the fixed message reaches the
                // caller.
                throw new ApSytemexInterfaceException("AP情報再取得に失敗しました。");
            }
        }

        public void UpdateApItemPackets(string ipAddressString, ApItem ap)
        {
            try
            {
                // Only a V1V2C AP keeps its own parameters. For any other version code, the shared
                // v3Sp supplies the credentials.
                SnmpVersionParameter sp = ap.SnmpVersion.VersionCode == SnmpVersionParameter.Version.V1V2C ? ap.SnmpVersion : v3Sp;
                // インターフェイス情報取得
                List<Vb> list = Snmp.BulkGet(InterfaceOid.IF_INUCASTPKTS_ROOT, ipAddressString, SNMP_GET_TIMEOUT, getCommunityName, sp);
                // The same six counter tables as in UpdateApItem, appended in the same order
                // before one conversion.
                list.AddRange(Snmp.BulkGet(InterfaceOid.IF_INNUCASTPKTS_ROOT, ipAddressString, SNMP_GET_TIMEOUT, getCommunityName, sp));
                list.AddRange(Snmp.BulkGet(InterfaceOid.IF_INERRORS_ROOT, ipAddressString, SNMP_GET_TIMEOUT, getCommunityName, sp));
                list.AddRange(Snmp.BulkGet(InterfaceOid.IF_OUTUCASTPKTS_ROOT, ipAddressString, SNMP_GET_TIMEOUT, getCommunityName, sp));
                list.AddRange(Snmp.BulkGet(InterfaceOid.IF_OUTNUCASTPKTS_ROOT, ipAddressString, SNMP_GET_TIMEOUT, getCommunityName, sp));
                list.AddRange(Snmp.BulkGet(InterfaceOid.IF_OUTERRORS_ROOT, ipAddressString, SNMP_GET_TIMEOUT, getCommunityName, sp));
                Mib.InterfaceToApItem(list, ref ap);

                // Updated only after the counters converted, so a failed poll leaves the previous
                // timestamp.
                ap.LatestGettingInfoDateTime = System.DateTime.Now;
            }
            catch (Exception)
            {
                throw new ApSytemexInterfaceException("AP情報再取得に失敗しました。");
            }
        }

        public void UpdateApItemClient(string ipAddressString, ApItem ap)
        {
            try
            {
                // The same version rule as UpdateApItemPackets: a V1V2C AP uses its own
                // parameters, any other uses v3Sp.
                SnmpVersionParameter sp = ap.SnmpVersion.VersionCode == SnmpVersionParameter.Version.V1V2C ? ap.SnmpVersion : v3Sp;
                // The client information subtree is read in one walk, and SytemexToApItemClient
                // fills ap from it.
                List<Vb> list = Snmp.BulkGet(SytemexOid.CLIENTINFORMATION, ipAddressString, SNMP_GET_TIMEOUT, getCommunityName, sp);
                Mib.SytemexToApItemClient(list, ref ap);
                ap.LatestGettingInfoDateTime = System.DateTime.Now;
            }
            catch (Exception)
            {
                throw new ApSytemexInterfaceException("AP情報再取得に失敗しました。");
            }
        }

        /// <summary>
        /// retry is passed through to GetRequest. GetApBase passes 1, and other callers get the
        /// same by default.
        /// </summary>
        public string GetMacAddress(string ipAddressString, int retry = 1, SnmpVersionParameter sp = null)
        {
            try
            {
                // 製品情報取得
                if (sp == null)
                {
                    sp = new SnmpVersionParameter();
                }
                // Only interface instance "1" of ifPhysAddress is read, by appending "1" to
                // IF_PHYS_ADDRESS.
                List<Vb> list = new List<Vb>()
                { Snmp.GetRequest(InterfaceOid.IF_PHYS_ADDRESS + "1", ipAddressString, SNMP_GET_TIMEOUT, getCommunityName, retry, sp) };
                string macAddress = Mib.InterfaceToMacAddress(list);
                // The text is normalized. If InterfaceToMacAddress returns "AA BB CC DD EE FF",
                // the result is "aa:bb:cc:dd:ee:ff".
                return macAddress.Replace(' ', ':').ToLower();
            }
            catch (Exception)
            {
                throw new ApSytemexInterfaceException("AP情報再取得に失敗しました。");
            }
        }


        /// <summary>
        /// There is no try/catch, so failures from BulkGet or the converter reach the caller
        /// unchanged. freq only tells the converter which band the rows belong to, because the
        /// walked OID is the same for every band.
        /// </summary>
        public void UpdateApItemConnDisconnHistory(string ipAddressString, ApItem ap, SsidItem.Frequency freq)
        {
            // デフォルトエージェントタイムアウトが17秒未満だと62件のログ履歴を取れない可能性が高い
            List<Vb> list = Snmp.BulkGet(SytemexOid.WIRELESSMODE_DETAIL_CONN_DISCONN_HISTORY, ipAddressString, SNMP_GET_HISTORY_TIMEOUT, getCommunityName, ap.SnmpVersion);
            Mib.ConnDisconnHistoryToApItem(list, ref ap, freq);
        }

        /// <summary>
        /// Same shape as the history read: one 60-second walk, no exception wrapping, and freq used
        /// only by the converter.
        /// </summary>
        public void UpdateApItemNeighborAp(string ipAddressString, ApItem ap, SsidItem.Frequency freq)
        {
            // デフォルトエージェントタイムアウトが17秒未満だと62件のログ履歴を取れない可能性が高い
            List<Vb> list = Snmp.BulkGet(SytemexOid.WIRELESSMODE_DETAIL_NEIGHBOR_AP, ipAddressString, SNMP_GET_HISTORY_TIMEOUT, getCommunityName, ap.SnmpVersion);
            Mib.NeighborApInformationToApItem(list, ref ap, freq);
        }

        /**
         * 基本設定画面用
         */


        public SNMP_RESULT setNumberOfSsid(IPAddress agent_addr, int max, SsidItem.Frequency freq, SnmpVersionParameter sp)
        {
            // Band suffixes: FREQUENCY_2 adds ".4", FREQUENCY_5 adds ".3" and FREQUENCY_6 adds
            // ".2". Any other band, such as FREQUENCY_MLO, leaves the bare OID, and the write goes
            // there.
            string oid = SytemexOid.WIRELESSMODE_NUMBEROFSSIDENBALED;
            if (freq == SsidItem.Frequency.FREQUENCY_2)
            {
                oid += ".4";
            }
            else if (freq == SsidItem.Frequency.FREQUENCY_5)
            {
                oid += ".3";
            }
            else if(freq == SsidItem.Frequency.FREQUENCY_6)
            {
                oid += ".2";
            }

            // A max of zero or less returns ERROR without writing anything. On success
            // setSnmpInteger returns max itself, so only its -1 failure value trips the check.
            if (max > 0)
            {
                if (setSnmpInteger(agent_addr, oid, max, sp) < 0)
                {
                    return SNMP_RESULT.ERROR;
                }
            }
            else
            {
                return SNMP_RESULT.ERROR;
            }
            return SNMP_RESULT.SUCCESS;
        }

        /// <summary>
        /// Each band writes its enable flag first as a Set of its own, then the other five values
        /// in one Set through setSnmpIntegers. If the second Set fails, the enable change already
        /// written stays on the device.
        /// </summary>
        public SNMP_RESULT setWirelessProperties(
            IPAddress agent_addr,
            ApItem item,
            SsidItem.Frequency freq,
            SnmpVersionParameter sp,
            bool isStandardBandWidth)
        {
            if (freq == SsidItem.Frequency.FREQUENCY_2)
            {
                // 1 is written for enabled and 2 for anything else. The 5 and 6 GHz branches use
                // the same values.
                if (item.WirelessProps2.WirelessEnabled == ApItem.FunctionEnabled.ENABLED)
                {
                    // 有効
                    if (setSnmpInteger(agent_addr, SytemexOid.OID_2GHz_ENABLED, 1, sp) < 0)
                    {
                        return SNMP_RESULT.ERROR;
                    }
                }
                else
                {
                    // 無効
                    if (setSnmpInteger(agent_addr, SytemexOid.OID_2GHz_ENABLED, 2, sp) < 0)
                    {
                        return SNMP_RESULT.ERROR;
                    }
                }
                // In automatic mode AUTOCHANNEL gets 1 and the range goes to CHANNEL_RANGE. In
                // manual mode AUTOCHANNEL gets 2 and the fixed channel goes to CHANNEL. Mode,
                // bandwidth and BSS are sent as enum casts in both cases.
                if (item.WirelessProps2.AutoChannel == ApItem.FunctionEnabled.ENABLED)
                {
                    string[] oids = new string[] {
                        SytemexOid.OID_2GHz_AUTOCHANNEL ,
                        SytemexOid.OID_2GHz_MODE ,
                        SytemexOid.OID_2GHz_CHANNEL_RANGE ,
                        SytemexOid.OID_2GHz_CHANNEL_BAND,
                        SytemexOid.OID_2GHz_BSS
                    };
                    int[] values = new int[]{
                        1 ,
                        (int)item.WirelessProps2.Mode2 ,
                        (int)item.WirelessProps2.ChannelAuto2 ,
                        (int)item.WirelessProps2.BandWidth,
                        (int)item.WirelessProps2.Bss
                    };
                    if (setSnmpIntegers(agent_addr, oids, values, sp) < 0)
                    {
                        return SNMP_RESULT.ERROR;
                    }
                }
                else
                {
                    string[] oids = new string[] {
                        SytemexOid.OID_2GHz_AUTOCHANNEL ,
                        SytemexOid.OID_2GHz_MODE ,
                        SytemexOid.OID_2GHz_CHANNEL ,
                        SytemexOid.OID_2GHz_CHANNEL_BAND,
                        SytemexOid.OID_2GHz_BSS
                         };
                    int[] values = new int[]{
                        2 ,
                        (int)item.WirelessProps2.Mode2 ,
                        (int)item.WirelessProps2.ChannelManual2 ,
                        (int)item.WirelessProps2.BandWidth,
                        (int)item.WirelessProps2.Bss
                    };
                    if (setSnmpIntegers(agent_addr, oids, values, sp) < 0)
                    {
                        return SNMP_RESULT.ERROR;
                    }
                }
            }
            else if( freq == SsidItem.Frequency.FREQUENCY_5)
            {
                if (item.WirelessProps5.WirelessEnabled == ApItem.FunctionEnabled.ENABLED)
                {
                    // 有効
                    if (setSnmpInteger(agent_addr, SytemexOid.OID_5GHz_ENABLED, 1, sp) < 0)
                    {
                        return SNMP_RESULT.ERROR;
                    }
                }
                else
                {
                    // 無効
                    if (setSnmpInteger(agent_addr, SytemexOid.OID_5GHz_ENABLED, 2, sp) < 0)
                    {
                        return SNMP_RESULT.ERROR;
                    }
                }
                // This writes back into item itself. After the call, the caller's ApItem holds
                // MHZ_40 instead of MHZ_Auto for 5 GHz whenever isStandardBandWidth is false. The
                // 2.4 and 6 GHz branches make no such substitution.
                if (!isStandardBandWidth && item.WirelessProps5.BandWidth == ApItem.WirelessBandWidth.MHZ_Auto)
                {
                    item.WirelessProps5.BandWidth = ApItem.WirelessBandWidth.MHZ_40;
                }

                if (item.WirelessProps5.AutoChannel == ApItem.FunctionEnabled.ENABLED)
                {
                    string[] oids = new string[] {
                        SytemexOid.OID_5GHz_AUTOCHANNEL ,
                        SytemexOid.OID_5GHz_MODE,
                        SytemexOid.OID_5GHz_CHANNEL_RANGE ,
                        SytemexOid.OID_5GHz_CHANNEL_BAND,
                        SytemexOid.OID_5GHz_BSS
                    };
                    int[] values = new int[]{
                        1 ,
                        (int)item.WirelessProps5.Mode5 ,
                        (int)item.WirelessProps5.ChannelAuto5 ,
                        (int)item.WirelessProps5.BandWidth,
                         (int)item.WirelessProps5.Bss
                    };
                    if (setSnmpIntegers(agent_addr, oids, values, sp) < 0)
                    {
                        return SNMP_RESULT.ERROR;
                    }
                }
                else
                {
                    string[] oids = new string[] {
                        SytemexOid.OID_5GHz_AUTOCHANNEL ,
                        SytemexOid.OID_5GHz_MODE ,
                        SytemexOid.OID_5GHz_CHANNEL ,
                        SytemexOid.OID_5GHz_CHANNEL_BAND,
                         SytemexOid.OID_5GHz_BSS
                    };
                    int[] values = new int[]{
                        2 ,
                        (int)item.WirelessProps5.Mode5 ,
                        (int)item.WirelessProps5.ChannelManual5 ,
                        (int)item.WirelessProps5.BandWidth,
                        (int)item.WirelessProps5.Bss
                        };
                    if (setSnmpIntegers(agent_addr, oids, values, sp) < 0)
                    {
                        return SNMP_RESULT.ERROR;
                    }
                }
            }
            else if( freq == SsidItem.Frequency.FREQUENCY_6)
            {
                // 6 GHz follows the 2.4 GHz pattern exactly, with no bandwidth substitution.
                if (item.WirelessProps6.WirelessEnabled == ApItem.FunctionEnabled.ENABLED)
                {
                    // 有効
                    if (setSnmpInteger(agent_addr, SytemexOid.OID_6GHz_ENABLED, 1, sp) < 0)
                    {
                        return SNMP_RESULT.ERROR;
                    }
                }
                else
                {
                    // 無効
                    if (setSnmpInteger(agent_addr, SytemexOid.OID_6GHz_ENABLED, 2, sp) < 0)
                    {
                        return SNMP_RESULT.ERROR;
                    }
                }
                if (item.WirelessProps6.AutoChannel == ApItem.FunctionEnabled.ENABLED)
                {
                    string[] oids = new string[] {
                        SytemexOid.OID_6GHz_AUTOCHANNEL,
                        SytemexOid.OID_6GHz_MODE,
                        SytemexOid.OID_6GHz_CHANNEL_RANGE,
                        SytemexOid.OID_6GHz_CHANNEL_BAND,
                        SytemexOid.OID_6GHz_BSS
                    };
                    int[] values = new int[]{
                        1,
                        (int)item.WirelessProps6.Mode6,
                        (int)item.WirelessProps6.ChannelAuto6,
                        (int)item.WirelessProps6.BandWidth,
                        (int)item.WirelessProps6.Bss
                    };
                    if (setSnmpIntegers(agent_addr, oids, values, sp) < 0)
                    {
                        return SNMP_RESULT.ERROR;
                    }
                }
                else
                {
                    string[] oids = new string[] {
                        SytemexOid.OID_6GHz_AUTOCHANNEL ,
                        SytemexOid.OID_6GHz_MODE ,
                        SytemexOid.OID_6GHz_CHANNEL ,
                        SytemexOid.OID_6GHz_CHANNEL_BAND,
                        SytemexOid.OID_6GHz_BSS
                         };
                    int[] values = new int[]{
                        2,
                        (int)item.WirelessProps6.Mode6,
                        (int)item.WirelessProps6.ChannelManual6,
                        (int)item.WirelessProps6.BandWidth,
                        (int)item.WirelessProps6.Bss
                    };
                    if (setSnmpIntegers(agent_addr, oids, values, sp) < 0)
                    {
                        return SNMP_RESULT.ERROR;
                    }
                }
            }
            // A band other than the three handled writes nothing and still returns SUCCESS.
            return SNMP_RESULT.SUCCESS;
        }


        // MACフィルタ設定 1:AllowDeny追加   2:Allow   3:Deny
        public static string GetGetMacFilterOid(int filterNumber)
        {
            // A negative number selects an AllowDenyEx entry, addressed as ".N.0.0.0" with N its
            // absolute value. Example: -2 gives OID_GET_MAC_FILTER_ALLOWDENY_EX + ".2.0.0.0". For
            // zero or positive numbers, 1 to 3 pick dedicated OIDs, and 0 or anything above 3
            // falls to the generic one.
            string ret;
            if (filterNumber < 0)
            {
                // 取得AllowDenyEx
                ret = SytemexOid.OID_GET_MAC_FILTER_ALLOWDENY_EX + string.Format(".{0}.0.0.0", Math.Abs(filterNumber));
            }
            else
            {
                switch (filterNumber)
                {
                    case 1: ret = SytemexOid.OID_GET_MAC_FILTER_EX; break;
                    case 2: ret = SytemexOid.OID_GET_MAC_FILTER_ALLOW; break;
                    case 3: ret = SytemexOid.OID_GET_MAC_FILTER_DENY; break;
                    default: ret = SytemexOid.OID_GET_MAC_FILTER; break;
                }
            }
            return ret;
        }
        public static string GetAddMacFilterOid(int filterNumber)
        {
            // Same mapping as the get OID, with the add column. Callers append ".row" to the
            // result.
            string ret;
            if (filterNumber < 0)
            {
                // 登録AllowDenyEx
                ret = SytemexOid.OID_ADD_MAC_FILTER_ALLOWDENY_EX + string.Format(".{0}.0.0.0", Math.Abs(filterNumber));
            }
            else
            {
                switch (filterNumber)
                {
                    case 1: ret = SytemexOid.OID_ADD_MAC_FILTER_EX; break;
                    case 2: ret = SytemexOid.OID_ADD_MAC_FILTER_ALLOW; break;
                    case 3: ret = SytemexOid.OID_ADD_MAC_FILTER_DENY; break;
                    default: ret = SytemexOid.OID_ADD_MAC_FILTER; break;
                }
            }
            return ret;
        }
        public static string GetDelMacFilterOid(int filterNumber)
        {
            // Same mapping as the get OID, with the delete column. delMacFilter appends the row
            // number of the matched entry.
            string ret;
            if (filterNumber < 0)
            {
                // 削除AllowDenyEx
                ret = SytemexOid.OID_DEL_MAC_FILTER_ALLOWDENY_EX + string.Format(".{0}.0.0.0", Math.Abs(filterNumber));
            }
            else
            {
                switch (filterNumber)
                {
                    case 1: ret = SytemexOid.OID_DEL_MAC_FILTER_EX; break;
                    case 2: ret = SytemexOid.OID_DEL_MAC_FILTER_ALLOW; break;
                    case 3: ret = SytemexOid.OID_DEL_MAC_FILTER_DENY; break;
                    default: ret = SytemexOid.OID_DEL_MAC_FILTER; break;
                }
            }
            return ret;
        }
        public static string GetDelAllMacFilterOid(int filterNumber)
        {
            // Unlike the other three, the AllowDenyEx suffix here is only ".N". Example: -2 gives
            // ".2", because delete-all works on the whole filter and not on one row.
            string ret;
            if (filterNumber < 0)
            {
                // 全削除AllowDeny
                ret = SytemexOid.OID_DELALL_MAC_FILTER_ALLOWDENY_EX + string.Format(".{0}", Math.Abs(filterNumber));
            }
            else
            {
                switch (filterNumber)
                {
                    case 1: ret = SytemexOid.OID_DELALL_MAC_FILTER_EX; break;
                    case 2: ret = SytemexOid.OID_DELALL_MAC_FILTER_ALLOW; break;
                    case 3: ret = SytemexOid.OID_DELALL_MAC_FILTER_DENY; break;
                    default: ret = SytemexOid.OID_DELALL_MAC_FILTER; break;
                }
            }
            return ret;
        }
        public static string GetGetWiredMacFilterOid(int filterNumber)
        {
            // The wired mapping has no case for 1: only 2 and 3 pick dedicated OIDs, and 1, 0 and
            // negative numbers fall to the generic list.
            string ret;
            switch (filterNumber)
            {
                case 2: ret = SytemexOid.LANCONFIG_MACFILTER_ALLOW_SHOWLIST; break;
                case 3: ret = SytemexOid.LANCONFIG_MACFILTER_DENY_SHOWLIST; break;
                default: ret = SytemexOid.LANCONFIG_MACFILTER_SHOWLIST; break;
            }
            return ret;
        }
        public static string GetAddWiredMacFilterOid(int filterNumber)
        {
            string ret;
            switch (filterNumber)
            {
                case 2: ret = SytemexOid.LANCONFIG_MACFILTER_ALLOW_ADD; break;
                case 3: ret = SytemexOid.LANCONFIG_MACFILTER_DENY_ADD; break;
                default: ret = SytemexOid.LANCONFIG_MACFILTER_ADD; break;
            }
            return ret;
        }
        public static string GetDelWiredMacFilterOid(int filterNumber)
        {
            string ret;
            switch (filterNumber)
            {
                case 2: ret = SytemexOid.LANCONFIG_MACFILTER_ALLOW_DELETE; break;
                case 3: ret = SytemexOid.LANCONFIG_MACFILTER_DENY_DELETE; break;
                default: ret = SytemexOid.LANCONFIG_MACFILTER_DELETE; break;
            }
            return ret;
        }
        public static string GetDelAllWiredMacFilterOid(int filterNumber)
        {
            string ret;
            switch (filterNumber)
            {
                case 2: ret = SytemexOid.LANCONFIG_MACFILTER_ALLOW_DELETEALL; break;
                case 3: ret = SytemexOid.LANCONFIG_MACFILTER_DENY_DELETEALL; break;
                default: ret = SytemexOid.LANCONFIG_MACFILTER_DELETEALL; break;
            }
            return ret;
        }


        /*
         * 無線LANのACLに対するSNMP処理
         * フィルタ筆頭要素：filterNumber
         */
        public SNMP_RESULT addMacFilter(IPAddress agent_addr, string mac_addr, int filterNumber, SnmpVersionParameter sp)
        {
            // Adds one wireless MAC. It first lists what the filter holds, and returns SUCCESS
            // without writing if the same text is already present.
            List<SnmpData> list = new List<SnmpData>();

            // Walked with nullExcept true, so empty entries are dropped and only filled slots
            // count below.
            string getMacFilterOid = GetGetMacFilterOid(filterNumber);
            // The existing entries are listed from the get column. Empty entries are dropped
            // (nullExcept), so only filled slots count.
            getSnmpOid(agent_addr, getMacFilterOid, list, sp, true);
            foreach (SnmpData data in list)
            {
                // 対象OIDのすべてと比較
                if (data != null)
                {
                    // Case-sensitive comparison in the current culture. The same MAC in a
                    // different case or separator counts as new.
                    if (data.str.CompareTo(mac_addr) == 0)
                    {
                        return SNMP_RESULT.SUCCESS;
                    }
                }
            }

            // An empty list starts numbering at row 1.
            if (list.Count == 0)
            {
                // MACアドレスが１つもないので、登録
                string oid = GetAddMacFilterOid(filterNumber);
                string ret = setSnmpString(agent_addr, oid + ".1", mac_addr, sp);
                if (ret == null)
                {
                    return SNMP_RESULT.ERROR;
                }
            }
            else
            {
                // 末尾のOIDから採番を取得し、＋１して登録
                int number = 0;
                // The new row is the last listed row plus one. Example: if the last filled entry
                // sits at row 7, the MAC goes to row 8, whatever rows below it are free.
                string[] splits = list[list.Count - 1].oid.Split(new char[] { '.' });
                number = int.Parse(splits[splits.Length - 1]);
                number++;
                string oid = GetAddMacFilterOid(filterNumber);
                string ret = setSnmpString(agent_addr, oid + "." + number.ToString(), mac_addr, sp);

                if (ret == null)
                {
                    return SNMP_RESULT.ERROR;
                }
            }
            return SNMP_RESULT.SUCCESS;

        }

        public SNMP_RESULT addMacFilter(IPAddress agent_addr, string[] mac_addr, int filterNumber, SnmpVersionParameter sp)
        {

            // An empty array returns ERROR before any SNMP traffic.
            int macCount = mac_addr.Length;
            if (macCount < 1)
            {
                return SNMP_RESULT.ERROR;
            }

            List<SnmpData> list = new List<SnmpData>();

            string getMacFilterOid = GetGetMacFilterOid(filterNumber);
            getSnmpOid(agent_addr, getMacFilterOid, list, sp, true);
            // If any one of the new MACs is already listed, the method returns SUCCESS at once,
            // and none of the others in the array are written.
            foreach (SnmpData data in list)
            {
                // 対象OIDのすべてと比較
                if (data != null)
                {
                    foreach (string s in mac_addr)
                    {
                        if (data.str.CompareTo(s) == 0)
                        {
                            return SNMP_RESULT.SUCCESS;
                        }
                    }
                }
            }

            // All MACs go out in one setSnmpStrings request, so the agent either accepts or
            // rejects them as one Set PDU.
            if (list.Count == 0)
            {
                // MACアドレスが１つもないので、登録
                string[] oidList = new string[macCount];
                string oid = GetAddMacFilterOid(filterNumber);
                for (int i = 0; i < macCount; i++)
                {
                    oidList[i] = oid + "." + (i + 1).ToString();
                }
                int result = setSnmpStrings(agent_addr, oidList, mac_addr, sp);
                if (result == -1)
                {
                    return SNMP_RESULT.ERROR;
                }
            }
            else
            {
                // 既存のMACフィルタリング件数＋１番からoid作成
                string[] oidList = new string[macCount];
                string oid = GetAddMacFilterOid(filterNumber);
                for (int i = 0; i < macCount; i++)
                {
                    // Numbering here uses the count of listed entries, not the last row number as
                    // in the single-MAC overload. Example: 3 listed entries and 2 new MACs give
                    // rows 4 and 5.
                    oidList[i] = oid + "." + (list.Count + i + 1).ToString();
                }
                int result = setSnmpStrings(agent_addr, oidList, mac_addr, sp);

                if (result == -1)
                {
                    return SNMP_RESULT.ERROR;
                }
            }
            return SNMP_RESULT.SUCCESS;
        }

        /// <summary>
        /// Merges the new MACs into the caller's copy of the current slots instead of reading the
        /// device. It then rewrites every resulting slot in one request.
        /// </summary>
        public SNMP_RESULT addMacFilter(IPAddress agent_addr, string[] mac_addr, string[] now_filter, int filterNumber, SnmpVersionParameter sp)
        {
            List<string> newFilter = new List<string>();
            int index = 0;
            if (mac_addr.Length == 0)
            {
                return SNMP_RESULT.ERROR;
            }

            // 空白部分にmac_addrの要素を追加
            for (int i = 0; i < now_filter.Length; i++)
            {
                // Each null or empty slot in now_filter takes the next new MAC, and any MACs left
                // over are appended. Example: now_filter {"a", "", "c"} with mac_addr {"x", "y"}
                // gives {"a", "x", "c", "y"}.
                if (now_filter[i] == null || now_filter[i].Length == 0)
                {
                    if (index < mac_addr.Length)
                    {
                        newFilter.Add(mac_addr[index]);
                        index++;
                        continue;
                    }
                }
                // Once mac_addr is used up, any remaining null or empty slots are copied as they
                // are.
                newFilter.Add(now_filter[i]);
            }
            for (int i = index; i < mac_addr.Length; i++)
            {
                newFilter.Add(mac_addr[i]);
            }
            // OIDにAddMacFilterを追加
            List<string> addList = new List<string>();
            string[] newFilterArray = newFilter.ToArray();
            List<string> valueList = new List<string>();
            int count = 0;
            // Every non-null entry, old or new, is written at row i + 1. A null entry is skipped
            // but keeps its position, so row numbers stay aligned with now_filter. An empty string
            // copied through is sent as an empty value.
            for (int i = 0; i < newFilter.Count; i++)
            {
                if (newFilterArray[i] != null)
                {
                    string oid = GetAddMacFilterOid(filterNumber);
                    addList.Add(oid + "." + (i + 1).ToString());
                    valueList.Add(newFilterArray[i]);
                    count++;
                }
            }
            // The whole merged list goes out as one Set. -1 means the empty-list guard in
            // setSnmpStrings or a failed request.
            int result = setSnmpStrings(agent_addr, addList.ToArray(), valueList.ToArray(), sp);
            if (result == -1)
            {
                return SNMP_RESULT.ERROR;
            }
            return SNMP_RESULT.SUCCESS;
        }

        /// <summary>
        /// Deletes every row whose text equals mac_addr by writing 1 to that row in the delete
        /// column. The return value comes from the per-row reads, not from the delete writes.
        /// </summary>
        public SNMP_RESULT delMacFilter(IPAddress agent_addr, string mac_addr, int filterNumber, SnmpVersionParameter sp)
        {
            SNMP_RESULT ret = SNMP_RESULT.SUCCESS;
            List<SnmpData> list = new List<SnmpData>();

            // 受け渡した文字列と等しい文字列が設定されているOIDを探す
            string getMacFilterOid = GetGetMacFilterOid(filterNumber);
            // Empty entries are skipped by nullExcept, so only filled rows are compared.
            getSnmpOid(agent_addr, getMacFilterOid, list, sp, true);
            foreach (SnmpData data in list)
            {
                // The last OID component is the row number. Example: an entry at "...3" leads to a
                // write of 1 at the delete OID + ".3".
                string[] splits = data.oid.Split(new char[] { '.' });
                string number = splits[splits.Length - 1];

                // Each row is read again with getSnmpData, which overwrites the text from the
                // walk. A row whose re-read fails is skipped, and ret then holds that failure
                // unless a later read succeeds.
                ret = getSnmpData(data, sp);
                if (ret == SNMP_RESULT.SUCCESS)
                {
                    if (data.str.CompareTo(mac_addr) == 0)
                    {
                        // 見付けたらそのOIDのワンショットに値1をセットして、その項目の削除を実行
                        string oid = GetDelMacFilterOid(filterNumber);
                        SnmpData filterData = new SnmpData(agent_addr, oid + "." + number);
                        filterData.type = typeof(int);
                        filterData.int32 = 1;
                        // The result of the delete write is not checked.
                        setSnmpData(filterData, sp);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// The same procedure as delMacFilter, but each listed row is compared against every MAC in
        /// mac_addrlist. A row that matches several is deleted once per match.
        /// </summary>
        public SNMP_RESULT delSelectedMacFilter(IPAddress agent_addr, string[] mac_addrlist, int filterNumber, SnmpVersionParameter sp)
        {
            SNMP_RESULT ret = SNMP_RESULT.SUCCESS;
            List<SnmpData> list = new List<SnmpData>();

            // 受け渡した文字列と等しい文字列が設定されているOIDを探す
            string getMacFilterOid = GetGetMacFilterOid(filterNumber);
            getSnmpOid(agent_addr, getMacFilterOid, list, sp, true);
            foreach (SnmpData data in list)
            {
                string[] splits = data.oid.Split(new char[] { '.' });
                string number = splits[splits.Length - 1];

                ret = getSnmpData(data, sp);
                if (ret == SNMP_RESULT.SUCCESS)
                {
                    foreach (string mac_addr in mac_addrlist)
                    {
                        if (data.str.CompareTo(mac_addr) == 0)
                        {
                            // 見付けたらそのOIDのワンショットに値1をセットして、その項目の削除を実行
                            string oid = GetDelMacFilterOid(filterNumber);
                            SnmpData filterData = new SnmpData(agent_addr, oid + "." + number);
                            filterData.type = typeof(int);
                            filterData.int32 = 1;
                            setSnmpData(filterData, sp);
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// setSnmpInteger returns the value it wrote on success, here 1, or -1 on failure, so "&gt;
        /// 0" separates the two.
        /// </summary>
        public SNMP_RESULT delMacFilterAll(IPAddress agent_addr, int filterNumber, SnmpVersionParameter sp)
        {
            string oid = GetDelAllMacFilterOid(filterNumber);
            int result = setSnmpInteger(agent_addr, oid, 1, sp);
            if (result > 0)
            {
                return SNMP_RESULT.SUCCESS;
            }
            return SNMP_RESULT.ERROR;
        }

        public SNMP_RESULT setMacFilterName(IPAddress agent_addr, string filterName, int filterNumber, SnmpVersionParameter sp)
        {
            // Math.Abs makes -2 and 2 name the same filter entry, matching the ".N" index used by
            // the AllowDenyEx OIDs.
            string ret = setSnmpString(agent_addr, SytemexOid.MACADDRESSFILTER_NAME + string.Format(".{0}", Math.Abs(filterNumber)), filterName, sp);
            if (ret == null)
            {
                return SNMP_RESULT.ERROR;
            }
            return SNMP_RESULT.SUCCESS;
        }

        public SNMP_RESULT setSyslogServer(IPAddress agent_addr, string syslogServer, SnmpVersionParameter sp)
        {
            string ret = setSnmpString(agent_addr, SytemexOid.OID_SYSLOG_SERVER, syslogServer, sp);
            if (ret == null)
            {
                return SNMP_RESULT.ERROR;
            }
            return SNMP_RESULT.SUCCESS;
        }

        /// <summary>
        /// Enabling writes the address first and the flag 1 only if the address was accepted.
        /// Disabling writes only the flag 2 and leaves the stored address unchanged.
        /// </summary>
        public SNMP_RESULT setNtpServer(IPAddress agent_addr, bool enable, string ntpServer, SnmpVersionParameter sp)
        {
            if (enable == true)
            {
                string ret = setSnmpString(agent_addr, SytemexOid.NTPSERVER_ADDRESS, ntpServer, sp);
                if (ret == null)
                {
                    return SNMP_RESULT.ERROR;
                }
                int result = setSnmpInteger(agent_addr, SytemexOid.NTPSERVER_ENABLE, 1, sp);
                if (result > 0)
                {
                    return SNMP_RESULT.SUCCESS;
                }
            }
            else
            {
                int result = setSnmpInteger(agent_addr, SytemexOid.NTPSERVER_ENABLE, 2, sp);
                if (result > 0)
                {
                    return SNMP_RESULT.SUCCESS;
                }
            }
            // Reached when the final flag write failed.
            return SNMP_RESULT.ERROR;
        }

        /// <summary>
        /// index is appended to each RADIUS OID constant as it is, with no separating dot. Primary
        /// writes finish before any secondary write, and the first failure returns with earlier
        /// writes left in place.
        /// </summary>
        private SNMP_RESULT setRadiusItem(IPAddress agent_addr, string index,
            ApItem.RadiusServerProperties primary, ApItem.RadiusServerProperties secondary,
            ApItem targetAp)
        {

            // RadiusServerSettingType decides whether the server is sent as a string or as an
            // IpAddress. In the second case IPAddress.Parse throws FormatException for a
            // non-address Url, and nothing here catches it.
            if (targetAp.RadiusServerSettingType == ApItem.RadiusSettingType.String)
            {
                string ret = setSnmpString(agent_addr, SytemexOid.RADIUS_PRIMARY_SERVER + index, primary.Url, targetAp.SnmpVersion);
                if (ret == null)
                {
                    return SNMP_RESULT.ERROR;
                }
            }
            else
            {
                IPAddress ret = setSnmpIPAddress(agent_addr, SytemexOid.RADIUS_PRIMARY_SERVER + index, IPAddress.Parse(primary.Url), targetAp.SnmpVersion);
                if (ret == null)
                {
                    return SNMP_RESULT.ERROR;
                }
            }
            // setSnmpInteger returns the value it wrote, so the "<= 0" checks also treat a port or
            // session timeout of 0 as failure, not only a failed request.
            int authPortResult = setSnmpInteger(agent_addr, SytemexOid.RADIUS_PRIMARY_AUTHPORT + index, primary.AuthPort, targetAp.SnmpVersion);
            if (authPortResult <= 0)
            {
                return SNMP_RESULT.ERROR;
            }
            string sharedSecretResult = setSnmpString(agent_addr, SytemexOid.RADIUS_PRIMARY_SHAREDSECRET + index, primary.SharedSecret, targetAp.SnmpVersion);
            if (sharedSecretResult == null)
            {
                return SNMP_RESULT.ERROR;
            }
            int sessionTimeoutResult = setSnmpInteger(agent_addr, SytemexOid.RADIUS_PRIMARY_SESSIONTIMEOUT + index, primary.SessionTimeout, targetAp.SnmpVersion);
            if (sessionTimeoutResult <= 0)
            {
                return SNMP_RESULT.ERROR;
            }
            // The accounting flag and port are written only when the AP supports them. Management
            // true sends 1, otherwise 2.
            if (targetAp.IsRadiusManagementPortSupport)
            {
                int onoff;
                if (primary.Management)
                {
                    onoff = 1;
                }
                else
                {
                    onoff = 2;
                }
                int accountingResult = setSnmpInteger(agent_addr, SytemexOid.RADIUS_PRIMARY_ACCOUNTING + index, onoff, targetAp.SnmpVersion);
                if (accountingResult <= 0)
                {
                    return SNMP_RESULT.ERROR;
                }
                int accountingPortResult = setSnmpInteger(agent_addr, SytemexOid.RADIUS_PRIMARY_ACCOUNTINGPORT + index, primary.ManagementPort, targetAp.SnmpVersion);
                if (accountingPortResult <= 0)
                {
                    return SNMP_RESULT.ERROR;
                }
            }

            // The secondary server follows the same order as the primary: address by setting type,
            // auth port, shared secret, session timeout, then the optional accounting pair.
            if (targetAp.RadiusServerSettingType == ApItem.RadiusSettingType.String)
            {
                string ret1 = setSnmpString(agent_addr, SytemexOid.RADIUS_SECONDARY_SERVER + index, secondary.Url, targetAp.SnmpVersion);
                if (ret1 == null)
                {
                    return SNMP_RESULT.ERROR;
                }
            }
            else
            {
                IPAddress ret1 = setSnmpIPAddress(agent_addr, SytemexOid.RADIUS_SECONDARY_SERVER + index, IPAddress.Parse(secondary.Url), targetAp.SnmpVersion);
                if (ret1 == null)
                {
                    return SNMP_RESULT.ERROR;
                }
            }
            int secondaryAuthPortResult = setSnmpInteger(agent_addr, SytemexOid.RADIUS_SECONDARY_AUTHPORT + index, secondary.AuthPort, targetAp.SnmpVersion);
            if (secondaryAuthPortResult <= 0)
            {
                return SNMP_RESULT.ERROR;
            }
            string secondarySharedSecretResult = setSnmpString(agent_addr, SytemexOid.RADIUS_SECONDARY_SHAREDSECRET + index, secondary.SharedSecret, targetAp.SnmpVersion);
            if (secondarySharedSecretResult == null)
            {
                return SNMP_RESULT.ERROR;
            }
            int secondarySessionTimeoutResult = setSnmpInteger(agent_addr, SytemexOid.RADIUS_SECONDARY_SESSIONTIMEOUT + index, secondary.SessionTimeout, targetAp.SnmpVersion);
            if (secondarySessionTimeoutResult <= 0)
            {
                return SNMP_RESULT.ERROR;
            }
            if (targetAp.IsRadiusManagementPortSupport)
            {
                int onoff;
                if (secondary.Management)
                {
                    onoff = 1;
                }
                else
                {
                    onoff = 2;
                }
                int accountingResult = setSnmpInteger(agent_addr, SytemexOid.RADIUS_SECONDARY_ACCOUNTING + index, onoff, targetAp.SnmpVersion);
                if (accountingResult <= 0)
                {
                    return SNMP_RESULT.ERROR;
                }
                int accountingPortResult = setSnmpInteger(agent_addr, SytemexOid.RADIUS_SECONDARY_ACCOUNTINGPORT + index, secondary.ManagementPort, targetAp.SnmpVersion);
                if (accountingPortResult <= 0)
                {
                    return SNMP_RESULT.ERROR;
                }
            }
            return SNMP_RESULT.SUCCESS;
        }

        public SNMP_RESULT setRadiusServer(IPAddress agent_addr, ApItem.RadiusServerProperties[] radius,
            ApItem targetAp)
        {
            // The array length must equal the Max enum value exactly, or nothing is written.
            if (radius.Length != (int)ApItem.RadiusServerPropertyType.Max)
            {
                return SNMP_RESULT.ERROR;
            }
            // Entries 0 and 1 are written under index "4" in every case. The later pairs depend on
            // support flags, and && skips the call entirely when a flag is false. Example: an AP
            // with 5 GHz and MLO support but no 6 GHz writes [2], [3] under "3" and [6], [7] under
            // "5".
            if (SNMP_RESULT.ERROR == setRadiusItem(agent_addr, "4", radius[0], radius[1], targetAp))
            {
                return SNMP_RESULT.ERROR;
            }
            if (targetAp.IsWireless5GHzSupport &&
                SNMP_RESULT.ERROR == setRadiusItem(agent_addr, "3", radius[2], radius[3], targetAp))
            {
                return SNMP_RESULT.ERROR;
            }
            if (targetAp.IsWireless6GHzSupport &&
                SNMP_RESULT.ERROR == setRadiusItem(agent_addr, "2", radius[4], radius[5], targetAp))
            {
                return SNMP_RESULT.ERROR;
            }
            if (targetAp.IsMLOSupport &&
                SNMP_RESULT.ERROR == setRadiusItem(agent_addr, "5", radius[6], radius[7], targetAp))
            {
                return SNMP_RESULT.ERROR;
            }
            return SNMP_RESULT.SUCCESS;
        }

        public SNMP_RESULT setGuestNetwork(IPAddress agent_addr, ApItem.GuestNetworkProperty guest, ApItem apItem, SnmpVersionParameter sp)
        {
            // Disabling writes only GUESTWIFI_ENABLE = 2. Every other guest setting is left as it
            // was on the device.
            if (guest.Enable == true)
            {
                if (setSnmpInteger(agent_addr, SytemexOid.GUESTWIFI_ENABLE, 1, sp) <= 0)
                {
                    return SNMP_RESULT.ERROR;
                }

                // The band maps to 1 to 4: FREQUENCY_2, FREQUENCY_5, FREQUENCY_6, FREQUENCY_MLO.
                // Any other band returns ERROR after GUESTWIFI_ENABLE has already been set to 1.
                int wl;
                if (guest.Frequency == SsidItem.Frequency.FREQUENCY_2)
                {
                    wl = 1;
                }
                else if (guest.Frequency == SsidItem.Frequency.FREQUENCY_5)
                {
                    wl = 2;
                }
                else if (guest.Frequency == SsidItem.Frequency.FREQUENCY_6)
                {
                    wl = 3;
                }
                else if (guest.Frequency == SsidItem.Frequency.FREQUENCY_MLO)
                {
                    wl = 4;
                }
                else
                {
                    return SNMP_RESULT.ERROR;
                }

                if (setSnmpInteger(agent_addr, SytemexOid.GUESTWIFI_WIRELESS, wl, sp) <= 0)
                {
                    return SNMP_RESULT.ERROR;
                }
                // As with the other "<= 0" checks, an SsidIndex or timing value of 0 counts as a
                // failure, because setSnmpInteger returns the value written.
                if (setSnmpInteger(agent_addr, SytemexOid.GUESTWIFI_SSIDSELECT, guest.SsidIndex, sp) <= 0)
                {
                    return SNMP_RESULT.ERROR;
                }
                if (setSnmpString(agent_addr, SytemexOid.GUESTWIFI_SSID, guest.Ssid, sp) == null)
                {
                    return SNMP_RESULT.ERROR;
                }
                // The four DHCP addresses are parsed with IPAddress.Parse. A malformed string
                // throws FormatException out of this method instead of returning ERROR.
                if (setSnmpIPAddress(agent_addr, SytemexOid.GUESTWIFI_DHCPIPADDRESS, IPAddress.Parse(guest.DhcpIpAddress), sp) == null)
                {
                    return SNMP_RESULT.ERROR;
                }
                if (setSnmpIPAddress(agent_addr, SytemexOid.GUESTWIFI_DHCPSUBNETMASK, IPAddress.Parse(guest.DhcpSubnetMask), sp) == null)
                {
                    return SNMP_RESULT.ERROR;
                }
                // The lease time enum is shifted up by one before sending. Example: the enum's
                // first value, 0, is sent as 1.
                if (setSnmpInteger(agent_addr, SytemexOid.GUESTWIFI_DHCPLEASETIME, (int)guest.DhcpLeaseTime + 1, sp) <= 0)
                {
                    return SNMP_RESULT.ERROR;
                }
                if (setSnmpIPAddress(agent_addr, SytemexOid.GUESTWIFI_DHCPSTARTIP, IPAddress.Parse(guest.DhcpStartAddress), sp) == null)
                {
                    return SNMP_RESULT.ERROR;
                }
                if (setSnmpIPAddress(agent_addr, SytemexOid.GUESTWIFI_DHCPENDIP, IPAddress.Parse(guest.DhcpEndAddress), sp) == null)
                {
                    return SNMP_RESULT.ERROR;
                }
                if (setSnmpInteger(agent_addr, SytemexOid.GUESTWIFI_CONNECTABLETIME, guest.ConnectableTime, sp) <= 0)
                {
                    return SNMP_RESULT.ERROR;
                }
                if (setSnmpInteger(agent_addr, SytemexOid.GUESTWIFI_CONNECTIONRESTRICTIONTIME, guest.RestrictionTime, sp) <= 0)
                {
                    return SNMP_RESULT.ERROR;
                }

                // AuthType 2 selects the mail path: the auth type itself, the address, the SMTP
                // server and port, an optional domain, the SMTP auth type, and SSL credentials
                // when SMTP auth is on.
                if (guest.AuthType == 0x2)
                {
                    if (setSnmpInteger(agent_addr, SytemexOid.GUESTWIFI_EMAILAUTHENABLE, guest.AuthType, sp) <= 0)
                    {
                        return SNMP_RESULT.ERROR;
                    }

                    if (setSnmpString(agent_addr, SytemexOid.GUESTWIFI_EMAILADDRESS, guest.EmailAddress, sp) == null)
                    {
                        return SNMP_RESULT.ERROR;
                    }
                    if (setSnmpString(agent_addr, SytemexOid.GUESTWIFI_SMTPADDRESS, guest.SmtpServerAddress, sp) == null)
                    {
                        return SNMP_RESULT.ERROR;
                    }
                    if (setSnmpInteger(agent_addr, SytemexOid.GUESTWIFI_SMTPPORT, guest.SmtpServerPort, sp) <= 0)
                    {
                        return SNMP_RESULT.ERROR;
                    }
                    // The domain is sent only when the AP supports it and the text is non-empty.
                    if (apItem.IsGNWDomainNameSupport && guest.SmtpServerDomain.Length > 0)
                    {
                        if (setSnmpString(agent_addr, SytemexOid.GUESTWIFI_SMTPDOMAIN, guest.SmtpServerDomain, sp) == null)
                        {
                            return SNMP_RESULT.ERROR;
                        }
                    }
                    if (setSnmpInteger(agent_addr, SytemexOid.GUESTWIFI_SMTPAUTHTYPE, (int)guest.SmtpAuthType, sp) <= 0)
                    {
                        return SNMP_RESULT.ERROR;
                    }
                    // The account is sent whenever SMTP auth is not Disable. The password only
                    // when non-empty, so an empty password sends nothing for that OID.
                    if (guest.SmtpAuthType != ApItem.GuestNetworkSmtpAuthType.Disable)
                    {
                        if (setSnmpString(agent_addr, SytemexOid.GUESTWIFI_SSLACCOUNT, guest.SslAccount, sp) == null)
                        {
                            return SNMP_RESULT.ERROR;
                        }
                        if (guest.SslPassword.Length > 0)
                        {
                            if (setSnmpString(agent_addr, SytemexOid.GUESTWIFI_SSLPASSWORD, guest.SslPassword, sp) == null)
                            {
                                return SNMP_RESULT.ERROR;
                            }
                        }
                    }
                }
                else
                {
                    // Any other auth type is written on its own, with none of the mail fields.
                    if (setSnmpInteger(agent_addr, SytemexOid.GUESTWIFI_EMAILAUTHENABLE, guest.AuthType, sp) <= 0)
                    {
                        return SNMP_RESULT.ERROR;
                    }
                }

                if (apItem.IsGNWApNameSupport)
                {
                    // The AP name applies only to auth types 1 and 2, and only when supported and
                    // non-empty.
                    if (guest.AuthType == 0x1 || guest.AuthType == 0x2)
                    {
                        if (guest.GuestApName.Length > 0)
                        {
                            if (setSnmpString(agent_addr, SytemexOid.GUESTWIFI_APNAME, guest.GuestApName, sp) == null)
                            {
                                return SNMP_RESULT.ERROR;
                            }
                        }
                    }
                }

                // Traffic shaping on writes 1 and then the rate. Off writes 2, and the rate is not
                // sent.
                if (guest.TrafficShapingEnable == true)
                {
                    if (setSnmpInteger(agent_addr, SytemexOid.GUESTWIFI_TRAFFICSHAPING, 1, sp) <= 0)
                    {
                        return SNMP_RESULT.ERROR;
                    }

                    if (setSnmpInteger(agent_addr, SytemexOid.GUESTWIFI_LIMITEDRATE, guest.LimitedRate, sp) <= 0)
                    {
                        return SNMP_RESULT.ERROR;
                    }
                }
                else
                {
                    if (setSnmpInteger(agent_addr, SytemexOid.GUESTWIFI_TRAFFICSHAPING, 2, sp) <= 0)
                    {
                        return SNMP_RESULT.ERROR;
                    }
                }
                // The admin MAC is sent on every enabled call with no emptiness check.
                if (setSnmpString(agent_addr, SytemexOid.GUESTWIFI_ADMINMAC, guest.AdminMac, sp) == null)
                {
                    return SNMP_RESULT.ERROR;
                }
                // The count-type settings are sent only when supported and positive, so 0 leaves
                // the device value untouched.
                if (apItem.IsGNWConnectableTimesSupport && guest.ConnectableTimes > 0)
                {
                    if (setSnmpInteger(agent_addr, SytemexOid.GUESTWIFI_CONNECTABLETIMES, guest.ConnectableTimes, sp) <= 0)
                    {
                        return SNMP_RESULT.ERROR;
                    }

                }
                if (apItem.IsGNWLoadBalancingSupport && guest.LoadBalancing > 0)
                {
                    if (setSnmpInteger(agent_addr, SytemexOid.GUESTWIFI_LOADBALANCING, guest.LoadBalancing, sp) <= 0)
                    {
                        return SNMP_RESULT.ERROR;
                    }
                }


                // PortType Undefined means nothing was chosen, and nothing is written. Per-port
                // entries are sent only for WebMailOnly, as 1 = allowed and 2 = blocked, under
                // EDITPORTS + port + ".0".
                if (apItem.IsPortsRestrictionSupport && guest.availablePort.PortType != ApItem.AvailablePortType.Undefined)
                {
                    if (setSnmpInteger(agent_addr, SytemexOid.GUESTWIFI_AVAILABLEPORTS, (int)guest.availablePort.PortType, sp) <= 0)
                    {
                        return SNMP_RESULT.ERROR;
                    }
                    // Per-port flags follow the type only for WebMailOnly. The other types send
                    // only the type value.
                    if (guest.availablePort.PortType == ApItem.AvailablePortType.WebMailOnly)
                    {
                        foreach (KeyValuePair<int, bool> pair in guest.availablePort.PortMap)
                        {
                            if (setSnmpInteger(agent_addr, SytemexOid.GUESTWIFI_EDITPORTS + pair.Key.ToString() + ".0", pair.Value == true ? 1 : 2, sp) <= 0)
                            {
                                return SNMP_RESULT.ERROR;
                            }
                        }
                    }
                }

            }
            else
            {
                // The disabled branch writes the same value, 2, that the enabled branch replaces
                // with 1.
                int result = setSnmpInteger(agent_addr, SytemexOid.GUESTWIFI_ENABLE, 0x2, sp);
                if (result <= 0)
                {
                    return SNMP_RESULT.ERROR;
                }
            }
            return SNMP_RESULT.SUCCESS;
        }

        /// <summary>
        /// Writes the emergency mode flag, the execution flag when the AP supports it, and the port
        /// restriction when both flags are on. Failures return early, with earlier writes kept.
        /// </summary>
        public SNMP_RESULT setEmergencyMode(IPAddress agent_addr,
            bool emergencyMode,
            bool emergencyExec,
            ApItem.AvailablePortProperty availablePort,
            ApItem apItem,
            SnmpVersionParameter sp)
        {
            int mode;
            if (emergencyMode == true)
            {
                mode = 1;
            }
            else
            {
                mode = 2;
            }
            int exec;
            if (emergencyExec == true)
            {
                exec = 1;
            }
            else
            {
                exec = 2;
            }
            // Without execution support, a false exec forces mode 2. Example: emergencyMode true
            // and emergencyExec false on such an AP write only EMERGENCY_SETTING = 2. With
            // support, the same inputs write mode 1 and exec 2.
            if (!apItem.IsEmergencyExecSupport && exec == 2)
            {
                mode = 2;
            }
            if (setSnmpInteger(agent_addr, SytemexOid.EMERGENCY_SETTING, mode, sp) <= 0)
            {
                return SNMP_RESULT.ERROR;
            }
            if (apItem.IsEmergencyExecSupport)
            {
                int result = setSnmpInteger(agent_addr, SytemexOid.EMERGENCY_WORK, exec, sp);
                if (result <= 0)
                {
                    return SNMP_RESULT.ERROR;
                }
            }
            // Ports are written only when both flags are true. Unlike setGuestNetwork, PortType is
            // sent even when it is Undefined.
            if (apItem.IsPortsRestrictionSupport && emergencyMode && emergencyExec)
            {
                if (setSnmpInteger(agent_addr, SytemexOid.EMERGENCY_AVAILABLEPORTS, (int)availablePort.PortType, sp) <= 0)
                {
                    return SNMP_RESULT.ERROR;
                }
                if (availablePort.PortType == ApItem.AvailablePortType.WebMailOnly)
                {
                    foreach (KeyValuePair<int, bool> pair in availablePort.PortMap)
                    {
                        if (setSnmpInteger(agent_addr, SytemexOid.EMERGENCY_EDITPORTS + pair.Key.ToString() + ".0", pair.Value == true ? 1 : 2, sp) <= 0)
                        {
                            return SNMP_RESULT.ERROR;
                        }
                    }
                }
            }
            return SNMP_RESULT.SUCCESS;
        }

        /**
         * SNMP経由管理画面用
         */

        // LAN詳細設定
        public SNMP_RESULT setLanSetting(IPAddress agent_addr, ApItem targetAp, SnmpVersionParameter sp)
        {

            // Only DHCP_CLIENT gives 1. Every other allocation is treated as static, 2, which also
            // decides below whether address fields are written.
            int configuration;
            if (targetAp.IPAllocation == ApItem.IPAddressAllocation.DHCP_CLIENT)
            {
                configuration = 1;
            }
            else
            {
                configuration = 2;
            }
            if (setSnmpInteger(agent_addr, SytemexOid.IPSETTING_CONFIGURATION, configuration, sp) <= 0)
            {
                return SNMP_RESULT.ERROR;
            }

            ApItem.DefaultGWDnsServerIP defaultGWConfiguration = targetAp.DefaultGatewayAllocation;
            // The allocation enum is sent plus one. NOT_AVAILABLE skips the write and leaves the
            // device value.
            if (defaultGWConfiguration != ApItem.DefaultGWDnsServerIP.NOT_AVAILABLE)
            {
                if (setSnmpInteger(agent_addr, SytemexOid.IPSETTING_DEFAULTGATEWAY_CONFIGURATION, (int)defaultGWConfiguration + 1, sp) <= 0)
                {
                    return SNMP_RESULT.ERROR;
                }
            }

            ApItem.DefaultGWDnsServerIP dnsConfiguration = targetAp.PrimaryDnsAllocation;
            if (dnsConfiguration != ApItem.DefaultGWDnsServerIP.NOT_AVAILABLE)
            {
                if (setSnmpInteger(agent_addr, SytemexOid.IPSETTING_DNS_PRIMARY_CONFIGURATION, (int)dnsConfiguration + 1, sp) <= 0)
                {
                    return SNMP_RESULT.ERROR;
                }
                // The secondary DNS allocation is written from the primary's allocation. ApItem
                // has no separate secondary allocation here.
                if (setSnmpInteger(agent_addr, SytemexOid.IPSETTING_DNS_SECONDARY_CONFIGURATION, (int)dnsConfiguration + 1, sp) <= 0)
                {
                    return SNMP_RESULT.ERROR;
                }
            }


            // The address and mask are sent only in static mode. A malformed string throws
            // FormatException from IPAddress.Parse.
            if (configuration == 2)
            {
                if (setSnmpIPAddress(agent_addr, SytemexOid.IPCONFIG_IPADDRESS, IPAddress.Parse(targetAp.IPAddressString), sp) == null)
                {
                    return SNMP_RESULT.ERROR;
                }

                if (setSnmpIPAddress(agent_addr, SytemexOid.IPCONFIG_SUBNETMASK, IPAddress.Parse(targetAp.SubnetMaskString), sp) == null)
                {
                    return SNMP_RESULT.ERROR;
                }
            }

            // The gateway is written when the address is static, or when its own allocation is not
            // DHCP. An empty string skips it.
            if (configuration == 2 || targetAp.DefaultGatewayAllocation != ApItem.DefaultGWDnsServerIP.DHCP)
            {
                if (targetAp.DefaultGatewayString != "")
                {
                    if (setSnmpIPAddress(agent_addr, SytemexOid.IPCONFIG_DEFAULTGATEWAY, IPAddress.Parse(targetAp.DefaultGatewayString), sp) == null)
                    {
                        return SNMP_RESULT.ERROR;
                    }
                }
            }

            // The same rule as the gateway above, applied to the DNS pair: static mode or a
            // non-DHCP primary allocation, and each server only when its string is not empty.
            if (configuration == 2 || targetAp.PrimaryDnsAllocation != ApItem.DefaultGWDnsServerIP.DHCP)
            {
                if (targetAp.PrimaryDnsServer != "")
                {
                    if (setSnmpIPAddress(agent_addr, SytemexOid.IPCONFIG_DNS_PRIMARY, IPAddress.Parse(targetAp.PrimaryDnsServer), sp) == null)
                    {
                        return SNMP_RESULT.ERROR;
                    }
                }
                if (targetAp.SecondaryDnsServer != "")
                {
                    if (setSnmpIPAddress(agent_addr, SytemexOid.IPCONFIG_DNS_SECONDARY, IPAddress.Parse(targetAp.SecondaryDnsServer), sp) == null)
                    {
                        return SNMP_RESULT.ERROR;
                    }
                }
            }

            return SNMP_RESULT.SUCCESS;
        }

        // LAN側DHCP設定
        public SNMP_RESULT setLanDhcpSetting(IPAddress agent_addr, LanDhcpParameter lan_dhcp, SnmpVersionParameter sp)
        {
            // Only SNMPWriteException from writeSnmp becomes ERROR. A FormatException from
            // IPAddress.Parse propagates to the caller.
            SNMP_RESULT ret = SNMP_RESULT.SUCCESS;
            try
            {
                writeSnmp(agent_addr, SytemexOid.IPCONFIG_DHCP_ENABLE, Mib.FlagToMib(lan_dhcp.Enabled), sp);
                // When disabled, only the flag is written and the range and lease are left on the
                // device.
                if (lan_dhcp.Enabled == ApItem.FunctionEnabled.ENABLED)
                {
                    writeSnmp(agent_addr, SytemexOid.IPCONFIG_DHCP_START_IP, IPAddress.Parse(lan_dhcp.DHCPStartAddress), sp);
                    writeSnmp(agent_addr, SytemexOid.IPCONFIG_DHCP_END_IP, IPAddress.Parse(lan_dhcp.DHCPEndAddress), sp);
                    writeSnmp(agent_addr, SytemexOid.IPCONFIG_DHCP_LEASE_TIME, lan_dhcp.DHCPLeaseTime, sp);
                }
            }
            catch (SNMPWriteException)
            {
                ret = SNMP_RESULT.ERROR;
            }
            return ret;
        }

        /**
         * 設定保存用
         */
        // AP再起動
        public SNMP_RESULT setApReboot(IPAddress agent_addr, SnmpVersionParameter sp)
        {
            // The value 1 is echoed back by setSnmpInteger on success, so "> 0" means the request
            // went through.
            int result = setSnmpInteger(agent_addr, SytemexOid.OID_REBOOT, 1, sp);
            if (result > 0)
            {
                return SNMP_RESULT.SUCCESS;
            }
            return SNMP_RESULT.ERROR;
        }

        public SNMP_RESULT setSsidItem(IPAddress agent_addr, SsidItem item, ApItem apItem, SnmpVersionParameter sp)
        {
            // ifNumber is appended after a dot for the OID_SSID_* and OID_ADDITIONAL_AUTH keys,
            // but directly, with no dot, for the SSIDINFORMATION_* and SSIDINFORMAITON_* keys.
            int ifNumber = item.ifNumber;
            // The SSID name is written first and on its own. If it fails, no auth or extra setting
            // is sent.
            string ret = setSnmpString(agent_addr, SytemexOid.OID_SSID_NAME + "." + ifNumber.ToString(), item.Ssid, sp);
            if (ret == null)
            {
                return SNMP_RESULT.ERROR;
            }
            // Each auth case writes OID_SSID_AUTH together with its related values in one
            // setSnmpIntegers Set. The auth values come from this switch: NONE 1, WEP 2, the PSK
            // kinds 3, the EAP kinds 4, IEEE802 5, and the open and transition kinds 6.
            switch (item.auth)
            {
                case SsidItem.Auth.NONE:
                    if (setSnmpInteger(agent_addr, SytemexOid.OID_SSID_AUTH + "." + ifNumber.ToString(), 1, sp) < 0)
                    {
                        return SNMP_RESULT.ERROR;
                    }
                    break;
                case SsidItem.Auth.WEP:
                    // WEP sends four OIDs in one Set: three integers and the key as the last OID's
                    // string value, through the setSnmpIntegers overload that takes a key.
                    string[] authList = new string[4];
                    int[] valueList = new int[3];
                    string key = null;

                    authList[0] = SytemexOid.OID_SSID_AUTH + "." + ifNumber.ToString();
                    valueList[0] = 2;
                    authList[1] = SytemexOid.OID_SSID_WEP_KEY_LEN + "." + ifNumber.ToString();
                    authList[2] = SytemexOid.OID_SSID_WEP_KEY_TYPE + "." + ifNumber.ToString();
                    // The key length maps 64-bit to 1, 128-bit to 2 and anything else to 0. The
                    // key type maps ASCII to 1, HEX to 2 and anything else to 0, for the matching
                    // length.
                    if (item.key_length == SsidItem.WEPKeyLength.BIT_64)
                    {
                        valueList[1] = 1;
                        if (item.key_type64 == SsidItem.WEPKeyType64.ASCII5)
                        {
                            valueList[2] = 1;
                        }
                        else if (item.key_type64 == SsidItem.WEPKeyType64.HEX10)
                        {
                            valueList[2] = 2;
                        }
                        else
                        {
                            valueList[2] = 0;
                        }
                    }
                    else if (item.key_length == SsidItem.WEPKeyLength.BIT_128)
                    {
                        valueList[1] = 2;
                        if (item.key_type128 == SsidItem.WEPKeyType128.ASCII13)
                        {
                            valueList[2] = 1;
                        }
                        else if (item.key_type128 == SsidItem.WEPKeyType128.HEX26)
                        {
                            valueList[2] = 2;
                        }
                        else
                        {
                            valueList[2] = 0;
                        }
                    }
                    else
                    {
                        valueList[1] = 0;
                        valueList[2] = 0;
                    }
                    authList[3] = SytemexOid.OID_SSID_WEP_KEY + "." + ifNumber.ToString();

                    // A null wep_key leaves key null, and that null is what the last OID receives.
                    if (item.wep_key != null)
                    {
                        key = item.wep_key;
                    }
                    if (setSnmpIntegers(agent_addr, authList, valueList, key, sp) < 0)
                    {
                        return SNMP_RESULT.ERROR;
                    }
                    break;
                case SsidItem.Auth.WPA_PSK:
                    // WPA-PSK sends five OIDs: auth 3, WPA type 4, the encryption, the pre-key
                    // type, and the key string last.
                    string[] authListWpaPsk = new string[5];
                    int[] valueListWpaPsk = new int[4];
                    string keyWpaPsk = null;

                    authListWpaPsk[0] = SytemexOid.OID_SSID_AUTH + "." + ifNumber.ToString();
                    valueListWpaPsk[0] = 3;
                    authListWpaPsk[1] = SytemexOid.OID_SSID_WPA_TYPE + "." + ifNumber.ToString();
                    valueListWpaPsk[1] = 4;
                    authListWpaPsk[2] = SytemexOid.OID_SSID_WPA_KEY_TYPE + "." + ifNumber.ToString();
                    if (item.wpa_psk_enc == SsidItem.AuthWpaPskEnc.AES)
                    {
                        valueListWpaPsk[2] = 1;
                    }
                    else if (item.wpa_psk_enc == SsidItem.AuthWpaPskEnc.TKIP)
                    {
                        valueListWpaPsk[2] = 2;
                    }
                    else if (item.wpa_psk_enc == SsidItem.AuthWpaPskEnc.TKIP_AES_MIXED)
                    {
                        valueListWpaPsk[2] = 3;
                    }
                    else
                    {
                        // An encryption outside the three listed breaks out of the switch before
                        // any auth OID is written. The method then goes on to the additional-auth
                        // step and can still return SUCCESS.
                        break;
                    }

                    authListWpaPsk[3] = SytemexOid.OID_SSID_WPA_PREKEY_TYPE + "." + ifNumber.ToString();
                    if (item.psk_type == SsidItem.PSKType.PASSPHRASE)
                    {
                        valueListWpaPsk[3] = 1;
                    }
                    else if (item.psk_type == SsidItem.PSKType.HEX64)
                    {
                        valueListWpaPsk[3] = 2;
                    }
                    else
                    {
                        break;
                    }
                    authListWpaPsk[4] = SytemexOid.OID_SSID_WPA_KEY + "." + ifNumber.ToString();
                    keyWpaPsk = item.wpa_psk;
                    if (setSnmpIntegers(agent_addr, authListWpaPsk, valueListWpaPsk, keyWpaPsk, sp) < 0)
                    {
                        return SNMP_RESULT.ERROR;
                    }
                    // The renew interval is written only when supported and not negative, so a
                    // negative value leaves the device setting unchanged. Every WPA and WPA3 case
                    // below repeats this step.
                    if (apItem.IsWPAKeyRenewIntervalSupport && item.keyRenewInterval >= 0)
                    {
                        if (setSnmpInteger(agent_addr, SytemexOid.SSIDINFORMATION_KEYRENEWINTERVAL + ifNumber.ToString(), item.keyRenewInterval, sp) < 0)
                        {
                            return SNMP_RESULT.ERROR;
                        }
                    }
                    break;
                case SsidItem.Auth.WPA2_PSK:
                    string[] authListWpa2Psk = new string[5];
                    int[] valueListWpa2Psk = new int[4];
                    string keyWpa2Psk = null;

                    authListWpa2Psk[0] = SytemexOid.OID_SSID_AUTH + "." + ifNumber.ToString();
                    valueListWpa2Psk[0] = 3;
                    authListWpa2Psk[1] = SytemexOid.OID_SSID_WPA_TYPE + "." + ifNumber.ToString();
                    // WPA2-PSK uses type 5 and accepts only AES. Any other encryption breaks out
                    // without writing.
                    valueListWpa2Psk[1] = 5;
                    authListWpa2Psk[2] = SytemexOid.OID_SSID_WPA_KEY_TYPE + "." + ifNumber.ToString();
                    if (item.wpa2_psk_enc == SsidItem.AuthWpa2PskEnc.AES)
                    {
                        valueListWpa2Psk[2] = 1;
                    }
                    else
                    {
                        break;
                    }

                    authListWpa2Psk[3] = SytemexOid.OID_SSID_WPA_PREKEY_TYPE + "." + ifNumber.ToString();
                    if (item.psk_type == SsidItem.PSKType.PASSPHRASE)
                    {
                        valueListWpa2Psk[3] = 1;
                    }
                    else if (item.psk_type == SsidItem.PSKType.HEX64)
                    {
                        valueListWpa2Psk[3] = 2;
                    }
                    else
                    {
                        break;
                    }
                    authListWpa2Psk[4] = SytemexOid.OID_SSID_WPA_KEY + "." + ifNumber.ToString();
                    keyWpa2Psk = item.wpa_psk;
                    if (setSnmpIntegers(agent_addr, authListWpa2Psk, valueListWpa2Psk, keyWpa2Psk, sp) < 0)
                    {
                        return SNMP_RESULT.ERROR;
                    }
                    if (apItem.IsWPAKeyRenewIntervalSupport && item.keyRenewInterval >= 0)
                    {
                        if (setSnmpInteger(agent_addr, SytemexOid.SSIDINFORMATION_KEYRENEWINTERVAL + ifNumber.ToString(), item.keyRenewInterval, sp) < 0)
                        {
                            return SNMP_RESULT.ERROR;
                        }
                    }
                    break;
                case SsidItem.Auth.WPA_MIX_PSK:
                    string[] authListWpaMixPsk = new string[5];
                    int[] valueListWpaMixPsk = new int[4];
                    string keyWpaMixPsk = null;

                    authListWpaMixPsk[0] = SytemexOid.OID_SSID_AUTH + "." + ifNumber.ToString();
                    valueListWpaMixPsk[0] = 3;
                    authListWpaMixPsk[1] = SytemexOid.OID_SSID_WPA_TYPE + "." + ifNumber.ToString();
                    // WPA/WPA2 mixed PSK uses type 6. AES maps to 1 and TKIP_AES_MIXED to 3, and
                    // any other value breaks out.
                    valueListWpaMixPsk[1] = 6;
                    authListWpaMixPsk[2] = SytemexOid.OID_SSID_WPA_KEY_TYPE + "." + ifNumber.ToString();
                    if (item.wpa_mix_psk_enc == SsidItem.AuthWpaMixPskEnc.AES)
                    {
                        valueListWpaMixPsk[2] = 1;
                    }
                    else if (item.wpa_mix_psk_enc == SsidItem.AuthWpaMixPskEnc.TKIP_AES_MIXED)
                    {
                        valueListWpaMixPsk[2] = 3;
                    }
                    else
                    {
                        break;
                    }
                    authListWpaMixPsk[3] = SytemexOid.OID_SSID_WPA_PREKEY_TYPE + "." + ifNumber.ToString();
                    if (item.psk_type == SsidItem.PSKType.PASSPHRASE)
                    {
                        valueListWpaMixPsk[3] = 1;
                    }
                    else if (item.psk_type == SsidItem.PSKType.HEX64)
                    {
                        valueListWpaMixPsk[3] = 2;
                    }
                    else
                    {
                        break;
                    }
                    authListWpaMixPsk[4] = SytemexOid.OID_SSID_WPA_KEY + "." + ifNumber.ToString();
                    keyWpaMixPsk = item.wpa_psk;
                    if (setSnmpIntegers(agent_addr, authListWpaMixPsk, valueListWpaMixPsk, keyWpaMixPsk, sp) < 0)
                    {
                        return SNMP_RESULT.ERROR;
                    }
                    if (apItem.IsWPAKeyRenewIntervalSupport && item.keyRenewInterval >= 0)
                    {
                        if (setSnmpInteger(agent_addr, SytemexOid.SSIDINFORMATION_KEYRENEWINTERVAL + ifNumber.ToString(), item.keyRenewInterval, sp) < 0)
                        {
                            return SNMP_RESULT.ERROR;
                        }
                    }
                    break;
                // EAP cases send no key. The passphrase lives on the RADIUS side, so three OIDs
                // suffice: auth 4, the WPA type and the encryption.
                case SsidItem.Auth.WPA_EAP:
                    string[] authListWpaEap = new string[3];
                    int[] valueListWpaEap = new int[3];

                    authListWpaEap[0] = SytemexOid.OID_SSID_AUTH + "." + ifNumber.ToString();
                    valueListWpaEap[0] = 4;
                    authListWpaEap[1] = SytemexOid.OID_SSID_WPA_TYPE + "." + ifNumber.ToString();
                    valueListWpaEap[1] = 1;
                    authListWpaEap[2] = SytemexOid.OID_SSID_WPA_KEY_TYPE + "." + ifNumber.ToString();
                    if (item.wpa_eap_enc == SsidItem.AuthWpaEapEnc.AES)
                    {
                        valueListWpaEap[2] = 1;
                    }
                    else if (item.wpa_eap_enc == SsidItem.AuthWpaEapEnc.TKIP)
                    {
                        valueListWpaEap[2] = 2;
                    }
                    else if (item.wpa_eap_enc == SsidItem.AuthWpaEapEnc.TKIP_AES_MIXED)
                    {
                        valueListWpaEap[2] = 3;
                    }
                    else
                    {
                        break;
                    }
                    if (setSnmpIntegers(agent_addr, authListWpaEap, valueListWpaEap, sp) < 0)
                    {
                        return SNMP_RESULT.ERROR;
                    }
                    if (apItem.IsWPAKeyRenewIntervalSupport && item.keyRenewInterval >= 0)
                    {
                        if (setSnmpInteger(agent_addr, SytemexOid.SSIDINFORMATION_KEYRENEWINTERVAL + ifNumber.ToString(), item.keyRenewInterval, sp) < 0)
                        {
                            return SNMP_RESULT.ERROR;
                        }
                    }
                    break;
                case SsidItem.Auth.WPA2_EAP:
                    string[] authListWpa2Eap = new string[3];
                    int[] valueListWpa2Eap = new int[3];

                    authListWpa2Eap[0] = SytemexOid.OID_SSID_AUTH + "." + ifNumber.ToString();
                    valueListWpa2Eap[0] = 4;
                    authListWpa2Eap[1] = SytemexOid.OID_SSID_WPA_TYPE + "." + ifNumber.ToString();
                    // WPA2-EAP uses type 2 and accepts only AES.
                    valueListWpa2Eap[1] = 2;
                    authListWpa2Eap[2] = SytemexOid.OID_SSID_WPA_KEY_TYPE + "." + ifNumber.ToString();
                    if (item.wpa2_eap_enc == SsidItem.AuthWpa2EapEnc.AES)
                    {
                        valueListWpa2Eap[2] = 1;
                    }
                    else
                    {
                        break;
                    }
                    if (setSnmpIntegers(agent_addr, authListWpa2Eap, valueListWpa2Eap, sp) < 0)
                    {
                        return SNMP_RESULT.ERROR;
                    }
                    if (apItem.IsWPAKeyRenewIntervalSupport && item.keyRenewInterval >= 0)
                    {
                        if (setSnmpInteger(agent_addr, SytemexOid.SSIDINFORMATION_KEYRENEWINTERVAL + ifNumber.ToString(), item.keyRenewInterval, sp) < 0)
                        {
                            return SNMP_RESULT.ERROR;
                        }
                    }
                    break;
                case SsidItem.Auth.WPA_MIX_EAP:
                    string[] authListWpaMixEap = new string[3];
                    int[] valueListWpaMixEap = new int[3];

                    authListWpaMixEap[0] = SytemexOid.OID_SSID_AUTH + "." + ifNumber.ToString();
                    valueListWpaMixEap[0] = 4;
                    authListWpaMixEap[1] = SytemexOid.OID_SSID_WPA_TYPE + "." + ifNumber.ToString();
                    // Mixed EAP uses type 3. MIXED_MODE maps to 3, as TKIP_AES_MIXED does for PSK.
                    valueListWpaMixEap[1] = 3;
                    authListWpaMixEap[2] = SytemexOid.OID_SSID_WPA_KEY_TYPE + "." + ifNumber.ToString();
                    if (item.wpa_mix_eap_enc == SsidItem.AuthWpaMixEapEnc.AES)
                    {
                        valueListWpaMixEap[2] = 1;
                    }
                    else if (item.wpa_mix_eap_enc == SsidItem.AuthWpaMixEapEnc.MIXED_MODE)
                    {
                        valueListWpaMixEap[2] = 3;
                    }
                    else
                    {
                        break;
                    }
                    if (setSnmpIntegers(agent_addr, authListWpaMixEap, valueListWpaMixEap, sp) < 0)
                    {
                        return SNMP_RESULT.ERROR;
                    }
                    if (apItem.IsWPAKeyRenewIntervalSupport && item.keyRenewInterval >= 0)
                    {
                        if (setSnmpInteger(agent_addr, SytemexOid.SSIDINFORMATION_KEYRENEWINTERVAL + ifNumber.ToString(), item.keyRenewInterval, sp) < 0)
                        {
                            return SNMP_RESULT.ERROR;
                        }
                    }
                    break;

                // 802.1X sends auth 5 and the WEP key length only, with the same length mapping as
                // WEP. No key or key type is written.
                case SsidItem.Auth.IEEE802:
                    {
                        string[] authList802 = new string[2];
                        int[] valueList802 = new int[2];
                        authList802[0] = SytemexOid.OID_SSID_AUTH + "." + ifNumber.ToString();
                        valueList802[0] = 5;
                        authList802[1] = SytemexOid.OID_SSID_WEP_KEY_LEN + "." + ifNumber.ToString();
                        if (item.key_length == SsidItem.WEPKeyLength.BIT_64)
                        {
                            valueList802[1] = 1;
                        }
                        else if (item.key_length == SsidItem.WEPKeyLength.BIT_128)
                        {
                            valueList802[1] = 2;
                        }
                        else
                        {
                            valueList802[1] = 0;
                        }

                        if (setSnmpIntegers(agent_addr, authList802, valueList802, sp) < 0)
                        {
                            return SNMP_RESULT.ERROR;
                        }
                    }
                    break;
                case SsidItem.Auth.WPA3_EAP:
                    {
                        string[] authList_W3 = new string[3];
                        int[] valueList_W3 = new int[3];
                        authList_W3[0] = SytemexOid.OID_SSID_AUTH + "." + ifNumber.ToString();
                        valueList_W3[0] = 4;
                        authList_W3[1] = SytemexOid.OID_SSID_WPA_TYPE + "." + ifNumber.ToString();
                        // WPA3-EAP uses type 8 with AES only.
                        valueList_W3[1] = 8;
                        authList_W3[2] = SytemexOid.OID_SSID_WPA_KEY_TYPE + "." + ifNumber.ToString();
                        if (item.wpa3_eap_enc == SsidItem.AuthWpa3EapEnc.AES)
                        {
                            valueList_W3[2] = 1;
                        }
                        else
                        {
                            break;
                        }
                        if (setSnmpIntegers(agent_addr, authList_W3, valueList_W3, sp) < 0)
                        {
                            return SNMP_RESULT.ERROR;
                        }
                        if (apItem.IsWPAKeyRenewIntervalSupport && item.keyRenewInterval >= 0)
                        {
                            if (setSnmpInteger(agent_addr, SytemexOid.SSIDINFORMATION_KEYRENEWINTERVAL + ifNumber.ToString(), item.keyRenewInterval, sp) < 0)
                            {
                                return SNMP_RESULT.ERROR;
                            }
                        }
                    }
                    break;
                // WPA3-EAP 192 sends only auth and type 7. No encryption OID is written for it.
                case SsidItem.Auth.WPA3_EAP192:
                    {
                        string[] authList_W3 = new string[2];
                        int[] valueList_W3 = new int[2];
                        authList_W3[0] = SytemexOid.OID_SSID_AUTH + "." + ifNumber.ToString();
                        valueList_W3[0] = 4;
                        authList_W3[1] = SytemexOid.OID_SSID_WPA_TYPE + "." + ifNumber.ToString();
                        valueList_W3[1] = 7;
                        if (setSnmpIntegers(agent_addr, authList_W3, valueList_W3, sp) < 0)
                        {
                            return SNMP_RESULT.ERROR;
                        }
                        if (apItem.IsWPAKeyRenewIntervalSupport && item.keyRenewInterval >= 0)
                        {
                            if (setSnmpInteger(agent_addr, SytemexOid.SSIDINFORMATION_KEYRENEWINTERVAL + ifNumber.ToString(), item.keyRenewInterval, sp) < 0)
                            {
                                return SNMP_RESULT.ERROR;
                            }
                        }
                    }
                    break;
                case SsidItem.Auth.WPA2_3_MIX_EAP:
                    {
                        string[] authList_W3 = new string[3];
                        int[] valueList_W3 = new int[3];
                        authList_W3[0] = SytemexOid.OID_SSID_AUTH + "." + ifNumber.ToString();
                        valueList_W3[0] = 4;
                        authList_W3[1] = SytemexOid.OID_SSID_WPA_TYPE + "." + ifNumber.ToString();
                        // WPA2/WPA3 mixed EAP uses type 9 with AES only.
                        valueList_W3[1] = 9;
                        authList_W3[2] = SytemexOid.OID_SSID_WPA_KEY_TYPE + "." + ifNumber.ToString();
                        if (item.wpa2_3_mix_eap_enc == SsidItem.AuthWpa2_3MixEapEnc.AES)
                        {
                            valueList_W3[2] = 1;
                        }
                        else
                        {
                            break;
                        }
                        if (setSnmpIntegers(agent_addr, authList_W3, valueList_W3, sp) < 0)
                        {
                            return SNMP_RESULT.ERROR;
                        }
                        if (apItem.IsWPAKeyRenewIntervalSupport && item.keyRenewInterval >= 0)
                        {
                            if (setSnmpInteger(agent_addr, SytemexOid.SSIDINFORMATION_KEYRENEWINTERVAL + ifNumber.ToString(), item.keyRenewInterval, sp) < 0)
                            {
                                return SNMP_RESULT.ERROR;
                            }
                        }            
                     }
                    break;
                case SsidItem.Auth.WPA3_PSK:
                    {
                        // WPA3-PSK sends four OIDs, not five. There is no pre-key type, and the
                        // key follows the encryption directly.
                        string[] authList_W3Psk = new string[4];
                        int[] valueList_W3Psk = new int[3];
                        string key_W3Psk = null;

                        authList_W3Psk[0] = SytemexOid.OID_SSID_AUTH + "." + ifNumber.ToString();
                        valueList_W3Psk[0] = 3;
                        authList_W3Psk[1] = SytemexOid.OID_SSID_WPA_TYPE + "." + ifNumber.ToString();
                        valueList_W3Psk[1] = 10;
                        authList_W3Psk[2] = SytemexOid.OID_SSID_WPA_KEY_TYPE + "." + ifNumber.ToString();
                        if (item.wpa3_psk_enc == SsidItem.AuthWpa3PskEnc.AES)
                        {
                            valueList_W3Psk[2] = 1;
                        }
                        else
                        {
                            break;
                        }
                        authList_W3Psk[3] = SytemexOid.OID_SSID_WPA_KEY + "." + ifNumber.ToString();
                        key_W3Psk = item.wpa_psk;
                        if (setSnmpIntegers(agent_addr, authList_W3Psk, valueList_W3Psk, key_W3Psk, sp) < 0)
                        {
                            return SNMP_RESULT.ERROR;
                        }
                        if (apItem.IsWPAKeyRenewIntervalSupport && item.keyRenewInterval >= 0)
                        {
                            if (setSnmpInteger(agent_addr, SytemexOid.SSIDINFORMATION_KEYRENEWINTERVAL + ifNumber.ToString(), item.keyRenewInterval, sp) < 0)
                            {
                                return SNMP_RESULT.ERROR;
                            }
                        }
                    }
                    break;
                case SsidItem.Auth.WPA2_3_MIX_PSK:
                    {
                        string[] authListWpa2_3MixPsk = new string[5];
                        int[] valueListWpa2_3MixPsk = new int[4];
                        string keyWpa2_3MixPsk = null;

                        authListWpa2_3MixPsk[0] = SytemexOid.OID_SSID_AUTH + "." + ifNumber.ToString();
                        valueListWpa2_3MixPsk[0] = 3;
                        authListWpa2_3MixPsk[1] = SytemexOid.OID_SSID_WPA_TYPE + "." + ifNumber.ToString();
                        // WPA2/WPA3 mixed PSK uses type 11 and, unlike WPA3-PSK, includes the
                        // pre-key type before the key.
                        valueListWpa2_3MixPsk[1] = 11;
                        authListWpa2_3MixPsk[2] = SytemexOid.OID_SSID_WPA_KEY_TYPE + "." + ifNumber.ToString();
                        if (item.wpa2_3_mix_psk_enc == SsidItem.AuthWpa2_3MixPskEnc.AES)
                        {
                            valueListWpa2_3MixPsk[2] = 1;
                        }
                        else
                        {
                            break;
                        }

                        authListWpa2_3MixPsk[3] = SytemexOid.OID_SSID_WPA_PREKEY_TYPE + "." + ifNumber.ToString();
                        if (item.psk_type == SsidItem.PSKType.PASSPHRASE)
                        {
                            valueListWpa2_3MixPsk[3] = 1;
                        }
                        else if (item.psk_type == SsidItem.PSKType.HEX64)
                        {
                            valueListWpa2_3MixPsk[3] = 2;
                        }
                        else
                        {
                            break;
                        }
                        authListWpa2_3MixPsk[4] = SytemexOid.OID_SSID_WPA_KEY + "." + ifNumber.ToString();
                        keyWpa2_3MixPsk = item.wpa_psk;
                        if (setSnmpIntegers(agent_addr, authListWpa2_3MixPsk, valueListWpa2_3MixPsk, keyWpa2_3MixPsk, sp) < 0)
                        {
                            return SNMP_RESULT.ERROR;
                        }
                        if (apItem.IsWPAKeyRenewIntervalSupport && item.keyRenewInterval >= 0)
                        {
                            if (setSnmpInteger(agent_addr, SytemexOid.SSIDINFORMATION_KEYRENEWINTERVAL + ifNumber.ToString(), item.keyRenewInterval, sp) < 0)
                            {
                                return SNMP_RESULT.ERROR;
                            }
                        }
                    }
                    break;
                // Both transition variants send auth 6 with WPA type 12 (on) or 13 (off).
                // ENHANCED_OPEN sends auth 6 alone.
                case SsidItem.Auth.TRANSITION_ON:
                    {
                        string[] authListW3OpenOn = new string[2];
                        int[] valueListW3OpenOn = new int[2];

                        authListW3OpenOn[0] = SytemexOid.OID_SSID_AUTH + "." + ifNumber.ToString();
                        valueListW3OpenOn[0] = 6;
                        authListW3OpenOn[1] = SytemexOid.OID_SSID_WPA_TYPE + "." + ifNumber.ToString();
                        valueListW3OpenOn[1] = 12;
                        if (setSnmpIntegers(agent_addr, authListW3OpenOn, valueListW3OpenOn, sp) < 0)
                        {
                            return SNMP_RESULT.ERROR;
                        }
                    }
                    break;
                case SsidItem.Auth.TRANSITION_OFF:
                    {
                        string[] authListW3OpenOff = new string[2];
                        int[] valueListW3OpenOff = new int[2];

                        authListW3OpenOff[0] = SytemexOid.OID_SSID_AUTH + "." + ifNumber.ToString();
                        valueListW3OpenOff[0] = 6;
                        authListW3OpenOff[1] = SytemexOid.OID_SSID_WPA_TYPE + "." + ifNumber.ToString();
                        valueListW3OpenOff[1] = 13;
                        if (setSnmpIntegers(agent_addr, authListW3OpenOff, valueListW3OpenOff, sp) < 0)
                        {
                            return SNMP_RESULT.ERROR;
                        }
                    }
                    break;
                case SsidItem.Auth.ENHANCED_OPEN:
                    {
                        string[] authListW3Open = new string[1];
                        int[] valueListW3Open = new int[1];

                        authListW3Open[0] = SytemexOid.OID_SSID_AUTH + "." + ifNumber.ToString();
                        valueListW3Open[0] = 6;
                        if (setSnmpIntegers(agent_addr, authListW3Open, valueListW3Open, sp) < 0)
                        {
                            return SNMP_RESULT.ERROR;
                        }
                    }
                    break;
            }

            // The enum value is written directly as the additional-auth value. A value not listed
            // in this switch writes nothing and the method continues.
            switch (item.additional)
            {
                case SsidItem.AdditionalAuth.NONE:
                    if (setSnmpInteger(agent_addr, SytemexOid.OID_ADDITIONAL_AUTH + "." + ifNumber.ToString(), (int)item.additional, sp) < 0)
                    {
                        return SNMP_RESULT.ERROR;
                    }
                    break;
                case SsidItem.AdditionalAuth.MAC_FILTER:
                case SsidItem.AdditionalAuth.MAC_FILTER_2:
                    if (setSnmpInteger(agent_addr, SytemexOid.OID_ADDITIONAL_AUTH + "." + ifNumber.ToString(), (int)item.additional, sp) < 0)
                    {
                        return SNMP_RESULT.ERROR;
                    }
                    break;
                case SsidItem.AdditionalAuth.MAC_FILTER_DENY:
                case SsidItem.AdditionalAuth.MAC_FILTER_DENY_2:
                    if (setSnmpInteger(agent_addr, SytemexOid.OID_ADDITIONAL_AUTH + "." + ifNumber.ToString(), (int)item.additional, sp) < 0)
                    {
                        return SNMP_RESULT.ERROR;
                    }
                    break;
                case SsidItem.AdditionalAuth.MAC_FILTER_AND_RADIUS:
                case SsidItem.AdditionalAuth.MAC_FILTER_AND_RADIUS_2:
                    if (setSnmpInteger(agent_addr, SytemexOid.OID_ADDITIONAL_AUTH + "." + ifNumber.ToString(), (int)item.additional, sp) < 0)
                    {
                        return SNMP_RESULT.ERROR;
                    }
                    // The MAC RADIUS type, and the password when the type is PASSWORD, are written
                    // only when VersionCheckValue is at least AFTER_PHASE2. Older firmware gets
                    // only the additional-auth value.
                    if (apItem.VersionCheckValue >= FirmwareVersion.AFTER_PHASE2)
                    {
                        if (setSnmpInteger(agent_addr, SytemexOid.SSIDINFORMATION_MACRADIUSTYPE + ifNumber.ToString(), (int)item.macRadiusType, sp) < 0)
                        {
                            return SNMP_RESULT.ERROR;
                        }
                        if (item.macRadiusType == SsidItem.MacRadiusType.PASSWORD)
                        {
                            if (setSnmpString(agent_addr, SytemexOid.SSIDINFORMATION_MACRADIUSPASSWORD + ifNumber.ToString(), item.macRadiusPassword, sp) == null)
                            {
                                return SNMP_RESULT.ERROR;
                            }
                        }
                    }
                    break;
                case SsidItem.AdditionalAuth.MAC_RADIUS:
                    if (setSnmpInteger(agent_addr, SytemexOid.OID_ADDITIONAL_AUTH + "." + ifNumber.ToString(), (int)item.additional, sp) < 0)
                    {
                        return SNMP_RESULT.ERROR;
                    }
                    if (apItem.VersionCheckValue >= FirmwareVersion.AFTER_PHASE2)
                    {
                        if (setSnmpInteger(agent_addr, SytemexOid.SSIDINFORMATION_MACRADIUSTYPE + ifNumber.ToString(), (int)item.macRadiusType, sp) < 0)
                        {
                            return SNMP_RESULT.ERROR;
                        }
                        if (item.macRadiusType == SsidItem.MacRadiusType.PASSWORD)
                        {
                            if (setSnmpString(agent_addr, SytemexOid.SSIDINFORMATION_MACRADIUSPASSWORD + ifNumber.ToString(), item.macRadiusPassword, sp) == null)
                            {
                                return SNMP_RESULT.ERROR;
                            }
                        }
                    }
                    break;

            }

            int b_ssid;
            // ENABLED writes 2 and anything else 1. setMLOSetting uses the same mapping for its
            // broadcast flag.
            if (item.broadcast_ssid == ApItem.FunctionEnabled.ENABLED)
            {
                b_ssid = 0x2;
            }
            else
            {
                b_ssid = 1;
            }
            int result = setSnmpInteger(agent_addr, SytemexOid.SSIDINFORMAITON_BROADCAST + ifNumber.ToString(), b_ssid, sp);
            if (result < 0)
            {
                return SNMP_RESULT.ERROR;
            }

            if (apItem.IsSeparatorEditSupport)
            {
                // The separator is sent only when supported and its enum value is positive, so 0
                // leaves the device value.
                if ((int)item.separater > 0)
                {
                    int separatorResult = setSnmpInteger(agent_addr, SytemexOid.SSIDINFORMAITON_SEPARATOR + ifNumber.ToString(), (int)item.separater, sp);
                    if (separatorResult < 0)
                    {
                        return SNMP_RESULT.ERROR;
                    }
                }
            }
            if (apItem.IsSSIDLoadBalancingSupport)
            {
                if (item.loadBalancing > 0)
                {
                    int loadBalancingResult = setSnmpInteger(agent_addr, SytemexOid.SSIDINFORMATION_LOADBALANCING + ifNumber.ToString(), item.loadBalancing, sp);
                    if (loadBalancingResult < 0)
                    {
                        return SNMP_RESULT.ERROR;
                    }
                }
            }
            // The filter index is written only in AllowDenyEx mode, only for the three "_2"
            // additional-auth values, and only when positive.
            if (apItem.MacFiliterMode == ApItem.MACFilterModeType.AllowDenyEx)
            {
                if (item.additional == SsidItem.AdditionalAuth.MAC_FILTER_2 ||
                    item.additional == SsidItem.AdditionalAuth.MAC_FILTER_DENY_2 ||
                    item.additional == SsidItem.AdditionalAuth.MAC_FILTER_AND_RADIUS_2)
                {
                    if (item.macAddressFilter > 0)
                    {
                        int macFilterResult = setSnmpInteger(agent_addr, SytemexOid.SSIDINFORMATION_MACADDRESSFILTER + ifNumber.ToString(), item.macAddressFilter, sp);
                        if (macFilterResult < 0)
                        {
                            return SNMP_RESULT.ERROR;
                        }
                    }
                }
            }
            return SNMP_RESULT.SUCCESS;
        }

        /// <summary>
        /// Handles FREQUENCY_2, then FREQUENCY_5, then FREQUENCY_6. Each band writes all of its
        /// SSIDs, then the number of enabled SSIDs. Items of any other band, such as MLO, are
        /// ignored. The first failure returns ERROR with earlier bands already written.
        /// </summary>
        public SNMP_RESULT setMultiSsid(IPAddress agent_addr, List<SsidItem> item, ApItem apItem, SnmpVersionParameter sp)
        {
            SNMP_RESULT result = SNMP_RESULT.SUCCESS;
            List<SsidItem> list = new List<SsidItem>();
            // FindAll keeps the caller's order within a band, so SSIDs are written in list order.
            list = item.FindAll(x => x.freq == SsidItem.Frequency.FREQUENCY_2);
            if (list.Count > 0)
            {
                int i;
                for (i = 0; i < list.Count; i++)
                {
                    result = setSsidItem(agent_addr, list[i], apItem, sp);
                    if (result != SNMP_RESULT.SUCCESS)
                    {
                        return SNMP_RESULT.ERROR;
                    }
                }
                // The enabled count is the number of items for that band. Example: three
                // FREQUENCY_2 items write 3 at suffix ".4". A band with no items writes no count.
                int countResult = setSnmpInteger(agent_addr, SytemexOid.WIRELESSMODE_NUMBEROFSSIDENBALED + ".4", list.Count, sp);
                if (countResult < 0)
                {
                    return SNMP_RESULT.ERROR;
                }
            }

            list = item.FindAll(x => x.freq == SsidItem.Frequency.FREQUENCY_5);
            if (list.Count > 0)
            {
                int i;
                for (i = 0; i < list.Count; i++)
                {
                    result = setSsidItem(agent_addr, list[i], apItem, sp);
                    if (result != SNMP_RESULT.SUCCESS)
                    {
                        return SNMP_RESULT.ERROR;
                    }
                }
                int countResult = setSnmpInteger(agent_addr, SytemexOid.WIRELESSMODE_NUMBEROFSSIDENBALED + ".3", list.Count, sp);
                if (countResult < 0)
                {
                    return SNMP_RESULT.ERROR;
                }
            }
            list = item.FindAll(x => x.freq == SsidItem.Frequency.FREQUENCY_6);
            if (list.Count > 0)
            {
                int i;
                for (i = 0; i < list.Count; i++)
                {
                    result = setSsidItem(agent_addr, list[i], apItem, sp);
                    if (result != SNMP_RESULT.SUCCESS)
                    {
                        return SNMP_RESULT.ERROR;
                    }
                }
                int countResult = setSnmpInteger(agent_addr, SytemexOid.WIRELESSMODE_NUMBEROFSSIDENBALED + ".2", list.Count, sp);
                if (countResult < 0)
                {
                    return SNMP_RESULT.ERROR;
                }
            }
            // SUCCESS when no item belongs to the three bands, otherwise the result of the last
            // setSsidItem, which is SUCCESS at this point.
            return result;
        }

        // 管理設定
        public SNMP_RESULT setManagement(IPAddress agent_addr, ApItem targetAp, SnmpVersionParameter sp)
        {
            // Empty fields are skipped so that the device keeps its current value. The system name
            // and location take the ".0" scalar instance.
            if (targetAp.LoginUsername.Length > 0)
            {
                string ret = setSnmpString(agent_addr, SytemexOid.LOGIN_USERNAME, targetAp.LoginUsername, sp);
                if (ret == null)
                {
                    return SNMP_RESULT.ERROR;
                }
            }
            if (targetAp.LoginPassword.Length > 0)
            {
                string ret = setSnmpString(agent_addr, SytemexOid.LOGIN_PASSWORD, targetAp.LoginPassword, sp);
                if (ret == null)
                {
                    return SNMP_RESULT.ERROR;
                }
            }
            if (targetAp.Name.Length > 0)
            {
                string ret = setSnmpString(agent_addr, SystemOid.SYS_NAME + ".0", targetAp.Name, sp);
                if (ret == null)
                {
                    return SNMP_RESULT.ERROR;
                }
            }
            if (targetAp.SysLocation.Length > 0)
            {
                string ret = setSnmpString(agent_addr, SystemOid.SYS_LOCATION + ".0", targetAp.SysLocation, sp);
                if (ret == null)
                {
                    return SNMP_RESULT.ERROR;
                }
            }
            return SNMP_RESULT.SUCCESS;
        }

        //　基本設定画面用
        // SNMPコミュニティ名
        public SNMP_RESULT setApCommunityName(IPAddress agent_addr, string set, string get,
            SnmpVersionParameter sp)
        {
            // The get community is written before the set community, and a failure on the first
            // stops before the second. Only the device changes. This object's community fields are
            // not updated, so later requests still use whatever those fields hold.
            string ret = setSnmpString(agent_addr, SytemexOid.SNMP_COMMUNITY_GET, get, sp);
            if (ret == null)
            {
                return SNMP_RESULT.ERROR;
            }
            ret = setSnmpString(agent_addr, SytemexOid.SNMP_COMMUNITY_SET, set, sp);
            if (ret == null)
            {
                return SNMP_RESULT.ERROR;
            }

            return SNMP_RESULT.SUCCESS;
        }

        public SNMP_RESULT setVLan(IPAddress agent_addr, ApItem.VLanProperty prop, SnmpVersionParameter sp)
        {
            // Interfaces are written in IfList order, and the first failed write returns with
            // earlier interfaces already changed.
            foreach (var v in prop.IfList)
            {
                // The mode is sent plus one, and the VLAN ID is written only when the sent mode is
                // below 2. Example: Mode 0 writes 1 and then the ID. Mode 1 writes 2 and no ID.
                int mode = v.Mode + 1;
                string indexSuffix = "." + v.Number.ToString();
                string modeOid = SytemexOid.VLAN_MODE + indexSuffix;
                if (setSnmpInteger(agent_addr, modeOid, mode, sp) < 0)
                {
                    return SNMP_RESULT.ERROR;
                }
                if (mode < 2)
                {
                    string vlanOid = SytemexOid.VLAN_ID + indexSuffix;
                    if (setSnmpInteger(agent_addr, vlanOid, v.Id, sp) < 0)
                    {
                        return SNMP_RESULT.ERROR;
                    }
                }
            }
            // The management VLAN ID follows all interfaces and is written on every call.
            if (setSnmpInteger(agent_addr, SytemexOid.VLAN_MANAGEMENT_ID, prop.ManagementId, sp) < 0)
            {
                return SNMP_RESULT.ERROR;
            }
            return SNMP_RESULT.SUCCESS;
        }

        /// <summary>
        /// Sends the new version settings from ap over the connection described by
        /// targetAp.SnmpVersion. Only when every write succeeds are ap's settings copied into
        /// targetAp.SnmpVersion.
        /// </summary>
        public SNMP_RESULT setSnmpVersion(IPAddress agent_addr,
            ApItem ap, ApItem targetAp)
        {
            SNMP_RESULT ret = SNMP_RESULT.SUCCESS;
            try
            {
                writeSnmp(agent_addr, SytemexOid.SNMP_VERSION_NUMBER, (int)ap.SnmpVersion.VersionCode, targetAp.SnmpVersion);
                // For V3 the user name and auth type are written first. The option type then
                // decides how much more is sent.
                if (ap.SnmpVersion.VersionCode == SnmpVersionParameter.Version.V3)
                {
                    writeSnmp(agent_addr, SytemexOid.SNMP_VERSION_USERNAME, ap.SnmpVersion.UserName, targetAp.SnmpVersion);
                    writeSnmp(agent_addr, SytemexOid.SNMP_VERSION_AUTH_TYPE, (int)ap.SnmpVersion.AuthenticationType, targetAp.SnmpVersion);
                    switch (ap.SnmpVersion.OptionType)
                    {
                        // Auth without privacy sends the auth password and the encryption type
                        // from ap. Auth with privacy also sends the pre-shared key. Any other
                        // option writes encryption NONE and no password.
                        case SnmpVersionParameter.Option.AUTHNOPRIV:
                            writeSnmp(agent_addr, SytemexOid.SNMP_VERSION_AUTH_PASSWORD, ap.SnmpVersion.Password, targetAp.SnmpVersion);
                            writeSnmp(agent_addr, SytemexOid.SNMP_VERSION_ENC_TYPE, (int)ap.SnmpVersion.EncryptionType, targetAp.SnmpVersion);
                            break;
                        case SnmpVersionParameter.Option.AUTHPRIV:
                            writeSnmp(agent_addr, SytemexOid.SNMP_VERSION_AUTH_PASSWORD, ap.SnmpVersion.Password, targetAp.SnmpVersion);
                            writeSnmp(agent_addr, SytemexOid.SNMP_VERSION_ENC_TYPE, (int)ap.SnmpVersion.EncryptionType, targetAp.SnmpVersion);
                            writeSnmp(agent_addr, SytemexOid.SNMP_VERSION_PRESHEREDKEY, ap.SnmpVersion.PreSharedKey, targetAp.SnmpVersion);
                            break;
                        default:
                            writeSnmp(agent_addr, SytemexOid.SNMP_VERSION_ENC_TYPE, (int)SnmpVersionParameter.Encryption.NONE, targetAp.SnmpVersion);
                            break;

                    }
                }
                else
                {
                    // For V1/V2c, no authentication and no encryption are sent.
                    writeSnmp(agent_addr, SytemexOid.SNMP_VERSION_AUTH_TYPE, (int)SnmpVersionParameter.Authentication.NONE, targetAp.SnmpVersion);
                    writeSnmp(agent_addr, SytemexOid.SNMP_VERSION_ENC_TYPE, (int)SnmpVersionParameter.Encryption.NONE, targetAp.SnmpVersion);

                }
                // CAMEO devices get an extra apply write after the version fields.
                if (targetAp.VendorCode == ApItem.Vendor.CAMEO)
                {
                    writeSnmp(agent_addr, SytemexOid.SNMP_VERSION_CAMEO_APPLY, 1, targetAp.SnmpVersion);
                }
                // Reached only when no write threw. From here on, calls that pass
                // targetAp.SnmpVersion talk to the device with the new settings.
                targetAp.SnmpVersion.Copy(ap.SnmpVersion);
            }
            catch (SNMPWriteException)
            {
                ret = SNMP_RESULT.ERROR;
            }
            return ret;
        }

        /// <summary>
        /// Success is any result not below zero, so writing 0 counts as success here, unlike the
        /// "&lt;= 0" checks in the setters that do not use these helpers.
        /// </summary>
        private void writeSnmp(IPAddress ip, string oid, int value, SnmpVersionParameter sp)
        {
            int result = setSnmpInteger(ip, oid, value, sp);
            if (result < 0)
            {
                // Failures and successes are both logged with OID, value and result before the
                // exception is thrown.
                Console.WriteLine("Set Integer Error {0}: {1} {2}", oid, value, result);
                throw new SNMPWriteException(oid);
            }
            else
            {
                Console.WriteLine("Set Integer {0}: {1} {2}", oid, value, result);
            }
        }
        /// <summary>
        /// setSnmpString returns null only on failure, and the exception carries the OID.
        /// </summary>
        private void writeSnmp(IPAddress ip, string oid, string value, SnmpVersionParameter sp)
        {
            if (setSnmpString(ip, oid, value, sp) == null)
            {
                Console.WriteLine("Set String Error {0}", oid);
                throw new SNMPWriteException(oid);
            }
            else
            {
                Console.WriteLine("Set String {0}", oid);
            }
        }
        /// <summary>
        /// The IP overload logs the address text in both outcomes.
        /// </summary>
        private void writeSnmp(IPAddress ip, string oid, IPAddress addr, SnmpVersionParameter sp)
        {
            if (setSnmpIPAddress(ip, oid, addr, sp) == null)
            {
                Console.WriteLine("Set IPAddress Error {0}: {1}", oid, addr.ToString());
                throw new SNMPWriteException(oid);
            }
            else
            {
                Console.WriteLine("Set IPAddress {0}: {1}", oid, addr.ToString());
            }
        }

        // 操作モードの変更
        public SNMP_RESULT setOperationMode(IPAddress agent_addr, ApItem ap, ApItem targetAp)
        {
            // Any nested failure is turned into SNMPWriteException so that it ends in the single
            // catch and returns ERROR.
            SNMP_RESULT ret = SNMP_RESULT.SUCCESS;
            try
            {
                // In ROUTER mode the SNMP access rules are written first, before the mode change
                // and the version update.
                if (ap.Router.OpeMode == RouterParameter.OperationMode.ROUTER)
                {
                    if (setSnmpAccess(agent_addr, ap.Router.SnmpAccess, targetAp) != SNMP_RESULT.SUCCESS)
                    {
                        throw new SNMPWriteException();
                    }
                }
                // The new mode is sent with targetAp's current version parameters, before
                // setSnmpVersion may replace them.
                writeSnmp(agent_addr, SytemexOid.OPERATIONMODE, (int)ap.Router.OpeMode, targetAp.SnmpVersion);
                if (setSnmpVersion(agent_addr, ap, targetAp) != SNMP_RESULT.SUCCESS)
                {
                    throw new SNMPWriteException();
                }
            }
            catch (SNMPWriteException)
            {
                ret = SNMP_RESULT.ERROR;
            }
            return ret;
        }

        // WAN設定
        public SNMP_RESULT setWanConfig(IPAddress agent_addr, RouterParameter.WANSetting wan, ApItem targetAp)
        {
            SNMP_RESULT ret = SNMP_RESULT.SUCCESS;
            try
            {
                // Each access type writes its own set of fields and shares the trailing CAMEO
                // apply. An access type not listed writes nothing but that apply.
                switch (wan.AccType)
                {
                    case RouterParameter.WANSetting.AccessType.STATIC:
                        // Static: type, address, mask, gateway and MTU, then optional DNS servers,
                        // then the flags. A malformed address throws FormatException, which the
                        // SNMPWriteException catch does not handle.
                        writeSnmp(agent_addr, SytemexOid.WANCONFIG_ACCESS_TYPE, (int)wan.AccType, targetAp.SnmpVersion);
                        writeSnmp(agent_addr, SytemexOid.WANCONFIG_STATIC_IP_ADDRESS, IPAddress.Parse(wan.StaticIpAddress), targetAp.SnmpVersion);
                        writeSnmp(agent_addr, SytemexOid.WANCONFIG_SUBNET_MASK, IPAddress.Parse(wan.SubnetMask), targetAp.SnmpVersion);
                        writeSnmp(agent_addr, SytemexOid.WANCONFIG_DEFAULT_GATEWAY, IPAddress.Parse(wan.DefaultGateway), targetAp.SnmpVersion);
                        writeSnmp(agent_addr, SytemexOid.WANCONFIG_MTU_SIZE, wan.MTUSize, targetAp.SnmpVersion);
                        if (wan.DNSServer1.Length > 0)
                        {
                            writeSnmp(agent_addr, SytemexOid.WANCONFIG_DNS1, IPAddress.Parse(wan.DNSServer1), targetAp.SnmpVersion);
                        }
                        if (wan.DNSServer2.Length > 0)
                        {
                            writeSnmp(agent_addr, SytemexOid.WANCONFIG_DNS2, IPAddress.Parse(wan.DNSServer2), targetAp.SnmpVersion);
                        }
                        // MAC address copy is skipped for CAMEO and WNC devices and when the text
                        // is empty.
                        if (targetAp.VendorCode != ApItem.Vendor.CAMEO &&
                            targetAp.VendorCode != ApItem.Vendor.WNC)
                        {
                            if (wan.MacAddressCopy.Length > 0)
                            {
                                writeSnmp(agent_addr, SytemexOid.WANCONFIG_MAC_ADDRESS_COPY, wan.MacAddressCopy, targetAp.SnmpVersion);
                            }
                        }
                        writeSnmp(agent_addr, SytemexOid.WANCONFIG_UPNP_ENABLE, Mib.FlagToMib(wan.UPNPEnable), targetAp.SnmpVersion);
                        writeSnmp(agent_addr, SytemexOid.WANCONFIG_PING_FROM_WAN, Mib.FlagToMib(wan.PingResponseFromWanEnable), targetAp.SnmpVersion);
                        writeSnmp(agent_addr, SytemexOid.WANCONFIG_IPV6_PASSTHROUGH, Mib.FlagToMib(wan.IPv6PassEnable), targetAp.SnmpVersion);
                        // HWNAT is not written for EDIMAX devices.
                        if (targetAp.VendorCode != ApItem.Vendor.EDIMAX)
                        {
                            writeSnmp(agent_addr, SytemexOid.WANCONFIG_HWNAT_ENABLE, Mib.FlagToMib(wan.HWNATEnable), targetAp.SnmpVersion);
                        }
                        // Rebinding protection is written only when the AP reports support for it.
                        if (targetAp.IsDNSRebindingProtectionSupport)
                        {
                            writeSnmp(agent_addr, SytemexOid.WANCONFIG_DNS_REBINDING_PROTECTION, Mib.FlagToMib(wan.DNSRebindingProtection), targetAp.SnmpVersion);
                        }
                        break;
                    // DHCP skips the static address fields but adds the DNS-server source before
                    // the optional DNS addresses.
                    case RouterParameter.WANSetting.AccessType.DHCP:
                        writeSnmp(agent_addr, SytemexOid.WANCONFIG_ACCESS_TYPE, (int)wan.AccType, targetAp.SnmpVersion);
                        writeSnmp(agent_addr, SytemexOid.WANCONFIG_MTU_SIZE, wan.MTUSize, targetAp.SnmpVersion);
                        writeSnmp(agent_addr, SytemexOid.WANCONFIG_GET_DNS_SERVER_ADDRESS, (int)wan.DnsServerGet, targetAp.SnmpVersion);
                        if (wan.DNSServer1.Length > 0)
                        {
                            writeSnmp(agent_addr, SytemexOid.WANCONFIG_DNS1, IPAddress.Parse(wan.DNSServer1), targetAp.SnmpVersion);
                        }
                        if (wan.DNSServer2.Length > 0)
                        {
                            writeSnmp(agent_addr, SytemexOid.WANCONFIG_DNS2, IPAddress.Parse(wan.DNSServer2), targetAp.SnmpVersion);
                        }
                        if (targetAp.VendorCode != ApItem.Vendor.CAMEO &&
                            targetAp.VendorCode != ApItem.Vendor.WNC)
                        {
                            if (wan.MacAddressCopy.Length > 0)
                            {
                                writeSnmp(agent_addr, SytemexOid.WANCONFIG_MAC_ADDRESS_COPY, wan.MacAddressCopy, targetAp.SnmpVersion);
                            }
                        }
                        writeSnmp(agent_addr, SytemexOid.WANCONFIG_UPNP_ENABLE, Mib.FlagToMib(wan.UPNPEnable), targetAp.SnmpVersion);
                        writeSnmp(agent_addr, SytemexOid.WANCONFIG_PING_FROM_WAN, Mib.FlagToMib(wan.PingResponseFromWanEnable), targetAp.SnmpVersion);
                        writeSnmp(agent_addr, SytemexOid.WANCONFIG_IPV6_PASSTHROUGH, Mib.FlagToMib(wan.IPv6PassEnable), targetAp.SnmpVersion);
                        if (targetAp.VendorCode != ApItem.Vendor.EDIMAX)
                        {
                            writeSnmp(agent_addr, SytemexOid.WANCONFIG_HWNAT_ENABLE, Mib.FlagToMib(wan.HWNATEnable), targetAp.SnmpVersion);
                        }
                        if (targetAp.IsDNSRebindingProtectionSupport)
                        {
                            writeSnmp(agent_addr, SytemexOid.WANCONFIG_DNS_REBINDING_PROTECTION, Mib.FlagToMib(wan.DNSRebindingProtection), targetAp.SnmpVersion);
                        }
                        break;
                    // PPPoE writes the credentials after the type, and it has no MAC address copy
                    // step.
                    case RouterParameter.WANSetting.AccessType.PPPoE:
                        writeSnmp(agent_addr, SytemexOid.WANCONFIG_ACCESS_TYPE, (int)wan.AccType, targetAp.SnmpVersion);
                        writeSnmp(agent_addr, SytemexOid.WANCONFIG_USERNAME, wan.PPPoEUserName, targetAp.SnmpVersion);
                        writeSnmp(agent_addr, SytemexOid.WANCONFIG_PASSWORD, wan.PPPoEPassword, targetAp.SnmpVersion);
                        writeSnmp(agent_addr, SytemexOid.WANCONFIG_MTU_SIZE, wan.MTUSize, targetAp.SnmpVersion);
                        writeSnmp(agent_addr, SytemexOid.WANCONFIG_GET_DNS_SERVER_ADDRESS, (int)wan.DnsServerGet, targetAp.SnmpVersion);
                        if (wan.DNSServer1.Length > 0)
                        {
                            writeSnmp(agent_addr, SytemexOid.WANCONFIG_DNS1, IPAddress.Parse(wan.DNSServer1), targetAp.SnmpVersion);
                        }
                        if (wan.DNSServer2.Length > 0)
                        {
                            writeSnmp(agent_addr, SytemexOid.WANCONFIG_DNS2, IPAddress.Parse(wan.DNSServer2), targetAp.SnmpVersion);
                        }
                        writeSnmp(agent_addr, SytemexOid.WANCONFIG_UPNP_ENABLE, Mib.FlagToMib(wan.UPNPEnable), targetAp.SnmpVersion);
                        writeSnmp(agent_addr, SytemexOid.WANCONFIG_PING_FROM_WAN, Mib.FlagToMib(wan.PingResponseFromWanEnable), targetAp.SnmpVersion);
                        writeSnmp(agent_addr, SytemexOid.WANCONFIG_IPV6_PASSTHROUGH, Mib.FlagToMib(wan.IPv6PassEnable), targetAp.SnmpVersion);
                        if (targetAp.VendorCode != ApItem.Vendor.EDIMAX)
                        {
                            writeSnmp(agent_addr, SytemexOid.WANCONFIG_HWNAT_ENABLE, Mib.FlagToMib(wan.HWNATEnable), targetAp.SnmpVersion);
                        }
                        if (targetAp.IsDNSRebindingProtectionSupport)
                        {
                            writeSnmp(agent_addr, SytemexOid.WANCONFIG_DNS_REBINDING_PROTECTION, Mib.FlagToMib(wan.DNSRebindingProtection), targetAp.SnmpVersion);
                        }
                        break;
                    // Auto IPv4/IPv6 writes only the type and, if supported, rebinding protection.
                    case RouterParameter.WANSetting.AccessType.IPv4IPv6Auto:
                        writeSnmp(agent_addr, SytemexOid.WANCONFIG_ACCESS_TYPE, (int)wan.AccType, targetAp.SnmpVersion);
                        if (targetAp.IsDNSRebindingProtectionSupport)
                        {
                            writeSnmp(agent_addr, SytemexOid.WANCONFIG_DNS_REBINDING_PROTECTION, Mib.FlagToMib(wan.DNSRebindingProtection), targetAp.SnmpVersion);
                        }
                        break;
                    case RouterParameter.WANSetting.AccessType.IPv6Transix:
                    case RouterParameter.WANSetting.AccessType.IPv6Plus:
                        // The access type value also selects the table instance. Example: with
                        // enum value N, the tunnel address goes to WANCONFIG_IPV6_TUNNELBR_ADDRESS
                        // + "N" + ".0". These types write no MTU, IPv6 passthrough or HWNAT.
                        int accessTypeIndex = (int)wan.AccType;
                        writeSnmp(agent_addr, SytemexOid.WANCONFIG_ACCESS_TYPE, (int)wan.AccType, targetAp.SnmpVersion);
                        writeSnmp(agent_addr, SytemexOid.WANCONFIG_IPV6_TUNNELBR_ADDRESS + accessTypeIndex.ToString() + ".0", wan.IPv6TunnelBRAddress, targetAp.SnmpVersion);
                        writeSnmp(agent_addr, SytemexOid.WANCONFIG_INTERFACE_ID + accessTypeIndex.ToString() + ".0", wan.InterfaceID, targetAp.SnmpVersion);
                        writeSnmp(agent_addr, SytemexOid.WANCONFIG_ASSIGNED_IPV4_ADDRESS + accessTypeIndex.ToString() + ".0", IPAddress.Parse(wan.AssignedIPv4Address), targetAp.SnmpVersion);
                        writeSnmp(agent_addr, SytemexOid.WANCONFIG_UPDATE_USERID + accessTypeIndex.ToString() + ".0", wan.UpdateUserID, targetAp.SnmpVersion);
                        writeSnmp(agent_addr, SytemexOid.WANCONFIG_UPDATE_PASSWORD + accessTypeIndex.ToString() + ".0", wan.UpdatePassword, targetAp.SnmpVersion);
                        writeSnmp(agent_addr, SytemexOid.WANCONFIG_UPNP_ENABLE, Mib.FlagToMib(wan.UPNPEnable), targetAp.SnmpVersion);
                        writeSnmp(agent_addr, SytemexOid.WANCONFIG_PING_FROM_WAN, Mib.FlagToMib(wan.PingResponseFromWanEnable), targetAp.SnmpVersion);
                        if (targetAp.IsDNSRebindingProtectionSupport)
                        {
                            writeSnmp(agent_addr, SytemexOid.WANCONFIG_DNS_REBINDING_PROTECTION, Mib.FlagToMib(wan.DNSRebindingProtection), targetAp.SnmpVersion);
                        }
                        break;
                }
                // The CAMEO apply runs after whichever branch ran, and only if no write before it
                // threw.
                if (targetAp.VendorCode == ApItem.Vendor.CAMEO)
                {
                    writeSnmp(agent_addr, SytemexOid.WANCONFIG_CAMEO_APPLY, 1, targetAp.SnmpVersion);
                }
            }
            catch (SNMPWriteException)
            {
                ret = SNMP_RESULT.ERROR;
            }
            return ret;
        }

        // LAN設定
        public SNMP_RESULT setLanConfig(IPAddress agent_addr, RouterParameter.LanSetting lan, ApItem targetAp)
        {
            SNMP_RESULT ret = SNMP_RESULT.SUCCESS;
            try
            {
                // Fixed order: address, mask, DHCP range and lease. The first failed write stops
                // the rest.
                writeSnmp(agent_addr, SytemexOid.LANCONFIG_IPADDRESS, IPAddress.Parse(lan.IPAddress), targetAp.SnmpVersion);
                writeSnmp(agent_addr, SytemexOid.LANCONFIG_SUBNET_MASK, IPAddress.Parse(lan.SubnetMask), targetAp.SnmpVersion);
                writeSnmp(agent_addr, SytemexOid.LANCONFIG_DHCP_START_IP, IPAddress.Parse(lan.DHCPStartAddress), targetAp.SnmpVersion);
                writeSnmp(agent_addr, SytemexOid.LANCONFIG_DHCP_END_IP, IPAddress.Parse(lan.DHCPEndAddress), targetAp.SnmpVersion);
                writeSnmp(agent_addr, SytemexOid.LANCONFIG_DHCP_LEASE, lan.DHCPLeaseTime, targetAp.SnmpVersion);
                // CAMEO and WNC devices also receive the MAC filter mode, and CAMEO alone gets the
                // apply write last.
                if (targetAp.VendorCode == ApItem.Vendor.CAMEO || targetAp.VendorCode == ApItem.Vendor.WNC)
                {
                    writeSnmp(agent_addr, SytemexOid.LANCONFIG_MACFILTER_APPLY, (int)lan.MacFilter, targetAp.SnmpVersion);
                }
                if (targetAp.VendorCode == ApItem.Vendor.CAMEO)
                {
                    writeSnmp(agent_addr, SytemexOid.LANCONFIG_CAMEO_APPLY, 1, targetAp.SnmpVersion);
                }
            }
            catch (SNMPWriteException)
            {
                ret = SNMP_RESULT.ERROR;
            }
            return ret;
        }

        /// <summary>
        /// The wired version of addMacFilter. It lists LANCONFIG_MACFILTER_SHOWLIST whatever the
        /// filter, and writes the row number straight after the ADD OID with no dot.
        /// </summary>
        public SNMP_RESULT addWiredMacFilter(IPAddress agent_addr, string mac_addr, SnmpVersionParameter sp)
        {
            List<SnmpData> list = new List<SnmpData>();

            getSnmpOid(agent_addr, SytemexOid.LANCONFIG_MACFILTER_SHOWLIST, list, sp, true);
            foreach (SnmpData data in list)
            {
                // 対象OIDのすべてと比較
                if (data != null)
                {
                    if (data.str.CompareTo(mac_addr) == 0)
                    {
                        return SNMP_RESULT.SUCCESS;
                    }
                }
            }

            if (list.Count == 0)
            {
                // MACアドレスが１つもないので、登録
                string ret = setSnmpString(agent_addr, SytemexOid.LANCONFIG_MACFILTER_ADD + "1", mac_addr, sp);
                if (ret == null)
                {
                    return SNMP_RESULT.ERROR;
                }
            }
            else
            {
                // 末尾のOIDから採番を取得し、＋１して登録
                int number = 0;
                // As in the wireless single add, the new row is the last listed row number plus
                // one.
                string[] splits = list[list.Count - 1].oid.Split(new char[] { '.' });
                number = int.Parse(splits[splits.Length - 1]);
                number++;
                string ret = setSnmpString(agent_addr, SytemexOid.LANCONFIG_MACFILTER_ADD + number.ToString(), mac_addr, sp);
                if (ret == null)
                {
                    return SNMP_RESULT.ERROR;
                }
            }
            return SNMP_RESULT.SUCCESS;

        }

        /// <summary>
        /// The wired version of the array add. Any MAC already listed returns SUCCESS without
        /// writing the others.
        /// </summary>
        public SNMP_RESULT addWiredMacFilter(IPAddress agent_addr, string[] mac_addr, SnmpVersionParameter sp)
        {
            int macCount = mac_addr.Length;
            if (macCount < 1)
            {
                return SNMP_RESULT.ERROR;
            }

            List<SnmpData> list = new List<SnmpData>();

            getSnmpOid(agent_addr, SytemexOid.LANCONFIG_MACFILTER_SHOWLIST, list, sp, true);
            foreach (SnmpData data in list)
            {
                // 対象OIDのすべてと比較
                if (data != null)
                {
                    foreach (string s in mac_addr)
                    {
                        if (data.str.CompareTo(s) == 0)
                        {
                            return SNMP_RESULT.SUCCESS;
                        }
                    }
                }
            }

            if (list.Count == 0)
            {
                // MACアドレスが１つもないので、登録
                string[] oidList = new string[macCount];
                for(int i=0;i<macCount;i++)
                {
                    oidList[i] = SytemexOid.LANCONFIG_MACFILTER_ADD + (i + 1).ToString();
                }
                int result = setSnmpStrings(agent_addr, oidList, mac_addr, sp);
                if (result == -1)
                {
                    return SNMP_RESULT.ERROR;
                }
            }
            else
            {
                // 既存のMACフィルタリング件数＋１番からoid作成
                string[] oidList = new string[macCount];
                for(int i=0;i<macCount;i++)
                {
                    // Numbering from the listed count. Example: 2 listed and 3 new give rows 3, 4
                    // and 5, appended to the ADD OID without a dot.
                    oidList[i] = SytemexOid.LANCONFIG_MACFILTER_ADD + (list.Count+i+1).ToString();
                }
                int result = setSnmpStrings(agent_addr, oidList, mac_addr, sp);
                if (result == -1)
                {
                    return SNMP_RESULT.ERROR;
                }
            }
            return SNMP_RESULT.SUCCESS;
        }
        /// <summary>
        /// The same merge as the wireless three-array overload. filterNumber picks only the add
        /// OID, and the row number is appended without a dot.
        /// </summary>
        public SNMP_RESULT addWiredMacFilter(IPAddress agent_addr, string[] mac_addr, string[] now_filter, int filterNumber, SnmpVersionParameter sp)
        {
            List<string> newFilter = new List<string>();
            int index = 0;
            if (mac_addr.Length == 0)
            {
                return SNMP_RESULT.ERROR;
            }

            // 空白部分にmac_addrの要素を追加
            for (int i = 0; i < now_filter.Length; i++)
            {
                if (now_filter[i] == null || now_filter[i].Length == 0)
                {
                    if (index < mac_addr.Length)
                    {
                        newFilter.Add(mac_addr[index]);
                        index++;
                        continue;
                    }
                }
                newFilter.Add(now_filter[i]);
            }
            for (int i = index; i < mac_addr.Length; i++)
            {
                newFilter.Add(mac_addr[i]);
            }
            // OIDにAddMacFilterを追加
            List<string> addList = new List<string>();
            string[] newFilterArray = newFilter.ToArray();
            List<string> valueList = new List<string>();
            int count = 0;
            for (int i = 0; i < newFilter.Count; i++)
            {
                if (newFilterArray[i] != null)
                {
                    string oid = GetAddWiredMacFilterOid(filterNumber);
                    addList.Add(oid + (i + 1).ToString());
                    valueList.Add(newFilterArray[i]);
                    count++;
                }
            }
            int result = setSnmpStrings(agent_addr, addList.ToArray(), valueList.ToArray(), sp);
            if (result == -1)
            {
                return SNMP_RESULT.ERROR;
            }
            return SNMP_RESULT.SUCCESS;
        }

        /// <summary>
        /// The wired version of delMacFilter. Rows are listed from SHOWLIST, and a match writes 1
        /// to LANCONFIG_MACFILTER_DELETE followed directly by the row number.
        /// </summary>
        public SNMP_RESULT delWiredMacFilter(IPAddress agent_addr, string mac_addr, SnmpVersionParameter sp)
        {
            SNMP_RESULT ret = SNMP_RESULT.SUCCESS;
            List<SnmpData> list = new List<SnmpData>();

            // 受け渡した文字列と等しい文字列が設定されているOIDを探す
            getSnmpOid(agent_addr, SytemexOid.LANCONFIG_MACFILTER_SHOWLIST, list, sp, true);
            foreach (SnmpData data in list)
            {
                string[] splits = data.oid.Split(new char[] { '.' });
                string number = splits[splits.Length - 1];

                ret = getSnmpData(data, sp);
                if (ret == SNMP_RESULT.SUCCESS)
                {
                    if (data.str.CompareTo(mac_addr) == 0)
                    {
                        // 見付けたらそのOIDのワンショットに値1をセットして、その項目の削除を実行
                        SnmpData filterData = new SnmpData(agent_addr, SytemexOid.LANCONFIG_MACFILTER_DELETE + number);
                        // The delete is sent as an integer 1. Its result is not checked, and ret
                        // reflects only the re-read.
                        filterData.type = typeof(int);
                        filterData.int32 = 1;
                        setSnmpData(filterData, sp);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// The filter-specific wired delete. The list and delete OIDs both come from filterNumber,
        /// and rows are deleted once per matching MAC.
        /// </summary>
        public SNMP_RESULT delSelectedWiredMacFilter(IPAddress agent_addr, string[] mac_addrlist, int filterNumber, SnmpVersionParameter sp)
        {
            SNMP_RESULT ret = SNMP_RESULT.SUCCESS;
            List<SnmpData> list = new List<SnmpData>();

            // 受け渡した文字列と等しい文字列が設定されているOIDを探す
            string getMacFilterOid = GetGetWiredMacFilterOid(filterNumber);
            getSnmpOid(agent_addr, getMacFilterOid, list, sp, true);
            foreach (SnmpData data in list)
            {
                string[] splits = data.oid.Split(new char[] { '.' });
                string number = splits[splits.Length - 1];

                ret = getSnmpData(data, sp);
                if (ret == SNMP_RESULT.SUCCESS)
                {
                    foreach (string mac_addr in mac_addrlist)
                    {
                        if (data.str.CompareTo(mac_addr) == 0)
                        {
                            // 見付けたらそのOIDのワンショットに値1をセットして、その項目の削除を実行
                            string oid = GetDelWiredMacFilterOid(filterNumber);
                            SnmpData filterData = new SnmpData(agent_addr, oid + number);
                            filterData.type = typeof(int);
                            filterData.int32 = 1;
                            setSnmpData(filterData, sp);
                        }
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Same success test as delMacFilterAll: the echoed value 1 on success, -1 on failure.
        /// </summary>
        public SNMP_RESULT delWiredMacFilterAll(IPAddress agent_addr, int filterNumber, SnmpVersionParameter sp)
        {
            string oid = GetDelAllWiredMacFilterOid(filterNumber);
            int result = setSnmpInteger(agent_addr, oid, 1, sp);
            if (result > 0)
            {
                return SNMP_RESULT.SUCCESS;
            }
            return SNMP_RESULT.ERROR;
        }

        // 固定DHCP設定
        public SNMP_RESULT setFixedDHCPSetting(IPAddress agent_addr, RouterParameter.FixedDhcpSetting dhcp, ApItem targetAp)
        {
            // Writes the enable flag. When enabled, it clears rows beyond the new count and
            // rewrites rows from 1. The old count comes from targetAp.Router.FixedDhcp, not from
            // the device.
            SNMP_RESULT ret = SNMP_RESULT.SUCCESS;
            try
            {
                writeSnmp(agent_addr, SytemexOid.FIXED_DHCP_ENABLE, Mib.FlagToMib(dhcp.Enabled), targetAp.SnmpVersion);
                if (dhcp.Enabled == ApItem.FunctionEnabled.ENABLED)
                {
                    if (dhcp.IpInformationList.Count == 0)
                    {
                        // 0件設定時は全削除呼出し
                        if (deleteAllFixedDHCPClient(agent_addr, targetAp) != SNMP_RESULT.SUCCESS)
                        {
                            throw new SNMPWriteException();
                        }
                    }
                    // 設定レコード数が少ない場合、事前にデータ削除
                    for (int i = dhcp.IpInformationList.Count + 1; i <= targetAp.Router.FixedDhcp.IpInformationList.Count; i++)
                    {
                        // Example: 5 rows known and 3 new ones delete rows 4 and 5, then rewrite
                        // rows 1 to 3. With an empty new list this loop also runs after the
                        // delete-all and deletes rows 1 to the old count.
                        writeSnmp(agent_addr, SytemexOid.FIXED_DHCP_DELETE + i.ToString(), 1, targetAp.SnmpVersion);
                    }
                    int rowIndex = 1;
                    foreach (RouterParameter.FixedDhcpSetting.IPInformation item in dhcp.IpInformationList)
                    {
                        string oid_ip = SytemexOid.FIXED_DHCP_IPADDRESS + rowIndex.ToString();
                        string oid_mac = SytemexOid.FIXED_DHCP_MACADDRESS + rowIndex.ToString();
                        string oid_comment = SytemexOid.FIXED_DHCP_COMMENT + rowIndex.ToString();
                        writeSnmp(agent_addr, oid_ip, IPAddress.Parse(item.IPAddress), targetAp.SnmpVersion);
                        writeSnmp(agent_addr, oid_mac, item.MacAddress, targetAp.SnmpVersion);
                        // A comment is written only when non-empty, so a row's old comment stays
                        // when the new one is blank.
                        if (item.Comment.Length > 0)
                        {
                            writeSnmp(agent_addr, oid_comment, item.Comment, targetAp.SnmpVersion);
                        }
                        rowIndex++;
                    }
                }
            }
            catch (SNMPWriteException)
            {
                ret = SNMP_RESULT.ERROR;
            }
            return ret;
        }

        // 固定DHCP設定削除
        public SNMP_RESULT deleteAllFixedDHCPClient(IPAddress agent_addr, ApItem targetAp)
        {
            // Single write of 1 to the delete-all OID. A failure becomes ERROR through the shared
            // catch.
            SNMP_RESULT ret = SNMP_RESULT.SUCCESS;
            try
            {
                writeSnmp(agent_addr, SytemexOid.FIXED_DHCP_DELETEALL, 1, targetAp.SnmpVersion);
            }
            catch (SNMPWriteException)
            {
                ret = SNMP_RESULT.ERROR;
            }
            return ret;
        }

        // HTTP設定
        public SNMP_RESULT setHttpAccess(IPAddress agent_addr, RouterParameter.AccessSetting http, ApItem targetAp)
        {
            // Writes the enable flag. When enabled, it writes the allowed-host mode and, for
            // AllowHost ANY, up to three address and mask pairs. CAMEO devices get the apply write
            // whether or not access is enabled.
            SNMP_RESULT ret = SNMP_RESULT.SUCCESS;
            try
            {
                writeSnmp(agent_addr, SytemexOid.HTTP_ACCESS_ENABLE, Mib.FlagToMib(http.Enabled), targetAp.SnmpVersion);
                if (http.Enabled == ApItem.FunctionEnabled.ENABLED)
                {
                    // 許可するIPアドレスの組み合わせ
                    writeSnmp(agent_addr, SytemexOid.HTTP_ACCESS_ALLOW_HOST, (int)http.AllowHost, targetAp.SnmpVersion);
                    // Each pair is sent only when its address is non-empty. The mask of that pair
                    // is parsed and written with it.
                    if (http.AllowHost == RouterParameter.AccessSetting.AllowedHost.ANY)
                    {
                        if (http.IPAddress1.Length > 0)
                        {
                            writeSnmp(agent_addr, SytemexOid.HTTP_ACCESS_IPADDRESS1, IPAddress.Parse(http.IPAddress1), targetAp.SnmpVersion);
                            writeSnmp(agent_addr, SytemexOid.HTTP_ACCESS_SUNET_MASK1, IPAddress.Parse(http.SubnetMask1), targetAp.SnmpVersion);
                        }
                        if (http.IPAddress2.Length > 0)
                        {
                            writeSnmp(agent_addr, SytemexOid.HTTP_ACCESS_IPADDRESS2, IPAddress.Parse(http.IPAddress2), targetAp.SnmpVersion);
                            writeSnmp(agent_addr, SytemexOid.HTTP_ACCESS_SUNET_MASK2, IPAddress.Parse(http.SubnetMask2), targetAp.SnmpVersion);
                        }
                        if (http.IPAddress3.Length > 0)
                        {
                            writeSnmp(agent_addr, SytemexOid.HTTP_ACCESS_IPADDRESS3, IPAddress.Parse(http.IPAddress3), targetAp.SnmpVersion);
                            writeSnmp(agent_addr, SytemexOid.HTTP_ACCESS_SUNET_MASK3, IPAddress.Parse(http.SubnetMask3), targetAp.SnmpVersion);
                        }
                    }
                }
                if (targetAp.VendorCode == ApItem.Vendor.CAMEO)
                {
                    writeSnmp(agent_addr, SytemexOid.HTTP_ACCESS_CAMEO_APPLY, 1, targetAp.SnmpVersion);
                }
            }
            catch (SNMPWriteException)
            {
                ret = SNMP_RESULT.ERROR;
            }
            return ret;
        }

        // SNMP設定
        public SNMP_RESULT setSnmpAccess(IPAddress agent_addr, RouterParameter.AccessSetting snmp, ApItem targetAp)
        {
            // The same layout as setHttpAccess, with a single address pair. setOperationMode calls
            // this before changing to ROUTER mode.
            SNMP_RESULT ret = SNMP_RESULT.SUCCESS;
            try
            {
                writeSnmp(agent_addr, SytemexOid.SNMP_ACCESS_ENABLE, Mib.FlagToMib(snmp.Enabled), targetAp.SnmpVersion);
                if (snmp.Enabled == ApItem.FunctionEnabled.ENABLED)
                {
                    // 許可するIPアドレスの組み合わせ
                    writeSnmp(agent_addr, SytemexOid.SNMP_ACCESS_ALLOW_HOST, (int)snmp.AllowHost, targetAp.SnmpVersion);
                    if (snmp.AllowHost == RouterParameter.AccessSetting.AllowedHost.ANY)
                    {
                        if (snmp.IPAddress1.Length > 0)
                        {
                            writeSnmp(agent_addr, SytemexOid.SNMP_ACCESS_IPADDRESS, IPAddress.Parse(snmp.IPAddress1), targetAp.SnmpVersion);
                            writeSnmp(agent_addr, SytemexOid.SNMP_ACCESS_SUNET_MASK, IPAddress.Parse(snmp.SubnetMask1), targetAp.SnmpVersion);
                        }
                    }
                }
                if (targetAp.VendorCode == ApItem.Vendor.CAMEO)
                {
                    writeSnmp(agent_addr, SytemexOid.SNMP_ACCESS_CAMEO_APPLY, 1, targetAp.SnmpVersion);
                }
            }
            catch (SNMPWriteException)
            {
                ret = SNMP_RESULT.ERROR;
            }
            return ret;
        }


        // DDNS設定
        public SNMP_RESULT setDDNSSetting(IPAddress agent_addr, RouterParameter.DDNSSetting ddns, ApItem targetAp)
        {
            // When enabled, the provider is written first. The domain is written only for DYNDNS
            // and only when non-empty, and the credentials for any provider.
            SNMP_RESULT ret = SNMP_RESULT.SUCCESS;
            try
            {
                writeSnmp(agent_addr, SytemexOid.DDNS_ENABLE, Mib.FlagToMib(ddns.Enabled), targetAp.SnmpVersion);
                if (ddns.Enabled == ApItem.FunctionEnabled.ENABLED)
                {
                    writeSnmp(agent_addr, SytemexOid.DDNS_SELECT_SERVICE, (int)ddns.ProviderName, targetAp.SnmpVersion);
                    if (ddns.ProviderName == RouterParameter.DDNSSetting.Provider.DYNDNS)
                    {
                        if (ddns.DomainName.Length > 0)
                        {
                            writeSnmp(agent_addr, SytemexOid.DDNS_DOMAIN_NAME, ddns.DomainName, targetAp.SnmpVersion);
                        }
                    }
                    writeSnmp(agent_addr, SytemexOid.DDNS_USERNAME, ddns.UserName, targetAp.SnmpVersion);
                    writeSnmp(agent_addr, SytemexOid.DDNS_PASSWORD, ddns.Password, targetAp.SnmpVersion);
                }
            }
            catch (SNMPWriteException)
            {
                ret = SNMP_RESULT.ERROR;
            }
            return ret;
        }

        // QoS設定
        public SNMP_RESULT setQoSSetting(IPAddress agent_addr, RouterParameter.QoSSetting qos, ApItem targetAp)
        {
            // Bandwidth limits are written whenever QoS is enabled. The per-rule table is written
            // only for EDIMAX devices.
            SNMP_RESULT ret = SNMP_RESULT.SUCCESS;
            try
            {
                writeSnmp(agent_addr, SytemexOid.QOS_ENABLE, Mib.FlagToMib(qos.Enabled), targetAp.SnmpVersion);
                if (qos.Enabled == ApItem.FunctionEnabled.ENABLED)
                {
                    writeSnmp(agent_addr, SytemexOid.QOS_DOWN_WIDTH, qos.DownBandWidth, targetAp.SnmpVersion);
                    writeSnmp(agent_addr, SytemexOid.QOS_UP_WIDTH, qos.UpBandWidth, targetAp.SnmpVersion);
                    if (targetAp.VendorCode == ApItem.Vendor.EDIMAX)
                    {
                        // An empty rule list calls delete-all. Otherwise rows beyond the new count
                        // are deleted one by one before rows 1 to n are rewritten.
                        if (qos.QoSList.Count == 0)
                        {
                            // 0件設定時は全削除呼出し
                            if (deleteAllQosRules(agent_addr, targetAp) != SNMP_RESULT.SUCCESS)
                            {
                                throw new SNMPWriteException();
                            }
                        }
                        else
                        {
                            // 設定レコード数が少ない場合、事前にデータ削除
                            for (int i = qos.QoSList.Count + 1; i <= targetAp.Router.QoS.QoSList.Count; i++)
                            {
                                // Example: 4 known rules and 2 new ones delete rows 3 and 4. The
                                // known count comes from targetAp.Router.QoS.
                                writeSnmp(agent_addr, SytemexOid.QOS_DELETE + i.ToString(), 1, targetAp.SnmpVersion);
                            }
                            int rowIndex = 1;
                            foreach (RouterParameter.QoSSetting.QoSItem item in qos.QoSList)
                            {
                                string direction_oid = SytemexOid.QOS_DIRECTION + rowIndex.ToString();
                                string limitation_oid = SytemexOid.QOS_LIMITATION + rowIndex.ToString();
                                string bandWidth_oid = SytemexOid.QOS_BANDWIDTH + rowIndex.ToString();
                                string ip_oid = SytemexOid.QOS_LOCALIP + rowIndex.ToString();
                                writeSnmp(agent_addr, direction_oid, (int)item.DirectionType, targetAp.SnmpVersion);
                                writeSnmp(agent_addr, limitation_oid, (int)item.LimitationType, targetAp.SnmpVersion);
                                writeSnmp(agent_addr, bandWidth_oid, item.BandWidth, targetAp.SnmpVersion);
                                writeSnmp(agent_addr, ip_oid, IPAddress.Parse(item.IPAddress), targetAp.SnmpVersion);
                                rowIndex++;
                            }
                        }
                    }
                }
            }
            catch (SNMPWriteException)
            {
                ret = SNMP_RESULT.ERROR;
            }
            return ret;
        }

        // QoSルール削除設定
        public SNMP_RESULT deleteAllQosRules(IPAddress agent_addr, ApItem targetAp)
        {
            // Single write of 1 to the QoS delete-all OID.
            SNMP_RESULT ret = SNMP_RESULT.SUCCESS;
            try
            {
                writeSnmp(agent_addr, SytemexOid.QOS_DELETEALL, 1, targetAp.SnmpVersion);
            }
            catch (SNMPWriteException)
            {
                ret = SNMP_RESULT.ERROR;
            }
            return ret;
        }

        // DMZ設定
        public SNMP_RESULT setDMZSetting(IPAddress agent_addr, RouterParameter.DMZSetting dmz, ApItem targetAp)
        {
            // The DMZ address is written only when enabled. A malformed address throws
            // FormatException out of the method.
            SNMP_RESULT ret = SNMP_RESULT.SUCCESS;
            try
            {
                writeSnmp(agent_addr, SytemexOid.DMZ_ENABLE, Mib.FlagToMib(dmz.Enabled), targetAp.SnmpVersion);
                if (dmz.Enabled == ApItem.FunctionEnabled.ENABLED)
                {
                    writeSnmp(agent_addr, SytemexOid.DMZ_IPADDRESS, IPAddress.Parse(dmz.IPAddress), targetAp.SnmpVersion);
                }
            }
            catch (SNMPWriteException)
            {
                ret = SNMP_RESULT.ERROR;
            }
            return ret;
        }

        // ポートフォワード設定
        public SNMP_RESULT setPortFowardSetting(IPAddress agent_addr, RouterParameter.PortFowardSetting port, ApItem targetAp)
        {
            // The same delete-then-rewrite scheme as setFixedDHCPSetting, and with an empty list
            // the trailing-row loop also runs after the delete-all.
            SNMP_RESULT ret = SNMP_RESULT.SUCCESS;
            try
            {
                writeSnmp(agent_addr, SytemexOid.PORT_FOWARD_ENABLE, Mib.FlagToMib(port.Enabled), targetAp.SnmpVersion);
                if (port.Enabled == ApItem.FunctionEnabled.ENABLED)
                {
                    if (port.RuleList.Count == 0)
                    {
                        // 0件設定時は全削除呼出し
                        if (deleteAllPortFoward(agent_addr, targetAp) != SNMP_RESULT.SUCCESS)
                        {
                            throw new SNMPWriteException();
                        }
                    }
                    // 設定レコード数が少ない場合、事前にデータ削除
                    for (int i = port.RuleList.Count + 1; i <= targetAp.Router.PortFoward.RuleList.Count; i++)
                    {
                        // Example: 6 known rules and 4 new ones delete rows 5 and 6. The known
                        // count comes from targetAp.Router.PortFoward.
                        writeSnmp(agent_addr, SytemexOid.PORT_FOWARD_DELETE + i.ToString(), 1, targetAp.SnmpVersion);
                    }
                    int rowIndex = 1;
                    foreach (RouterParameter.PortFowardSetting.PortFowardingItem item in port.RuleList)
                    {
                        string ip_oid = SytemexOid.PORT_FOWARD_LOCALIP + rowIndex.ToString();
                        string type_oid = SytemexOid.PORT_FOWARD_TYPE + rowIndex.ToString();
                        string port_oid = SytemexOid.PORT_FOWARD_PORT_NUMBER + rowIndex.ToString();
                        string comment_oid = SytemexOid.PORT_FOWARD_COMMENT + rowIndex.ToString();
                        writeSnmp(agent_addr, ip_oid, IPAddress.Parse(item.IPAddress), targetAp.SnmpVersion);
                        writeSnmp(agent_addr, type_oid, (int)item.ProtcolType, targetAp.SnmpVersion);
                        writeSnmp(agent_addr, port_oid, item.PortNumber, targetAp.SnmpVersion);
                        // A rule's comment is written only when non-empty.
                        if (item.Comment.Length > 0)
                        {
                            writeSnmp(agent_addr, comment_oid, item.Comment, targetAp.SnmpVersion);
                        }
                        rowIndex++;
                    }
                }
            }
            catch (SNMPWriteException)
            {
                ret = SNMP_RESULT.ERROR;
            }
            return ret;
        }

        // ポートフォワード削除設定
        public SNMP_RESULT deleteAllPortFoward(IPAddress agent_addr, ApItem targetAp)
        {
            // Single write of 1 to the port forward delete-all OID.
            SNMP_RESULT ret = SNMP_RESULT.SUCCESS;
            try
            {
                writeSnmp(agent_addr, SytemexOid.PORT_FOWARD_DELETEALL, 1, targetAp.SnmpVersion);
            }
            catch (SNMPWriteException)
            {
                ret = SNMP_RESULT.ERROR;
            }
            return ret;
        }

        // 無線詳細設定
        public SNMP_RESULT setWirelessDetail(IPAddress agent_addr, SsidItem.Frequency freq, WirelessDetailParameter detail, ApItem targetAp)
        {
            // The band suffix is ".4", ".3" or ".2" as in setNumberOfSsid. Another band leaves
            // suffix empty, and the bare OIDs are written.
            SNMP_RESULT ret = SNMP_RESULT.SUCCESS;
            string suffix = string.Empty;
            if (freq == SsidItem.Frequency.FREQUENCY_2)
            {
                suffix = ".4";
            }
            else if (freq == SsidItem.Frequency.FREQUENCY_5)
            {
                suffix = ".3";
            }
            else if(freq == SsidItem.Frequency.FREQUENCY_6)
            {
                suffix = ".2";
            }

            try
            {
                // TX power is written first and in every case. Each later setting depends on a
                // support flag on targetAp.
                writeSnmp(agent_addr, SytemexOid.WIRELESSMODE_AUTOCHANNELTXPOWE + suffix, (int)detail.TxPowerLevel, targetAp.SnmpVersion);
                if (targetAp.IsAirtimeFairnessSupport)
                {
                    writeSnmp(agent_addr, SytemexOid.WIRELESSMODE_DETAIL_AIRTIME_FAIRNESS + suffix, (int)detail.AirtimeFairnessType, targetAp.SnmpVersion);
                    if (detail.AirtimeFairnessType == WirelessDetailParameter.AirtimeFairness.Static)
                    {
                        // Static fairness rates are keyed by map key with no band suffix: RATE +
                        // ".key".
                        foreach (KeyValuePair<int, int> pair in detail.FairnessSharedRateMap)
                        {
                            writeSnmp(agent_addr, SytemexOid.WIRELESSMODE_DETAIL_AIRTIME_FAIRNESS_RATE + "." + pair.Key.ToString(), pair.Value, targetAp.SnmpVersion);
                        }
                    }
                }
                if (targetAp.IsMultiUnicastConversionSupport)
                {
                    writeSnmp(agent_addr, SytemexOid.WIRELESSMODE_DETAIL_MULTI_UNICAST_CONV + suffix, Mib.FlagToMib(detail.MultiUnicastConversion), targetAp.SnmpVersion);
                }
                if (targetAp.IsAnthennaSupport)
                {
                    writeSnmp(agent_addr, SytemexOid.WIRELESSMODE_DETAIL_SWITCH_ANTHENNA + suffix, (int)detail.SwitchAnthennaType, targetAp.SnmpVersion);
                }
                // The 802.11k, v and r flags are written only when fast roaming is enabled.
                // Turning fast roaming off leaves their device values as they were.
                if (targetAp.IsFastRoamingSupport)
                {
                    writeSnmp(agent_addr, SytemexOid.WIRELESSMODE_DETAIL_FAST_ROAMING + suffix, Mib.FlagToMib(detail.FastRoaming), targetAp.SnmpVersion);
                    if (detail.FastRoaming == ApItem.FunctionEnabled.ENABLED)
                    {
                        if (targetAp.Is80211kSupport)
                        {
                            writeSnmp(agent_addr, SytemexOid.WIRELESSMODE_DETAIL_80211K + suffix, Mib.FlagToMib(detail.Enable80211k), targetAp.SnmpVersion);
                        }
                        if (targetAp.Is80211vSupport)
                        {
                            writeSnmp(agent_addr, SytemexOid.WIRELESSMODE_DETAIL_80211V + suffix, Mib.FlagToMib(detail.Enable80211v), targetAp.SnmpVersion);
                        }
                        if (targetAp.Is80211rSupport)
                        {
                            writeSnmp(agent_addr, SytemexOid.WIRELESSMODE_DETAIL_80211R + suffix, Mib.FlagToMib(detail.Enable80211r), targetAp.SnmpVersion);
                        }
                    }
                }
            }
            catch (SNMPWriteException)
            {
                ret = SNMP_RESULT.ERROR;
            }
            return ret;
        }

        // 定時再起動設定
        public SNMP_RESULT setRebootScheduleSetting(IPAddress agent_addr, RebootScheduleParameter schedule, ApItem targetAp)
        {
            // The enable flag and the schedule rows are written independently. Rows are updated
            // even when the schedule is disabled.
            SNMP_RESULT ret = SNMP_RESULT.SUCCESS;
            try
            {
                writeSnmp(agent_addr, SytemexOid.REBOOT_SCHEDULE_ENABLE, Mib.FlagToMib(schedule.Enabled), targetAp.SnmpVersion);
                // An empty list calls delete-all. Otherwise rows beyond the new count are deleted
                // before rows 1 to n are rewritten, with the known count taken from
                // targetAp.RebootSchedule.
                if (schedule.SucheduledItemList.Count == 0)
                {
                    // 0件設定時は全削除呼出し
                    if (deleteAllRebootSchedules(agent_addr, targetAp) != SNMP_RESULT.SUCCESS)
                    {
                        throw new SNMPWriteException();
                    }
                }
                else
                {
                    // 設定レコード数が少ない場合、事前にデータ削除
                    for (int i = schedule.SucheduledItemList.Count + 1; i <= targetAp.RebootSchedule.SucheduledItemList.Count; i++)
                    {
                        writeSnmp(agent_addr, SytemexOid.REBOOT_SCHEDULE_DELETE + i.ToString(), 1, targetAp.SnmpVersion);
                    }
                    int rowIndex = 1;
                    foreach (RebootScheduleParameter.SucheduledItem item in schedule.SucheduledItemList)
                    {
                        string days_oid = SytemexOid.REBOOT_SCHEDULE_DAYS + rowIndex.ToString();
                        string time_oid = SytemexOid.REBOOT_SCHEDULE_TIME + rowIndex.ToString();
                        // The day mask becomes an eight-digit binary string. Example: 5 gives
                        // "00000101". PadLeft only pads, so a value above 255 yields more than
                        // eight digits.
                        string bits = Convert.ToString(item.DayOfWeek, 2).PadLeft(8, '0');
                        writeSnmp(agent_addr, days_oid, bits, targetAp.SnmpVersion);
                        writeSnmp(agent_addr, time_oid, item.RebootTime, targetAp.SnmpVersion);
                        rowIndex++;
                    }
                }
            }
            catch (SNMPWriteException)
            {
                ret = SNMP_RESULT.ERROR;
            }
            return ret;
        }

        // 定時再起動設定削除
        public SNMP_RESULT deleteAllRebootSchedules(IPAddress agent_addr, ApItem targetAp)
        {
            SNMP_RESULT ret = SNMP_RESULT.SUCCESS;
            try
            {
                writeSnmp(agent_addr, SytemexOid.REBOOT_SCHEDULE_DELETEALL, 1, targetAp.SnmpVersion);
            }
            catch (SNMPWriteException)
            {
                ret = SNMP_RESULT.ERROR;
            }
            return ret;
        }

        // 設定管理設定
        public SNMP_RESULT setAdminLinkSetting(IPAddress agent_addr, AdminLinkParameter param, ApItem targetAp)
        {
            // The two top-level flags are written in every case. Proxy details follow only when
            // the proxy is used, and upload permissions only when remote control is permitted.
            SNMP_RESULT ret = SNMP_RESULT.SUCCESS;
            try
            {
                writeSnmp(agent_addr, SytemexOid.ADMIN_LINK_ENABLE, Mib.FlagToMib(param.Enabled), targetAp.SnmpVersion);
                writeSnmp(agent_addr, SytemexOid.ADMIN_LINK_PROXYSERVER_USED, Mib.FlagToMib(param.ProxyServerUsed), targetAp.SnmpVersion);
                if (param.ProxyServerUsed == ApItem.FunctionEnabled.ENABLED)
                {
                    writeSnmp(agent_addr, SytemexOid.ADMIN_LINK_PROXYSERVER_ADDRESS, IPAddress.Parse(param.ProxyServerAddress), targetAp.SnmpVersion);
                    writeSnmp(agent_addr, SytemexOid.ADMIN_LINK_PROXYSERVER_PORT, param.ProxyServerPort, targetAp.SnmpVersion);
                    writeSnmp(agent_addr, SytemexOid.ADMIN_LINK_PROXYSERVER_USER, param.ProxyServerUser, targetAp.SnmpVersion);
                    writeSnmp(agent_addr, SytemexOid.ADMIN_LINK_PROXYSERVER_PASSWORD, param.ProxyServerPassword, targetAp.SnmpVersion);
                }
                writeSnmp(agent_addr, SytemexOid.ADMIN_LINK_REMOTECONTROL, Mib.FlagToMib(param.RemoteControlPermission), targetAp.SnmpVersion);
                if (param.RemoteControlPermission == ApItem.FunctionEnabled.ENABLED)
                {
                    writeSnmp(agent_addr, SytemexOid.ADMIN_LINK_CONFIGFILE_UPLOAD, Mib.FlagToMib(param.ConfigFileUploadPermission), targetAp.SnmpVersion);
                    writeSnmp(agent_addr, SytemexOid.ADMIN_LINK_LOGFILE_UPLOAD, Mib.FlagToMib(param.LogFileUploadPermission), targetAp.SnmpVersion);
                    writeSnmp(agent_addr, SytemexOid.ADMIN_LINK_CLIENTFILE_UPLOAD, Mib.FlagToMib(param.ClientFileUploadPermission), targetAp.SnmpVersion);
                    if (param.ClientFileUploadPermission == ApItem.FunctionEnabled.ENABLED)
                    {
                        // The automatic upload interval is written only when client file upload is
                        // permitted.
                        writeSnmp(agent_addr, SytemexOid.ADMIN_LINK_AUTO_UPLOAD_INTERVAL, (int)param.Interval, targetAp.SnmpVersion);
                    }
                }
            }
            catch (SNMPWriteException)
            {
                ret = SNMP_RESULT.ERROR;
            }
            return ret;
        }

        // 初期化設定
        public SNMP_RESULT setFirmwareInitialize(IPAddress agent_addr, ApItem.InitializationMethod method, ApItem targetAp)
        {
            // The enum value of method is written as is. Its result is the only write this method
            // makes.
            SNMP_RESULT ret = SNMP_RESULT.SUCCESS;
            try
            {
                writeSnmp(agent_addr, SytemexOid.OID_FW_INITIALIZE, (int)method, targetAp.SnmpVersion);
            }
            catch (SNMPWriteException)
            {
                ret = SNMP_RESULT.ERROR;
            }
            return ret;
        }

        // ファームウェア自動アップデート設定
        public SNMP_RESULT setFwAutoUpdateSetting(IPAddress agent_addr, FWAutoUpdateParameter param, ApItem targetAp)
        {
            // Both values are written in every case, the update time even when automatic update is
            // off.
            SNMP_RESULT ret = SNMP_RESULT.SUCCESS;
            try
            {
                writeSnmp(agent_addr, SytemexOid.FIRMWARE_AUTO_UPDATE, Mib.FlagToMib(param.Enabled), targetAp.SnmpVersion);
                writeSnmp(agent_addr, SytemexOid.FIRMWARE_UPDATE_TIME, param.UpdateTime, targetAp.SnmpVersion);
            }
            catch (SNMPWriteException)
            {
                ret = SNMP_RESULT.ERROR;
            }
            return ret;
        }

        // ファームウェア最新バージョン確認設定
        public SNMP_RESULT fwCheckLatestVersion(IPAddress agent_addr, ApItem targetAp)
        {
            // A one-shot trigger: writing 1 starts the check on the device.
            SNMP_RESULT ret = SNMP_RESULT.SUCCESS;
            try
            {
                writeSnmp(agent_addr, SytemexOid.FIRMWARE_CHECK_LATEST_VERSION, 1, targetAp.SnmpVersion);
            }
            catch (SNMPWriteException)
            {
                ret = SNMP_RESULT.ERROR;
            }
            return ret;
        }

        // ファームウェアすぐに更新設定
        public SNMP_RESULT fwUpdateNow(IPAddress agent_addr, ApItem targetAp)
        {
            // A one-shot trigger, like fwCheckLatestVersion.
            SNMP_RESULT ret = SNMP_RESULT.SUCCESS;
            try
            {
                writeSnmp(agent_addr, SytemexOid.FIRMWARE_UPDATE_NOW, 1, targetAp.SnmpVersion);
            }
            catch (SNMPWriteException)
            {
                ret = SNMP_RESULT.ERROR;
            }
            return ret;
        }

        // 次世代無線機能設定
        public SNMP_RESULT setMLOSetting(IPAddress agent_addr, MLOParameter param, ApItem targetAp)
        {
            // When enabled, it writes the SSID and interface, then the optional separator and load
            // balancing, then auth, encryption, keys and additional auth. When disabled, only the
            // flag is written.
            SNMP_RESULT ret = SNMP_RESULT.SUCCESS;
            try
            {
                writeSnmp(agent_addr, SytemexOid.MLO_FUNCTIONALITY, Mib.FlagToMib(param.Enabled), targetAp.SnmpVersion);
                if (param.Enabled == ApItem.FunctionEnabled.ENABLED)
                {
                    writeSnmp(agent_addr, SytemexOid.MLO_SSID, param.SSID, targetAp.SnmpVersion);
                    writeSnmp(agent_addr, SytemexOid.MLO_INTERFACE, (int)param.Interface, targetAp.SnmpVersion);
                    writeSnmp(agent_addr, SytemexOid.MLO_VLANID, param.VLAN, targetAp.SnmpVersion);
                    // Broadcast enabled writes 2 and disabled writes 1, the same mapping as
                    // setSsidItem.
                    writeSnmp(agent_addr, SytemexOid.MLO_BROADCASTSSID, param.BroadcastSSID == ApItem.FunctionEnabled.ENABLED ? 2 : 1, targetAp.SnmpVersion);
                    if (targetAp.IsSeparatorEditSupport)
                    {
                        if ((int)param.Separator > 0)
                        {
                            writeSnmp(agent_addr, SytemexOid.MLO_SEPARATOR, (int)param.Separator, targetAp.SnmpVersion);
                        }
                    }
                    if (targetAp.IsSSIDLoadBalancingSupport)
                    {
                        if (param.LoadBalancing > 0)
                        {
                            writeSnmp(agent_addr, SytemexOid.MLO_LOADBALANCING, param.LoadBalancing, targetAp.SnmpVersion);
                        }
                    }
                    // Auth goes through MLOParameter.EnumToMib. Encryption is sent as its raw enum
                    // value.
                    writeSnmp(agent_addr, SytemexOid.MLO_AUTH, MLOParameter.EnumToMib(param.Auth), targetAp.SnmpVersion);
                    writeSnmp(agent_addr, SytemexOid.MLO_ENCRYPTION, (int)param.Enc, targetAp.SnmpVersion);

                    if (targetAp.IsWPAKeyRenewIntervalSupport && param.KeyInterval >= 0)
                    {
                        writeSnmp(agent_addr, SytemexOid.MLO_KEYINTERVAL, param.KeyInterval, targetAp.SnmpVersion);
                    }

                    // The key type and key are sent only for auth modes that IsUsePSK accepts.
                    if (MLOParameter.IsUsePSK(param.Auth))
                    {
                        writeSnmp(agent_addr, SytemexOid.MLO_PRESHAREDKEYTYPE, (int)param.KeyType, targetAp.SnmpVersion);
                        writeSnmp(agent_addr, SytemexOid.MLO_PRESHAREDKEY, param.PresharedKey, targetAp.SnmpVersion);
                    }
                    writeSnmp(agent_addr, SytemexOid.MLO_ADDITIONALAUTH, (int)param.AdditionalAuth, targetAp.SnmpVersion);
                    // The filter index follows the same three "_2" values as in setSsidItem, but
                    // here with no positive-value test.
                    if (param.AdditionalAuth == SsidItem.AdditionalAuth.MAC_FILTER_2 ||
                        param.AdditionalAuth == SsidItem.AdditionalAuth.MAC_FILTER_DENY_2 ||
                        param.AdditionalAuth == SsidItem.AdditionalAuth.MAC_FILTER_AND_RADIUS_2)
                    {
                        writeSnmp(agent_addr, SytemexOid.MLO_MACADDRESSFILTER, param.MacAddressFilter, targetAp.SnmpVersion);
                    }
                    // MAC RADIUS settings are written for MAC_RADIUS and MAC_FILTER_AND_RADIUS_2
                    // only. Plain MAC_FILTER_AND_RADIUS does not reach this block.
                    if (param.AdditionalAuth == SsidItem.AdditionalAuth.MAC_RADIUS ||
                        param.AdditionalAuth == SsidItem.AdditionalAuth.MAC_FILTER_AND_RADIUS_2)
                    {
                        writeSnmp(agent_addr, SytemexOid.MLO_MACRADIUSTYPE, (int)param.MacRadiusType, targetAp.SnmpVersion);
                        if (param.MacRadiusType == SsidItem.MacRadiusType.PASSWORD)
                        {
                            writeSnmp(agent_addr, SytemexOid.MLO_MACRADIUSPASSWORD, param.MacRadiusPassword, targetAp.SnmpVersion);
                        }
                    }
                }
            }
            catch (SNMPWriteException)
            {
                ret = SNMP_RESULT.ERROR;
            }
            return ret;
        }

        // WDS設定
        public SNMP_RESULT setWDSSetting(IPAddress agent_addr, SsidItem.Frequency freq, WDSParameter param, ApItem targetAp)
        {
            // The suffix comes from the band: ".35", ".43", ".51" or ".81" for MLO. Any other band
            // leaves it empty. Map entries put their key before the suffix, for example WDS_MAC +
            // ".1" + ".43".
            SNMP_RESULT ret = SNMP_RESULT.SUCCESS;
            string suffix = string.Empty;
            if (freq == SsidItem.Frequency.FREQUENCY_2)
            {
                suffix = ".35";
            }
            else if (freq == SsidItem.Frequency.FREQUENCY_5)
            {
                suffix = ".43";
            }
            else if (freq == SsidItem.Frequency.FREQUENCY_6)
            {
                suffix = ".51";
            }
            else if (freq == SsidItem.Frequency.FREQUENCY_MLO)
            {
                suffix = ".81";
            }


            try
            {
                writeSnmp(agent_addr, SytemexOid.WDS_FUNCTIONALITY + suffix, (int)param.Functionality, targetAp.SnmpVersion);
                if (targetAp.IsMLOSupport)
                {
                    // On MLO-capable APs, Mode is sent as an eight-digit binary string, and its
                    // bits choose the MAC maps. Bit 2 writes the AP MAC map and bit 1 the station
                    // MAC map. Example: Mode 3 gives "00000011" and writes both. Mode 2 writes
                    // only the AP map.
                    string modes = Convert.ToString(param.Mode, 2).PadLeft(8, '0');
                    writeSnmp(agent_addr, SytemexOid.WDS_MODE + suffix, modes, targetAp.SnmpVersion);
                    if (freq == SsidItem.Frequency.FREQUENCY_MLO)
                    {
                        writeSnmp(agent_addr, SytemexOid.WDS_INTERFACE + suffix, (int)param.Interface, targetAp.SnmpVersion);
                    }
                    if ((param.Mode & 2) == 0x2)
                    {
                        foreach (KeyValuePair<int, string> pair in param.MACAddressMap)
                        {
                            writeSnmp(agent_addr, SytemexOid.WDS_MAC + string.Format(".{0}", pair.Key) + suffix, pair.Value, targetAp.SnmpVersion);
                        }
                    }
                    if ((param.Mode & 1) == 0x1)
                    {
                        foreach (KeyValuePair<int, string> pair in param.StaMACAddressMap)
                        {
                            writeSnmp(agent_addr, SytemexOid.WDS_STAMAC + string.Format(".{0}", pair.Key) + suffix, pair.Value, targetAp.SnmpVersion);
                        }
                    }
                }
                else
                {
                    // Without MLO support there is no mode, interface or station map: only the AP
                    // MAC map is written.
                    foreach (KeyValuePair<int, string> pair in param.MACAddressMap)
                    {
                        writeSnmp(agent_addr, SytemexOid.WDS_MAC + string.Format(".{0}", pair.Key) + suffix, pair.Value, targetAp.SnmpVersion);
                    }
                }
                // The VLAN ID is written only in UntaggedPort mode.
                writeSnmp(agent_addr, SytemexOid.WDS_VLANMODE + suffix, (int)param.VLAN, targetAp.SnmpVersion);
                if (param.VLAN == WDSParameter.VLANMode.UntaggedPort)
                {
                    writeSnmp(agent_addr, SytemexOid.WDS_VLANID + suffix, param.VLANID, targetAp.SnmpVersion);
                }
                if (targetAp.IsMLOSupport)
                {
                    writeSnmp(agent_addr, SytemexOid.WDS_AUTHTYPE + suffix, WDSParameter.EnumToMib(param.Auth), targetAp.SnmpVersion);
                }
                writeSnmp(agent_addr, SytemexOid.WDS_ENCRYPTION + suffix, (int)param.Enc, targetAp.SnmpVersion);
                // The pre-shared key is sent only for AES and TKIPAESMixed, so other encryption
                // types leave the stored key.
                if (param.Enc == WDSParameter.WDSEncryption.AES || param.Enc == WDSParameter.WDSEncryption.TKIPAESMixed)
                {
                    writeSnmp(agent_addr, SytemexOid.WDS_PRESHAREDKEY + suffix, param.PresharedKey, targetAp.SnmpVersion);
                }
            }
            catch (SNMPWriteException)
            {
                ret = SNMP_RESULT.ERROR;
            }
            return ret;
        }
        // 初期設定
        public SNMP_RESULT setInitialSetting(IPAddress agent_addr, ApItem ap, string set, string get, ApItem targetAp)
        {
            // Order: login name and password, then the SNMP version, then community names when the
            // new version is V1V2C. Every step talks to the device through targetAp.SnmpVersion.
            SNMP_RESULT ret = SNMP_RESULT.SUCCESS;
            try
            {
                if (setSnmpString(agent_addr, SytemexOid.LOGIN_USERNAME, ap.LoginUsername, targetAp.SnmpVersion) == null)
                {
                    throw new SNMPWriteException();
                }
                if (setSnmpString(agent_addr, SytemexOid.LOGIN_PASSWORD, ap.LoginPassword, targetAp.SnmpVersion) == null)
                {
                    throw new SNMPWriteException();
                }
                // setSnmpVersion catches its own write failures and returns ERROR, so the result
                // is checked and turned into the shared exception.
                ret = setSnmpVersion(agent_addr, ap, targetAp);
                if (ret != SNMP_RESULT.SUCCESS)
                {
                    throw new SNMPWriteException();
                }
                // By this point setSnmpVersion has called Copy on targetAp.SnmpVersion with ap's
                // settings, so the community names go out with whatever parameters it holds after
                // that call.
                if (ap.SnmpVersion.VersionCode == SnmpVersionParameter.Version.V1V2C)
                {
                    ret = setApCommunityName(agent_addr, set, get, targetAp.SnmpVersion);
                    if (ret != SNMP_RESULT.SUCCESS)
                    {
                        throw new SNMPWriteException();
                    }
                }
            }
            catch (SNMPWriteException)
            {
                ret = SNMP_RESULT.ERROR;
            }
            return ret;
        }

        /**
        機能　　：SetRequest を実行してIPAddress型の結果値を戻す
        引数１　：IPAddress agent_addr   SNMPを使用する対象機器のIPアドレス
        引数２　：string    oid       アクセス先OID
        引数３　：IPAddress ipAddress アクセスする値
        引数４　：int       timeout   応答待ち時間（秒）
        戻り値　：(IPAddress) アクセス結果。失敗時はnullを戻す
        引　継　：　(会社名)　(氏名)　(年月日)　(備考)
        仕　様　：
    */
        public IPAddress setSnmpIPAddress(IPAddress agent_addr, string oid, IPAddress ipAddress, SnmpVersionParameter sp, int timeout = 10)
        {
            // timeout is in seconds. setSnmpData multiplies it by 1000, so the default 10 waits
            // 10000 ms for each attempt.
            SnmpData data = new SnmpData(agent_addr, oid, ipAddress);
            if (setSnmpData(data, timeout, sp) == SNMP_RESULT.SUCCESS)
            {
                // The address returned is the one sent, because setSnmpData records only result
                // and err in data, not values from the reply.
                return data.ipAddress;
            }
            return null;
        }

        /**
        機能　　：GetRequest を実行してint型の結果値を戻す
        引数１　：IPAddress agent_addr   SNMPを使用する対象機器のIPアドレス
        引数２　：string    oid       アクセス先OID
        戻り値　：(int) アクセス結果。失敗時は-1を戻す
        引　継　：　(会社名)　(氏名)　(年月日)　(備考)
        仕　様　：
    */
        public int getSnmpInteger(IPAddress agent_addr, string oid, SnmpVersionParameter sp)
        {
            // Returns int32, which getSnmpData fills only for INTEGER replies.
            SnmpData data = new SnmpData(agent_addr, oid);
            if (getSnmpData(data, sp) == SNMP_RESULT.SUCCESS)
            {
                return data.int32;
            }
            // -1 also stands for failure, so an agent value of -1 cannot be told apart from an
            // error.
            return -1;
        }
        /**
        機能　　：SetRequest を実行してint型の結果値を戻す
        引数１　：IPAddress agent_addr   SNMPを使用する対象機器のIPアドレス
        引数２　：string    oid       アクセス先OID
        引数３　：int       value     アクセスする値
        戻り値　：(int型) アクセス結果。失敗時は-1を戻す
        引　継　：　(会社名)　(氏名)　(年月日)　(備考)
        仕　様　：
    */
        public int setSnmpInteger(IPAddress agent_addr, string oid, int value, SnmpVersionParameter sp)
        {
            // On success the written value comes back. Example: writing 2 returns 2. Writing 0
            // returns 0, which callers testing "<= 0" treat as failure.
            SnmpData data = new SnmpData(agent_addr, oid, value);
            if (setSnmpData(data, sp) == SNMP_RESULT.SUCCESS)
            {
                return data.int32;
            }
            return -1;
        }

        /// <summary>
        /// The address is parsed with IPAddress.Parse, and a malformed string throws
        /// FormatException to the caller.
        /// </summary>
        public int setSnmpInteger(string agent_addr, string oid, int value, SnmpVersionParameter sp)
        {
            SnmpData data = new SnmpData(IPAddress.Parse(agent_addr), oid, value);
            if (setSnmpData(data, sp) == SNMP_RESULT.SUCCESS)
            {
                return data.int32;
            }
            return -1;
        }

        /**
        機能　　：SetRequest を実行してint型の結果値を戻す
        引数１　：IPAddress agent_addr   SNMPを使用する対象機器のIPアドレス
        引数２　：string[]  oid       アクセス先OID
        引数３　：int[]     value     アクセスする値
        戻り値　：(int型) アクセス結果。失敗時は-1を戻す
        引　継　：　(会社名)　(氏名)　(年月日)　(備考)
        仕　様　：
    */
        public int setSnmpIntegers(IPAddress agent_addr, string[] oid, int[] value, SnmpVersionParameter sp)
        {
            // All pairs go in one Set PDU through the array setSnmpData. value needs at least as
            // many entries as oid, or the loop throws IndexOutOfRangeException.
            int count = oid.Length;
            if (count == 0)
            {
                return -1;
            }
            SnmpData[] data = new SnmpData[count];
            for (int i = 0; i < count; i++)
            {
                data[i] = new SnmpData(agent_addr, oid[i], value[i]);
            }
            // On success the count of OIDs comes back, not any value.
            if (setSnmpData(agent_addr, data, sp) == SNMP_RESULT.SUCCESS)
            {
                return count;
            }
            return -1;
        }

        /**
        機能　　：SetRequest を実行してint型の結果値を戻す
        引数１　：IPAddress agent_addr   SNMPを使用する対象機器のIPアドレス
        引数２　：string[]  oid       アクセス先OID
        引数３　：int[]     value     アクセスする値
        戻り値　：(int型) アクセス結果。失敗時は-1を戻す
        引　継　：　(会社名)　(氏名)　(年月日)　(備考)
        仕　様　：
    */
        public int setSnmpIntegers(IPAddress agent_addr, string[] oid, int[] value, string key, SnmpVersionParameter sp)
        {
            // The first count - 1 OIDs take integers from value, and the last OID takes key as a
            // string. Example: the WEP case passes 4 OIDs, 3 integers and the key. With one OID,
            // only the key is sent.
            int count = oid.Length;
            if (count == 0)
            {
                return -1;
            }
            SnmpData[] data = new SnmpData[count];
            for (int i = 0; i < count - 1; i++)
            {
                data[i] = new SnmpData(agent_addr, oid[i], value[i]);
            }
            data[count - 1] = new SnmpData(agent_addr, oid[count - 1], key);
            if (setSnmpData(agent_addr, data, sp) == SNMP_RESULT.SUCCESS)
            {
                return count;
            }
            return -1;
        }

        /**
        機能　　：GetRequest を実行してstring型の結果値を戻す
        引数１　：IPAddress agent_addr   SNMPを使用する対象機器のIPアドレス
        引数２　：string    oid       アクセス先OID
        戻り値　：(string) アクセス結果。失敗時はnullを戻す
        引　継　：　(会社名)　(氏名)　(年月日)　(備考)
        仕　様　：
    */
        public string getSnmpString(IPAddress agent_addr, string oid, SnmpVersionParameter sp)
        {
            // Returns str, which getSnmpData fills only for non-INTEGER replies.
            SnmpData data = new SnmpData(agent_addr, oid);
            if (getSnmpData(data, sp) == SNMP_RESULT.SUCCESS)
            {
                return data.str;
            }
            return null;
        }

        /**
        機能　　：SetRequest を実行してstring型の結果値を戻す
        引数１　：IPAddress agent_addr   SNMPを使用する対象機器のIPアドレス
        引数２　：string    oid       アクセス先OID
        引数３　：string    value     アクセスする値
        戻り値　：(string) アクセス結果。失敗時はnullを戻す
        引　継　：　(会社名)　(氏名)　(年月日)　(備考)
        仕　様　：
    */
        public string setSnmpString(IPAddress agent_addr, string oid, string value, SnmpVersionParameter sp)
        {
            // Returns the string that was sent, or null on any failure.
            SnmpData data = new SnmpData(agent_addr, oid, value);
            if (setSnmpData(data, sp) == SNMP_RESULT.SUCCESS)
            {
                return data.str;
            }
            return null;
        }

        /**
        機能　　：SetRequest を実行してstring型の結果値を戻す
        引数１　：IPAddress agent_addr   SNMPを使用する対象機器のIPアドレス
        引数２　：string    oid       アクセス先OID
        引数３　：string    value     アクセスする値
        戻り値　：(string) アクセス結果。失敗時はnullを戻す
        引　継　：　(会社名)　(氏名)　(年月日)　(備考)
        仕　様　：タイムアウト設定可
    */
        public string setSnmpString(IPAddress agent_addr, string oid, string value,
            SnmpVersionParameter sp, int timeout)
        {
            // Same as the overload above, but with a timeout in seconds, which setSnmpData
            // converts to milliseconds.
            SnmpData data = new SnmpData(agent_addr, oid, value);
            if (setSnmpData(data, timeout, sp) == SNMP_RESULT.SUCCESS)
            {
                return data.str;
            }
            return null;
        }

        /**
        機能　　：SetRequest を実行してint型の結果値を戻す
        引数１　：IPAddress agent_addr   SNMPを使用する対象機器のIPアドレス
        引数２　：string[]  oid       アクセス先OID
        引数３　：string[]  value     アクセスする値
        戻り値　：(int型) アクセス結果。失敗時は-1を戻す
        引　継　：　(会社名)　(氏名)　(年月日)　(備考)
        仕　様　：
    */
        public int setSnmpStrings(IPAddress agent_addr, string[] oid, string[] value, SnmpVersionParameter sp)
        {
            // Sends every OID and string in one Set PDU. value must be at least as long as oid.
            int count = oid.Length;
            if (count == 0)
            {
                return -1;
            }
            SnmpData[] data = new SnmpData[count];
            for (int i = 0; i < count; i++)
            {
                data[i] = new SnmpData(agent_addr, oid[i], value[i]);
            }
            if (setSnmpData(agent_addr, data, sp) == SNMP_RESULT.SUCCESS)
            {
                return count;
            }
            return -1;
        }

        /**
        機能　　：GetRequest を実行して呼び出し元の引数に結果値を戻す
        引数　　：SnmpData data          情報を格納したSnmpDataクラス。
          含む要素：
     【入出力】 agent_ip         SNMPを使用する対象機器のIPアドレス
     【入力】   agent_port       アクセスに使用するポートNo.　（Default:161）
     【入力】   oid              アクセス先OID
     【出力】   err              エラー文字列
     【出力】   int32            int型取得結果
     【出力】   ipAddress        IPAddress型取得結果
     【出力】   str              string型取得結果
     【出力】   raw              byte[]型取得結果
     【出力】   result           アクセス結果
    戻り値　：(SNMP_RESULT) アクセス結果
    引　継　：　(会社名)　(氏名)　(年月日)　(備考)
    仕　様　：
    */
        public SNMP_RESULT getSnmpData(SnmpData data, SnmpVersionParameter sp)
        {
            // Performs one Get for data.oid. For INTEGER replies it fills data.int32, for any
            // other type data.str, and sets data.result and data.err to match the returned code.
            Pdu tp_pdu = null;
            // The V1V2C branch sends the Get as SNMP version 1 with the get community, while
            // setSnmpData and getSnmpOid use version 2c.
            if (sp.VersionCode == SnmpVersionParameter.Version.V1V2C)
            {
                AgentParameters param = new AgentParameters(new OctetString(this.getCommunityName));
                param.Version = SnmpVersion.Ver1;
                // 2000 ms per try. The last argument of UdpTarget is the retry count, here 1.
                UdpTarget target = new UdpTarget(data.agent_ip, Snmp.Instance.Port, SNMP_GET_TIMEOUT, 1);
                if (tp_pdu == null)
                {
                    tp_pdu = new Pdu(PduType.Get);
                }
                else
                {
                    tp_pdu.Reset();
                }
                tp_pdu.VbList.Add(data.oid);
                SnmpV1Packet result = null;
                try
                {
                    // If the reply is not a version 1 packet, the explicit cast throws
                    // InvalidCastException, which the catch below turns into the no-response path.
                    result = (SnmpV1Packet)target.Request(tp_pdu, param);
                }
                catch (Exception ex)
                {
                    // No answer within the timeout, or one that cannot be decoded: no response.
                    Console.WriteLine(string.Format("Request failed with exception: {0}", ex.Message));
                }
                tp_pdu = null;
                if (result != null)
                {
                    // Check if we received an SNMP error from the agent
                    if (result.Pdu.ErrorStatus != 0)
                    {
                        Console.WriteLine("Error in SNMP reply. Error {0} index {1} oid {2}",
                            result.Pdu.ErrorStatus,
                            result.Pdu.ErrorIndex,
                            data.oid);
                        data.result = SNMP_RESULT.ERROR;
                        data.err = "ErrorStatus: " + result.Pdu.ErrorStatus +
                            ", ErrorIndex: " + result.Pdu.ErrorIndex;
                        target.Close();
                        return SNMP_RESULT.ERROR;
                    }
                    else
                    {
                        Console.WriteLine("sysDescr({0}) ({1}): {2}",
                            result.Pdu.VbList[0].Oid.ToString(),
                            SnmpConstants.GetTypeName(result.Pdu.VbList[0].Value.Type),
                            result.Pdu.VbList[0].Value.ToString());
                        // INTEGER replies are parsed from their text into int32. Every other type,
                        // including strings, addresses and counters, is stored as its ToString
                        // text in str.
                        if (result.Pdu.VbList[0].Value.Type == AsnType.INTEGER)
                        {
                            data.type = typeof(int);
                            data.int32 = int.Parse(result.Pdu.VbList[0].Value.ToString());
                        }
                        else
                        {
                            data.type = typeof(string);
                            data.str = result.Pdu.VbList[0].Value.ToString();
                        }
                        data.result = SNMP_RESULT.SUCCESS;
                        data.err = "";
                        target.Close();
                        return SNMP_RESULT.SUCCESS;
                    }
                }
                else
                {
                    Console.WriteLine("No response received from SNMP agent.");
                    data.result = SNMP_RESULT.NO_RESPONSE;
                    data.err = "No response received from SNMP agent.";
                    target.Close();
                    return SNMP_RESULT.NO_RESPONSE;
                }
            }
            else
            {
                SecureAgentParameters param = new SecureAgentParameters();
                // Discovery runs on a target of its own on the same port, which is then closed and
                // replaced by the one for the request.
                UdpTarget target = new UdpTarget(data.agent_ip, Snmp.Instance.Port, SNMP_GET_TIMEOUT, 1);
                // SetSecretParameter receives the discovered parameters by ref before the second
                // target is built and the Get is sent.
                target.Discovery(param);
                Snmp.SetSecretParameter(sp, ref param);
                target.Close();
                target = new UdpTarget(data.agent_ip, Snmp.Instance.Port, SNMP_GET_TIMEOUT, 1);
                if (tp_pdu == null)
                {
                    tp_pdu = new Pdu(PduType.Get);
                }
                else
                {
                    tp_pdu.Reset();
                }
                tp_pdu.VbList.Add(data.oid);
                SnmpV3Packet result = null;
                try
                {
                    // A reply that is not a V3 packet throws InvalidCastException from the cast,
                    // and the catch turns it into NO_RESPONSE.
                    result = (SnmpV3Packet)target.Request(tp_pdu, param);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(string.Format("Request failed with exception: {0}", ex.Message));
                }

                if (result != null)
                {
                    // Check if we received an SNMP error from the agent
                    if (result.Pdu.ErrorStatus != 0)
                    {
                        Console.WriteLine("Error in SNMP reply. Error {0} index {1} oid {2}",
                            result.Pdu.ErrorStatus,
                            result.Pdu.ErrorIndex,
                            data.oid);
                        data.result = SNMP_RESULT.ERROR;
                        data.err = "ErrorStatus: " + result.Pdu.ErrorStatus +
                            ", ErrorIndex: " + result.Pdu.ErrorIndex;
                        target.Close();
                        return SNMP_RESULT.ERROR;
                    }
                    else
                    {
                        //バージョン違いでReport返却
                        if (result.Pdu.Type != PduType.Report)
                        {
                            Console.WriteLine("sysDescr({0}) ({1}): {2}",
                                result.Pdu.VbList[0].Oid.ToString(),
                                SnmpConstants.GetTypeName(result.Pdu.VbList[0].Value.Type),
                                result.Pdu.VbList[0].Value.ToString());
                            if (result.Pdu.VbList[0].Value.Type == AsnType.INTEGER)
                            {
                                data.type = typeof(int);
                                data.int32 = int.Parse(result.Pdu.VbList[0].Value.ToString());
                            }
                            else
                            {
                                data.type = typeof(string);
                                data.str = result.Pdu.VbList[0].Value.ToString();
                            }
                            data.result = SNMP_RESULT.SUCCESS;
                            data.err = "";
                            target.Close();
                            return SNMP_RESULT.SUCCESS;
                        }
                        else
                        {
                            // A Report PDU carries no requested value, so it is returned as ERROR,
                            // not as data.
                            Console.WriteLine("Report Response ... Version Error {0}", data.agent_ip.ToString());
                            data.result = SNMP_RESULT.ERROR;
                            data.err = "Report Response ... Version Error";
                            target.Close();
                            return SNMP_RESULT.ERROR;
                        }
                    }
                }
                else
                {
                    Console.WriteLine("No response received from SNMP agent.");
                    data.result = SNMP_RESULT.NO_RESPONSE;
                    data.err = "No response received from SNMP agent.";
                    target.Close();
                    return SNMP_RESULT.NO_RESPONSE;
                }
            }
        }

        /**
        機能　　：SetRequest を実行する
        引数　　：IPAddress agent_ip            SNMPを使用する対象機器のIPアドレス
        　　　　　SnmpData      data          情報を格納したSnmpDataクラス
    　　【入出力】SnmpData
        　　　　　　string err・・・エラー文字列
        　　　　　　int    int32・・int型取得結果
        　　　　　　string str・・・string型取得結果
        　　　　　　byte[] raw・・・byte型配列取得結果
    　　【出力】SnmpData
        　　　　　　SNMP_RESULT result ・・・アクセス結果
    戻り値　：(SNMP_RESULT) アクセス結果
    引　継　：　(会社名)　(氏名)　(年月日)　(備考)
    仕　様　：
    */
        public SNMP_RESULT setSnmpData(IPAddress agent_ip, SnmpData[] dataList, SnmpVersionParameter sp)
        {
            // Sends all entries of dataList in one Set PDU and, on success, marks as many entries
            // as the reply has varbinds. A null sp means default parameters.
            if (sp == null)
            {
                sp = new SnmpVersionParameter();
            }
            Pdu tp_pdu = null;
            if (sp.VersionCode == SnmpVersionParameter.Version.V1V2C)
            {
                // V1/V2c Sets use the set community as version 2c, 2000 ms per try with 10
                // retries.
                string community = this.setCommunityName;
                UdpTarget target = new UdpTarget(agent_ip, Snmp.Instance.Port, SNMP_SET_TIMEOUT, 10);
                if (tp_pdu == null)
                {
                    tp_pdu = new Pdu(PduType.Set);
                }
                else
                {
                    tp_pdu.Reset();
                }
                // Only string and int entries are added. This overload has no IPAddress case, so
                // such entries are left out of the PDU.
                foreach (SnmpData data in dataList)
                {
                    if (data.type == typeof(string))
                    {
                        tp_pdu.VbList.Add(new Oid(data.oid), new OctetString(data.str));
                    }
                    else if (data.type == typeof(int))
                    {
                        tp_pdu.VbList.Add(new Oid(data.oid), new Integer32(data.int32));
                    }
                }
                AgentParameters aparam = new AgentParameters(SnmpVersion.Ver2, new OctetString(community));

                SnmpV2Packet result = null;
                try
                {
                    // "as" gives null for a reply that is not a V2 packet, and that null takes the
                    // ERROR path below.
                    result = target.Request(tp_pdu, aparam) as SnmpV2Packet;
                    tp_pdu = null;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(string.Format("Request failed with exception: {0}", ex.Message));
                    target.Close();
                    return SNMP_RESULT.ERROR;
                }

                if (result == null)
                {
                    Console.WriteLine("Error in sending SNMP request.");
                    target.Close();
                    return SNMP_RESULT.ERROR;
                }
                if (result.Pdu.ErrorStatus != 0)
                {
                    Console.WriteLine(string.Format("SNMP agent returned ErrorStatus {0} on index {1}",
                        result.Pdu.ErrorStatus, result.Pdu.ErrorIndex));
                    target.Close();
                    return SNMP_RESULT.ERROR;
                }
                // Replies are matched to entries by position, so dataList[i] is marked for the
                // i-th varbind of the reply.
                int varBindCount = result.Pdu.VbCount;
                for (int i = 0; i < varBindCount; i++)
                {
                    Console.WriteLine(string.Format("Agent response oid: {0}",
                        result.Pdu[i].Oid.ToString()));
                    dataList[i].result = SNMP_RESULT.SUCCESS;
                    dataList[i].err = "";
                }
                target.Close();
                return SNMP_RESULT.SUCCESS;
            }
            else
            {
                SecureAgentParameters param = new SecureAgentParameters();
                // Discovery uses one retry. The request target built next uses ten retries, like
                // the V1/V2c path.
                UdpTarget target = new UdpTarget(agent_ip, Snmp.Instance.Port, SNMP_SET_TIMEOUT, 1);
                target.Discovery(param);
                Snmp.SetSecretParameter(sp, ref param);
                target.Close();
                target = new UdpTarget(agent_ip, Snmp.Instance.Port, SNMP_SET_TIMEOUT, 10);
                if (tp_pdu == null)
                {
                    tp_pdu = new Pdu(PduType.Set);
                }
                else
                {
                    tp_pdu.Reset();
                }
                foreach (SnmpData data in dataList)
                {
                    if (data.type == typeof(string))
                    {
                        tp_pdu.VbList.Add(new Oid(data.oid), new OctetString(data.str));
                    }
                    else if (data.type == typeof(int))
                    {
                        tp_pdu.VbList.Add(new Oid(data.oid), new Integer32(data.int32));
                    }
                }
                SnmpV3Packet result;
                try
                {
                    result = (SnmpV3Packet)target.Request(tp_pdu, param);
                    tp_pdu = null;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(string.Format("Request failed with exception: {0}", ex.Message));

                    target.Close();
                    return SNMP_RESULT.ERROR;
                }
                if (result == null)
                {
                    Console.WriteLine("Error in sending SNMP request.");
                    target.Close();
                    return SNMP_RESULT.ERROR;
                }
                if (result.Pdu.ErrorStatus != 0)
                {
                    Console.WriteLine(string.Format("SNMP agent returned ErrorStatus {0} on index {1}",
                        result.Pdu.ErrorStatus, result.Pdu.ErrorIndex));
                    target.Close();
                    return SNMP_RESULT.ERROR;
                }
                int varBindCount = result.Pdu.VbCount;
                for (int i = 0; i < varBindCount; i++)
                {
                    Console.WriteLine(string.Format("Agent response oid: {0}",
                        result.Pdu[i].Oid.ToString()));
                    dataList[i].result = SNMP_RESULT.SUCCESS;
                    dataList[i].err = "";
                }
                target.Close();
                return SNMP_RESULT.SUCCESS;
            }
        }

        /**
        機能　　：SetRequest を実行して呼び出し元の引数に結果値を戻す
        引数１　：IPAddress agent_ip            SNMPを使用する対象機器のIPアドレス
　 　　引数２　：SnmpData      [in, out]   情報を格納したSnmpDataクラス
                    【出入力】 agent_ip         SNMPを使用する対象機器のIPアドレス
                    【入力】   agent_port       アクセスに使用するポートNo.　（Default:161）
                    【入力】   oid              アクセス先OID
                    【出力】   result           アクセス結果
                        【疎通OK時】
                    【入力】   value・・・アクセスする値
                    【出力】   err              エラー文字列
                    【出力】   int32            int型取得結果
                    【出力】   ipAddress        IPAddress型取得結果
                    【出力】   str              string型取得結果
                    【出力】   raw              byte[]型取得結果
    　　【戻り値】
    　　　【今回使用する―】
    　　　　SNMP_RESULT ・・・アクセス結果 ※
    　　　　　※NO_RESPOND：無応答／ERROR：各種不調
    引　継　：　(会社名)　(氏名)　(年月日)　(備考)
　 */

        public SNMP_RESULT setSnmpData(SnmpData data, SnmpVersionParameter sp)
        {
            // Single-entry Set with the same steps as the array overload. In addition it supports
            // IPAddress values and writes the error text into data on every failure path.
            if (sp == null)
            {
                sp = new SnmpVersionParameter();
            }
            Pdu tp_pdu = null;
            if (sp.VersionCode == SnmpVersionParameter.Version.V1V2C)
            {
                string community = this.setCommunityName;
                // 2000 ms per try with 5 retries, half the retries of the array overload.
                UdpTarget target = new UdpTarget(data.agent_ip, Snmp.Instance.Port, SNMP_SET_TIMEOUT, 5);
                // SNMP packet
                if (tp_pdu == null)
                {
                    tp_pdu = new Pdu(PduType.Set);
                }
                else
                {
                    tp_pdu.Reset();
                }
                // A type other than string, int or IPAddress adds nothing, and the PDU is sent
                // empty.
                if (data.type == typeof(string))
                {
                    tp_pdu.VbList.Add(new Oid(data.oid), new OctetString(data.str));
                }
                else if (data.type == typeof(int))
                {
                    tp_pdu.VbList.Add(new Oid(data.oid), new Integer32(data.int32));
                }
                else if (data.type == typeof(IPAddress))
                {
                    tp_pdu.VbList.Add(new Oid(data.oid), new IpAddress(data.ipAddress));
                }

                // Make SNMP agent parameters based on our request
                AgentParameters aparam = new AgentParameters(SnmpVersion.Ver2, new OctetString(community));

                SnmpV2Packet result;
                try
                {
                    result = target.Request(tp_pdu, aparam) as SnmpV2Packet;
                    tp_pdu = null;
                }
                catch (Exception ex)
                {
                    // Unhandled exception
                    Console.WriteLine(string.Format("Request failed with exception: {0}", ex.Message));
                    data.result = SNMP_RESULT.ERROR;
                    data.err = "Request failed with exception: " + ex.Message;
                    target.Close();
                    return SNMP_RESULT.ERROR;
                }
                if (result == null)
                {
                    Console.WriteLine("Error in sending SNMP request.");
                    data.result = SNMP_RESULT.ERROR;
                    data.err = "Error in sending SNMP request.";
                    target.Close();
                    return SNMP_RESULT.ERROR;
                }
                // Check if we received an SNMP error from the agent
                if (result.Pdu.ErrorStatus != 0)
                {
                    Console.WriteLine(string.Format("SNMP agent returned ErrorStatus {0} on index {1}",
                        result.Pdu.ErrorStatus, result.Pdu.ErrorIndex));
                    data.result = SNMP_RESULT.ERROR;
                    data.err = "SNMP agent returned ErrorStatus " +
                        result.Pdu.ErrorStatus +
                        " on index " + result.Pdu.ErrorIndex;
                    target.Close();
                    return SNMP_RESULT.ERROR;
                }
                // The loop sets the same two fields on each varbind. The assignment after it also
                // marks success when the reply has no varbinds.
                int varBindCount = result.Pdu.VbCount;
                for (int i = 0; i < varBindCount; i++)
                {
                    Console.WriteLine(string.Format("Agent response oid: {0}",
                        result.Pdu[i].Oid.ToString()));
                    data.result = SNMP_RESULT.SUCCESS;
                    data.err = "";
                }
                data.result = SNMP_RESULT.SUCCESS;
                target.Close();
                return SNMP_RESULT.SUCCESS;
            }
            else
            {
                SecureAgentParameters param = new SecureAgentParameters();
                // Discovery uses one retry, and the request target after it uses five.
                UdpTarget target = new UdpTarget(data.agent_ip, Snmp.Instance.Port, SNMP_SET_TIMEOUT, 1);
                target.Discovery(param);

                Snmp.SetSecretParameter(sp, ref param);

                target.Close();
                target = new UdpTarget(data.agent_ip, Snmp.Instance.Port, SNMP_SET_TIMEOUT, 5);
                // SNMP packet
                if (tp_pdu == null)
                {
                    tp_pdu = new Pdu(PduType.Set);
                }
                else
                {
                    tp_pdu.Reset();
                }
                if (data.type == typeof(string))
                {
                    tp_pdu.VbList.Add(new Oid(data.oid), new OctetString(data.str));
                }
                else if (data.type == typeof(int))
                {
                    tp_pdu.VbList.Add(new Oid(data.oid), new Integer32(data.int32));
                }
                else if (data.type == typeof(IPAddress))
                {
                    tp_pdu.VbList.Add(new Oid(data.oid), new IpAddress(data.ipAddress));
                }

                SnmpV3Packet result;
                try
                {
                    result = (SnmpV3Packet)target.Request(tp_pdu, param);
                    tp_pdu = null;
                }
                catch (Exception ex)
                {
                    // Unhandled exception
                    Console.WriteLine(string.Format("Request failed with exception: {0}", ex.Message));
                    data.result = SNMP_RESULT.ERROR;
                    data.err = "Request failed with exception: " + ex.Message;
                    target.Close();
                    return SNMP_RESULT.ERROR;
                }
                if (result == null)
                {
                    Console.WriteLine("Error in sending SNMP request.");
                    data.result = SNMP_RESULT.ERROR;
                    data.err = "Error in sending SNMP request.";
                    target.Close();
                    return SNMP_RESULT.ERROR;
                }
                // Check if we received an SNMP error from the agent
                if (result.Pdu.ErrorStatus != 0)
                {
                    Console.WriteLine(string.Format("SNMP agent returned ErrorStatus {0} on index {1}",
                        result.Pdu.ErrorStatus, result.Pdu.ErrorIndex));
                    data.result = SNMP_RESULT.ERROR;
                    data.err = "SNMP agent returned ErrorStatus " +
                        result.Pdu.ErrorStatus +
                        " on index " + result.Pdu.ErrorIndex;
                    target.Close();
                    return SNMP_RESULT.ERROR;
                }
                int varBindCount = result.Pdu.VbCount;
                for (int i = 0; i < varBindCount; i++)
                {
                    Console.WriteLine(string.Format("Agent response oid: {0}",
                        result.Pdu[i].Oid.ToString()));
                    data.result = SNMP_RESULT.SUCCESS;
                    data.err = "";
                }
                data.result = SNMP_RESULT.SUCCESS;
                target.Close();
                return SNMP_RESULT.SUCCESS;
            }
        }

        /**
            	機能　　：SetRequest を実行して呼び出し元の引数に結果値を戻す
            	引数１　：IPAddress agent_ip            SNMPを使用する対象機器のIPアドレス
             　	引数２　：SnmpData      [in, out]   情報を格納したSnmpDataクラス
                            【出入力】 agent_ip         SNMPを使用する対象機器のIPアドレス
                            【入力】   agent_port       アクセスに使用するポートNo.　（Default:161）
                            【入力】   oid              アクセス先OID
                            【出力】   result           アクセス結果
                                【疎通OK時】
                            【入力】   value・・・アクセスする値
                            【出力】   err              エラー文字列
                            【出力】   int32            int型取得結果
                            【出力】   ipAddress        IPAddress型取得結果
                            【出力】   str              string型取得結果
                            【出力】   raw              byte[]型取得結果
            引数３　：int timeout           SNMPコマンドの発行後、応答を待つ時間。
			 */
        public SNMP_RESULT setSnmpData(SnmpData data, int timeout, SnmpVersionParameter sp)
        {
            // The same Set as the two-argument overload, but with timeout in seconds. Example: 10
            // gives 10000 ms for each of the 5 tries.
            if (sp == null)
            {
                sp = new SnmpVersionParameter();
            }
            Pdu tp_pdu = null;
            if (sp.VersionCode == SnmpVersionParameter.Version.V1V2C)
            {
                string community = this.setCommunityName;
                UdpTarget target = new UdpTarget(data.agent_ip, Snmp.Instance.Port, timeout * 1000, 5);
                // SNMP packet
                if (tp_pdu == null)
                {
                    tp_pdu = new Pdu(PduType.Set);
                }
                else
                {
                    tp_pdu.Reset();
                }
                if (data.type == typeof(string))
                {
                    tp_pdu.VbList.Add(new Oid(data.oid), new OctetString(data.str));
                }
                else if (data.type == typeof(int))
                {
                    tp_pdu.VbList.Add(new Oid(data.oid), new Integer32(data.int32));
                }
                else if (data.type == typeof(IPAddress))
                {
                    tp_pdu.VbList.Add(new Oid(data.oid), new IpAddress(data.ipAddress));
                }

                // Make SNMP agent parameters based on our request
                AgentParameters aparam = new AgentParameters(SnmpVersion.Ver2, new OctetString(community));

                SnmpV2Packet result;
                try
                {
                    result = target.Request(tp_pdu, aparam) as SnmpV2Packet;
                    tp_pdu = null;
                }
                catch (Exception ex)
                {
                    // Unhandled exception
                    Console.WriteLine(string.Format("Request failed with exception: {0}", ex.Message));
                    data.result = SNMP_RESULT.ERROR;
                    data.err = "Request failed with exception: " + ex.Message;
                    target.Close();
                    return SNMP_RESULT.ERROR;
                }

                if (result == null)
                {
                    Console.WriteLine("Error in sending SNMP request.");
                    data.result = SNMP_RESULT.ERROR;
                    data.err = "Error in sending SNMP request.";
                    target.Close();
                    return SNMP_RESULT.ERROR;
                }
                // Check if we received an SNMP error from the agent
                if (result.Pdu.ErrorStatus != 0)
                {
                    Console.WriteLine(string.Format("SNMP agent returned ErrorStatus {0} on index {1}",
                        result.Pdu.ErrorStatus, result.Pdu.ErrorIndex));
                    data.result = SNMP_RESULT.ERROR;
                    data.err = "SNMP agent returned ErrorStatus " +
                        result.Pdu.ErrorStatus +
                        " on index " + result.Pdu.ErrorIndex;
                    target.Close();
                    return SNMP_RESULT.ERROR;
                }
                int varBindCount = result.Pdu.VbCount;
                for (int i = 0; i < varBindCount; i++)
                {
                    Console.WriteLine(string.Format("Agent response oid: {0}",
                        result.Pdu[i].Oid.ToString()));
                    data.result = SNMP_RESULT.SUCCESS;
                    data.err = "";
                }
                data.result = SNMP_RESULT.SUCCESS;
                target.Close();
                return SNMP_RESULT.SUCCESS;
            }
            else
            {
                SecureAgentParameters param = new SecureAgentParameters();
                // Discovery waits the same converted timeout with one retry before the request
                // target is built.
                UdpTarget target = new UdpTarget(data.agent_ip, Snmp.Instance.Port, timeout * 1000, 1);
                target.Discovery(param);

                Snmp.SetSecretParameter(sp, ref param);

                target.Close();
                target = new UdpTarget(data.agent_ip, Snmp.Instance.Port, timeout * 1000, 5);
                // SNMP packet
                if (tp_pdu == null)
                {
                    tp_pdu = new Pdu(PduType.Set);
                }
                else
                {
                    tp_pdu.Reset();
                }
                if (data.type == typeof(string))
                {
                    tp_pdu.VbList.Add(new Oid(data.oid), new OctetString(data.str));
                }
                else if (data.type == typeof(int))
                {
                    tp_pdu.VbList.Add(new Oid(data.oid), new Integer32(data.int32));
                }
                else if (data.type == typeof(IPAddress))
                {
                    tp_pdu.VbList.Add(new Oid(data.oid), new IpAddress(data.ipAddress));
                }

                SnmpV3Packet result;
                try
                {
                    result = (SnmpV3Packet)target.Request(tp_pdu, param);
                    tp_pdu = null;
                }
                catch (Exception ex)
                {
                    // Unhandled exception
                    Console.WriteLine(string.Format("Request failed with exception: {0}", ex.Message));
                    data.result = SNMP_RESULT.ERROR;
                    data.err = "Request failed with exception: " + ex.Message;
                    target.Close();
                    return SNMP_RESULT.ERROR;
                }
                if (result == null)
                {
                    Console.WriteLine("Error in sending SNMP request.");
                    data.result = SNMP_RESULT.ERROR;
                    data.err = "Error in sending SNMP request.";
                    target.Close();
                    return SNMP_RESULT.ERROR;
                }
                // Check if we received an SNMP error from the agent
                if (result.Pdu.ErrorStatus != 0)
                {
                    Console.WriteLine(string.Format("SNMP agent returned ErrorStatus {0} on index {1}",
                        result.Pdu.ErrorStatus, result.Pdu.ErrorIndex));
                    data.result = SNMP_RESULT.ERROR;
                    data.err = "SNMP agent returned ErrorStatus " +
                        result.Pdu.ErrorStatus +
                        " on index " + result.Pdu.ErrorIndex;
                    target.Close();
                    return SNMP_RESULT.ERROR;
                }
                int varBindCount = result.Pdu.VbCount;
                for (int i = 0; i < varBindCount; i++)
                {
                    Console.WriteLine(string.Format("Agent response oid: {0}",
                        result.Pdu[i].Oid.ToString()));
                    data.result = SNMP_RESULT.SUCCESS;
                    data.err = "";
                }
                data.result = SNMP_RESULT.SUCCESS;
                target.Close();
                return SNMP_RESULT.SUCCESS;
            }
        }

        /**
        機能　　：oidの同一親項目のみを取得
        return value返却のみ
    */
        public SNMP_RESULT getSnmpOid(IPAddress agent_addr, string startOid, List<SnmpData> dataList, SnmpVersionParameter sp, bool nullExcept = false)
        {
            // Walks the subtree under startOid with GetBulk and appends each varbind inside it to
            // dataList. With nullExcept, empty text values are dropped. Returns ERROR on an agent
            // error status, otherwise SUCCESS, including after a partial walk.
            Pdu pdu = null;
            SNMP_RESULT res = SNMP_RESULT.SUCCESS;
            // The V1/V2c walk runs as version 2c with the get community, 2000 ms and one retry.
            // Exceptions from Request or the packet cast are not caught here and reach the caller.
            if (sp.VersionCode == SnmpVersionParameter.Version.V1V2C)
            {
                AgentParameters param = new AgentParameters(new OctetString(this.getCommunityName));
                param.Version = SnmpVersion.Ver2;
                UdpTarget target = new UdpTarget((IPAddress)new IpAddress(agent_addr), Snmp.Instance.Port, SNMP_GET_TIMEOUT, 1);
                Oid startOidParam = new Oid(startOid);
                Oid runOid = (Oid)startOidParam.Clone();
                if (pdu == null)
                {
                    pdu = new Pdu(PduType.GetBulk);
                }
                else
                {
                    pdu.Reset();
                }
                // Each request asks for up to five successors of runOid, so a table is read five
                // rows per round trip.
                pdu.NonRepeaters = 0;
                pdu.MaxRepetitions = 5;
                // The walk repeats until runOid is cleared: by an error, by endOfMibView, or by a
                // varbind outside the subtree.
                while (runOid != null)
                {
                    if (pdu.RequestId != 0)
                    {
                        pdu.RequestId += 1;
                    }
                    // Clear Oids from the Pdu.
                    pdu.VbList.Clear();
                    pdu.VbList.Add(runOid);
                    SnmpV2Packet result = (SnmpV2Packet)target.Request(pdu, param);
                    if (result != null)
                    {
                        // Check if we received an SNMP error from the agent
                        if (result.Pdu.ErrorStatus != 0)
                        {
                            Console.WriteLine("Error in SNMP reply. Error {0} index {1}",
                                result.Pdu.ErrorStatus, result.Pdu.ErrorIndex);
                            res = SNMP_RESULT.ERROR;
                            runOid = null;
                            break;
                        }
                        else
                        {
                            foreach (Vb v in result.Pdu.VbList)
                            {
                                // Example: start X and a reply of X.1, X.2, X.3 and Y.1. The three
                                // X entries are added with runOid advancing to X.3, then Y.1
                                // clears runOid and the walk ends after this packet.
                                if (startOidParam.IsRootOf(v.Oid))
                                {
                                    SnmpData data = null;
                                    if (v.Value.Type == AsnType.INTEGER)
                                    {
                                        data = new SnmpData(agent_addr, v.Oid.ToString(), int.Parse(v.Value.ToString()));
                                    }
                                    else
                                    {
                                        data = new SnmpData(agent_addr, v.Oid.ToString(), v.Value.ToString());
                                    }
                                    bool isNull = false;
                                    // Only an empty text value counts as empty. An INTEGER 0 is
                                    // kept.
                                    if (v.Value.ToString().CompareTo(string.Empty) == 0)
                                    {
                                        isNull = true;
                                    }
                                    if (nullExcept == false || (nullExcept == true && isNull == false))
                                    {
                                        dataList.Add(data);
                                    }
                                    if (v.Value.Type == SnmpConstants.SMI_ENDOFMIBVIEW)
                                    {
                                        runOid = null;
                                    }
                                    else
                                    {
                                        runOid = v.Oid;
                                    }
                                }
                                else
                                {
                                    runOid = null;
                                }
                            }
                        }
                    }
                    else
                    {
                        // A null reply leaves runOid as it was, so the next round asks for the
                        // same OID again.
                        Console.WriteLine("No response received from SNMP agent.");
                    }
                }
                target.Close();
                return res;
            }
            else
            {
                // The V3 walk repeats the discovery step of the other V3 paths, then runs the same
                // loop with the secure parameters.
                IpAddress agent_ip = new IpAddress(agent_addr);
                SecureAgentParameters param = new SecureAgentParameters();
                UdpTarget target = new UdpTarget((IPAddress)agent_ip, Snmp.Instance.Port, SNMP_GET_TIMEOUT, 1);
                target.Discovery(param);

                Snmp.SetSecretParameter(sp, ref param);

                target.Close();
                target = new UdpTarget((IPAddress)agent_ip, Snmp.Instance.Port, SNMP_GET_TIMEOUT, 1);
                Oid startOidParam = new Oid(startOid);
                Oid runOid = (Oid)startOidParam.Clone();
                if (pdu == null)
                {
                    pdu = new Pdu(PduType.GetBulk);
                }
                else
                {
                    pdu.Reset();
                }
                pdu.NonRepeaters = 0;
                pdu.MaxRepetitions = 5;
                while (runOid != null)
                {
                    if (pdu.RequestId != 0)
                    {
                        pdu.RequestId += 1;
                    }
                    // Clear Oids from the Pdu.
                    pdu.VbList.Clear();
                    pdu.VbList.Add(runOid);
                    // As in the V2c loop, exceptions from Request or the SnmpV3Packet cast reach
                    // the caller uncaught.
                    SnmpV3Packet result = (SnmpV3Packet)target.Request(pdu, param);
                    if (result != null)
                    {
                        // Check if we received an SNMP error from the agent
                        if (result.Pdu.ErrorStatus != 0)
                        {
                            Console.WriteLine("Error in SNMP reply. Error {0} index {1}",
                                result.Pdu.ErrorStatus, result.Pdu.ErrorIndex);
                            res = SNMP_RESULT.ERROR;
                            runOid = null;
                            break;
                        }
                        else
                        {
                            foreach (Vb v in result.Pdu.VbList)
                            {
                                if (startOidParam.IsRootOf(v.Oid))
                                {
                                    SnmpData data = null;
                                    if (v.Value.Type == AsnType.INTEGER)
                                    {
                                        data = new SnmpData(agent_addr, v.Oid.ToString(), int.Parse(v.Value.ToString()));
                                    }
                                    else
                                    {
                                        data = new SnmpData(agent_addr, v.Oid.ToString(), v.Value.ToString());
                                    }
                                    bool isNull = false;
                                    if (v.Value.ToString().CompareTo(string.Empty) == 0)
                                    {
                                        isNull = true;
                                    }
                                    if (nullExcept == false || (nullExcept == true && isNull == false))
                                    {
                                        dataList.Add(data);
                                    }
                                    if (v.Value.Type == SnmpConstants.SMI_ENDOFMIBVIEW)
                                    {
                                        runOid = null;
                                    }
                                    else
                                    {
                                        runOid = v.Oid;
                                    }
                                }
                                else
                                {
                                    runOid = null;
                                }
                            }
                        }
                    }
                    else
                    {
                        Console.WriteLine("No response received from SNMP agent.");
                    }
                }
                target.Close();
                return res;
            }
        }
    }
}
