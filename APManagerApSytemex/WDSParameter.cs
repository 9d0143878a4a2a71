using System;
using System.Collections.Generic;

namespace APManagerApSytemex
{
    /// <summary>
    /// One band's WDS (bridge) settings and its current links. Enum values are what the unit
    /// takes, except WDSAuth, which MibToEnum and EnumToMib map to the unit's WPA type codes.
    /// </summary>
    public class WDSParameter
    {
        public enum WDSFunctionality
        {
            Disabled = 1,
            WDSwithAP,
            DedicatedWDS,
            Enable,
        }

        public enum VLANMode
        {
            UntaggedPort = 0,
            VLAN = 1,
        }

        public enum WDSEncryption
        {
            NONE = 0,
            AES,
            TKIPAESMixed,
        }

        public enum WDSInterface
        {
            IF_2G_5G = 1,
            IF_2G_6G,
            IF_5G_6G,
            IF_2G_5G_6G,
        }

        public enum WDSAuth
        {
            WPA2Personal,
            WPA3Personal,
        }

        public class WDSConnectionItem
        {
            public string MACAddress { get; set; }
            public TimeSpan ConnectionTime { get; set; }
            public DateTime ConnectionStartDate { get; set; }
            public int Signal { get; set; }
        }

        /// <summary>
        /// WPA type code 10 is WPA3 Personal (as GetWPA3supportAuth reads it); any other code
        /// gives WPA2 Personal (code 5).
        /// </summary>
        public static WDSAuth MibToEnum(int mib)
        {
            return mib == 10 ? WDSAuth.WPA3Personal : WDSAuth.WPA2Personal;
        }

        public static int EnumToMib(WDSAuth auth)
        {
            return auth == WDSAuth.WPA3Personal ? 10 : 5;
        }

        public WDSParameter()
        {
            Functionality = WDSFunctionality.Disabled;
            VLAN = VLANMode.UntaggedPort;
            VLANID = 1;
            Enc = WDSEncryption.NONE;
            PresharedKey = string.Empty;
            Mode = 0;
            Interface = WDSInterface.IF_2G_5G;
            Auth = WDSAuth.WPA2Personal;
            Channel = string.Empty;
            LocalMACAddress = string.Empty;
        }

        public WDSFunctionality Functionality { get; set; }
        /// <summary>
        /// Peer access point MAC addresses by slot number (1 to 8, 1 to 3 for MLO).
        /// </summary>
        public SerializableDictionary<int, string> MACAddressMap = new SerializableDictionary<int, string>();
        public VLANMode VLAN { get; set; }
        public int VLANID { get; set; }
        public WDSEncryption Enc { get; set; }
        public string PresharedKey { get; set; }
        /// <summary>
        /// Bit mask: 2 uses the AP MAC list, 1 the station MAC list.
        /// </summary>
        public int Mode { get; set; }
        public WDSInterface Interface { get; set; }
        /// <summary>
        /// Station MAC addresses by slot number (1, or 1 to 3 for MLO).
        /// </summary>
        public SerializableDictionary<int, string> StaMACAddressMap = new SerializableDictionary<int, string>();
        public WDSAuth Auth { get; set; }
        public string Channel { get; set; }
        /// <summary>
        /// This unit's own radio MAC address on the band.
        /// </summary>
        public string LocalMACAddress { get; set; }
        public List<WDSConnectionItem> ConnectionList = new List<WDSConnectionItem>();
    }
}
