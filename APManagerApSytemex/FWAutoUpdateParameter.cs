namespace APManagerApSytemex
{
    /// <summary>
    /// Firmware auto-update settings and state as read from the unit.
    /// </summary>
    public class FWAutoUpdateParameter
    {
        public FWAutoUpdateParameter()
        {
            Enabled = ApItem.FunctionEnabled.DISABLED;
            UpdateTime = 0;
            LatestVersion = string.Empty;
            UpdateFlag = ApItem.FunctionEnabled.DISABLED;
            AutoUpdateTime = string.Empty;
        }

        public ApItem.FunctionEnabled Enabled { get; set; }
        /// <summary>
        /// The hour of the daily update check, as written to the unit.
        /// </summary>
        public int UpdateTime { get; set; }
        public string LatestVersion { get; set; }
        /// <summary>
        /// ENABLED when the unit reports a newer firmware waiting.
        /// </summary>
        public ApItem.FunctionEnabled UpdateFlag { get; set; }
        public string AutoUpdateTime { get; set; }
    }
}
