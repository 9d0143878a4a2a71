/*
 * Describes a router configuration as a tree of plain settings objects. RouterParameter holds the
 * operation mode plus one object or list for each feature area: WAN, LAN, wired MAC filter lists,
 * fixed DHCP, HTTP and SNMP access, dynamic DNS, QoS, DMZ and port forwarding. Each nested type
 * sets its own defaults in its constructor, so a newly built tree has no null children. The
 * companion *String properties map enum values to Japanese display labels and return an empty
 * string for a value they do not recognise. WANSetting also provides static lookups that map
 * access types and IPv6 parameter slots to labels. STAIPInformation records one station's IP lease
 * and is collected in LanSetting.StaIpList.
 */
using System.Collections.Generic;

namespace APManagerApSytemex
{
    public class RouterParameter
    {
        /// <summary>
        /// Each reference property gets a fresh instance, so two RouterParameter objects never
        /// share children through construction. HttpAccess and SnmpAccess are separate
        /// AccessSetting objects even though they have the same type.
        /// </summary>
        public RouterParameter()
        {
            OpeMode = OperationMode.AP;
            Wan = new WANSetting();
            Lan = new LanSetting();
            WiredLanMacFilter = new List<string>();
            WiredLanMacFilterEx = new List<string>();
            FixedDhcp = new FixedDhcpSetting();
            HttpAccess = new AccessSetting();
            SnmpAccess = new AccessSetting();
            DDNS = new DDNSSetting();
            QoS = new QoSSetting();
            DMZ = new DMZSetting();
            PortFoward = new PortFowardSetting();
        }

        /// <summary>
        /// AP is 1 and ROUTER is 2. The default 0 is not a member, and OpeModeString returns an
        /// empty string for it.
        /// </summary>
        public enum OperationMode
        {
            AP = 1,
            ROUTER,
        }
        public OperationMode OpeMode { get; set; }

        public string OpeModeString
        {
            get
            {
                string w = "";
                if (OpeMode == OperationMode.AP)
                {
                    w = "アクセスポイントモード";
                }
                else if (OpeMode == OperationMode.ROUTER)
                {
                    w = "ルーターモード";
                }
                return w;
            }
        }
        public WANSetting Wan { get; set; }
        public LanSetting Lan { get; set; }
        /// <summary>
        /// Both filter lists start empty and hold plain strings; nothing here checks their format
        /// or removes duplicates.
        /// </summary>
        public List<string> WiredLanMacFilter { get; set; }
        public List<string> WiredLanMacFilterEx { get; set; }
        public FixedDhcpSetting FixedDhcp { get; set; }
        public AccessSetting HttpAccess { get; set; }
        public AccessSetting SnmpAccess { get; set; }
        public DDNSSetting DDNS { get; set; }
        public QoSSetting QoS { get; set; }
        public DMZSetting DMZ { get; set; }
        public PortFowardSetting PortFoward { get; set; }

        public class WANSetting
        {
            /// <summary>
            /// NotDefined is 0, so default(AccessType) is NotDefined. The rest run DHCP 1, STATIC
            /// 2, PPPoE 3, IPv4IPv6Auto 4, IPv6Transix 5, IPv6Plus 6.
            /// </summary>
            public enum AccessType
            {
                NotDefined = 0,
                DHCP = 1,
                STATIC,
                PPPoE,
                IPv4IPv6Auto,
                IPv6Transix,
                IPv6Plus,
            }

            /// <summary>
            /// Pairs one access type with its display text as a row of the lookup table below.
            /// </summary>
            public struct AccessTypeItem
            {
                public AccessType type;
                public string text;
                public AccessTypeItem(AccessType type,string text)
                {
                    this.type = type;
                    this.text = text;
                }
            }
            /// <summary>
            /// GetAccessTypeString scans this table in array order. NotDefined has no row, so it
            /// maps to an empty string. Because the field is public and static, one array is shared
            /// by every caller, and replacing it or editing its elements changes the labels
            /// everywhere.
            /// </summary>
            public static AccessTypeItem []access_type_array= new AccessTypeItem[]
            {
                new AccessTypeItem(AccessType.IPv4IPv6Auto,"自動判定"),
                new AccessTypeItem(AccessType.STATIC, "固定IPアドレス"),
                new AccessTypeItem(AccessType.DHCP, "DHCP"),
                new AccessTypeItem(AccessType.PPPoE, "PPPoE"),
                new AccessTypeItem(AccessType.IPv6Transix, "transix(固定IP)"),
                new AccessTypeItem(AccessType.IPv6Plus, "「v6プラス」固定IPサービス")
            };

            /// <summary>
            /// Returns the text of the first row whose type matches, so with duplicate rows the
            /// earlier one wins. An unlisted value, including NotDefined, gives an empty string.
            /// </summary>
            public static string GetAccessTypeString( AccessType type)
            {
                foreach (AccessTypeItem item in access_type_array)
                {
                    if(item.type==type)
                    {
                        return item.text;
                    }
                }
                return "";
            }

            public enum DNSServerAddressGet
            {
                AUTOMATIC =1,
                MANUAL,
            }
            /// <summary>
            /// The members take the implicit values 0 to 4 and are used directly as array indexes
            /// in GetIPv6ParamString, so their order must stay in step with both label arrays
            /// there.
            /// </summary>
            public enum IPv6Param
            {
                IPv6Address,
                InterfaceID,
                IPv4Address,
                UserID,
                Password
            }
            /// <summary>
            /// Picks the label array for the two IPv6 access types and indexes it by the
            /// parameter's integer value. For example, IPv6Plus with InterfaceID (1) returns the
            /// second entry of the second array. Every other access type returns an empty string.
            /// An IPv6Param cast from an integer outside 0 to 4 throws IndexOutOfRangeException.
            /// Both arrays are rebuilt on each call.
            /// </summary>
            public static string GetIPv6ParamString(AccessType type, IPv6Param param)
            {
                string[] IPv6StringsTransix = { "トンネル終端IPv6アドレス", "Interface ID", "グローバルIPv4アドレス", "アップデートサーバーユーザーID", "アップデートサーバーパスワード" };
                string[] IPv6StringsPlus = { "BRアドレス","指定インターフェイスID", "割当IPv4固定アドレス", "再設定用ユーザー", "再設定用パスワード" };
                if(type== AccessType.IPv6Transix)
                {
                    return IPv6StringsTransix[(int)param];
                }
                else if (type == AccessType.IPv6Plus)
                {
                    return IPv6StringsPlus[(int)param];
                }
                return "";
            }

            /// <summary>
            /// The defaults are DHCP access, automatic DNS, UPnP, WAN ping response, IPv6
            /// pass-through and HWNAT enabled, DNS rebinding protection disabled, and every text
            /// field empty.
            /// </summary>
            public WANSetting()
            {
                AccType = AccessType.DHCP;
                StaticIpAddress = string.Empty;
                SubnetMask = string.Empty;
                DefaultGateway = string.Empty;
                PPPoEUserName = string.Empty;
                PPPoEPassword = string.Empty;
                MTUSize = 1454;
                DnsServerGet = DNSServerAddressGet.AUTOMATIC;
                DNSServer1 = string.Empty;
                DNSServer2 = string.Empty;
                MacAddressCopy = string.Empty;
                UPNPEnable = ApItem.FunctionEnabled.ENABLED;
                PingResponseFromWanEnable = ApItem.FunctionEnabled.ENABLED;
                IPv6PassEnable = ApItem.FunctionEnabled.ENABLED;
                HWNATEnable = ApItem.FunctionEnabled.ENABLED;
                DNSRebindingProtection = ApItem.FunctionEnabled.DISABLED;
                IPv6TunnelBRAddress = string.Empty;
                InterfaceID = string.Empty;
                AssignedIPv4Address = string.Empty;
                UpdateUserID = string.Empty;
                UpdatePassword = string.Empty;
                CurrentWANType = string.Empty;
            }
            public AccessType AccType { get; set; }
            public string StaticIpAddress { get; set; }
            public string SubnetMask { get; set; }
            public string DefaultGateway { get; set; }
            public string PPPoEUserName { get; set; }
            public string PPPoEPassword { get; set; }
            public int MTUSize { get; set; }
            public DNSServerAddressGet DnsServerGet { get; set; }
            /// <summary>
            /// Returns the automatic or manual label. Any other value, including 0, gives an empty
            /// string.
            /// </summary>
            public string DnsServerGetString
            {
                get
                {
                    string w = "";
                    if (DnsServerGet == DNSServerAddressGet.AUTOMATIC)
                    {
                        w = "自動取得";
                    }
                    else if(DnsServerGet == DNSServerAddressGet.MANUAL)
                    {
                        w = "手動";
                    }
                    return w;
                }
            }
            public string DNSServer1 { get; set; }
            public string DNSServer2 { get; set; }
            public string MacAddressCopy { get; set; }
            public ApItem.FunctionEnabled UPNPEnable { get; set; }
            public ApItem.FunctionEnabled PingResponseFromWanEnable { get; set; }
            public ApItem.FunctionEnabled IPv6PassEnable { get; set; }
            public ApItem.FunctionEnabled HWNATEnable { get; set; }
            public ApItem.FunctionEnabled DNSRebindingProtection { get; set; }
            public string IPv6TunnelBRAddress { get; set; }
            public string InterfaceID { get; set; }
            public string AssignedIPv4Address { get; set; }
            public string UpdateUserID { get; set; }
            public string UpdatePassword { get; set; }
            public string CurrentWANType { get; set; }
        }
        public class LanSetting
        {
            /// <summary>
            /// DISABLE is 1, ALLOW is 2 and DENY is 3. The default 0 makes MacFilterString return
            /// an empty string.
            /// </summary>
            public enum MacFilterApply
            {
                DISABLE=1,
                ALLOW,
                DENY,
            }
            /// <summary>
            /// A public field rather than a property. The constructor creates the list, but any
            /// caller can replace it, including with null.
            /// </summary>
            public List<STAIPInformation> StaIpList;
            public LanSetting()
            {
                IPAddress = string.Empty;
                SubnetMask = string.Empty;
                DHCPStartAddress = string.Empty;
                DHCPEndAddress = string.Empty;
                DHCPLeaseTime = 1;
                MacFilter = MacFilterApply.DISABLE;
                StaIpList = new List<STAIPInformation>();
            }
            public string IPAddress { get; set; }
            public string SubnetMask { get; set; }
            public string DHCPStartAddress { get; set; }
            public string DHCPEndAddress { get; set; }
            public int DHCPLeaseTime { get; set; }

            public MacFilterApply MacFilter { get; set; }
            /// <summary>
            /// ALLOW means only registered MAC addresses are allowed and all others are refused.
            /// DENY is the reverse: registered addresses are refused and all others are allowed.
            /// </summary>
            public string MacFilterString
            {
                get
                {
                    string w = "";
                    if (MacFilter == MacFilterApply.DISABLE)
                    {
                        w = "無効";
                    }
                    else if (MacFilter == MacFilterApply.ALLOW)
                    {
                        w = "登録されたMACアドレスのアクセスを許可、他は拒否";
                    }
                    else if (MacFilter == MacFilterApply.DENY)
                    {
                        w = "登録されたMACアドレスのアクセスを拒否、他は許可";
                    }
                    return w;
                }
            }

        }
        /// <summary>
        /// Holds fixed DHCP assignments as IP/MAC/comment entries behind a master switch that is on
        /// by default. Nothing here checks entries for format or duplicates.
        /// </summary>
        public class FixedDhcpSetting
        {
            public class IPInformation
            {
                public IPInformation()
                {
                    IPAddress = string.Empty;
                    MacAddress = string.Empty;
                    Comment = string.Empty;
                }
                public string IPAddress { get; set; }
                public string MacAddress { get; set; }
                public string Comment { get; set; }
            }
            public FixedDhcpSetting()
            {
                Enabled = ApItem.FunctionEnabled.ENABLED;
                IpInformationList = new List<IPInformation>();
            }
            public ApItem.FunctionEnabled Enabled { get; set; }
            public List<IPInformation> IpInformationList { get; set; }
        }
        public class AccessSetting
        {
            /// <summary>
            /// ALL is 1 and ANY is 2. The three address and mask pairs below are stored as free
            /// text with no validation here.
            /// </summary>
            public enum AllowedHost
            {
                ALL = 1,
                ANY,
            }
            public AccessSetting()
            {
                Enabled = ApItem.FunctionEnabled.ENABLED;
                AllowHost = AllowedHost.ALL;
                IPAddress1 = string.Empty;
                SubnetMask1 = string.Empty;
                IPAddress2 = string.Empty;
                SubnetMask2 = string.Empty;
                IPAddress3 = string.Empty;
                SubnetMask3 = string.Empty;
            }
            public ApItem.FunctionEnabled Enabled { get; set; }
            /// <summary>
            /// Only ENABLED gives the "allow" label; any other value gives the "forbid" label.
            /// </summary>
            public string EnabledString
            {
                get
                {
                    if (Enabled== ApItem.FunctionEnabled.ENABLED)
                    {
                        return "許可";
                    }
                    else
                    {
                        return "禁止";
                    }
                }
            }
            public AllowedHost AllowHost { get; set; }
            public string AllowHostString
            {
                get
                {
                    string w = "";
                    if (AllowHost == AllowedHost.ALL)
                    {
                        w = "すべて";
                    }
                    else if (AllowHost == AllowedHost.ANY)
                    {
                        w = "任意";
                    }
                    return w;
                }
            }
            public string IPAddress1 { get; set; }
            public string SubnetMask1 { get; set; }
            public string IPAddress2 { get; set; }
            public string SubnetMask2 { get; set; }
            public string IPAddress3 { get; set; }
            public string SubnetMask3 { get; set; }
        }
        public class DDNSSetting
        {
            /// <summary>
            /// The providers are coded 1 and 2, and ProviderNameString gives an empty label for any
            /// other value.
            /// </summary>
            public enum Provider
            {
                SKYLINK = 1,
                DYNDNS,
            }
            /// <summary>
            /// The service starts switched on with the first provider and empty credentials.
            /// </summary>
            public DDNSSetting()
            {
                Enabled = ApItem.FunctionEnabled.ENABLED;
                ProviderName = Provider.SKYLINK;
                DomainName = string.Empty;
                UserName = string.Empty;
                Password = string.Empty;
            }
            public ApItem.FunctionEnabled Enabled { get; set; }
            public Provider ProviderName { get; set; }
            public string ProviderNameString
            {
                get
                {
                    string w = "";
                    if(ProviderName== Provider.SKYLINK)
                    {
                        w = "SkyLink DDNS";
                    }
                    else if (ProviderName == Provider.DYNDNS)
                    {
                        w = "DynDNS";
                    }
                    return w;
                }
            }
            public string DomainName { get; set; }
            public string UserName { get; set; }
            public string Password { get; set; }
        }

        public class QoSSetting
        {
            public class QoSItem
            {
                /// <summary>
                /// DOWNLOAD is 1, UOLOAD is 2 and BOTH is 3. The member name UOLOAD is used as
                /// spelled, and DirectionTypeString maps it to the upload label.
                /// </summary>
                public enum Direction
                {
                    DOWNLOAD =1,
                    UOLOAD,
                    BOTH,
                }
                public enum Limitation
                {
                    LOWER = 1,
                    UPPER,
                }
                /// <summary>
                /// A new rule limits download traffic with a lower bound, a bandwidth of 1 and no
                /// target IP address.
                /// </summary>
                public QoSItem()
                {
                    DirectionType = Direction.DOWNLOAD;
                    LimitationType = Limitation.LOWER;
                    BandWidth = 1;
                    IPAddress = string.Empty;
                }
                public Direction DirectionType { get; set; }
                public  string DirectionTypeString
                {
                    get
                    {
                        string w = "";
                        if(DirectionType == Direction.DOWNLOAD)
                        {
                            w = "ダウンロード";

                        }
                        else if(DirectionType== Direction.UOLOAD)
                        {
                            w = "アップロード";
                        }
                        else if(DirectionType == Direction.BOTH)
                        {
                            w = "両方";
                        }
                        return w;
                    }
                }
                public Limitation LimitationType { get; set; }
                public string LimitationTypeString
                {
                    get
                    {
                        string w = "";
                        if (LimitationType == Limitation.LOWER)
                        {
                            w = "下限";

                        }
                        else if (LimitationType == Limitation.UPPER)
                        {
                            w = "上限";
                        }
                        return w;
                    }
                }
                public int BandWidth { get; set; }
                public string IPAddress { get; set; }
            }
            /// <summary>
            /// Both overall bandwidth figures start at 0, and the rule list starts empty while the
            /// feature itself is on.
            /// </summary>
            public QoSSetting()
            {
                Enabled = ApItem.FunctionEnabled.ENABLED;
                DownBandWidth = 0;
                UpBandWidth = 0;
                QoSList = new List<QoSItem>();
            }
            public ApItem.FunctionEnabled Enabled { get; set; }
            public int DownBandWidth { get; set; }
            public int UpBandWidth { get; set; }
            public List<QoSItem> QoSList { get; set; }
        }
        public class DMZSetting
        {
            /// <summary>
            /// DMZ starts switched on with an empty host address.
            /// </summary>
            public DMZSetting()
            {
                Enabled = ApItem.FunctionEnabled.ENABLED;
                IPAddress = string.Empty;
            }
            public ApItem.FunctionEnabled Enabled { get; set; }
            public string IPAddress { get; set; }
        }
        public class PortFowardSetting
        {
            public class PortFowardingItem
            {
                /// <summary>
                /// BOTH is 1, TCP is 2 and UDP is 3. ProtcolTypeString maps BOTH to the Japanese
                /// word for "both" and the others to their protocol names.
                /// </summary>
                public enum Protcol
                {
                    BOTH = 1,
                    TCP,
                    UDP
                }
                /// <summary>
                /// PortNumber starts at 1024. It is a plain int with no range check here, so a
                /// value outside 0 to 65535 can be stored.
                /// </summary>
                public PortFowardingItem()
                {
                    IPAddress = string.Empty;
                    ProtcolType = Protcol.BOTH;
                    PortNumber = 1024;
                    Comment = string.Empty;
                }
                public string IPAddress { get; set; }
                public Protcol ProtcolType { get; set; }
                public string ProtcolTypeString
                {
                    get
                    {
                        string w = "";
                        if (ProtcolType == Protcol.BOTH)
                        {
                            w = "両方";
                        }
                        else if(ProtcolType == Protcol.TCP)
                        {
                            w = "TCP";
                        }
                        else if (ProtcolType == Protcol.UDP)
                        {
                            w = "UDP";
                        }
                        return w;
                    }
                }
                public int PortNumber { get; set; }
                public string Comment { get; set; }
            }
            /// <summary>
            /// Forwarding starts switched on with an empty rule list.
            /// </summary>
            public PortFowardSetting()
            {
                Enabled = ApItem.FunctionEnabled.ENABLED;
                RuleList = new List<PortFowardingItem>();
            }
            public ApItem.FunctionEnabled Enabled { get; set; }
            public List<PortFowardingItem> RuleList { get; set; }
        }
    }

    /// <summary>
    /// One station's address lease. RemainingTime and DHCPLeaseTime start at 0 and are plain ints
    /// with no range check here.
    /// </summary>
    public class STAIPInformation
    {
        public STAIPInformation()
        {
            IPAddress = string.Empty;
            MACAddress = string.Empty;
            RemainingTime = 0;
            DHCPLeaseTime = 0;
        }
        public string  IPAddress { get; set; }
        public string MACAddress { get; set; }
        public int RemainingTime { get; set; }
        public int DHCPLeaseTime { get; set; }
    }
}
