/*
 * Holds the settings of an administrative link: an on/off switch, an optional proxy server with
 * address, port and credentials, four separate upload and remote-control permission switches, and
 * an automatic upload interval. The constructor sets every switch to DISABLED, the strings to
 * empty, the port to 0 and the interval to DISABLE, so a new object describes a link that is fully
 * off. Two read-only string properties turn the proxy switch and the interval into Japanese
 * display labels.
 */
namespace APManagerApSytemex
{
    public class AdminLinkParameter
    {
        /// <summary>
        /// Numbering starts at 1, so HOUR_3 is 2, HOUR_6 is 3 and DISABLE is 4; these are ordinal
        /// codes, not hour counts. The default value 0 matches no member.
        /// </summary>
        public enum AutoUploadInterval
        {
            HOUR_1 = 1,
            HOUR_3,
            HOUR_6,
            DISABLE,
        }
        
        public AdminLinkParameter()
        {
            Enabled = ApItem.FunctionEnabled.DISABLED;
            ProxyServerUsed =ApItem.FunctionEnabled.DISABLED ;
            ProxyServerAddress  = string.Empty;
            ProxyServerPort =  0;
            ProxyServerUser =  string.Empty;
            ProxyServerPassword =  string.Empty;
            RemoteControlPermission =  ApItem.FunctionEnabled.DISABLED;
            ConfigFileUploadPermission =  ApItem.FunctionEnabled.DISABLED;
            LogFileUploadPermission = ApItem.FunctionEnabled.DISABLED;
            ClientFileUploadPermission =  ApItem.FunctionEnabled.DISABLED;
            Interval =  AutoUploadInterval.DISABLE;
        }

        public ApItem.FunctionEnabled  Enabled { get; set; }
        public ApItem.FunctionEnabled  ProxyServerUsed { get; set; }
        public string ProxyServerUsedString
        {
            get
            {
                // Only ENABLED gives the "use" label; DISABLED or any other value gives the "do
                // not use" label.
                if (ProxyServerUsed == ApItem.FunctionEnabled.ENABLED)
                {
                    return "使用する";
                }
                else
                {
                    return "使用しない";
                }
            }
        }
        public string ProxyServerAddress { get; set; }
        public int ProxyServerPort { get; set; }
        public string ProxyServerUser { get; set; }
        public string ProxyServerPassword { get; set; }

        public ApItem.FunctionEnabled RemoteControlPermission { get; set; }
        public ApItem.FunctionEnabled  ConfigFileUploadPermission { get; set; }
        public ApItem.FunctionEnabled LogFileUploadPermission { get; set; }
        public ApItem.FunctionEnabled  ClientFileUploadPermission { get; set; }

        public AutoUploadInterval Interval { get; set; }
        public  string IntervalString
        {
            get
            {
                string w = string.Empty;
                // DISABLE, 0 and any other value outside the three hour members fall through to
                // the default "none" label.
                switch (Interval)
                {
                    case AutoUploadInterval.HOUR_1:
                        w = "1時間";
                        break;
                    case AutoUploadInterval.HOUR_3:
                        w = "3時間";
                        break;
                    case AutoUploadInterval.HOUR_6:
                        w = "6時間";
                        break;
                    default:
                        w = "なし";
                        break;
                }
                return w;
            }
        }
    }
}
