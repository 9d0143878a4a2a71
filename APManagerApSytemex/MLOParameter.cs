namespace APManagerApSytemex
{
    /// <summary>
    /// Settings of the MLO (multi-link) SSID. Enum values are what the unit takes, except AuthType,
    /// which MibToEnum and EnumToMib map to the unit's WPA type codes.
    /// </summary>
    public class MLOParameter
    {
        public enum MLOInterface
        {
            /// <summary>
            /// Numbering starts at 1, so IF_2G_6G is 2, IF_5G_6G is 3 and IF_2G_5G_6G is 4.
            /// </summary>
            IF_2G_5G = 1,
            IF_2G_6G,
            IF_5G_6G,
            IF_2G_5G_6G,
        }

        /// <summary>
        /// These values start at 0 and are not unit codes, so convert through EnumToMib and
        /// MibToEnum.
        /// </summary>
        public enum AuthType
        {
            WPA3Personal,
            WPA3Enterprise,
        }

        public enum MLOEncryption
        {
            AES = 1,
            TKIP_AES_MIXED,
        }

        public enum PresharedKeyType
        {
            PathPhrase = 1,
            Hex64,
        }

        /// <summary>
        /// WPA type code 8 is WPA3 Enterprise and 10 WPA3 Personal (as GetWPA3supportAuth reads
        /// them); any other code gives WPA3 Personal.
        /// </summary>
        public static AuthType MibToEnum(int mib)
        {
            return mib == 8 ? AuthType.WPA3Enterprise : AuthType.WPA3Personal;
        }

        /// <summary>
        /// WPA3Personal gives 10 and WPA3Enterprise gives 8, so EnumToMib followed by MibToEnum
        /// returns the same member.
        /// </summary>
        public static int EnumToMib(AuthType auth)
        {
            return auth == AuthType.WPA3Enterprise ? 8 : 10;
        }

        /// <summary>
        /// A preshared key applies to WPA3 Personal only, not to WPA3 Enterprise.
        /// </summary>
        public static bool IsUsePSK(AuthType auth)
        {
            return auth == AuthType.WPA3Personal;
        }

        /// <summary>
        /// VLAN, LoadBalancing and MacAddressFilter start at 1, the explicitly numbered enums start
        /// at their value-1 member, and strings start empty rather than null.
        /// </summary>
        public MLOParameter()
        {
            Enabled = ApItem.FunctionEnabled.DISABLED;
            SSID = string.Empty;
            MACAddress = string.Empty;
            Interface = MLOInterface.IF_2G_5G;
            VLAN = 1;
            Auth = AuthType.WPA3Personal;
            Enc = MLOEncryption.AES;
            KeyInterval = 0;
            KeyType = PresharedKeyType.PathPhrase;
            PresharedKey = string.Empty;
            BroadcastSSID = ApItem.FunctionEnabled.DISABLED;
            Separator = SsidItem.Separetor.DISABLE;
            LoadBalancing = 1;
            MacRadiusType = SsidItem.MacRadiusType.DISABLE;
            MacRadiusPassword = string.Empty;
            AdditionalAuth = SsidItem.AdditionalAuth.NONE;
            MacAddressFilter = 1;
        }

        public ApItem.FunctionEnabled Enabled { get; set; }
        public string SSID { get; set; }
        public string MACAddress { get; set; }
        public MLOInterface Interface { get; set; }
        public int VLAN { get; set; }
        public AuthType Auth { get; set; }
        public MLOEncryption Enc { get; set; }
        public int KeyInterval { get; set; }
        public PresharedKeyType KeyType { get; set; }
        public string PresharedKey { get; set; }
        public ApItem.FunctionEnabled BroadcastSSID { get; set; }
        public SsidItem.Separetor Separator { get; set; }
        public int LoadBalancing { get; set; }
        public SsidItem.MacRadiusType MacRadiusType { get; set; }
        public string MacRadiusPassword { get; set; }
        public SsidItem.AdditionalAuth AdditionalAuth { get; set; }
        public int MacAddressFilter { get; set; }
    }
}
