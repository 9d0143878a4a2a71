/*
 * Holds advanced wireless settings, each with a default, a static list of choices and a static
 * ToString that gives Japanese display text. The settings are airtime fairness mode, per-index
 * shared rates, multicast-to-unicast conversion, antenna choice, transmit power and
 * roaming-related flags. Airtime fairness is stored once in airtimeFairnessType and exposed two
 * ways: as the three-way AirtimeFairness and as the two-way AirtimeFairnessFixedAuto view over the
 * same field.
 */
using System;

namespace APManagerApSytemex
{
    public class WirelessDetailParameter
    {
        public enum AirtimeFairness
        {
            Auto = 1,
            Static = 2,
            Disable = 3
        }
        /// <summary>
        /// Selectable values in a fixed order, shared by all instances.
        /// </summary>
        public static AirtimeFairness[] AirtimeFairnessList =
        {
            AirtimeFairness.Auto,
            AirtimeFairness.Static,
            AirtimeFairness.Disable,
        };
        /// <summary>
        /// Enable maps to Auto and every other value, including undefined casts, maps to Disable;
        /// Static is never produced.
        /// </summary>
        public static AirtimeFairness ConvertAirtimeFairness(AirtimeFairnessFixedAuto fixedAuto)
        {
            if( fixedAuto == AirtimeFairnessFixedAuto.Enable)
            {
                return AirtimeFairness.Auto;
            }
            return AirtimeFairness.Disable;
        }
        public AirtimeFairness AirtimeFairnessType
        {
            get { return this.airtimeFairnessType; }
            set { this.airtimeFairnessType = value; }
        }
        /// <summary>
        /// The default is Disable, so a new instance also reports the two-way view as Disable.
        /// </summary>
        private AirtimeFairness airtimeFairnessType = AirtimeFairness.Disable;

        /// <summary>
        /// Member values equal their AirtimeFairness counterparts, so an integer cast between the
        /// enums preserves Auto (1) and Disable (3); Static (2) has no member here.
        /// </summary>
        public enum AirtimeFairnessFixedAuto
        {
            Enable = (int)AirtimeFairness.Auto,
            Disable = (int)AirtimeFairness.Disable
        }
        public static AirtimeFairnessFixedAuto[] AirtimeFairnessFixedAutoList =
       {
            AirtimeFairnessFixedAuto.Enable,
            AirtimeFairnessFixedAuto.Disable,
        };
        /// <summary>
        /// Two-way view over airtimeFairnessType: reading reports Static as Disable, and writing
        /// Enable stores Auto while any other value stores Disable, so setting this property
        /// discards a Static mode.
        /// </summary>
        public AirtimeFairnessFixedAuto AirtimeFairnesFixedAutoType
        {
            get {
                if(this.airtimeFairnessType == AirtimeFairness.Auto)
                {
                    return AirtimeFairnessFixedAuto.Enable;
                }
                return AirtimeFairnessFixedAuto.Disable;
            }
            set
            {
                if (value == AirtimeFairnessFixedAuto.Enable)
                {
                    this.airtimeFairnessType = AirtimeFairness.Auto;
                }
                else
                {
                    this.airtimeFairnessType = AirtimeFairness.Disable;
                }
            }
        }
        /// <summary>
        /// Values outside the two members return an empty string.
        /// </summary>
        public static string ToString(AirtimeFairnessFixedAuto fixedAuto)
        {
            String ret = "";
            switch (fixedAuto)
            {
                case AirtimeFairnessFixedAuto.Enable:
                    ret = "有効";
                    break;
                case AirtimeFairnessFixedAuto.Disable:
                    ret = "無効";
                    break;
                default:
                    break;
            }
            return ret;
        }
        /// <summary>
        /// Keyed by an index chosen by callers; missing keys read as 0 through GetSharedRate.
        /// </summary>
        public SerializableDictionary<int, int> FairnessSharedRateMap = new SerializableDictionary<int, int>();
        /// <summary>
        /// Returns 0 for an absent index, which cannot be told apart from a stored 0.
        /// </summary>
        public int GetSharedRate(int index)
        {
            if (this.FairnessSharedRateMap.ContainsKey(index))
            {
                return this.FairnessSharedRateMap[index];
            }
            else
            {
                return 0;
            }
        }
        public void SetSharedRate(int index, int value)
        {
            // Indexer assignment adds a new key or overwrites the existing value.
            this.FairnessSharedRateMap[index] = value;
        }
        public void ClearSharedRate()
        {
            this.FairnessSharedRateMap.Clear();
        }

        /// <summary>
        /// Unlike the FunctionEnabled overload, unknown values give an empty string rather than a
        /// fallback.
        /// </summary>
        public static string ToString(AirtimeFairness airtimeFairness)
        {
            string ret = "";
            switch (airtimeFairness)
            {
                case AirtimeFairness.Auto:
                    ret = "自動";
                    break;
                case AirtimeFairness.Static:
                    ret = "手動";
                    break;
                case AirtimeFairness.Disable:
                    ret = "無効";
                    break;
                default:
                    break;
            }
            return ret;
        }

        public static ApItem.FunctionEnabled[] FunctionEnabledList =
        {
            ApItem.FunctionEnabled.ENABLED,
            ApItem.FunctionEnabled.DISABLED,
        };

        private ApItem.FunctionEnabled multiUnicastConversion = ApItem.FunctionEnabled.DISABLED;
        public ApItem.FunctionEnabled MultiUnicastConversion
        {
            get { return this.multiUnicastConversion; }
            set { this.multiUnicastConversion = value; }
        }

        /// <summary>
        /// Anything other than ENABLED, not only DISABLED, is shown as 無効.
        /// </summary>
        public static string ToString(ApItem.FunctionEnabled enabled)
        {
            string ret = "";
            if(ApItem.FunctionEnabled.ENABLED == enabled)
            {
                ret = "有効";
            }
            else
            {
                ret = "無効";
            }
            return ret;
        }

        public enum SwitchAntenna
        {
            External = 1,
            Internal = 2
        }
        public static SwitchAntenna[] SwitchAnthennaList =
        {
            SwitchAntenna.External,
            SwitchAntenna.Internal,
        };

        private SwitchAntenna switchAnthennaType = SwitchAntenna.Internal;
        public SwitchAntenna SwitchAnthennaType
        {
            get { return this.switchAnthennaType; }
            set { this.switchAnthennaType = value; }
        }
        /// <summary>
        /// Returns an empty string for values other than External and Internal.
        /// </summary>
        public static string ToString(SwitchAntenna switchAnthenna)
        {
            string ret = "";
            switch (switchAnthenna)
            {
                case SwitchAntenna.External:
                    ret = "外部アンテナを使用";
                    break;
                case SwitchAntenna.Internal:
                    ret = "内部アンテナを使用";
                    break;
                default:
                    break;
            }
            return ret;
        }

        public enum TxPower
        {
            /// <summary>
            /// Member values are percentages, which ToString prints directly.
            /// </summary>
            Disable = 0,
            Level_10 = 10,
            Level_25 = 25,
            Level_50 = 50,
            Level_75 = 75,
            Level_90 = 90,
            Level_100 = 100
        }
        /// <summary>
        /// Ordered from highest power down to Disable.
        /// </summary>
        public static TxPower[] TxPowerList =
        {
            TxPower.Level_100,
            TxPower.Level_90,
            TxPower.Level_75,
            TxPower.Level_50,
            TxPower.Level_25,
            TxPower.Level_10,
            TxPower.Disable,
        };
        private TxPower txPowerLevel = TxPower.Disable;
        public TxPower TxPowerLevel
        {
            get { return this.txPowerLevel; }
            set { this.txPowerLevel = value; }
        }

        /// <summary>
        /// Prints the numeric value with a percent sign: Level_75 gives "75%" and Disable gives
        /// "0%".
        /// </summary>
        public static string ToString(TxPower txPower)
        {
            return ((int)txPower).ToString() + "%";
        }

        /// <summary>
        /// These four flags default to DISABLED and are plain stored values with no checks linking
        /// them.
        /// </summary>
        private ApItem.FunctionEnabled fastRoaming = ApItem.FunctionEnabled.DISABLED;
        public ApItem.FunctionEnabled FastRoaming
        {
            get { return this.fastRoaming; }
            set { this.fastRoaming = value; }
        }
        private ApItem.FunctionEnabled enable80211k = ApItem.FunctionEnabled.DISABLED;
        public ApItem.FunctionEnabled Enable80211k
        {
            get { return this.enable80211k; }
            set { this.enable80211k = value; }
        }
        private ApItem.FunctionEnabled enable80211v = ApItem.FunctionEnabled.DISABLED;
        public ApItem.FunctionEnabled Enable80211v
        {
            get { return this.enable80211v; }
            set { this.enable80211v = value; }
        }
        private ApItem.FunctionEnabled enable80211r = ApItem.FunctionEnabled.DISABLED;
        public ApItem.FunctionEnabled Enable80211r
        {
            get { return this.enable80211r; }
            set { this.enable80211r = value; }
        }
    }
}
