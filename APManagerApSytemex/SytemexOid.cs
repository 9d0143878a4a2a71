/*
 * Defines SNMP object identifiers as dotted strings, with no methods and no instance state. The
 * first region holds the standard SNMPv2-MIB trap OIDs and MIB-II system OIDs, along with
 * individually written enterprise OIDs under arc 41868. The second region builds the same
 * enterprise tree by concatenating onto ROOT and onto per-group prefixes. Three shapes recur in
 * these strings. A ".0" suffix marks a scalar instance. A trailing dot marks a prefix that needs
 * an index appended. A bare arc names a table column whose instance suffix comes from elsewhere.
 * Several entries in the first region are the same OIDs as second-region entries, spelled
 * differently.
 */
using SnmpSharpNet;

namespace APManagerApSytemex
{
    /// <summary>
    /// Every member is static or const and is read through the type name, such as SytemexOid.ROOT,
    /// so no instance is ever needed.
    /// </summary>
    public class SytemexOid
    {
        #region snmpv2-mib
        /// <summary>
        /// This is the standard snmpTraps subtree of SNMPv2-MIB. The four entries below append the
        /// generic trap number, so TRAP_LINKUP becomes "1.3.6.1.6.3.1.1.5.4". Because these are
        /// const, the compiler folds the concatenation and inlines the values into referencing
        /// assemblies, and those assemblies must be rebuilt if a value changes; the static fields
        /// below are read at run time instead.
        /// </summary>
        public const string TRAP = "1.3.6.1.6.3.1.1.5";
        public const string TRAP_COLDSTART = TRAP + ".1";
        public const string TRAP_WARMSTART = TRAP + ".2";
        public const string TRAP_LINKDOWN = TRAP + ".3";
        public const string TRAP_LINKUP = TRAP + ".4";

        #endregion

        #region generic OID

        /// <summary>
        /// This is the same OID as IPCONFIG_IPADDRESS, written with a leading dot: IPCONFIG +
        /// ".1.1.0" gives "1.3.6.1.4.1.41868.11.1.1.0". The next two entries match
        /// IPCONFIG_SUBNETMASK and IPCONFIG_DEFAULTGATEWAY the same way, so a plain string
        /// comparison treats the two spellings as different values.
        /// </summary>
        public static string OID_IPADDR = ".1.3.6.1.4.1.41868.11.1.1.0";
        public static string OID_SUBNETMASK = ".1.3.6.1.4.1.41868.11.1.2.0";
        public static string OID_DEFAULT_GW = ".1.3.6.1.4.1.41868.11.1.3.0";
        /// <summary>
        /// These are the standard MIB-II sysName.0 and, on the next line, sysDescr.0, both scalar
        /// instances outside the enterprise tree.
        /// </summary>
        public static string OID_NAME = ".1.3.6.1.2.1.1.5.0";
        public static string OID_MODEL_VER = ".1.3.6.1.2.1.1.1.0";

        /// <summary>
        /// These are per-band instances of the WIRELESSMODE_ENABLE column, and the last arc picks
        /// the band: 4 for the 2GHz names, 3 for 5GHz and 2 for 6GHz. So OID_2GHz_ENABLED equals
        /// "." + WIRELESSMODE_ENABLE + ".4". Every per-band group down to the BSS entries uses the
        /// same descending 4/3/2 suffix.
        /// </summary>
        public static string OID_2GHz_ENABLED = ".1.3.6.1.4.1.41868.1020.1.1.4";
        public static string OID_5GHz_ENABLED = ".1.3.6.1.4.1.41868.1020.1.1.3";
        public static string OID_6GHz_ENABLED = ".1.3.6.1.4.1.41868.1020.1.1.2";

        /// <summary>
        /// This is column 3 of the wireless mode table, the same arc as WIRELESSMODE_AUTOCHANNEL.
        /// </summary>
        public static string OID_2GHz_AUTOCHANNEL = ".1.3.6.1.4.1.41868.1020.1.3.4";
        public static string OID_5GHz_AUTOCHANNEL = ".1.3.6.1.4.1.41868.1020.1.3.3";
        public static string OID_6GHz_AUTOCHANNEL = ".1.3.6.1.4.1.41868.1020.1.3.2";

        /// <summary>
        /// This is column 2, the same arc as WIRELESSMODE_TYPE, although these names say MODE.
        /// </summary>
        public static string OID_2GHz_MODE = ".1.3.6.1.4.1.41868.1020.1.2.4";
        public static string OID_5GHz_MODE = ".1.3.6.1.4.1.41868.1020.1.2.3";
        public static string OID_6GHz_MODE = ".1.3.6.1.4.1.41868.1020.1.2.2";

        /// <summary>
        /// This is column 4, matching WIRELESSMODE_AUTOCHANNELNO. The channel number and the
        /// auto-channel flag in column 3 are separate columns indexed by the same band suffix.
        /// </summary>
        public static string OID_2GHz_CHANNEL = ".1.3.6.1.4.1.41868.1020.1.4.4";
        public static string OID_5GHz_CHANNEL = ".1.3.6.1.4.1.41868.1020.1.4.3";
        public static string OID_6GHz_CHANNEL = ".1.3.6.1.4.1.41868.1020.1.4.2";

        /// <summary>
        /// This is column 5, matching WIRELESSMODE_AUTOCHANNELRANGE.
        /// </summary>
        public static string OID_2GHz_CHANNEL_RANGE = ".1.3.6.1.4.1.41868.1020.1.5.4";
        public static string OID_5GHz_CHANNEL_RANGE = ".1.3.6.1.4.1.41868.1020.1.5.3";
        public static string OID_6GHz_CHANNEL_RANGE = ".1.3.6.1.4.1.41868.1020.1.5.2";

        /// <summary>
        /// This is column 6, matching WIRELESSMODE_AUTOCHANNELWIDTH; the names say BAND here and
        /// WIDTH there.
        /// </summary>
        public static string OID_2GHz_CHANNEL_BAND = ".1.3.6.1.4.1.41868.1020.1.6.4";
        public static string OID_5GHz_CHANNEL_BAND = ".1.3.6.1.4.1.41868.1020.1.6.3";
        public static string OID_6GHz_CHANNEL_BAND = ".1.3.6.1.4.1.41868.1020.1.6.2";

        /// <summary>
        /// This is column 7, matching WIRELESSMODE_AUTOCHANNELBSS.
        /// </summary>
        public static string OID_2GHz_BSS = ".1.3.6.1.4.1.41868.1020.1.7.4";
        public static string OID_5GHz_BSS = ".1.3.6.1.4.1.41868.1020.1.7.3";
        public static string OID_6GHz_BSS = ".1.3.6.1.4.1.41868.1020.1.7.2";

        // For integer MAC filter
        public static string OID_GET_MAC_FILTER = ".1.3.6.1.4.1.41868.13.1.1.4.0.0.0";
        /// <summary>
        /// Under .13.1, the arc after 13.1 carries the operation the names describe: 1 get, 2 add,
        /// 3 delete, 4 delete all. The next arc picks the list, 4 for these entries. Get, add and
        /// delete end in .0.0.0, while delete-all stops at the list arc.
        /// </summary>
        public static string OID_ADD_MAC_FILTER = ".1.3.6.1.4.1.41868.13.1.2.4.0.0.0";
        public static string OID_DEL_MAC_FILTER = ".1.3.6.1.4.1.41868.13.1.3.4.0.0.0";
        public static string OID_DELALL_MAC_FILTER = ".1.3.6.1.4.1.41868.13.1.4.4";

        /// <summary>
        /// The _EX variants use the same layout with list arc 3 instead of 4. OID_ADD_MAC_FILTER_EX
        /// differs from OID_ADD_MAC_FILTER only in ".2.3" versus ".2.4".
        /// </summary>
        public static string OID_GET_MAC_FILTER_EX = ".1.3.6.1.4.1.41868.13.1.1.3.0.0.0";
        public static string OID_ADD_MAC_FILTER_EX = ".1.3.6.1.4.1.41868.13.1.2.3.0.0.0";
        public static string OID_DEL_MAC_FILTER_EX = ".1.3.6.1.4.1.41868.13.1.3.3.0.0.0";
        public static string OID_DELALL_MAC_FILTER_EX = ".1.3.6.1.4.1.41868.13.1.4.3";

        /// <summary>
        /// This is the parent arc of both delete-all entries above (.13.1.4.4 and .13.1.4.3), and
        /// it carries no list arc of its own.
        /// </summary>
        public static string OID_DELALL_MAC_FILTER_BOTH = ".1.3.6.1.4.1.41868.13.1.4";

        // For allow/deny string MAC filter
        public static string OID_GET_MAC_FILTER_ALLOW = ".1.3.6.1.4.1.41868.13.1.1.51.0.0.0";
        /// <summary>
        /// The allow list uses list arc 51 in the same get/add/delete/delete-all layout, and the
        /// deny list below uses 52. Without its leading dot, OID_GET_MAC_FILTER_ALLOW starts with
        /// MACADDRESSFILTER (ROOT + ".13.1.1").
        /// </summary>
        public static string OID_ADD_MAC_FILTER_ALLOW = ".1.3.6.1.4.1.41868.13.1.2.51.0.0.0";
        public static string OID_DEL_MAC_FILTER_ALLOW = ".1.3.6.1.4.1.41868.13.1.3.51.0.0.0";
        public static string OID_DELALL_MAC_FILTER_ALLOW = ".1.3.6.1.4.1.41868.13.1.4.51";

        /// <summary>
        /// The deny entries have the same shape as the allow entries, differing only in list arc
        /// 52.
        /// </summary>
        public static string OID_GET_MAC_FILTER_DENY = ".1.3.6.1.4.1.41868.13.1.1.52.0.0.0";
        public static string OID_ADD_MAC_FILTER_DENY = ".1.3.6.1.4.1.41868.13.1.2.52.0.0.0";
        public static string OID_DEL_MAC_FILTER_DENY = ".1.3.6.1.4.1.41868.13.1.3.52.0.0.0";
        public static string OID_DELALL_MAC_FILTER_DENY = ".1.3.6.1.4.1.41868.13.1.4.52";

        // For allow/deny string MAC filter with each SSID
        public static string OID_GET_MAC_FILTER_ALLOWDENY_EX = ".1.3.6.1.4.1.41868.37.1.1";
        /// <summary>
        /// Per-SSID allow/deny filters sit in a separate subtree, .37.1. There the operation is the
        /// last arc, numbered 1 to 4, with no instance suffix. The get entry equals
        /// MACADDRESSFILTER_EX with a leading dot added.
        /// </summary>
        public static string OID_ADD_MAC_FILTER_ALLOWDENY_EX = ".1.3.6.1.4.1.41868.37.1.2";
        public static string OID_DEL_MAC_FILTER_ALLOWDENY_EX = ".1.3.6.1.4.1.41868.37.1.3";
        public static string OID_DELALL_MAC_FILTER_ALLOWDENY_EX = ".1.3.6.1.4.1.41868.37.1.4";

        //Config
        public static string OID_CONFIG_UPLOAD = ".1.3.6.1.4.1.41868.15.1.1.0.0.0";
        /// <summary>
        /// Upload and download share .15.1 at arcs 1 and 2 and take a .0.0.0 suffix.
        /// </summary>
        public static string OID_CONFIG_DOWNLOAD = ".1.3.6.1.4.1.41868.15.1.2.0.0.0";
        /// <summary>
        /// The four password entries use arcs 3 to 6 with a single .0 suffix. Unlike the two
        /// entries above, they have no leading dot, so they match ROOT-based strings character for
        /// character.
        /// </summary>
        public static string OID_CONFIG_UPLOAD_PASSWORD = "1.3.6.1.4.1.41868.15.1.3.0";
        public static string OID_CONFIG_DOWNLOAD_PASSWORD = "1.3.6.1.4.1.41868.15.1.4.0";
        public static string OID_CONFIG_UPLOAD_IP_PASSWORD = "1.3.6.1.4.1.41868.15.1.5.0";
        public static string OID_CONFIG_DOWNLOAD_IP_PASSWORD = "1.3.6.1.4.1.41868.15.1.6.0";

        //Syslog server
        public static string OID_SYSLOG_SERVER = "1.3.6.1.4.1.41868.18.1.1.0";

        //Reboot
        public static string OID_REBOOT = "1.3.6.1.4.1.41868.19.1.1.0";

        // SSID
        public static string OID_SSID_NAME = ".1.3.6.1.4.1.41868.1010.1.1";
        /// <summary>
        /// These are columns of the SSID table under .1010.1. Each is the same OID as the matching
        /// SSIDINFORMAITON_ entry below, with a leading dot and without the trailing dot; this one
        /// corresponds to SSIDINFORMAITON_INDEX at arc 2.
        /// </summary>
        public static string OID_SSID_BAND_INDEX = ".1.3.6.1.4.1.41868.1010.1.2";
        public static string OID_SSID_AUTH = ".1.3.6.1.4.1.41868.1010.1.3";
        public static string OID_SSID_WEP_KEY_LEN = ".1.3.6.1.4.1.41868.1010.1.4";
        public static string OID_SSID_WEP_KEY_TYPE = ".1.3.6.1.4.1.41868.1010.1.5";
        public static string OID_SSID_WEP_KEY = ".1.3.6.1.4.1.41868.1010.1.6";
        public static string OID_SSID_WPA_TYPE = ".1.3.6.1.4.1.41868.1010.1.7";
        public static string OID_SSID_WPA_KEY_TYPE = ".1.3.6.1.4.1.41868.1010.1.8";
        public static string OID_SSID_WPA_PREKEY_TYPE = ".1.3.6.1.4.1.41868.1010.1.9";
        public static string OID_SSID_WPA_KEY = ".1.3.6.1.4.1.41868.1010.1.10";
        /// <summary>
        /// Arc 11 is the last SSID column repeated in this region, and it matches
        /// SSIDINFORMAITON_ADDAUTH.
        /// </summary>
        public static string OID_ADDITIONAL_AUTH = ".1.3.6.1.4.1.41868.1010.1.11";

        // Client
        public static string OID_CLIENT_MAC = ".1.3.6.1.4.1.41868.1000.1.1";

        // Firmware update
        public static string OID_FW_UPDATE = ".1.3.6.1.4.1.41868.16.1.1.0.0.0.0";
        /// <summary>
        /// OID_FW_UPDATE takes arc 1 of .16.1 with a four-zero suffix, and these three take arcs 4,
        /// 3 and 2 with a single .0. OID_FW_UPDATE_URL is exactly FIRMWARE + ".4.0", and the
        /// FIRMWARE_ entries continue the numbering from arc 5.
        /// </summary>
        public static string OID_FW_UPDATE_URL = "1.3.6.1.4.1.41868.16.1.4.0";
        public static string OID_FW_UPDATE_HTTP_FLAG = "1.3.6.1.4.1.41868.16.1.3.0";
        public static string OID_FW_INITIALIZE = "1.3.6.1.4.1.41868.16.1.2.0";

        #endregion

        #region SytemexOid

        /// <summary>
        /// ROOT has no leading dot, so nothing built from it has one either. These are static
        /// fields, not const, so their initializers run in textual order during type
        /// initialization. ROOT and each group prefix must stay above every entry that concatenates
        /// onto them. Otherwise those entries are built from null and come out as just their
        /// suffix, for example ".10.1.1.0".
        /// </summary>
        public static string ROOT = "1.3.6.1.4.1.41868";
        // IPaddress
        public static string IPSETTING_CONFIGURATION = ROOT + ".10.1.1.0";
        /// <summary>
        /// IPSETTING_ entries sit under .10.1, while IPCONFIG_ entries sit under .11.1. In both
        /// groups, arcs 3, 4 and 5 hold the gateway and the two DNS servers.
        /// </summary>
        public static string IPSETTING_DEFAULTGATEWAY_CONFIGURATION = ROOT + ".10.1.3.0";
        public static string IPSETTING_DNS_PRIMARY_CONFIGURATION = ROOT + ".10.1.4.0";
        public static string IPSETTING_DNS_SECONDARY_CONFIGURATION = ROOT + ".10.1.5.0";
        /// <summary>
        /// IPCONFIG is a group prefix, not an instance. IPCONFIG_IPADDRESS expands to
        /// "1.3.6.1.4.1.41868.11.1.1.0", which is OID_IPADDR without its leading dot.
        /// </summary>
        public static string IPCONFIG = ROOT + ".11";
        public static string IPCONFIG_IPADDRESS = IPCONFIG + ".1.1.0";
        public static string IPCONFIG_SUBNETMASK = IPCONFIG + ".1.2.0";
        public static string IPCONFIG_DEFAULTGATEWAY = IPCONFIG + ".1.3.0";
        public static string IPCONFIG_DNS_PRIMARY = IPCONFIG + ".1.4.0";
        public static string IPCONFIG_DNS_SECONDARY = IPCONFIG + ".1.5.0";
        // RADIUS
        public static string RADIUS = ROOT + ".12.1";
        /// <summary>
        /// Each RADIUS entry ends in a dot and is only a prefix, so a complete OID needs an index
        /// appended: RADIUS_PRIMARY_SERVER + "1" gives "1.3.6.1.4.1.41868.12.1.1.1". The secondary
        /// fields repeat the primary order six arcs later, so RADIUS_SECONDARY_AUTHPORT is arc 8 =
        /// 2 + 6.
        /// </summary>
        public static string RADIUS_PRIMARY_SERVER = RADIUS + ".1.";
        public static string RADIUS_PRIMARY_AUTHPORT = RADIUS + ".2.";
        public static string RADIUS_PRIMARY_SHAREDSECRET = RADIUS + ".3.";
        public static string RADIUS_PRIMARY_SESSIONTIMEOUT = RADIUS + ".4.";
        public static string RADIUS_PRIMARY_ACCOUNTING = RADIUS + ".5.";
        public static string RADIUS_PRIMARY_ACCOUNTINGPORT = RADIUS + ".6.";
        public static string RADIUS_SECONDARY_SERVER = RADIUS + ".7.";
        public static string RADIUS_SECONDARY_AUTHPORT = RADIUS + ".8.";
        public static string RADIUS_SECONDARY_SHAREDSECRET = RADIUS + ".9.";
        public static string RADIUS_SECONDARY_SESSIONTIMEOUT = RADIUS + ".10.";
        public static string RADIUS_SECONDARY_ACCOUNTING = RADIUS + ".11.";
        public static string RADIUS_SECONDARY_ACCOUNTINGPORT = RADIUS + ".12.";
        // MACAddressFilter
        public static string MACADDRESSFILTER = ROOT + ".13.1.1";
        /// <summary>
        /// These are bare subtree OIDs with no suffix. MACADDRESSFILTER is the get arc of the .13.1
        /// filter operations. MACADDRESSFILTER_EX equals OID_GET_MAC_FILTER_ALLOWDENY_EX without
        /// its leading dot, and MACADDRESSFILTER_NAME takes arc 5 next to the four per-SSID
        /// operations.
        /// </summary>
        public static string MACADDRESSFILTER_EX = ROOT + ".37.1.1";
        public static string MACADDRESSFILTER_NAME = ROOT + ".37.1.5";
        // Login
        public static string LOGIN = ROOT + ".14";
        /// <summary>
        /// These are scalar instances under .14.1 at arcs 1, 2 and 5, each ending in .0.
        /// </summary>
        public static string LOGIN_USERNAME = LOGIN + ".1.1.0";
        public static string LOGIN_PASSWORD = LOGIN + ".1.2.0";
        public static string LOGIN_INITIAL_PASSWORD = LOGIN + ".1.5.0";
        // Firmware
        public static string FIRMWARE = ROOT + ".16.1";
        /// <summary>
        /// These are scalars under the same .16.1 parent as the OID_FW_ entries, starting at arc 5
        /// after that group's four arcs. FIRMWARE_UPDATE_NOW, for example, expands to
        /// "1.3.6.1.4.1.41868.16.1.10.0".
        /// </summary>
        public static string FIRMWARE_AUTO_UPDATE = FIRMWARE + ".5.0";
        public static string FIRMWARE_UPDATE_TIME = FIRMWARE + ".6.0";
        public static string FIRMWARE_LATEST_VERSION = FIRMWARE + ".7.0";
        public static string FIRMWARE_UPDATE_FLAG = FIRMWARE + ".8.0";
        public static string FIRMWARE_CHECK_LATEST_VERSION = FIRMWARE + ".9.0";
        public static string FIRMWARE_UPDATE_NOW = FIRMWARE + ".10.0";
        public static string FIRMWARE_AUTO_UPDATE_TIME = FIRMWARE + ".11.0";
        // SyslogServer
        public static string SYSLOGSERVER = ROOT + ".18.1.1.0";
        // NTP Server
        public static string NTPSERVER = ROOT + ".20.1";
        /// <summary>
        /// These are two scalars under .20.1, at arcs 1 and 2.
        /// </summary>
        public static string NTPSERVER_ENABLE = NTPSERVER + ".1.0";
        public static string NTPSERVER_ADDRESS = NTPSERVER + ".2.0";
        // GuestWiFi
        public static string GUESTWIFI = ROOT + ".22.1";
        /// <summary>
        /// Every guest Wi-Fi entry is a scalar ending in .0 except GUESTWIFI_EDITPORTS, which ends
        /// in a dot and needs an index appended.
        /// </summary>
        public static string GUESTWIFI_ENABLE = GUESTWIFI + ".1.0";
        public static string GUESTWIFI_WIRELESS = GUESTWIFI + ".2.0";
        public static string GUESTWIFI_SSIDSELECT = GUESTWIFI + ".3.0";
        public static string GUESTWIFI_SSID = GUESTWIFI + ".4.0";
        public static string GUESTWIFI_DHCPIPADDRESS = GUESTWIFI + ".5.0";
        public static string GUESTWIFI_DHCPSUBNETMASK = GUESTWIFI + ".6.0";
        public static string GUESTWIFI_DHCPLEASETIME = GUESTWIFI + ".7.0";
        public static string GUESTWIFI_DHCPSTARTIP = GUESTWIFI + ".8.0";
        public static string GUESTWIFI_DHCPENDIP = GUESTWIFI + ".9.0";
        public static string GUESTWIFI_CONNECTABLETIME = GUESTWIFI + ".10.0";
        public static string GUESTWIFI_CONNECTIONRESTRICTIONTIME = GUESTWIFI + ".11.0";
        public static string GUESTWIFI_EMAILAUTHENABLE = GUESTWIFI + ".12.0";
        public static string GUESTWIFI_EMAILADDRESS = GUESTWIFI + ".13.0";
        public static string GUESTWIFI_SMTPADDRESS = GUESTWIFI + ".14.0";
        public static string GUESTWIFI_SMTPPORT = GUESTWIFI + ".15.0";
        public static string GUESTWIFI_SMTPAUTHTYPE = GUESTWIFI + ".16.0";
        public static string GUESTWIFI_SSLACCOUNT = GUESTWIFI + ".17.0";
        public static string GUESTWIFI_SSLPASSWORD = GUESTWIFI + ".18.0";
        public static string GUESTWIFI_TRAFFICSHAPING = GUESTWIFI + ".19.0";
        public static string GUESTWIFI_LIMITEDRATE = GUESTWIFI + ".20.0";
        public static string GUESTWIFI_ADMINMAC = GUESTWIFI + ".21.0";
        public static string GUESTWIFI_CONNECTABLETIMES = GUESTWIFI + ".22.0";
        public static string GUESTWIFI_LOADBALANCING = GUESTWIFI + ".23.0";
        public static string GUESTWIFI_AVAILABLEPORTS = GUESTWIFI + ".24.0";
        /// <summary>
        /// This is a prefix among scalars: GUESTWIFI_EDITPORTS + "2" gives
        /// "1.3.6.1.4.1.41868.22.1.25.2".
        /// </summary>
        public static string GUESTWIFI_EDITPORTS = GUESTWIFI + ".25.";
        public static string GUESTWIFI_APNAME = GUESTWIFI + ".26.0";
        public static string GUESTWIFI_SMTPDOMAIN = GUESTWIFI + ".27.0";
        // Emergency
        public static string EMERGENCY = ROOT + ".23.1";
        /// <summary>
        /// This follows the same pattern as the guest Wi-Fi port entries: arcs 1 to 3 are scalars,
        /// and arc 4 is a prefix for an indexed entry.
        /// </summary>
        public static string EMERGENCY_SETTING = EMERGENCY + ".1.0";
        public static string EMERGENCY_WORK = EMERGENCY + ".2.0";
        public static string EMERGENCY_AVAILABLEPORTS = EMERGENCY + ".3.0";
        public static string EMERGENCY_EDITPORTS = EMERGENCY + ".4.";
        // SNMP
        public static string SNMP_COMMUNITY = ROOT + ".30.1";
        /// <summary>
        /// The get and set community settings are scalars under .30.1, while the version settings
        /// below form a separate group under .31.1.
        /// </summary>
        public static string SNMP_COMMUNITY_GET = SNMP_COMMUNITY + ".1.0";
        public static string SNMP_COMMUNITY_SET = SNMP_COMMUNITY + ".2.0";
        public static string SNMP_VERSION = ROOT + ".31.1";
        public static string SNMP_VERSION_NUMBER = SNMP_VERSION + ".1.0";
        public static string SNMP_VERSION_USERNAME = SNMP_VERSION + ".2.0";
        public static string SNMP_VERSION_AUTH_TYPE = SNMP_VERSION + ".3.0";
        public static string SNMP_VERSION_AUTH_PASSWORD = SNMP_VERSION + ".4.0";
        public static string SNMP_VERSION_ENC_TYPE = SNMP_VERSION + ".5.0";
        public static string SNMP_VERSION_PRESHEREDKEY = SNMP_VERSION + ".6.0";
        public static string SNMP_VERSION_SUPPORTED_ENCRYPTION = SNMP_VERSION + ".7.0";
        /// <summary>
        /// Arc 99 sits apart from the numbered settings. WANCONFIG, LANCONFIG, HTTP_ACCESS and
        /// SNMP_ACCESS each place an entry with the same CAMEO_APPLY suffix at arc 99.
        /// </summary>
        public static string SNMP_VERSION_CAMEO_APPLY = SNMP_VERSION + ".99.0";
        // DHCP
        public static string IPCONFIG_DHCP = ROOT + ".32.1";
        /// <summary>
        /// The first four entries are scalars. IPCONFIG_DHCP_CLIENT is a bare table OID, and its
        /// three column prefixes end in a dot so a row index can be appended.
        /// </summary>
        public static string IPCONFIG_DHCP_ENABLE = IPCONFIG_DHCP + ".1.0";
        public static string IPCONFIG_DHCP_START_IP = IPCONFIG_DHCP + ".2.0";
        public static string IPCONFIG_DHCP_END_IP = IPCONFIG_DHCP + ".3.0";
        public static string IPCONFIG_DHCP_LEASE_TIME = IPCONFIG_DHCP + ".4.0";
        public static string IPCONFIG_DHCP_CLIENT = IPCONFIG_DHCP + ".5";
        /// <summary>
        /// For example, IPCONFIG_DHCP_CLIENT_IPADDRESS + "1" gives "1.3.6.1.4.1.41868.32.1.5.1.1".
        /// The LANCONFIG client table uses the same .5.1/.5.2/.5.3 layout under .2000.3.
        /// </summary>
        public static string IPCONFIG_DHCP_CLIENT_IPADDRESS = IPCONFIG_DHCP_CLIENT + ".1.";
        public static string IPCONFIG_DHCP_CLIENT_MACADDRESS = IPCONFIG_DHCP_CLIENT + ".2.";
        public static string IPCONFIG_DHCP_CLIENT_REMAINING_TIME = IPCONFIG_DHCP_CLIENT + ".3.";
        // Regular Reboot
        public static string REBOOT_SCHEDULE = ROOT + ".34.1";
        /// <summary>
        /// This group mixes scalars and prefixes: ENABLE and DELETEALL end in .0, while DAYS, TIME
        /// and DELETE end in a dot and take an index.
        /// </summary>
        public static string REBOOT_SCHEDULE_ENABLE = REBOOT_SCHEDULE + ".1.0";
        public static string REBOOT_SCHEDULE_DAYS = REBOOT_SCHEDULE + ".2.";
        public static string REBOOT_SCHEDULE_TIME = REBOOT_SCHEDULE + ".3.";
        public static string REBOOT_SCHEDULE_DELETE = REBOOT_SCHEDULE + ".4.";
        public static string REBOOT_SCHEDULE_DELETEALL = REBOOT_SCHEDULE + ".5.0";
        // Admin Link
        public static string ADMIN_LINK = ROOT + ".35.1";
        /// <summary>
        /// ENABLE is arc 1, and the remaining entries start at arc 13; all are scalars ending in
        /// .0.
        /// </summary>
        public static string ADMIN_LINK_ENABLE = ADMIN_LINK + ".1.0";
        public static string ADMIN_LINK_PROXYSERVER_USED = ADMIN_LINK + ".13.0";
        public static string ADMIN_LINK_PROXYSERVER_ADDRESS = ADMIN_LINK + ".14.0";
        public static string ADMIN_LINK_PROXYSERVER_PORT = ADMIN_LINK + ".15.0";
        public static string ADMIN_LINK_PROXYSERVER_USER = ADMIN_LINK + ".16.0";
        public static string ADMIN_LINK_PROXYSERVER_PASSWORD = ADMIN_LINK + ".17.0";
        public static string ADMIN_LINK_REMOTECONTROL = ADMIN_LINK + ".18.0";
        public static string ADMIN_LINK_CONFIGFILE_UPLOAD = ADMIN_LINK + ".19.0";
        public static string ADMIN_LINK_LOGFILE_UPLOAD = ADMIN_LINK + ".20.0";
        public static string ADMIN_LINK_CLIENTFILE_UPLOAD = ADMIN_LINK + ".21.0";
        public static string ADMIN_LINK_AUTO_UPLOAD_INTERVAL = ADMIN_LINK + ".22.0";
        // Client Infomation
        public static string CLIENTINFORMATION = ROOT + ".1000.1";
        /// <summary>
        /// These are column prefixes of the client table under .1000.1. OID_CLIENT_MAC is
        /// CLIENTINFORMATION_MAC with a leading dot added and the trailing dot removed.
        /// </summary>
        public static string CLIENTINFORMATION_MAC = CLIENTINFORMATION + ".1.";
        public static string CLIENTINFORMATION_SSID = CLIENTINFORMATION + ".2.";
        public static string CLIENTINFORMATION_AUTHMODE = CLIENTINFORMATION + ".3.";
        public static string CLIENTINFORMATION_WPAENCRYPTTYPE = CLIENTINFORMATION + ".4.";
        public static string CLIENTINFORMATION_BANDTYPE = CLIENTINFORMATION + ".5.";
        public static string CLIENTINFORMATION_CONNECTIONTIME = CLIENTINFORMATION + ".6.";
        public static string CLIENTINFORMATION_TIMESTAMP = CLIENTINFORMATION + ".7.";
        public static string CLIENTINFORMATION_IP = CLIENTINFORMATION + ".8.";
        // WDS Connect Infomation
        public static string WDSCONNINFORMATION = ROOT + ".1045.1";
        /// <summary>
        /// These are column prefixes of a separate table under .1045.1, and each needs a row index
        /// appended.
        /// </summary>
        public static string WDSCONNINFORMATION_MAC = WDSCONNINFORMATION + ".1.";
        public static string WDSCONNINFORMATION_BANDTYPE = WDSCONNINFORMATION + ".2.";
        public static string WDSCONNINFORMATION_CONNECTIONTIME = WDSCONNINFORMATION + ".3.";
        public static string WDSCONNINFORMATION_TIMESTAMP = WDSCONNINFORMATION + ".4.";
        public static string WDSCONNINFORMATION_SIGNAL = WDSCONNINFORMATION + ".5.";
        // MLO Client Infomation
        public static string MLOCLIENTINFORMATION = ROOT + ".1065";
        /// <summary>
        /// MLOCLIENTINFORMATION stops at .1065 without a table arc, so each entry supplies its own.
        /// Arcs 1.1 to 1.3 hold MAC, SSID and IP, and tables 2, 3 and 4 hold the per-band entries;
        /// MLOCLIENTINFORMATION_5G, for example, is "1.3.6.1.4.1.41868.1065.3.1.".
        /// </summary>
        public static string MLOCLIENTINFORMATION_MAC = MLOCLIENTINFORMATION + ".1.1.";
        public static string MLOCLIENTINFORMATION_SSID = MLOCLIENTINFORMATION + ".1.2.";
        public static string MLOCLIENTINFORMATION_IP = MLOCLIENTINFORMATION + ".1.3.";
        public static string MLOCLIENTINFORMATION_2G = MLOCLIENTINFORMATION + ".2.1.";
        public static string MLOCLIENTINFORMATION_5G = MLOCLIENTINFORMATION + ".3.1.";
        public static string MLOCLIENTINFORMATION_6G = MLOCLIENTINFORMATION + ".4.1.";
        // SSID Infomation
        public static string SSIDINFORMATION = ROOT + ".1010.1";
        /// <summary>
        /// The SSIDINFORMAITON_ spelling builds on SSIDINFORMATION like the rest of the group. Arcs
        /// 1 to 11 are the same columns as the OID_SSID_ entries in the first region.
        /// </summary>
        public static string SSIDINFORMAITON_NAME = SSIDINFORMATION + ".1.";
        public static string SSIDINFORMAITON_INDEX = SSIDINFORMATION + ".2.";
        public static string SSIDINFORMAITON_AUTHMODE = SSIDINFORMATION + ".3.";
        public static string SSIDINFORMAITON_KEYLENGTH = SSIDINFORMATION + ".4.";
        public static string SSIDINFORMAITON_WEPKEYTYPE = SSIDINFORMATION + ".5.";
        public static string SSIDINFORMAITON_WEPENCRYPTKEY = SSIDINFORMATION + ".6.";
        public static string SSIDINFORMAITON_WPATYPE = SSIDINFORMATION + ".7.";
        public static string SSIDINFORMAITON_WPAENCRYPTTYPE = SSIDINFORMATION + ".8.";
        public static string SSIDINFORMAITON_PRESHAREDKEYTYPE = SSIDINFORMATION + ".9.";
        public static string SSIDINFORMAITON_PRESHAREDKEY = SSIDINFORMATION + ".10.";
        public static string SSIDINFORMAITON_ADDAUTH = SSIDINFORMATION + ".11.";
        public static string SSIDINFORMAITON_BROADCAST = SSIDINFORMATION + ".12.";
        public static string SSIDINFORMAITON_SEPARATOR = SSIDINFORMATION + ".13.";
        /// <summary>
        /// From arc 14 on, the names use the SSIDINFORMATION_ spelling, but the prefix they build
        /// on is unchanged.
        /// </summary>
        public static string SSIDINFORMATION_MACRADIUSTYPE = SSIDINFORMATION + ".14.";
        public static string SSIDINFORMATION_MACRADIUSPASSWORD = SSIDINFORMATION + ".15.";
        public static string SSIDINFORMATION_KEYRENEWINTERVAL = SSIDINFORMATION + ".16.";
        public static string SSIDINFORMATION_LOADBALANCING = SSIDINFORMATION + ".18.";
        public static string SSIDINFORMATION_MACADDRESSFILTER = SSIDINFORMATION + ".19.";
        // Wireless Mode
        public static string WIRELESSMODE = ROOT + ".1020.1";
        /// <summary>
        /// These are column OIDs with no instance suffix. Columns 1 to 7 also appear per band in
        /// the first region, with 4, 3 or 2 appended and a leading dot.
        /// </summary>
        public static string WIRELESSMODE_ENABLE = WIRELESSMODE + ".1";
        public static string WIRELESSMODE_TYPE = WIRELESSMODE + ".2";
        public static string WIRELESSMODE_AUTOCHANNEL = WIRELESSMODE + ".3";
        public static string WIRELESSMODE_AUTOCHANNELNO = WIRELESSMODE + ".4";
        public static string WIRELESSMODE_AUTOCHANNELRANGE = WIRELESSMODE + ".5";
        public static string WIRELESSMODE_AUTOCHANNELWIDTH = WIRELESSMODE + ".6";
        public static string WIRELESSMODE_AUTOCHANNELBSS = WIRELESSMODE + ".7";
        public static string WIRELESSMODE_AUTOCHANNELTXPOWE = WIRELESSMODE + ".8";
        public static string WIRELESSMODE_NUMBEROFSSIDENBALED = WIRELESSMODE + ".9";
        public static string WIRELESSMODE_DETAIL_AIRTIME_FAIRNESS = WIRELESSMODE + ".10";
        public static string WIRELESSMODE_DETAIL_AIRTIME_FAIRNESS_RATE = WIRELESSMODE + ".11";
        public static string WIRELESSMODE_DETAIL_MULTI_UNICAST_CONV = WIRELESSMODE + ".12";
        public static string WIRELESSMODE_DETAIL_SWITCH_ANTHENNA = WIRELESSMODE + ".13";
        public static string WIRELESSMODE_DETAIL_FAST_ROAMING = WIRELESSMODE + ".16";
        public static string WIRELESSMODE_DETAIL_80211K = WIRELESSMODE + ".17";
        public static string WIRELESSMODE_DETAIL_80211V = WIRELESSMODE + ".18";
        public static string WIRELESSMODE_DETAIL_80211R = WIRELESSMODE + ".19";
        public static string WIRELESSMODE_DETAIL_CONN_DISCONN_HISTORY = WIRELESSMODE + ".20";
        /// <summary>
        /// This extends column 20 by .1.1.1, giving "1.3.6.1.4.1.41868.1020.1.20.1.1.1", and it
        /// must stay declared after the entry it builds on. NEIGHBOR_AP_UPDATE does the same under
        /// column 21.
        /// </summary>
        public static string WIRELESSMODE_DETAIL_CONN_DISCONN_HISTORY_UPDATE = WIRELESSMODE_DETAIL_CONN_DISCONN_HISTORY + ".1.1.1";
        public static string WIRELESSMODE_DETAIL_NEIGHBOR_AP = WIRELESSMODE + ".21";
        public static string WIRELESSMODE_DETAIL_NEIGHBOR_AP_UPDATE = WIRELESSMODE_DETAIL_NEIGHBOR_AP + ".1.1.1";
        // VLAN
        public static string VLAN = ROOT + ".1030.1";
        /// <summary>
        /// MANAGEMENT_ID is a scalar, while MODE and ID are column OIDs without a suffix.
        /// </summary>
        public static string VLAN_MANAGEMENT_ID = VLAN + ".1.0";
        public static string VLAN_MODE = VLAN + ".2";
        public static string VLAN_ID = VLAN + ".3";
        // WDS
        public static string WDS = ROOT + ".1040.1";
        /// <summary>
        /// All WDS entries are column OIDs with no suffix, at arcs 1 to 11 under .1040.1.
        /// </summary>
        public static string WDS_FUNCTIONALITY = WDS + ".1";
        public static string WDS_MAC = WDS + ".2";
        public static string WDS_VLANMODE = WDS + ".3";
        public static string WDS_VLANID = WDS + ".4";
        public static string WDS_ENCRYPTION = WDS + ".5";
        public static string WDS_PRESHAREDKEY = WDS + ".6";
        public static string WDS_MODE = WDS + ".7";
        public static string WDS_INTERFACE = WDS + ".8";
        public static string WDS_STAMAC = WDS + ".9";
        public static string WDS_AUTHTYPE = WDS + ".10";
        public static string WDS_CHANNEL = WDS + ".11";
        // MLO
        public static string MLO = ROOT + ".1060.1";
        /// <summary>
        /// Every MLO entry is a single .0 scalar, at arcs 1 to 17, even where the name matches a
        /// column of the SSID table.
        /// </summary>
        public static string MLO_FUNCTIONALITY = MLO + ".1.0";
        public static string MLO_SSID = MLO + ".2.0";
        public static string MLO_MAC = MLO + ".3.0";
        public static string MLO_INTERFACE = MLO + ".4.0";
        public static string MLO_VLANID = MLO + ".5.0";
        public static string MLO_AUTH = MLO + ".6.0";
        public static string MLO_ENCRYPTION = MLO + ".7.0";
        public static string MLO_KEYINTERVAL = MLO + ".8.0";
        public static string MLO_PRESHAREDKEYTYPE = MLO + ".9.0";
        public static string MLO_PRESHAREDKEY = MLO + ".10.0";
        public static string MLO_BROADCASTSSID = MLO + ".11.0";
        public static string MLO_SEPARATOR = MLO + ".12.0";
        public static string MLO_LOADBALANCING = MLO + ".13.0";
        public static string MLO_MACRADIUSTYPE = MLO + ".14.0";
        public static string MLO_MACRADIUSPASSWORD = MLO + ".15.0";
        public static string MLO_ADDITIONALAUTH = MLO + ".16.0";
        public static string MLO_MACADDRESSFILTER = MLO + ".17.0";
        // Operation Mode
        public static string OPERATIONMODE = ROOT + ".2000.1.1.0";
        // WAN Configuration
        public static string WANCONFIG = ROOT + ".2000.2";
        /// <summary>
        /// Arcs 1 to 16 and 22 to 23 are scalars. Arcs 17 to 21 end in a dot and need an index.
        /// </summary>
        public static string WANCONFIG_ACCESS_TYPE = WANCONFIG + ".1.0";
        public static string WANCONFIG_STATIC_IP_ADDRESS = WANCONFIG + ".2.0";
        public static string WANCONFIG_SUBNET_MASK = WANCONFIG + ".3.0";
        public static string WANCONFIG_DEFAULT_GATEWAY = WANCONFIG + ".4.0";
        public static string WANCONFIG_USERNAME = WANCONFIG + ".5.0";
        public static string WANCONFIG_PASSWORD = WANCONFIG + ".6.0";
        public static string WANCONFIG_MTU_SIZE = WANCONFIG + ".7.0";
        public static string WANCONFIG_GET_DNS_SERVER_ADDRESS = WANCONFIG + ".8.0";
        public static string WANCONFIG_DNS1 = WANCONFIG + ".9.0";
        public static string WANCONFIG_DNS2 = WANCONFIG + ".10.0";
        public static string WANCONFIG_MAC_ADDRESS_COPY = WANCONFIG + ".11.0";
        public static string WANCONFIG_UPNP_ENABLE = WANCONFIG + ".12.0";
        public static string WANCONFIG_PING_FROM_WAN = WANCONFIG + ".13.0";
        public static string WANCONFIG_IPV6_PASSTHROUGH = WANCONFIG + ".14.0";
        public static string WANCONFIG_HWNAT_ENABLE = WANCONFIG + ".15.0";
        public static string WANCONFIG_DNS_REBINDING_PROTECTION = WANCONFIG + ".16.0";
        /// <summary>
        /// For example, WANCONFIG_IPV6_TUNNELBR_ADDRESS + "1" gives
        /// "1.3.6.1.4.1.41868.2000.2.17.1".
        /// </summary>
        public static string WANCONFIG_IPV6_TUNNELBR_ADDRESS = WANCONFIG + ".17.";
        public static string WANCONFIG_INTERFACE_ID = WANCONFIG + ".18.";
        public static string WANCONFIG_ASSIGNED_IPV4_ADDRESS = WANCONFIG + ".19.";
        public static string WANCONFIG_UPDATE_USERID = WANCONFIG + ".20.";
        public static string WANCONFIG_UPDATE_PASSWORD = WANCONFIG + ".21.";
        public static string WANCONFIG_CURRENT_WAN_TYPE = WANCONFIG + ".22.0";
        public static string WANCONFIG_DNS_PROXY = WANCONFIG + ".23.0";
        public static string WANCONFIG_CAMEO_APPLY = WANCONFIG + ".99.0";
        // LAN Configuration
        public static string LANCONFIG = ROOT + ".2000.3";
        /// <summary>
        /// These are scalars for the LAN address and DHCP range. LANCONFIG_CLIENT is a bare table
        /// OID for the column prefixes that follow.
        /// </summary>
        public static string LANCONFIG_IPADDRESS = LANCONFIG + ".1.0";
        public static string LANCONFIG_SUBNET_MASK = LANCONFIG + ".2.0";
        public static string LANCONFIG_DHCP_START_IP = LANCONFIG + ".3.0";
        public static string LANCONFIG_DHCP_END_IP = LANCONFIG + ".4.0";
        public static string LANCONFIG_CLIENT = LANCONFIG + ".5";
        public static string LANCONFIG_CLIENT_IPADDRESS = LANCONFIG_CLIENT + ".1.";
        public static string LANCONFIG_CLIENT_MACADDRESS = LANCONFIG_CLIENT + ".2.";
        public static string LANCONFIG_CLIENT_REMAINING_TIME = LANCONFIG_CLIENT + ".3.";
        /// <summary>
        /// The _CAMEO client entries insert an extra .1 arc. As a result,
        /// LANCONFIG_CLIENT_IPADDRESS ("...2000.3.5.1.") is a string prefix of all three _CAMEO
        /// entries, such as LANCONFIG_CLIENT_MACADDRESS_CAMEO ("...2000.3.5.1.2."). A StartsWith
        /// test against the plain entry therefore matches these as well.
        /// </summary>
        public static string LANCONFIG_CLIENT_IPADDRESS_CAMEO = LANCONFIG_CLIENT + ".1.1.";
        public static string LANCONFIG_CLIENT_MACADDRESS_CAMEO = LANCONFIG_CLIENT + ".1.2.";
        public static string LANCONFIG_CLIENT_REMAINING_TIME_CAMEO = LANCONFIG_CLIENT + ".1.3.";
        public static string LANCONFIG_DHCP_LEASE = LANCONFIG + ".6.0";
        public static string LANCONFIG_MACFILTER_APPLY = LANCONFIG + ".7.0";
        public static string LANCONFIG_CAMEO_APPLY = LANCONFIG + ".99.0";
        // WAN LAN Configuration MAC Filter
        public static string LANCONFIG_MACFILTER = ROOT + ".2000.4";
        /// <summary>
        /// This uses the same operation arcs as the .13.1 filter: 1 show, 2 add, 3 delete, 4 delete
        /// all. The allow and deny forms then add 51 or 52.
        /// </summary>
        public static string LANCONFIG_MACFILTER_SHOWLIST = LANCONFIG_MACFILTER + ".1";
        public static string LANCONFIG_MACFILTER_ADD = LANCONFIG_MACFILTER + ".2.";
        public static string LANCONFIG_MACFILTER_DELETE = LANCONFIG_MACFILTER + ".3.";
        public static string LANCONFIG_MACFILTER_DELETEALL = LANCONFIG_MACFILTER + ".4.0";
        public static string LANCONFIG_MACFILTER_ALLOW_SHOWLIST = LANCONFIG_MACFILTER + ".1.51";
        /// <summary>
        /// Add and delete end in ".0.0.0.", so a value goes after the suffix:
        /// LANCONFIG_MACFILTER_ALLOW_ADD + "1" gives "1.3.6.1.4.1.41868.2000.4.2.51.0.0.0.1".
        /// </summary>
        public static string LANCONFIG_MACFILTER_ALLOW_ADD = LANCONFIG_MACFILTER + ".2.51.0.0.0.";
        public static string LANCONFIG_MACFILTER_ALLOW_DELETE = LANCONFIG_MACFILTER + ".3.51.0.0.0.";
        public static string LANCONFIG_MACFILTER_ALLOW_DELETEALL = LANCONFIG_MACFILTER + ".4.51";
        public static string LANCONFIG_MACFILTER_DENY_SHOWLIST = LANCONFIG_MACFILTER + ".1.52";
        public static string LANCONFIG_MACFILTER_DENY_ADD = LANCONFIG_MACFILTER + ".2.52.0.0.0.";
        public static string LANCONFIG_MACFILTER_DENY_DELETE = LANCONFIG_MACFILTER + ".3.52.0.0.0.";
        public static string LANCONFIG_MACFILTER_DENY_DELETEALL = LANCONFIG_MACFILTER + ".4.52";
        // DDNS
        public static string DDNS = ROOT + ".2000.5";
        /// <summary>
        /// These are five scalars under .2000.5, each ending in .0.
        /// </summary>
        public static string DDNS_ENABLE = DDNS + ".1.0";
        public static string DDNS_SELECT_SERVICE = DDNS + ".2.0";
        public static string DDNS_DOMAIN_NAME = DDNS + ".3.0";
        public static string DDNS_USERNAME = DDNS + ".4.0";
        public static string DDNS_PASSWORD = DDNS + ".5.0";
        // Fixed DHCP
        public static string FIXED_DHCP = ROOT + ".2000.6";
        /// <summary>
        /// This group shares its shape with QOS and PORT_FOWARD below: an ENABLE scalar at arc 1,
        /// per-entry prefixes, a DELETE prefix, and a DELETEALL scalar as the last arc.
        /// </summary>
        public static string FIXED_DHCP_ENABLE = FIXED_DHCP + ".1.0";
        public static string FIXED_DHCP_IPADDRESS = FIXED_DHCP + ".2.";
        public static string FIXED_DHCP_MACADDRESS = FIXED_DHCP + ".3.";
        public static string FIXED_DHCP_COMMENT = FIXED_DHCP + ".4.";
        public static string FIXED_DHCP_DELETE = FIXED_DHCP + ".5.";
        public static string FIXED_DHCP_DELETEALL = FIXED_DHCP + ".6.0";
        // QoS
        public static string QOS = ROOT + ".2000.7";
        /// <summary>
        /// The width settings are scalars, and arcs 4 to 8 are prefixes that take an entry index.
        /// </summary>
        public static string QOS_ENABLE = QOS + ".1.0";
        public static string QOS_DOWN_WIDTH = QOS + ".2.0";
        public static string QOS_UP_WIDTH = QOS + ".3.0";
        public static string QOS_DIRECTION = QOS + ".4.";
        public static string QOS_LIMITATION = QOS + ".5.";
        public static string QOS_BANDWIDTH = QOS + ".6.";
        public static string QOS_LOCALIP = QOS + ".7.";
        public static string QOS_DELETE = QOS + ".8.";
        public static string QOS_DELETEALL = QOS + ".9.0";
        // Port Forward
        public static string PORT_FOWARD = ROOT + ".2000.8";
        /// <summary>
        /// ENABLE and DELETEALL are scalars, and arcs 2 to 6 are prefixes that take an entry index.
        /// </summary>
        public static string PORT_FOWARD_ENABLE = PORT_FOWARD + ".1.0";
        public static string PORT_FOWARD_LOCALIP = PORT_FOWARD + ".2.";
        public static string PORT_FOWARD_TYPE = PORT_FOWARD + ".3.";
        public static string PORT_FOWARD_PORT_NUMBER = PORT_FOWARD + ".4.";
        public static string PORT_FOWARD_COMMENT = PORT_FOWARD + ".5.";
        public static string PORT_FOWARD_DELETE = PORT_FOWARD + ".6.";
        public static string PORT_FOWARD_DELETEALL = PORT_FOWARD + ".7.0";
        // DMZ
        public static string DMZ = ROOT + ".2000.9";
        /// <summary>
        /// These are two scalars under .2000.9.
        /// </summary>
        public static string DMZ_ENABLE = DMZ + ".1.0";
        public static string DMZ_IPADDRESS = DMZ + ".2.0";
        // HTTP Access
        public static string HTTP_ACCESS = ROOT + ".2000.10";
        /// <summary>
        /// Three address-and-mask pairs take arcs 3 to 8, with the address on the odd arc and the
        /// mask on the next even arc; pair 2, for example, is arcs 5 and 6.
        /// </summary>
        public static string HTTP_ACCESS_ENABLE = HTTP_ACCESS + ".1.0";
        public static string HTTP_ACCESS_ALLOW_HOST = HTTP_ACCESS + ".2.0";
        public static string HTTP_ACCESS_IPADDRESS1 = HTTP_ACCESS + ".3.0";
        public static string HTTP_ACCESS_SUNET_MASK1 = HTTP_ACCESS + ".4.0";
        public static string HTTP_ACCESS_IPADDRESS2 = HTTP_ACCESS + ".5.0";
        public static string HTTP_ACCESS_SUNET_MASK2 = HTTP_ACCESS + ".6.0";
        public static string HTTP_ACCESS_IPADDRESS3 = HTTP_ACCESS + ".7.0";
        public static string HTTP_ACCESS_SUNET_MASK3 = HTTP_ACCESS + ".8.0";
        public static string HTTP_ACCESS_CAMEO_APPLY = HTTP_ACCESS + ".99.0";
        // SNMP Access
        public static string SNMP_ACCESS = ROOT + ".2000.11";
        /// <summary>
        /// This group has a single address-and-mask pair at arcs 3 and 4, followed by the arc 99
        /// entry.
        /// </summary>
        public static string SNMP_ACCESS_ENABLE = SNMP_ACCESS + ".1.0";
        public static string SNMP_ACCESS_ALLOW_HOST = SNMP_ACCESS + ".2.0";
        public static string SNMP_ACCESS_IPADDRESS = SNMP_ACCESS + ".3.0";
        public static string SNMP_ACCESS_SUNET_MASK = SNMP_ACCESS + ".4.0";
        public static string SNMP_ACCESS_CAMEO_APPLY = SNMP_ACCESS + ".99.0";

        #endregion
    }
}
