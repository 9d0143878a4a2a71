/*
 * Plain data holders for a connected wireless client and, in MLOStationList, its per-frequency
 * entries; they carry no logic.
 */
using System;
using System.Collections.Generic;

namespace APManagerApSytemex {
    public class StationItem {
        public string MacAddressString;
        public TimeSpan ConnectionTime;
        public DateTime ConnectionStartDate;
        public string Ssid;
        public string ipAddressString;
        /// <summary>
        /// Initialised empty so entries can be added without a null check.
        /// </summary>
        public List<MLOStationItem> MLOStationList = new List<MLOStationItem>();
    }
    public class MLOStationItem {
        public SsidItem.Frequency Freq { get; set; }
        public string MACAddress { get; set; }
        public int Signal { get; set; }
        public TimeSpan ConnectionTime { get; set; }
        public DateTime ConnectionStartDate { get; set; }
    }
}
