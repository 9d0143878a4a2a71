/*
 * Represents one managed access point. ApItem extends ApBase with nested enums, display-text
 * tables and setting classes for radio, RADIUS, guest network, VLAN and port settings. It also
 * adds read-only capability properties that decide support from Model and VersionValue. The static
 * item tables pair each enum value with its display text, and the Get...Text lookups map stored
 * values back to that text. The isEnableBandSetting and isEnableBssSetting overloads decide
 * whether a mode, channel, bandwidth and rate combination is allowed. Several capability
 * properties build on one another, such as RouterModeReady on SnmpV3Ready and the enterprise WPA
 * checks on IsWPA3Support, so editing one model list can change the result of others.
 */
using System;
using System.Collections.Generic;

namespace APManagerApSytemex
{
    /// <summary>
    /// 設定対象 APクラス
    /// </summary>
    public class ApItem : ApBase
    {
        #region enum
        
        /// <summary>
        /// ベンダー種別
        /// </summary>
        public enum Vendor
        {
            /// <summary>
            /// VendorCode maps each ApModel to one of these three members; any model it does not
            /// list falls to the member with value 2.
            /// </summary>
            EDIMAX = 1,
            CAMEO  = 2,
            WNC    = 3
        }

        /// <summary>
        /// 2.4GHz無線サイクル
        /// </summary>
        public enum WirelessMode2
        {
            /// <summary>
            /// Mode numbers do not overlap across the three band enums apart from 0: 2.4 GHz uses
            /// 1-5, 9 and 13, 5 GHz uses 6-8, 10 and 14, and 6 GHz uses 11 and 12. A raw number
            /// therefore identifies both band and mode, and keeping new numbers distinct preserves
            /// this.
            /// </summary>
            WIRELESS_DISABLED  =  0,
            WIRELESS_11B       =  1,
            WIRELESS_11G       =  2,
            WIRELESS_11BG      =  3,
            WIRELESS_11GN      =  4,
            WIRELESS_11BGN     =  5,
            WIRELESS_11BGNAX   =  9,
            WIRELESS_11BGNAXBE = 13
        }

        /// <summary>
        /// 5GHz無線サイクル
        /// </summary>
        public enum WirelessMode5
        {
            /// <summary>
            /// WIRELESS_DISABLED is the zero value, so a WirelessProperties built for another band
            /// leaves Mode5 here, and the 5 GHz isEnableBssSetting then accepts any BSS rate.
            /// </summary>
            WIRELESS_DISABLED  =  0,
            WIRELESS_11A       =  6,
            WIRELESS_11AN      =  7,
            WIRELESS_11ANAC    =  8,
            WIRELESS_11ANACAX  = 10,
            WIRELESS_11ANACAXBE= 14
        }

        /// <summary>
        /// 6GHZ無線サイクル
        /// </summary>
        public enum WirelessMode6
        {
            /// <summary>
            /// Only two modes exist for 6 GHz; the 6 GHz isEnableBandSetting refuses every
            /// bandwidth for any other value, including WIRELESS_DISABLED.
            /// </summary>
            WIRELESS_DISABLED  =  0,
            WIRELESS_11AX      = 11,
            WIRELESS_11AXBE    = 12  
        }

        /// <summary>
        /// 2.4GHz無線チャネル(自動)
        /// </summary>
        public enum WirelessChannelAuto2
        {
            /// <summary>
            /// Automatic-range numbers are also distinct across bands: 1-2 here, 3-5 for 5 GHz and
            /// 7 for 6 GHz.
            /// </summary>
            WIRELESS_DISABLED   = 0,
            CH_1_11 = 1,
            CH_1_13 = 2
        }

        /// <summary>
        /// 2.4GHz無線チャネル(手動)
        /// </summary>
        public enum WirelessChannelManual2
        {
            /// <summary>
            /// Each member's value equals its channel number, so a numeric channel casts straight
            /// to a member. The 2.4 GHz isEnableBandSetting groups these into 1-4, 5-9 and 10-13 to
            /// decide which 40 MHz side is allowed.
            /// </summary>
            WIRELESS_DISABLED   =  0,
            CH_1  =  1,
            CH_2  =  2,
            CH_3  =  3,
            CH_4  =  4,
            CH_5  =  5,
            CH_6  =  6,
            CH_7  =  7,
            CH_8  =  8,
            CH_9  =  9,
            CH_10 = 10,
            CH_11 = 11,
            CH_12 = 12,
            CH_13 = 13
        }

        /// <summary>
        /// 5GHz無線チャネル(自動)
        /// </summary>
        public enum WirelessChannelAuto5
        {
            /// <summary>
            /// The 5 GHz isEnableBandSetting checks W52 on BE-type models to withhold the Auto 160
            /// MHz choice; W52W53 and W52W53W56 keep it.
            /// </summary>
            WIRELESS_DISABLED = 0,
            W52 = 3,
            W52W53 = 4,
            W52W53W56 = 5
        }

        /// <summary>
        /// 5GHz無線チャネル(手動)
        /// </summary>
        public enum WirelessChannelManual5
        {
            /// <summary>
            /// Values equal channel numbers, and GetChannel5 maps an int back to these members.
            /// isEnableBandSetting splits them into the first channel of each 40 MHz pair (36, 44,
            /// 52, ...) and the second (40, 48, 56, ...).
            /// </summary>
            WIRELESS_DISABLED = 0,
            CH_36 = 36,
            CH_40 = 40,
            CH_44 = 44,
            CH_48 = 48,
            CH_52 = 52,   //DFS
            CH_56 = 56,   //DFS
            CH_60 = 60,   //DFS
            CH_64 = 64,   //DFS
            CH_100 = 100, //DFS
            CH_104 = 104, //DFS
            CH_108 = 108, //DFS
            CH_112 = 112, //DFS
            CH_116 = 116, //DFS
            CH_120 = 120, //DFS
            CH_124 = 124, //DFS
            CH_128 = 128, //DFS
            CH_132 = 132, //DFS
            CH_136 = 136, //DFS
            CH_140 = 140, //DFS
            CH_144 = 144, //DFS
        }

        /// <summary>
        /// 6GHz無線チャネル(自動)
        /// </summary>
        public enum WirelessChannelAuto6
        {
            /// <summary>
            /// The 6 GHz isEnableBandSetting does not branch on the automatic range, so this value
            /// never changes its result.
            /// </summary>
            WIRELESS_DISABLED = 0,
            CH_1_93 = 7
        }

        /// <summary>
        /// 6GHz無線チャネル(手動)
        /// </summary>
        public enum WirelessChannelManual6
        {
            /// <summary>
            /// Channels step by four from 1 to 93, and each member's value equals its channel
            /// number.
            /// </summary>
            WIRELESS_DISABLED = 0,
            CH_1  =   1,
            CH_5  =   5,
            CH_9  =   9,
            CH_13 =  13,
            CH_17 =  17,
            CH_21 =  21,
            CH_25 =  25,
            CH_29 =  29,
            CH_33 =  33,
            CH_37 =  37,
            CH_41 =  41,
            CH_45 =  45,
            CH_49 =  49,
            CH_53 =  53,
            CH_57 =  57,
            CH_61 =  61,
            CH_65 =  65,
            CH_69 =  69,
            CH_73 =  73,
            CH_77 =  77,
            CH_81 =  81,
            CH_85 =  85,
            CH_89 =  89,
            CH_93 =  93
        }
        
        /// <summary>
        /// 通信モード
        /// </summary>
        public enum WirelessBandWidth
        {
            /// <summary>
            /// One enum serves all three bands; which members are legal depends on band, mode,
            /// channel and model, as the isEnableBandSetting overloads decide. Upper and Lower name
            /// the side of the 40 MHz extension channel, and each Auto_x_y member lists the widths
            /// an automatic setting may choose between.
            /// </summary>
            WIRELESS_DISABLED  =  0,
            MHZ_20         =  1,
            MHZ_40         =  2,
            /// <summary>
            /// GetChannelBandWitdhText shows this member as "Auto" only for 2.4 GHz and as "Auto
            /// 40/20 MHz" for every other frequency.
            /// </summary>
            MHZ_Auto       =  3,
            MHZ_40_Upper   =  4,
            MHZ_40_Lower   =  5,
            MHZ_Auto_Upper =  6,
            MHZ_Auto_Lower =  7,
            MHZ_Auto_80_40_20 = 8,
            MHZ_Auto_160_80_40_20 = 9,
            MHZ_80 = 10,
            MHZ_160 = 11,
            MHZ_320 = 12,
            MHZ_Auto_320_160_80_40_20 = 13,
        }

        /// <summary>
        /// BSS速度
        /// </summary>
        public enum WirelessBSS
        {
            /// <summary>
            /// isEnableBssSetting allows MBPS_6_12_24 only on 5 and 6 GHz, and the sets starting at
            /// 1 and 2 Mbps only on 2.4 GHz; ALL passes on every enabled band.
            /// </summary>
            WIRELESS_DISABLED    =  0,
            MBPS_1_2             =  1,
            MBPS_1_2_5_11        =  2,
            MBPS_1_2_5_6_11_12_24=  3,
            MBPS_6_12_24         =  4,
            ALL                  =  5
        }

        /// <summary>
        /// DHCPリース時間種別
        /// </summary>
        public enum DhcpLeaseTimeEnum
        {
            /// <summary>
            /// MIN_30 is the zero value, so an unassigned DhcpLeaseTime field, as in a new
            /// GuestNetworkProperty, reads as 30 minutes.
            /// </summary>
            MIN_30    =  0,
            HOUR_1    =  1,
            HOUR_2    =  2,
            HOUR_12   =  3,
            DAY_1     =  4,
            DAY_2     =  5,
            WEEK_1    =  6,
            WEEK_2    =  7,
            UNLIMITED =  8
        }

        /// <summary>
        /// IPアドレス割り当てモード
        /// </summary>
        public enum IPAddressAllocation
        {
            /// <summary>
            /// These numbers also serve as the index stored in each IPAddressAllocationItemTable
            /// entry, which is set from the same enum value.
            /// </summary>
            DHCP_CLIENT    =  0,
            STATIC         =  1
        }

        /// <summary>
        /// ゲートウェイ・DNSサーバーIPアドレス 割り当てモード
        /// </summary>
        public enum DefaultGWDnsServerIP
        {
            /// <summary>
            /// NOT_AVAILABLE has no entry in DefaultGWDnsServerIPItemTable, so that table offers
            /// only DHCP and USER_DEFINE.
            /// </summary>
            DHCP           =  0,
            USER_DEFINE    =  1,
            NOT_AVAILABLE  =  2
        }

        /// <summary>
        /// 初期ログインパスワード変更状態
        /// </summary>
        public enum InitalPassword
        {
            /// <summary>
            /// No member has the value 0, yet that is what InitalState holds on a new ApItem until
            /// it is assigned. IsInitialState returns false for it, just as for NOT_SUPPORTED and
            /// CHANGED.
            /// </summary>
            NOT_SUPPORTED      = -1,
            INITIAL_PASSWORD   =  1,
            CHANGED            =  2
        }

        /// <summary>
        /// 利用可能ポートタイプ
        /// </summary>
        public enum AvailablePortType
        {
            /// <summary>
            /// Undefined is the zero value and the starting PortType of every
            /// AvailablePortProperty; PortTypeString returns an empty string for it.
            /// </summary>
            Undefined = 0,
            NoRestriction = 1,
            WebMailOnly = 2
        }

        /// <summary>
        /// 初期化方法
        /// </summary>
        public enum InitializationMethod
        {
            /// <summary>
            /// GetInitializationMethodString treats every value other than FACTORY_DEFAULT,
            /// including numbers that name no member, as the variant that keeps the IP settings.
            /// </summary>
            FACTORY_DEFAULT         =  1,
            FACTORY_DEFAULT_EXCEPTIP=  2
        }

        /// <summary>
        /// MACフィルター動作モード
        /// </summary>
        public enum MACFilterModeType
        {
            /// <summary>
            /// MacFiliterMode picks one of these per model and firmware. IsMACFilterAllowDenyMode
            /// treats AllowDeny and AllowDenyEx alike, and that flag in turn selects the limits in
            /// MacFilterMaxCount and part of IsMacFiliterDenySupport.
            /// </summary>
            Original = 0,
            EachBand = 1,
            AllowDeny=2,
            AllowDenyEx=3
        }

        /// <summary>
        /// RADIUSサーバー設定項目
        /// </summary>
        public enum RadiusSettingType
        {
            /// <summary>
            /// String is the zero value and the default of RadiusServerSettingType; IPAddress is
            /// returned only for ApModel.M1775 and ApModel.S1775 below their firmware thresholds.
            /// </summary>
            String = 0,
            IPAddress,
        }

        /// <summary>
        /// ファイアウォール優先ポート管理 システム制御I/F
        /// </summary>
        public enum LeaseIP
        {
            /// <summary>
            /// The values mirror IPAddressAllocation (0 and 1), but this is a separate type with
            /// its own texts in LeaseIPItemTable.
            /// </summary>
            DHCP    = 0,
            STATIC  = 1
        };

        /// <summary>
        /// ゲストネットワークSMTP AUTH種別
        /// </summary>
        public enum GuestNetworkSmtpAuthType
        {
            /// <summary>
            /// SmtpAuthTypeString shows both Undefined and Disable as the disabled text, so only
            /// SSL and TLS get their own labels.
            /// </summary>
            Undefined = 0,
            Disable   = 1,
            SSL       = 2,
            TLS       = 3
        };

        /// <summary>
        /// RADIUSサーバーのプロパティ種別
        /// </summary>
        public enum RadiusServerPropertyType
        {
            /// <summary>
            /// Members index ApItem.RadiusServer and RadiusServerPropertyNames. Max is not a
            /// server; it is the count (8) that sizes both arrays. A new server type must go before
            /// Max and gain a name in RadiusServerPropertyNames, whose fixed-size initializer will
            /// not compile otherwise.
            /// </summary>
            Primary2G = 0,
            Secondary2G,
            Primary5G,
            Secondary5G,
            Primary6G,
            Secondary6G,
            PrimaryMLO,
            SecondaryMLO,
            Max
        }

        /// <summary>
        /// VLAN動作モード
        /// </summary>
        public enum VLanMode
        {
            NO_TAGGED_PORT = 0,
            TAGGED_PORT    = 1
        }

        /// <summary>
        /// パラメータ送信/設定有効されないパラメータ種別
        /// </summary>
        public enum BandwidthParameterTypes
        {
            /// <summary>
            /// BandwidthParameterType yields BE for four models and Standard otherwise; the 5 GHz
            /// isEnableBandSetting uses this value to choose between the Standard and BE rule sets.
            /// </summary>
            Standard = 0,
            BE       = 1
        }

        /// <summary>
        /// 機能有効/無効
        /// </summary>
        public enum FunctionEnabled
        {
            /// <summary>
            /// DISABLED is the zero value, so a WirelessProperties made with the parameterless
            /// constructor starts with the radio and auto channel both off.
            /// </summary>
            DISABLED =  0,
            ENABLED  =  1
        }

        #endregion

        #region struct

        /// <summary>
        /// 機能有効/無効テーブル(表示するときに使用)
        /// </summary>
        public struct FunctionEnabledItem
        {
            /// <summary>
            /// Each ...Item struct in this region pairs one enum value with its display text. The
            /// static tables in the index region hold them in display order, and the lookup methods
            /// return the text of the first matching entry.
            /// </summary>
            public FunctionEnabled enabled;
            public string text;
            public FunctionEnabledItem(FunctionEnabled enabled, string text)
            {
                this.enabled = enabled;
                this.text = text;
            }
        }
        /// <summary>
        /// 無線状態テーブル(2.4GHz)(表示するときに使用)
        /// </summary>
        public struct WirelessMode2Item
        {
            public WirelessMode2 mode;
            public string text;
            public WirelessMode2Item(WirelessMode2 mode, string text)
            {
                this.mode = mode;
                this.text = text;
            }
        }
        /// <summary>
        /// 無線状態テーブル(5GHz)(表示するときに使用)
        /// </summary>
        public struct WirelessMode5Item
        {
            public WirelessMode5 mode;
            public string text;
            public WirelessMode5Item(WirelessMode5 mode, string text)
            {
                this.mode = mode;
                this.text = text;
            }
        }
        /// <summary>
        /// 無線状態テーブル(6GHz)(表示するときに使用)
        /// </summary>
        public struct WirelessMode6Item
        {
            public WirelessMode6 mode;
            public string text;
            public WirelessMode6Item(WirelessMode6 mode, string text)
            {
                this.mode = mode;
                this.text = text;
            }
        }
        /// <summary>
        /// 2.4GHz無線チャネル(自動)(表示するときに使用)
        /// </summary>
        public struct WirelessChannelAuto2Item
        {
            public WirelessChannelAuto2 channel;
            public string text;
            public WirelessChannelAuto2Item(WirelessChannelAuto2 channel, string text)
            {
                this.channel = channel;
                this.text = text;
            }
        }
        /// <summary>
        /// 2.4GHz無線チャネル(手動)(表示するときに使用)
        /// </summary>
        public struct WirelessChannelManual2Item
        {
            public WirelessChannelManual2 channel;
            public string text;
            public WirelessChannelManual2Item(WirelessChannelManual2 channel, string text)
            {
                this.channel = channel;
                this.text = text;
            }
        }

        /// <summary>
        /// 5GHz無線チャネル(自動)(表示するときに使用)
        /// </summary>
        public struct WirelessChannelAuto5Item
        {
            public WirelessChannelAuto5 channel;
            public string text;
            public WirelessChannelAuto5Item(WirelessChannelAuto5 channel, string text)
            {
                this.channel = channel;
                this.text = text;
            }
        }

        /// <summary>
        /// 5GHz無線チャネル(手動)(表示するときに使用)
        /// </summary>
        public struct WirelessChannelManual5Item
        {
            public WirelessChannelManual5 channel;
            public string text;
            public WirelessChannelManual5Item(WirelessChannelManual5 channel, string text)
            {
                this.channel = channel;
                this.text = text;
            }
        }

        /// <summary>
        /// 6GHz無線チャネル(自動)(表示するときに使用)
        /// </summary>
        public struct WirelessChannelAuto6Item
        {
            public WirelessChannelAuto6 channel;
            public string text;
            public WirelessChannelAuto6Item(WirelessChannelAuto6 channel, string text)
            {
                this.channel = channel;
                this.text = text;
            }
        }

        /// <summary>
        /// 6GHzz無線チャネル(手動)(表示するときに使用)
        /// </summary>
        public struct WirelessChannelManual6Item
        {
            public WirelessChannelManual6 channel;
            public string text;
            public WirelessChannelManual6Item(WirelessChannelManual6 channel, string text)
            {
                this.channel = channel;
                this.text = text;
            }
        }

        /// <summary>
        /// 通信モード(表示するときに使用)
        /// </summary>
        public struct WirelessBandWidthItem
        {
            public WirelessBandWidth band;
            public string text;
            public WirelessBandWidthItem(WirelessBandWidth band, string text)
            {
                this.band = band;
                this.text = text;
            }
        }

        /// <summary>
        /// BSS速度(表示するときに使用)
        /// </summary>
        public struct WirelessBSSItem
        {
            public WirelessBSS bss;
            public string text;
            public WirelessBSSItem(WirelessBSS bss, string text)
            {
                this.bss = bss;
                this.text = text;
            }
        }
        /// <summary>
        /// DHCPリース時間(表示するときに使用)
        /// </summary>
        public struct DhcpLeaseTimeItem
        {
            public DhcpLeaseTimeEnum DhcpLeaseTime;
            public string text;
            public DhcpLeaseTimeItem(DhcpLeaseTimeEnum dhcpLeaseTime, string text)
            {
                DhcpLeaseTime = dhcpLeaseTime;
                this.text = text;
            }
        }
        /// <summary>
        /// IPアドレス割り当てモードテーブル(プルダウンなどに使用)
        /// </summary>
        public struct IPAddressAllocationItem
        {
            /// <summary>
            /// Unlike the other item structs this one carries an index, which
            /// IPAddressAllocationItemTable fills with the enum's own numeric value: 0 for
            /// DHCP_CLIENT and 1 for STATIC.
            /// </summary>
            public IPAddressAllocation allocation;
            public string text;
            public int index;
            public IPAddressAllocationItem(IPAddressAllocation allocation, string text, int index)
            {
                this.allocation = allocation;
                this.text = text;
                this.index = index;
            }
        }
        #endregion

        #region class
        /// <summary>
        /// 無線設定用プロパティ
        /// </summary>
        public class WirelessProperties
        {
            /// <summary>
            /// One instance describes one band. Constructors fill only the mode and channel fields
            /// of their own band, so the other bands' fields keep their zero value,
            /// WIRELESS_DISABLED.
            /// </summary>
            public FunctionEnabled WirelessEnabled;
            public WirelessMode2 Mode2;
            public WirelessMode5 Mode5;
            public WirelessMode6 Mode6;
            public FunctionEnabled AutoChannel;
            public WirelessChannelAuto2 ChannelAuto2;
            public WirelessChannelManual2 ChannelManual2;
            public WirelessChannelAuto5 ChannelAuto5;
            public WirelessChannelManual5 ChannelManual5;
            public WirelessChannelAuto6 ChannelAuto6;
            public WirelessChannelManual6 ChannelManual6;
            public WirelessBandWidth BandWidth;
            public WirelessBSS Bss;
            /// <summary>
            /// No constructor sets TxPower or MaxSSID, so both start at 0 until assigned.
            /// </summary>
            public int TxPower;
            public int MaxSSID;

            /// <summary>
            /// Leaves every field at its zero value: WirelessEnabled and AutoChannel are DISABLED,
            /// and every mode, channel, bandwidth and BSS field is WIRELESS_DISABLED.
            /// </summary>
            public WirelessProperties() { }

            /// <summary>
            /// The overload is chosen by the enum type of mode. This 2.4 GHz short form turns auto
            /// channel off, while the 5 and 6 GHz short forms turn it on. Channel, bandwidth and
            /// BSS stay WIRELESS_DISABLED until set, so isEnableBandSetting refuses the result as
            /// built.
            /// </summary>
            public WirelessProperties(FunctionEnabled wirelessEnabled, WirelessMode2 mode)
            {
                this.WirelessEnabled = wirelessEnabled;
                this.Mode2 = mode;
                this.AutoChannel = FunctionEnabled.DISABLED;
            }
            /// <summary>
            /// Stores the full 2.4 GHz field set as given; neither isEnableBandSetting nor
            /// isEnableBssSetting is run here, so invalid combinations are kept unchanged.
            /// </summary>
            public WirelessProperties(FunctionEnabled wirelessEnabled, WirelessMode2 mode, FunctionEnabled autoEnabled, WirelessChannelAuto2 channelAuto2, WirelessChannelManual2 channelManual2, WirelessBandWidth bandWidth, WirelessBSS bss)
            {
                this.WirelessEnabled = wirelessEnabled;
                this.Mode2 = mode;
                this.AutoChannel = autoEnabled;
                this.ChannelAuto2 = channelAuto2;
                this.ChannelManual2 = channelManual2;
                this.BandWidth = bandWidth;
                this.Bss = bss;
            }

            /// <summary>
            /// Auto channel starts ENABLED here, unlike the 2.4 GHz short form; ChannelAuto5 stays
            /// WIRELESS_DISABLED until set.
            /// </summary>
            public WirelessProperties(FunctionEnabled wirelessEnabled, WirelessMode5 mode)
            {
                this.WirelessEnabled = wirelessEnabled;
                this.Mode5 = mode;
                this.AutoChannel = FunctionEnabled.ENABLED;
            }
            /// <summary>
            /// Stores the full 5 GHz field set without checking it; Mode2 and Mode6 stay
            /// WIRELESS_DISABLED.
            /// </summary>
            public WirelessProperties(FunctionEnabled wirelessEnabled, WirelessMode5 mode, FunctionEnabled autoEnabled, WirelessChannelAuto5 channelAuto5, WirelessChannelManual5 channelManual5, WirelessBandWidth bandWidth, WirelessBSS bss)
            {
                this.WirelessEnabled = wirelessEnabled;
                this.Mode5 = mode;
                this.AutoChannel = autoEnabled;
                this.ChannelAuto5 = channelAuto5;
                this.ChannelManual5 = channelManual5;
                this.BandWidth = bandWidth;
                this.Bss = bss;
            }

            /// <summary>
            /// Same as the 5 GHz short form: the radio is enabled with auto channel on, and the 6
            /// GHz channel fields are left at WIRELESS_DISABLED.
            /// </summary>
            public WirelessProperties(FunctionEnabled wirelessEnabled, WirelessMode6 mode)
            {
                this.WirelessEnabled = wirelessEnabled;
                this.Mode6 = mode;
                this.AutoChannel = FunctionEnabled.ENABLED;
            }
            /// <summary>
            /// Stores the full 6 GHz field set without checking it against the 6 GHz
            /// isEnableBandSetting.
            /// </summary>
            public WirelessProperties(FunctionEnabled wirelessEnabled, WirelessMode6 mode, FunctionEnabled autoEnabled, WirelessChannelAuto6 channelAuto6, WirelessChannelManual6 channelManual6, WirelessBandWidth bandWidth, WirelessBSS bss)
            {
                this.WirelessEnabled = wirelessEnabled;
                this.Mode6 = mode;
                this.AutoChannel = autoEnabled;
                this.ChannelAuto6 = channelAuto6;
                this.ChannelManual6 = channelManual6;
                this.BandWidth = bandWidth;
                this.Bss = bss;
            }

            /// <summary>
            /// 無線チャネル(自動)の文字列を返す
            /// </summary>
            /// <param name="channel">WirelessChannelAuto2: 無線チャネル(自動)</param>
            public static string GetChannelAuto2Text(WirelessChannelAuto2 channel)
            {
                // Scans WirelessChannelAuto2ItemTable in order and returns the first match's text.
                // A value with no entry, such as (WirelessChannelAuto2)5, gives an empty string,
                // which is also the text for WIRELESS_DISABLED.
                foreach (WirelessChannelAuto2Item item in WirelessChannelAuto2ItemTable)
                {
                    if (item.channel == channel)
                    {
                        return item.text;
                    }
                }
                return "";
            }

            /// <summary>
            /// 無線チャネル(自動)の文字列を返す
            /// </summary>
            /// <param name="channel">WirelessChannelAuto5: 無線チャネル(自動)</param>
            public static string GetChannelAuto5Text(WirelessChannelAuto5 channel)
            {
                // Same scan over the 5 GHz automatic table; (WirelessChannelAuto5)1, which names
                // no member here, yields an empty string.
                foreach (WirelessChannelAuto5Item item in WirelessChannelAuto5ItemTable)
                {
                    if (item.channel == channel)
                    {
                        return item.text;
                    }
                }
                return "";
            }

            /// <summary>
            /// 無線チャネル(自動)の文字列を返す
            /// </summary>
            /// <param name="channel">WirelessChannelAuto6: 無線チャネル(自動)</param>
            public static string GetChannelAuto6Text(WirelessChannelAuto6 channel)
            {
                // Same scan over the 6 GHz automatic table, which has only two entries.
                foreach (WirelessChannelAuto6Item item in WirelessChannelAuto6ItemTable)
                {
                    if (item.channel == channel)
                    {
                        return item.text;
                    }
                }
                return "";
            }

            /// <summary>
            /// 無線チャネル(手動)の文字列を返す
            /// </summary>
            /// <param name="channel">WirelessChannelManual2: 無線チャネル(手動)</param>
            public static string GetChannelManual2Text(WirelessChannelManual2 channel)
            {
                // Same scan over the 2.4 GHz manual table; channel numbers above 13 have no entry
                // and give an empty string.
                foreach (WirelessChannelManual2Item item in WirelessChannelManual2ItemTable)
                {
                    if (item.channel == channel)
                    {
                        return item.text;
                    }
                }
                return "";
            }

            /// <summary>
            /// 無線チャネル(手動)の文字列を返す
            /// </summary>
            /// <param name="channel">WirelessChannelManual5: 無線チャネル(手動)</param>
            public static string GetChannelManual5Text(WirelessChannelManual5 channel)
            {
                // Same scan over the 5 GHz manual table; the DFS channels carry their marker in
                // the returned text.
                foreach (WirelessChannelManual5Item item in WirelessChannelManual5ItemTable)
                {
                    if (item.channel == channel)
                    {
                        return item.text;
                    }
                }
                return "";
            }

            /// <summary>
            /// 無線チャネル(手動)の文字列を返す
            /// </summary>
            /// <param name="channel">WirelessChannelManual6: 無線チャネル(手動)</param>
            public static string GetChannelManual6Text(WirelessChannelManual6 channel)
            {
                // Same scan over the 6 GHz manual table; numbers off the four-step grid, such as
                // 3, give an empty string.
                foreach (WirelessChannelManual6Item item in WirelessChannelManual6ItemTable)
                {
                    if (item.channel == channel)
                    {
                        return item.text;
                    }
                }
                return "";
            }

            /// <summary>
            /// 通信モードの文字列を返す
            /// </summary>
            /// <param name="band">WirelessBandWidth: 通信モード</param>
            /// <param name="freq">SsidItem.Frequency: 周波数帯</param>
            public static string GetChannelBandWitdhText(WirelessBandWidth band, SsidItem.Frequency freq)
            {
                // The bandwidth entry is found first, and only then is MHZ_Auto treated specially,
                // so freq never matters for any other band.
                foreach (WirelessBandWidthItem item in WirelessBandWidthItemTable)
                {
                    if (item.band == band)
                    {
                        // Example: (MHZ_Auto, FREQUENCY_2) returns the table text "Auto", while
                        // (MHZ_Auto, any other frequency) returns "Auto 40/20 MHz".
                        if (band == WirelessBandWidth.MHZ_Auto)
                        {
                            if (freq != SsidItem.Frequency.FREQUENCY_2)
                            {
                                return "Auto 40/20 MHz";
                            }
                        }
                        return item.text;
                    }
                }
                return "";
            }

            /// <summary>
            /// BSS速度の文字列を返す
            /// </summary>
            /// <param name="bss">WirelessBSS: BSS速度</param>
            public static string GetBssText(WirelessBSS bss)
            {
                // Same table scan as the channel lookups; WIRELESS_DISABLED and unknown values
                // both give an empty string.
                foreach (WirelessBSSItem item in WirelessBSSItemTable)
                {
                    if (item.bss == bss)
                    {
                        return item.text;
                    }
                }
                return "";
            }

            /// <summary>
            /// 無線チャネル、通信モードの設定可能な値か判定
            /// </summary>
            /// <param name="wifiEnabled">FunctionEnabled:無線機能の有効状態</param>
            /// <param name="autoEnabled">FunctionEnabled:無線チャネルの自動/手動設定</param>
            /// <param name="mode">WirelessMode2: 通信モード</param>
            /// <param name="autoChannel">WirelessChannelAuto2: チャネル(自動)</param>
            /// <param name="manualChannel">WirelessChannelManual2: チャネル(手動)</param>
            /// <param name="band">WirelessBandWidth: 通信モード</param>
            /// <param name="wpType">BandwidthParameterTypes: 送信/設定有効なパラメータ種別</param>
            public static bool isEnableBandSetting(FunctionEnabled wifiEnabled, FunctionEnabled autoEnabled, WirelessMode2 mode, WirelessChannelAuto2 autoChannel, WirelessChannelManual2 manualChannel, WirelessBandWidth band, BandwidthParameterTypes wpType)
            {
                // The result depends on mode, autoEnabled, manualChannel and band, and any
                // combination not accepted below ends as false.
                switch (mode)
                {
                    // Legacy b, g and b/g modes accept only 20 MHz, whatever the channel settings.
                    case WirelessMode2.WIRELESS_11B:
                    case WirelessMode2.WIRELESS_11BG:
                    case WirelessMode2.WIRELESS_11G:
                        if (band == WirelessBandWidth.MHZ_20)
                        {
                            return true;
                        }
                        break;
                    // For n, ax and be modes, a manual channel decides which 40 MHz side is
                    // allowed. With auto channel only Auto, 20 and 40 MHz are accepted, and the
                    // Upper and Lower forms are refused.
                    case WirelessMode2.WIRELESS_11GN:
                    case WirelessMode2.WIRELESS_11BGN:
                    case WirelessMode2.WIRELESS_11BGNAX:
                    case WirelessMode2.WIRELESS_11BGNAXBE:
                        if (autoEnabled == FunctionEnabled.DISABLED)
                        {
                            // A manual channel of WIRELESS_DISABLED matches no case and falls
                            // through to false.
                            switch (manualChannel)
                            {
                                // In 2.4 GHz the 40 MHz extension channel lies four channels away,
                                // so channels 1-4 can extend only upward, 10-13 only downward, and
                                // 5-9 either way. Example: CH_3 with MHZ_40_Lower breaks out and
                                // returns false, while CH_3 with MHZ_40_Upper returns true.
                                case WirelessChannelManual2.CH_1:
                                case WirelessChannelManual2.CH_2:
                                case WirelessChannelManual2.CH_3:
                                case WirelessChannelManual2.CH_4:
                                    //①
                                    if (band == WirelessBandWidth.MHZ_Auto_Upper || band == WirelessBandWidth.MHZ_40_Upper || band == WirelessBandWidth.MHZ_20)
                                    {
                                        return true;
                                    }
                                    break;
                                case WirelessChannelManual2.CH_5:
                                case WirelessChannelManual2.CH_6:
                                case WirelessChannelManual2.CH_7:
                                case WirelessChannelManual2.CH_8:
                                case WirelessChannelManual2.CH_9:
                                    //②
                                    if (band == WirelessBandWidth.MHZ_Auto_Upper || band == WirelessBandWidth.MHZ_Auto_Lower || band == WirelessBandWidth.MHZ_40_Upper || band == WirelessBandWidth.MHZ_40_Lower || band == WirelessBandWidth.MHZ_20)
                                    {
                                        return true;
                                    }
                                    break;
                                case WirelessChannelManual2.CH_10:
                                case WirelessChannelManual2.CH_11:
                                case WirelessChannelManual2.CH_12:
                                case WirelessChannelManual2.CH_13:
                                    //③
                                    if (band == WirelessBandWidth.MHZ_Auto_Lower || band == WirelessBandWidth.MHZ_40_Lower || band == WirelessBandWidth.MHZ_20)
                                    {
                                        return true;
                                    }
                                    break;
                            }
                        }
                        else if (band == WirelessBandWidth.MHZ_Auto || band == WirelessBandWidth.MHZ_20 || band == WirelessBandWidth.MHZ_40)
                        {
                            return true;
                        }
                        break;
                }
                // Disabled or unknown modes land here, as does every combination the branches
                // above did not accept.
                return false;
            }

            /// <summary>
            /// 無線チャネル、通信モードの設定可能な値か判定
            /// </summary>
            /// <param name="wifiEnabled">FunctionEnabled:無線機能の有効状態</param>
            /// <param name="autoEnabled">FunctionEnabled:無線チャネルの自動/手動設定</param>
            /// <param name="mode">WirelessMode5: 通信モード</param>
            /// <param name="autoChannel">WirelessChannelAuto5: チャネル(自動)</param>
            /// <param name="manualChannel">WirelessChannelManual5: チャネル(手動)</param>
            /// <param name="band">WirelessBandWidth: 通信モード</param>
            /// <param name="isBandWidthEx">bool:拡張チャネル40MHZの表示/非表示制御有無</param>
            /// <param name="wpType">BandwidthParameterTypes: 送信/設定有効なパラメータ種別</param>
            public static bool isEnableBandSetting(FunctionEnabled wifiEnabled, FunctionEnabled autoEnabled, WirelessMode5 mode, WirelessChannelAuto5 autoChannel, WirelessChannelManual5 manualChannel, WirelessBandWidth band, bool isBandWidthEx, BandwidthParameterTypes wpType)
            {
                // 11a accepts only 20 MHz. WIRELESS_DISABLED and unknown modes match no branch and
                // reach the final false.
                if (mode == WirelessMode5.WIRELESS_11A)
                {
                    if (band == WirelessBandWidth.MHZ_20)
                    {
                        return true;
                    }
                }
                else if (mode == WirelessMode5.WIRELESS_11AN)
                {
                    // With a manual channel, Standard models pick the allowed 40 MHz side from the
                    // channel's position, while BE models accept only 20 MHz and Auto on any
                    // channel. With auto channel both model types accept only 20 MHz and Auto.
                    if (autoEnabled == FunctionEnabled.DISABLED)
                    {
                        if (wpType == BandwidthParameterTypes.Standard)
                        {
                            switch (manualChannel)
                            {
                                // First channel of each 40 MHz pair: its partner lies above, so
                                // only the Upper form is offered, and isBandWidthEx also admits
                                // plain MHZ_40. Example: CH_52 with MHZ_40 returns false when
                                // isBandWidthEx is false and true when it is true.
                                case WirelessChannelManual5.CH_36:
                                case WirelessChannelManual5.CH_44:
                                case WirelessChannelManual5.CH_52:
                                case WirelessChannelManual5.CH_60:
                                case WirelessChannelManual5.CH_100:
                                case WirelessChannelManual5.CH_108:
                                case WirelessChannelManual5.CH_116:
                                case WirelessChannelManual5.CH_124:
                                case WirelessChannelManual5.CH_132:
                                case WirelessChannelManual5.CH_140:
                                    if (isBandWidthEx)
                                    {
                                        if (band == WirelessBandWidth.MHZ_20 || band == WirelessBandWidth.MHZ_40 || band == WirelessBandWidth.MHZ_40_Upper)
                                        {
                                            return true;
                                        }
                                    }
                                    else if (band == WirelessBandWidth.MHZ_20 || band == WirelessBandWidth.MHZ_40_Upper)
                                    {
                                        return true;
                                    }
                                    break;
                                // Second channel of each pair: its partner lies below, so only the
                                // Lower form is offered, again with plain MHZ_40 added when
                                // isBandWidthEx is set.
                                case WirelessChannelManual5.CH_40:
                                case WirelessChannelManual5.CH_48:
                                case WirelessChannelManual5.CH_56:
                                case WirelessChannelManual5.CH_64:
                                case WirelessChannelManual5.CH_104:
                                case WirelessChannelManual5.CH_112:
                                case WirelessChannelManual5.CH_120:
                                case WirelessChannelManual5.CH_128:
                                case WirelessChannelManual5.CH_136:
                                case WirelessChannelManual5.CH_144:
                                    if (isBandWidthEx)
                                    {
                                        if (band == WirelessBandWidth.MHZ_40_Lower || band == WirelessBandWidth.MHZ_40 || band == WirelessBandWidth.MHZ_20)
                                        {
                                            return true;
                                        }
                                    }
                                    else if (band == WirelessBandWidth.MHZ_40_Lower || band == WirelessBandWidth.MHZ_20)
                                    {
                                        return true;
                                    }
                                    break;
                            }
                        }
                        else if (band == WirelessBandWidth.MHZ_20 || band == WirelessBandWidth.MHZ_Auto)
                        {
                            return true;
                        }
                    }
                    else if (band == WirelessBandWidth.MHZ_20 || band == WirelessBandWidth.MHZ_Auto)
                    {
                        return true;
                    }
                }
                else if (mode == WirelessMode5.WIRELESS_11ANAC ||
                        mode == WirelessMode5.WIRELESS_11ANACAX ||
                        mode == WirelessMode5.WIRELESS_11ANACAXBE)
                {
                    // Same structure as 11an, extended with the 80 and 160 MHz forms; 11ANACAX and
                    // 11ANACAXBE follow exactly the 11ANAC rules.
                    if (autoEnabled == FunctionEnabled.DISABLED)
                    {
                        if (wpType == BandwidthParameterTypes.Standard)
                        {
                            switch (manualChannel)
                            {
                                case WirelessChannelManual5.CH_36:
                                case WirelessChannelManual5.CH_44:
                                case WirelessChannelManual5.CH_52:
                                case WirelessChannelManual5.CH_60:
                                case WirelessChannelManual5.CH_100:
                                case WirelessChannelManual5.CH_108:
                                case WirelessChannelManual5.CH_116:
                                case WirelessChannelManual5.CH_124:
                                case WirelessChannelManual5.CH_132:
                                case WirelessChannelManual5.CH_140:
                                    // With isBandWidthEx the fixed 40, 80 and 160 MHz forms and
                                    // plain Auto are also accepted. Without it, plain MHZ_Auto is
                                    // refused here, although Auto 80 and Auto 160 pass. Example:
                                    // CH_36 with MHZ_Auto and isBandWidthEx false returns false,
                                    // while MHZ_Auto_80_40_20 returns true.
                                    if (isBandWidthEx)
                                    {
                                        if (band == WirelessBandWidth.MHZ_20 ||
                                            band == WirelessBandWidth.MHZ_40 ||
                                            band == WirelessBandWidth.MHZ_Auto ||
                                            band == WirelessBandWidth.MHZ_40_Upper ||
                                            band == WirelessBandWidth.MHZ_Auto_80_40_20 ||
                                            band == WirelessBandWidth.MHZ_Auto_160_80_40_20 ||
                                            band == WirelessBandWidth.MHZ_80 ||
                                            band == WirelessBandWidth.MHZ_160)
                                        {
                                            return true;
                                        }
                                    }
                                    else if (band == WirelessBandWidth.MHZ_20 ||
                                            band == WirelessBandWidth.MHZ_40_Upper ||
                                            band == WirelessBandWidth.MHZ_Auto_80_40_20 ||
                                            band == WirelessBandWidth.MHZ_Auto_160_80_40_20)
                                    {
                                        return true;
                                    }
                                    break;
                                case WirelessChannelManual5.CH_40:
                                case WirelessChannelManual5.CH_48:
                                case WirelessChannelManual5.CH_56:
                                case WirelessChannelManual5.CH_64:
                                case WirelessChannelManual5.CH_104:
                                case WirelessChannelManual5.CH_112:
                                case WirelessChannelManual5.CH_120:
                                case WirelessChannelManual5.CH_128:
                                case WirelessChannelManual5.CH_136:
                                case WirelessChannelManual5.CH_144:
                                    // Mirror of the group above for second-of-pair channels:
                                    // MHZ_40_Lower replaces MHZ_40_Upper, and everything else is
                                    // the same.
                                    if (isBandWidthEx)
                                    {
                                        if (band == WirelessBandWidth.MHZ_20 ||
                                            band == WirelessBandWidth.MHZ_40 ||
                                            band == WirelessBandWidth.MHZ_Auto ||
                                            band == WirelessBandWidth.MHZ_40_Lower ||
                                            band == WirelessBandWidth.MHZ_Auto_80_40_20 ||
                                            band == WirelessBandWidth.MHZ_Auto_160_80_40_20 ||
                                            band == WirelessBandWidth.MHZ_80 ||
                                            band == WirelessBandWidth.MHZ_160)
                                        {
                                            return true;
                                        }
                                    }
                                    else if (band == WirelessBandWidth.MHZ_20 ||
                                            band == WirelessBandWidth.MHZ_40_Lower ||
                                            band == WirelessBandWidth.MHZ_Auto_80_40_20 ||
                                            band == WirelessBandWidth.MHZ_Auto_160_80_40_20)
                                    {
                                        return true;
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            // BE-type models do not use the 40 MHz side. Channels 132-144 accept
                            // 20 MHz, Auto and Auto 80. Every other manual value, including
                            // WIRELESS_DISABLED through the default branch, also accepts Auto 160.
                            switch (manualChannel)
                            {
                                case WirelessChannelManual5.CH_132:
                                case WirelessChannelManual5.CH_136:
                                case WirelessChannelManual5.CH_140:
                                case WirelessChannelManual5.CH_144:
                                    if (band == WirelessBandWidth.MHZ_20 ||
                                            band == WirelessBandWidth.MHZ_Auto ||
                                            band == WirelessBandWidth.MHZ_Auto_80_40_20)
                                    {
                                        return true;
                                    }
                                    break;
                                default:
                                    if (band == WirelessBandWidth.MHZ_20 ||
                                            band == WirelessBandWidth.MHZ_Auto ||
                                            band == WirelessBandWidth.MHZ_Auto_80_40_20 ||
                                            band == WirelessBandWidth.MHZ_Auto_160_80_40_20)
                                    {
                                        return true;
                                    }
                                    break;
                            }
                        }
                    }
                    else 
                    {
                        // Automatic channel on Standard models does not look at the channel range;
                        // isBandWidthEx adds MHZ_40, MHZ_80 and MHZ_160 to the 20 MHz, Auto, Auto
                        // 80 and Auto 160 set.
                        if (wpType == BandwidthParameterTypes.Standard)
                        {
                            if (isBandWidthEx)
                            {
                                if (band == WirelessBandWidth.MHZ_20 ||
                                        band == WirelessBandWidth.MHZ_40 ||
                                        band == WirelessBandWidth.MHZ_Auto ||
                                        band == WirelessBandWidth.MHZ_Auto_80_40_20 ||
                                        band == WirelessBandWidth.MHZ_Auto_160_80_40_20 ||
                                        band == WirelessBandWidth.MHZ_80 ||
                                        band == WirelessBandWidth.MHZ_160)
                                {
                                    return true;
                                }
                            }
                            else if (band == WirelessBandWidth.MHZ_20 ||
                                        band == WirelessBandWidth.MHZ_Auto ||
                                        band == WirelessBandWidth.MHZ_Auto_80_40_20 ||
                                        band == WirelessBandWidth.MHZ_Auto_160_80_40_20)
                            {
                                return true;
                            }
                        }
                        else
                        {
                            // On BE models only the W52 range withholds Auto 160. Any other
                            // automatic range, including WIRELESS_DISABLED, allows it.
                            if (autoChannel == WirelessChannelAuto5.W52)
                            {
                                if (band == WirelessBandWidth.MHZ_20 ||
                                        band == WirelessBandWidth.MHZ_Auto ||
                                        band == WirelessBandWidth.MHZ_Auto_80_40_20)
                                {
                                    return true;
                                }
                            }
                            else if (band == WirelessBandWidth.MHZ_20 ||
                                        band == WirelessBandWidth.MHZ_Auto ||
                                        band == WirelessBandWidth.MHZ_Auto_80_40_20 ||
                                        band == WirelessBandWidth.MHZ_Auto_160_80_40_20)
                            {
                                return true;
                            }
                        }
                    }
                }
                // Reached by disabled or unknown modes and by every refused combination in the
                // branches above.
                return false;
            }

            /// <summary>
            /// 無線チャネル、通信モードの設定可能な値か判定
            /// </summary>
            /// <param name="wifiEnabled">FunctionEnabled:無線機能の有効状態</param>
            /// <param name="autoEnabled">FunctionEnabled:無線チャネルの自動/手動設定</param>
            /// <param name="mode">WirelessMode6: 通信モード</param>
            /// <param name="autoChannel">WirelessChannelAuto6: チャネル(自動)</param>
            /// <param name="manualChannel">WirelessChannelManual6: チャネル(手動)</param>
            /// <param name="band">WirelessBandWidth: 通信モード</param>
            /// <returns></returns>
            public static bool isEnableBandSetting(FunctionEnabled wifiEnabled, FunctionEnabled autoEnabled, WirelessMode6 mode, WirelessChannelAuto6 autoChannel, WirelessChannelManual6 manualChannel, WirelessBandWidth band)
            {
                // Only mode and band decide the result. Fixed widths such as MHZ_80 or MHZ_320 are
                // refused in both modes, and Auto 320 is accepted only for 11AXBE. Example:
                // (WIRELESS_11AX, MHZ_Auto_320_160_80_40_20) returns false, while
                // (WIRELESS_11AXBE, the same band) returns true.
                if (mode == WirelessMode6.WIRELESS_11AX)
                {
                    switch (band)
                    {
                        case WirelessBandWidth.MHZ_20:
                        case WirelessBandWidth.MHZ_Auto:
                        case WirelessBandWidth.MHZ_Auto_80_40_20:
                        case WirelessBandWidth.MHZ_Auto_160_80_40_20:
                            return true;
                        default:
                            return false; 
                    }
                }
                else if (mode == WirelessMode6.WIRELESS_11AXBE)
                {
                    switch (band)
                    {
                        case WirelessBandWidth.MHZ_20:
                        case WirelessBandWidth.MHZ_Auto:
                        case WirelessBandWidth.MHZ_Auto_80_40_20:
                        case WirelessBandWidth.MHZ_Auto_160_80_40_20:
                        case WirelessBandWidth.MHZ_Auto_320_160_80_40_20:
                            return true;
                        default:
                            return false;
                    }       
                } 
                // WIRELESS_DISABLED and unknown modes refuse every bandwidth.
                return false;
            }

            /// <summary>
            /// BSS速度、通信モードの設定可能な値か判定
            /// </summary>
            /// <param name="mode">WirelessMode2: 通信モード</param>
            /// <param name="bss">WirelessBSS: BSS速度</param>
            public static bool isEnableBssSetting(WirelessMode2 mode, WirelessBSS bss)
            {
                // 11b accepts only MBPS_1_2 and ALL, and the g-family modes also accept the two
                // wider sets that start at 1 Mbps. MBPS_6_12_24 is refused on this band, and a
                // disabled 2.4 GHz mode returns false, unlike the 5 and 6 GHz overloads.
                if (mode == WirelessMode2.WIRELESS_11B)
                {
                    if (bss == WirelessBSS.MBPS_1_2 || bss == WirelessBSS.ALL)
                    {
                        return true;
                    }
                }
                else if (mode == WirelessMode2.WIRELESS_11BG ||
                        mode == WirelessMode2.WIRELESS_11G ||
                        mode == WirelessMode2.WIRELESS_11GN ||
                        mode == WirelessMode2.WIRELESS_11BGN ||
                        mode == WirelessMode2.WIRELESS_11BGNAX ||
                        mode == WirelessMode2.WIRELESS_11BGNAXBE)
                {
                    if (bss == WirelessBSS.MBPS_1_2 ||
                            bss == WirelessBSS.MBPS_1_2_5_11 ||
                            bss == WirelessBSS.MBPS_1_2_5_6_11_12_24 ||
                            bss == WirelessBSS.ALL)
                    {
                        return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// BSS速度、通信モードの設定可能な値か判定
            /// </summary>
            /// <param name="mode">WirelessMode5: 通信モード</param>
            /// <param name="bss">WirelessBSS: BSS速度</param>
            /// <returns></returns>
            public static bool isEnableBssSetting(WirelessMode5 mode, WirelessBSS bss)
            {
                // A disabled 5 GHz radio accepts any rate, even WIRELESS_DISABLED. An enabled one,
                // in any mode, accepts only MBPS_6_12_24 or ALL.
                if (mode == WirelessMode5.WIRELESS_DISABLED)
                {
                    return true;
                }
                if (bss == WirelessBSS.MBPS_6_12_24 || bss == WirelessBSS.ALL)
                {
                    return true;
                }
                return false;
            }

            /// <summary>
            /// BSS速度、通信モードの設定可能な値か判定
            /// </summary>
            /// <param name="mode">WirelessMode6: 通信モード</param>
            /// <param name="bss">WirelessBSS: BSS速度</param>
            /// <returns></returns>
            public static bool isEnableBssSetting(WirelessMode6 mode, WirelessBSS bss)
            {
                // Same rule as the 5 GHz overload: true when the band is disabled, otherwise only
                // MBPS_6_12_24 or ALL.
                if (mode == WirelessMode6.WIRELESS_DISABLED)
                {
                    return true;
                }
                if (bss == WirelessBSS.MBPS_6_12_24 || bss == WirelessBSS.ALL)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// RADIUSサーバプロパティ
        /// </summary>
        public class RadiusServerProperties
        {
            /// <summary>
            /// A new instance gets the standard RADIUS authentication port 1812, the standard
            /// accounting port 1813 as ManagementPort, an empty URL and shared secret,
            /// SessionTimeout 3600 and Management on.
            /// </summary>
            public string Url;
            public int AuthPort;
            public string SharedSecret;
            public int SessionTimeout;
            public bool Management;
            public int ManagementPort;

            public RadiusServerProperties()
            {
                Url = string.Empty;
                AuthPort = 1812;
                SharedSecret = string.Empty;
                SessionTimeout = 3600;
                Management = true;
                ManagementPort = 1813;
            }
        }

        /// <summary>
        /// ゲストネットワークプロパティ
        /// </summary>
        public class GuestNetworkProperty
        {
            /// <summary>
            /// Plain data holder. Enable starts false, numeric fields start at 0, strings at null,
            /// DhcpLeaseTime at MIN_30 and SmtpAuthType at Undefined until assigned.
            /// </summary>
            public bool Enable;
            public SsidItem.Frequency Frequency;
            public int SsidIndex;
            public string Ssid;
            public string DhcpIpAddress;
            public string DhcpSubnetMask;
            public DhcpLeaseTimeEnum DhcpLeaseTime;
            public string DhcpStartAddress;
            public string DhcpEndAddress;
            public int ConnectableTime;
            public int RestrictionTime;
            public bool EmailAuthEnable;
            /// <summary>
            /// Stored as a plain int rather than an enum; AuthTypeString knows only the values 1, 2
            /// and 3.
            /// </summary>
            public int AuthType;
            public string GuestApName;
            public string EmailAddress;
            public string SmtpServerAddress;
            public int SmtpServerPort;
            public string SmtpServerDomain;
            public GuestNetworkSmtpAuthType SmtpAuthType;
            public string SslAccount;
            public string SslPassword;
            public bool TrafficShapingEnable;
            public int LimitedRate;
            public string AdminMac;

            public string AuthTypeString
            {
                get
                {
                    // Any other value, including the initial 0, yields an empty string.
                    if (AuthType == 1)
                    {
                        return "認証画面";
                    }
                    else if (AuthType == 2)
                    {
                        return "E-MAIL認証";
                    }
                    else if (AuthType == 3)
                    {
                        return "認証なし";
                    }
                    return "";
                }
            }

            public string SmtpAuthTypeString
            {
                get
                {
                    // Undefined, Disable and any number that names no member all fall to the
                    // default label.
                    switch (SmtpAuthType)
                    {
                        case GuestNetworkSmtpAuthType.SSL: return "SSL";
                        case GuestNetworkSmtpAuthType.TLS: return "TLS";
                        default: return "無効";
                    }
                }
            }

            /// <summary>
            /// Unlike the other numeric fields, ConnectableTimes and LoadBalancing start at -1
            /// rather than 0.
            /// </summary>
            public int ConnectableTimes = -1;
            public int LoadBalancing = -1;
            /// <summary>
            /// Each GuestNetworkProperty starts with its own empty AvailablePortProperty.
            /// </summary>
            public AvailablePortProperty availablePort = new AvailablePortProperty();

            public GuestNetworkProperty()
            {
                Enable = false;
            }

            public GuestNetworkProperty Clone()
            {
                // MemberwiseClone makes a shallow copy. Value fields and string references are
                // copied, but availablePort, and with it its PortMap, stays shared between the
                // clone and its source.
                return (GuestNetworkProperty)MemberwiseClone();
            }
        }

        /// <summary>
        /// ファイアウォール優先ポートプロパティ
        /// </summary>
        public class AvailablePortProperty
        {
            public AvailablePortType PortType;

            /// <summary>
            /// Undefined and any number outside the enum give an empty string.
            /// </summary>
            public string PortTypeString
            {
                get
                {
                    string ret = "";
                    if (PortType == AvailablePortType.WebMailOnly)
                    {
                        ret = "Web・メールのみ";
                    }
                    else if (PortType == AvailablePortType.NoRestriction)
                    {
                        ret = "制限なし";
                    }
                    return ret;
                }
            }

            /// <summary>
            /// Starts as an empty map from int keys to bool values for each new
            /// AvailablePortProperty.
            /// </summary>
            public SerializableDictionary<int, bool> PortMap = new SerializableDictionary<int, bool>();
        }

        /// <summary>
        /// ファイアウォール優先ポートアイテム
        /// </summary>
        public struct AvailablePortItem
        {
            /// <summary>
            /// Pairs a service label with its port number; available_port_array lists ten such
            /// pairs.
            /// </summary>
            public string name;
            public int port;
            public AvailablePortItem(string name, int port)
            {
                this.name = name;
                this.port = port;
            }
        }

        /// <summary>
        /// ファイアウォール優先ポートシステム制御I/Fテーブル
        /// </summary>
        public struct LeaseIPItem
        {
            /// <summary>
            /// Pairs a LeaseIP value with its display text for LeaseIPItemTable.
            /// </summary>
            public LeaseIP leaseIP;
            public string text;
            public LeaseIPItem(LeaseIP leaseIP, string text)
            {
                this.leaseIP = leaseIP;
                this.text = text;
            }
        }

        /// <summary>
        /// ゲートウェイとDNSサーバプロパティ
        /// </summary>
        public struct DefaultGWDnsServerIPItem
        {
            /// <summary>
            /// Pairs a gateway and DNS allocation value with its display text for
            /// DefaultGWDnsServerIPItemTable.
            /// </summary>
            public DefaultGWDnsServerIP defaultGWdnsServerIP;
            public string text;
            public DefaultGWDnsServerIPItem(DefaultGWDnsServerIP defaultGWdnsServerIP, string text)
            {
                this.defaultGWdnsServerIP = defaultGWdnsServerIP;
                this.text = text;
            }
        }

        /// <summary>
        /// VLAN動作モードアイテム
        /// </summary>
        public struct VLanModeItem
        {
            public VLanMode vLanMode;
            public string text;
            public VLanModeItem(VLanMode vLanMode, string text)
            {
                this.vLanMode = vLanMode;
                this.text = text;
            }
        }

        /// <summary>
        /// VLANプロパティ
        /// </summary>
        public class VLanProperty
        {
            /// <summary>
            /// IfList starts empty, and InterfaceData stores Mode as a plain int rather than as a
            /// VLanMode.
            /// </summary>
            public int ManagementId;

            public List<InterfaceData> IfList = new List<InterfaceData>();
            public class InterfaceData
            {
                public int Number;
                public int Mode;
                public int Id;
            }
        }

        #endregion

        #region property
        /// <summary>
        /// ベンダー種別取得(read only)
        /// </summary>
        public Vendor VendorCode
        {
            get
            {
                // Thirteen models map to the member with value 1 and one maps to the member with
                // value 3. Every other model, including any not listed here, falls to the default
                // member with value 2.
                switch (this.Model)
                {
                    case ApModel.S1167:
                    case ApModel.L1750:
                    case ApModel.S600:
                    case ApModel.S300:
                    case ApModel.M2133:
                    case ApModel.S733MI:
                    case ApModel.S1167NonePS:
                    case ApModel.M1775:
                    case ApModel.S1775:
                    case ApModel.BE187M:
                    case ApModel.BE72M:
                    case ApModel.BE36M:
                    case ApModel.BE36S:
                        return Vendor.EDIMAX;
                    case ApModel.S1167IW:
                        return Vendor.WNC;
                    default:
                        return Vendor.CAMEO;
                }
            }
        }

        /// <summary>
        /// 帯域幅判定に使うパラメータ種別(Standard/BE)を取得(read only)
        /// </summary>
        public BandwidthParameterTypes BandwidthParameterType
        {
            get
            {
                // H/Wの対応状況により判別。
                switch (this.Model)
	            {
                    // These four models return BE; this is the value the isEnableBandSetting
                    // overloads take as wpType, where BE switches the 5 GHz check to the rule set
                    // that ignores the 40 MHz side.
                    case ApModel.BE187M:
                    case ApModel.BE72M:
                    case ApModel.BE36M:
                    case ApModel.BE36S:
                        return BandwidthParameterTypes.BE;
                    default:
                        return BandwidthParameterTypes.Standard;
	            }
            }
        }
        /// <summary>
        /// ロードバランサーモード対応確認(read only)
        /// </summary>
        public bool RouterModeReady
        {
            get
            {
                // Four models qualify, and only when SnmpV3Ready is also true. QoSBandWidthMax,
                // IsWANAccess and the MacFilterMaxCount fallback all depend on this. Example:
                // ApModel.S733IW is ready only with VersionValue above 49999.
                if (this.Model == ApModel.S300IW ||
                    this.Model == ApModel.S733IW ||
                    this.Model == ApModel.S733MI ||
                    this.Model == ApModel.S1167IW)
                {
                    if (this.SnmpV3Ready)
                    {
                        return true;
                    }    
                }
                return false;
            }
        }
        /// <summary>
        /// SNMPv3可否状況取得(read only)
        /// </summary>
        public bool SnmpV3Ready
        {
            get
            {
                // Each model gets a threshold, and the comparison is strictly greater, so a model
                // exactly at its threshold is not ready: ApModel.M2133 at 10203 gives false and at
                // 10204 gives true. Models listed with 0, and every model not listed, keep ver at
                // 0, so any VersionValue above zero counts.
                int ver = 0;
                switch (this.Model)
                {
                    case ApModel.M2133: ver = 10203; break;
                    case ApModel.L1750: ver = 10504; break;
                    case ApModel.S1167: ver = 10505; break;
                    case ApModel.S600: ver = 10010; break;
                    case ApModel.S733MI: ver = 10205; break;
                    case ApModel.S733IW: ver = 49999; break;
                    case ApModel.S300IW: ver = 49999; break;
                    case ApModel.S1167NonePS: ver = 0; break;
                    case ApModel.M1775: ver = 0; break;
                    case ApModel.S1775: ver = 0; break;
                    case ApModel.S1167IW: ver = 0; break;
                    case ApModel.BE187M: ver = 0; break;
                    case ApModel.BE72M: ver = 0; break;
                    case ApModel.BE36M: ver = 0; break;
                    case ApModel.BE36S: ver = 0; break;
                }
                return (this.VersionValue > ver) ? true : false;
            }
        }
        /// <summary>
        /// 通信モード5GHz帯の有無機種確認(read only)
        /// </summary>
        public bool IsWireless5GHzSupport
        {
            get
            {
                // Defaults to true; only ApModel.S300P and ApModel.S300IW return false.
                bool ret = true;

                switch (this.Model)
                {
                    case ApModel.S300P:
                    case ApModel.S300IW:
                        ret = false;
                        break;
                }
                return ret;

            }
        }

        /// <summary>
        /// 通信モード6GHz帯の有無機種確認(read only)
        /// </summary>
        public bool IsWireless6GHzSupport
        {
            get
            {
                // Only ApModel.BE187M has a 6 GHz band; IsGNW6GHzSupport narrows this further by
                // firmware.
                bool ret = false;

                switch (this.Model)
                {
                    case ApModel.BE187M:
                        ret = true;
                        break;
                }
                return ret;
            }
        }
        
        /// <summary>
        /// MLO対応の確認(read only)
        /// </summary>
        public bool IsMLOSupport
        {
            get
            {
                // True for the four BE models and false for all others, with no firmware check.
                bool ret = false;

                switch (this.Model)
                {
                    case ApModel.BE187M:
                    case ApModel.BE72M:
                    case ApModel.BE36M:
                    case ApModel.BE36S: ret = true; break;
                }
                return ret;
            }
        }
        /// <summary>
        /// ブリッジ機能対応有無確認(read only)
        /// </summary>
        public bool IsWDSSupport
        {
            get
            {
                // ApModel.M1775 and ApModel.S1775 need VersionValue of 20104 or more (inclusive);
                // the four BE models always qualify, and every other model returns false.
                bool ret = false;

                switch (this.Model)
                {
                    case ApModel.M1775:
                        if (this.VersionValue >= 20104)
                        {
                            ret = true;
                        }
                        break;
                    case ApModel.S1775:
                        if (this.VersionValue >= 20104)
                        {
                            ret = true;
                        }
                        break;
                    case ApModel.BE187M:
                    case ApModel.BE72M:
                    case ApModel.BE36M:
                    case ApModel.BE36S:
                        ret = true; 
                        break;
                }
                return ret;
            }
        }

        /// <summary>
        /// 許可するアクセスポイントのMACアドレス最大数取得(read only)
        /// </summary>
        public int WDSAllowMacMaxNumber
        {
            get
            {
                // Returns 8 for every model, including those where IsWDSSupport is false, except 4
                // for ApModel.BE36M and ApModel.BE36S.
                int ret = 8;

                switch (this.Model)
                {
                    case ApModel.BE36M:
                    case ApModel.BE36S:
                        ret = 4;
                        break;
                }
                return ret;
            }
        }

        /// <summary>
        /// IEEE802.11ac対応の確認(read only)
        /// </summary>
        public bool Is11AcSupport
        {
            get
            {
                // Every model except ApModel.S300 counts as 802.11ac capable, with no firmware
                // check.
                bool ret = true;

                switch (this.Model)
                {
                    case ApModel.S300: ret = false; break;
                }
                return ret;
            }
        }

        /// <summary>
        /// IEEE 802.11ax対応の確認(read only)
        /// </summary>
        public bool Is11AxSupport
        {
            get
            {
                // Six models qualify regardless of firmware; all others return false.
                bool ret = false;

                switch (this.Model)
                {
                    case ApModel.M1775:
                    case ApModel.S1775:
                    case ApModel.BE187M:
                    case ApModel.BE72M:
                    case ApModel.BE36M:
                    case ApModel.BE36S:
                        ret = true;
                        break;
                }

                return ret;
            }
        }

        /// <summary>
        /// IEEE 802.11be対応の確認(read only)
        /// </summary>
        public bool Is11BeSupport
        {
            get
            {
                // The same four BE models as IsMLOSupport; each case sets true on its own line,
                // but the result equals a single grouped case.
                bool ret = false;

                switch (this.Model)
                {
                    case ApModel.BE187M: ret = true; break;
                    case ApModel.BE72M: ret = true; break;
                    case ApModel.BE36M: ret = true; break;
                    case ApModel.BE36S: ret = true; break;
                }

                return ret;
            }
        }

        /// <summary>
        /// 帯域幅自動(160Mhz設定)対応機種か判定(read only)
        /// </summary>
        public bool IsBandWidthAuto160Support
        {
            get
            {
                // ApModel.M2133 and the four BE models qualify, with no firmware check.
                bool ret = false;

                switch (this.Model)
                {
                    case ApModel.M2133:
                        ret = true;
                        break;
                    case ApModel.BE187M:
                    case ApModel.BE72M:
                    case ApModel.BE36M:
                    case ApModel.BE36S:
                        ret = true;
                        break;
                }
                return ret;
            }
        }
        /// <summary>
        /// チャンネル幅の設定が異なる機種か判定(read only)
        /// </summary>
        public bool IsStandardChannelBandWitdh
        {
            get
            {
                // True for ApModel.S1167NonePS and the four BE models; all other models return
                // false.
                bool ret = false;

                switch (this.Model)
                {
                    case ApModel.S1167NonePS:
                    case ApModel.BE187M:
                    case ApModel.BE72M:
                    case ApModel.BE36M:
                    case ApModel.BE36S:
                        ret = true;
                        break;
                }
                return ret;
            }
        }
        /// <summary>
        /// Ch144対象機種か判定(read only)
        /// </summary>
        public bool IsCh144Support
        {
            get
            {
                // Eight models qualify with no firmware check; everything else returns false.
                bool ret = false;

                switch (this.Model)
                {
                    case ApModel.L1750:
                    case ApModel.M1775:
                    case ApModel.S1775:
                    case ApModel.S1167NonePS:
                    case ApModel.BE187M:
                    case ApModel.BE72M:
                    case ApModel.BE36M:
                    case ApModel.BE36S:
                        ret = true;
                        break;
                }
                return ret;
            }
        }

        /// <summary>
        /// SSID最大設定数(read only)
        /// </summary>
        public int MaxSSIDNum
        {
            get
            {
                // Returns 16 for seven models and 5 for every other model, including ApModel.S1775
                // and ApModel.S1167NonePS.
                if (this.Model == ApModel.L1750 ||
                    this.Model == ApModel.M2133 ||
                    this.Model == ApModel.M1775 ||
                    this.Model == ApModel.BE187M ||
                    this.Model == ApModel.BE72M ||
                    this.Model == ApModel.BE36M ||
                    this.Model == ApModel.BE36S)
                {
                    return 16;
                }
                return 5;
            }
        }
        /// <summary>
        /// 2.4GHzインターフェース番号の境界値(read only)
        /// </summary>
        public int IfBoundary2GHz
        {
            get
            {
                // Defaults to 20. ApModel.S600 and ApModel.S1167 keep 20 only from their
                // FirmwareVersion constant upward (inclusive) and drop to 9 below it, while
                // ApModel.WRH583xx2 is always 9.
                int ret = 20;

                switch (this.Model)
                {
                    case ApModel.S600:
                        ret = (VersionValue >= FirmwareVersion.S600_PS_NEW_INDEX) ? ret : 9;
                        break;
                    case ApModel.S1167:
                        ret = (VersionValue >= FirmwareVersion.S1167_PS_NEW_INDEX) ? ret : 9;
                        break;
                    case ApModel.WRH583xx2:
                        ret = 9;
                        break;
                }
                return ret;
            }
        }

        /// <summary>
        /// WPA3対応確認
        /// </summary>
        public bool IsWPA3Support
        {
            get
            {
                // ApModel.M2133 qualifies from VersionValue 10205 inclusive. IsWPA1Support,
                // IsWPA3EnterpriseSupport and IsMacFiliterDenySupport all read this value, so
                // editing this list changes them too.
                bool ret = false;

                switch (this.Model)
                {
                    case ApModel.L1750:
                    case ApModel.M1775:
                    case ApModel.S1775:
                    case ApModel.S1167NonePS:
                    case ApModel.BE187M:
                    case ApModel.BE72M:
                    case ApModel.BE36M:
                    case ApModel.BE36S:
                        ret = true;
                        break;
                    case ApModel.M2133:
                        if (this.VersionValue >= 10205) ret = true;
                        break;
                }
                return ret;
            }
        }

        /// <summary>
        /// WPA/WPA2 プライベートWPAプレシェアード キー更新時間 設定対応確認
        /// </summary>
        public bool IsWPAKeyRenewIntervalSupport
        {
            get
            {
                // ApModel.M1775 and ApModel.S1775 need 10100 or more; ApModel.S1167IW and the four
                // BE models always qualify.
                bool ret = false;

                switch (this.Model)
                {
                    case ApModel.M1775:
                        if (this.VersionValue >= 10100)
                        {
                            ret = true;
                        }
                        break;
                    case ApModel.S1775:
                        if (this.VersionValue >= 10100)
                        {
                            ret = true;
                        }
                        break;
                    case ApModel.S1167IW:
                    case ApModel.BE187M:
                    case ApModel.BE72M:
                    case ApModel.BE36M:
                    case ApModel.BE36S:
                        ret = true; 
                        break;
                }
                return ret;
            }
        }

        /// <summary>
        /// 接続クライアント台数制限設定 対応状況確認
        /// </summary>
        public bool IsSSIDLoadBalancingSupport
        {
            get
            {
                // Uses the same model and firmware set for which MaxSSIDLoadBalancing returns a
                // non-zero value.
                bool ret = false;

                switch (this.Model)
                {
                    case ApModel.M1775:
                        if (VersionValue >= 10100)
                        {
                            ret = true;
                        }
                        break;
                    case ApModel.S1775:
                        if (VersionValue >= 10100)
                        {
                            ret = true;
                        }
                        break;
                    case ApModel.S1167IW:
                    case ApModel.BE187M:
                    case ApModel.BE72M:
                    case ApModel.BE36M:
                    case ApModel.BE36S:
                        ret = true;
                        break;
                }
                return ret;
            }
        }
        /// <summary>
        /// 接続クライアント最大台数制限(read only)
        /// </summary>
        public int MaxSSIDLoadBalancing
        {
            get
            {
                // Non-zero exactly where IsSSIDLoadBalancingSupport is true. Example:
                // ApModel.M1775 gives 0 at VersionValue 10099 and 128 at 10100.
                int ret = 0;

                switch (this.Model)
                {
                    case ApModel.M1775:
                        if (VersionValue >= 10100) ret = 128;
                        break;
                    case ApModel.S1775:
                        if (VersionValue >= 10100) ret = 50;
                        break;
                    case ApModel.S1167IW: ret = 50; break;
                    case ApModel.BE187M: ret = 256; break;
                    case ApModel.BE72M: ret = 256; break; 
                    case ApModel.BE36M: ret = 128; break;
                    case ApModel.BE36S: ret = 128; break;
                }
                return ret;
            }
        }

        /// <summary>
        /// WEP対応確認
        /// </summary>
        public bool IsWEPSupport
        {
            get
            {
                // Defaults to true; the nine listed models return false regardless of firmware.
                bool ret = true;

                switch (this.Model)
                {
                    case ApModel.S300P:
                    case ApModel.S1167P:
                    case ApModel.S300IW:
                    case ApModel.S733IW:
                    case ApModel.S1167IW:
                    case ApModel.BE187M:
                    case ApModel.BE72M:
                    case ApModel.BE36M:
                    case ApModel.BE36S:
                        ret = false;
                        break;
                }
                return ret;
            }
        }

        /// <summary>
        /// IEEE802.1x/EAP(RADIUS) 対応確認
        /// </summary>
        public bool IsIEEE8021xEAPSupport
        {
            get
            {
                // Defaults to true, and the nine listed models return false. ApModel.S1167IW
                // depends on firmware, needing VersionValue 10100 or more.
                bool ret = true;

                switch (this.Model)
                {
                    case ApModel.S300P:
                    case ApModel.S1167P:
                    case ApModel.S300IW:
                    case ApModel.S733IW:
                    case ApModel.S733MI:
                    case ApModel.BE187M:
                    case ApModel.BE72M:
                    case ApModel.BE36M:
                    case ApModel.BE36S:
                        ret = false;
                        break;
                    case ApModel.S1167IW:
                        ret = (VersionValue >= 10100) ? true : false;
                        break;
                }
                return ret;
            }
        }

        /// <summary>
        /// WPA 対応確認
        /// </summary>
        public bool IsWPA1Support
        {
            get
            {
                // The switch removes WPA for seven models, and afterwards any model with
                // IsWPA3Support loses it as well. ApModel.L1750, absent from the list, is still
                // false because IsWPA3Support is true for it.
                bool ret = true;

                switch (this.Model)
                {
                    case ApModel.S1167P:
                    case ApModel.WRH583xx2:
                    case ApModel.M2133:
                    case ApModel.S733IW:
                    case ApModel.S733MI:
                    case ApModel.S1167IW:
                    case ApModel.S1167:
                        ret = false;
                        break;
                }
                if (IsWPA3Support)
                {
                    ret = false;
                }
                return ret;
            }
        }

        /// <summary>
        /// WPA2 エンタープライズ 対応確認
        /// </summary>
        public bool IsWPA2EnterpriseSupport
        {
            get
            {
                // Defaults to true, with five models excluded. ApModel.S1167IW follows the same
                // 10100 threshold as the other RADIUS-related checks.
                bool ret = true;

                switch (this.Model)
                {
                    case ApModel.S300P:
                    case ApModel.S1167P:
                    case ApModel.S300IW:
                    case ApModel.S733IW:
                    case ApModel.S733MI:
                        ret = false;
                        break;
                    case ApModel.S1167IW:
                        ret = (VersionValue >= 10100) ? true : false;
                        break;
                }
                return ret;
            }
        }

        /// <summary>
        /// WPA3 エンタープライズ 対応確認
        /// </summary>
        public bool IsWPA3EnterpriseSupport
        {
            get
            {
                // Requires both IsWPA3Support and IsWPA2EnterpriseSupport. ApModel.S1167NonePS is
                // excluded first, even though it passes both.
                if (this.Model == ApModel.S1167NonePS)
                {
                    return false;
                }
                if (this.IsWPA3Support && this.IsWPA2EnterpriseSupport)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// WPA2/WPA3 エンタープライズ 対応確認
        /// </summary>
        public bool IsWPA2WPA3EnterpriseSupport
        {
            get
            {
                // Narrows by model only after IsWPA3EnterpriseSupport passes. ApModel.M2133 needs
                // 10205 or more, and models not listed, such as ApModel.L1750, return false even
                // though they pass the outer check.
                if (this.IsWPA3EnterpriseSupport)
                {
                    switch (this.Model)
                    {
                        case ApModel.S1167IW:
                            return (VersionValue >= 10100) ? true : false;
                        case ApModel.M1775:
                        case ApModel.S1775:
                        case ApModel.BE187M:
                        case ApModel.BE72M:
                        case ApModel.BE36M:
                        case ApModel.BE36S:
                            return true;
                        case ApModel.M2133:
                            return (VersionValue >= 10205) ? true : false;
                        default:
                            return false;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// WPA3 エンタープライズ 192ビットモード 対応確認
        /// </summary>
        public bool IsWPA3Enterprise192bitSupport
        {
            get
            {
                // Applies the same model and firmware rules as IsWPA2WPA3EnterpriseSupport, so the
                // two results always agree.
                if (this.IsWPA3EnterpriseSupport)
                {
                    switch (this.Model)
                    {
                        case ApModel.S1167IW:
                            return (VersionValue >= 10100) ? true : false;
                        case ApModel.M1775:
                        case ApModel.S1775:
                        case ApModel.BE187M:
                        case ApModel.BE72M:
                        case ApModel.BE36M:
                        case ApModel.BE36S:
                            return true;
                        case ApModel.M2133:
                            return (VersionValue >= 10205) ? true : false;
                        default:
                            return false;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// WPA2WPAミックスモード WPAプレシェアード認証プレシェアード版 AES 対応確認
        /// </summary>
        public bool IsWPAMixPskAESSupport
        {
            get
            {
                // Defaults to true; four models return false at every firmware.
                bool ret = true;

                switch (this.Model)
                {
                    case ApModel.S300P:
                    case ApModel.S1167P:
                    case ApModel.S300IW:
                    case ApModel.S733IW:
                        ret = false;
                        break;
                }
                return ret;
            }
        }
        /// <summary>
        /// WPA/WPA2/WPA2WPA3パスフレーズ 16進数コードによる入力無効対象機種か判定(read only)
        /// </summary>
        public bool IsWPA2WPA3PersonalHexCodeDisable
        {
            get
            {
                // True only for the four BE models, with no firmware check.
                bool ret = false;

                switch (this.Model)
                {
                    case ApModel.BE187M:
                    case ApModel.BE72M:
                    case ApModel.BE36M:
                    case ApModel.BE36S:
                        ret = true;
                        break;
                }
                return ret;
            }
        }
        /// <summary>
        /// WPA3混合モードの可否状況取得
        /// </summary>
        public bool IsTransitionModeOnSupport
        {
            get
            {
                // Thresholds differ per model and are inclusive: ApModel.M1775 needs 10009,
                // ApModel.S1775 10007 and ApModel.M2133 10309, while the five always-true models
                // have none.
                bool ret = false;

                switch (this.Model)
                {
                    case ApModel.M1775:
                        if (VersionValue >= 10009) ret = true;
                        break;
                    case ApModel.S1775:
                        if (VersionValue >= 10007) ret = true;
                        break;
                    case ApModel.S1167IW:
                    case ApModel.BE187M:
                    case ApModel.BE72M:
                    case ApModel.BE36M:
                    case ApModel.BE36S:
                        ret = true;
                        break;
                    case ApModel.M2133:
                        if (VersionValue >= 10309) ret = true;
                        break;
                }
                return ret;
            }
        }
        /// <summary>
        /// セパレータ編集可能の有無機種確認(read only)
        /// </summary>
        public bool IsSeparatorEditSupport
        {
            get
            {
                // Six models return true directly; every other model reaches the false after the
                // switch.
                switch (this.Model)
                {
                    case ApModel.M1775:
                    case ApModel.S1775:
                    case ApModel.BE187M:
                    case ApModel.BE72M:
                    case ApModel.BE36M:
                    case ApModel.BE36S:
                        return true;
                }
                return false;
            }
        }
        /// <summary>
        /// StaとSSIDで文字が違う機種か判定(read only)
        /// </summary>
        public bool IsStaAndSsidSeparatorSupport
        {
            get
            {
                // Only ApModel.S1167IW uses different separators for stations and SSIDs.
                if (this.Model == ApModel.S1167IW)
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// MAC Radius 対応確認
        /// </summary>
        public bool IsMacRadiusSupport
        {
            get
            {
                // Defaults to true; six models return false.
                bool ret = true;

                switch (this.Model)
                {
                    case ApModel.S300P:
                    case ApModel.S1167P:
                    case ApModel.S300IW:
                    case ApModel.S733IW:
                    case ApModel.S733MI:
                    case ApModel.S1167IW:
                        ret = false;
                        break;
                }
                return ret;
            }
        }

        /// <summary>
        /// SSID毎のクライアント情報対応状況確認
        /// </summary>
        public bool IsSSIDClientInfoSupport
        {
            get
            {
                // Every model except ApModel.S1167IW supports per-SSID client information.
                if (this.Model == ApModel.S1167IW)
                {
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// 設置モードの有無機種確認(read only)
        /// </summary>
        public bool IsLocationSupport
        {
            get
            {
                // Defaults to true; only ApModel.S300P and ApModel.S1167P lack it.
                bool ret = true;
                switch (this.Model)
                {
                    case ApModel.S300P:
                    case ApModel.S1167P:
                        ret = false;
                        break;
                }
                return ret;
            }
        }

        /// <summary>
        /// JcStar 対象機種か判定(read only)
        /// </summary>
        public bool IsJcStarSupport
        {
            get
            {
                // The four BE models qualify from VersionValue 20000 inclusive; all other models
                // return false.
                bool ret = false;

                switch (this.Model)
                {
                    case ApModel.BE187M:
                    case ApModel.BE72M:
                    case ApModel.BE36M:
                    case ApModel.BE36S:
                        if (this.VersionValue >= 20000)
                        {
                            ret = true;
                        }
                        break;
                }
                return ret;
            }
        }

        /// <summary>
        /// ゲストネットワーク機能の有無機種確認(read only)
        /// </summary>
        public bool IsGuestNetworkSupport
        {
            get
            {
                // Defaults to true with six exclusions. Four of the IsGNW checks below combine
                // their own result with this flag by AND.
                bool ret = true;
                switch (this.Model)
                {
                    case ApModel.S300P:
                    case ApModel.S1167P:
                    case ApModel.S300IW:
                    case ApModel.S733IW:
                    case ApModel.S733MI:
                    case ApModel.S1167IW:
                        ret = false;
                        break;
                }

                return ret;
            }
        }
        
        /// <summary>
        /// ゲストネットワーク 接続可能時間 対象機種か判定
        /// </summary>
        public bool IsGNWConnectableTimesSupport
        {
            get
            {
                // ApModel.M2133 needs 10303, three models need 10100 and the BE models need no
                // threshold. The result is then ANDed with IsGuestNetworkSupport.
                bool ret = false;

                switch (this.Model)
                {
                    case ApModel.M2133:
                        if (this.VersionValue >= 10303) ret = true;
                        break;
                    case ApModel.S1167NonePS:
                    case ApModel.M1775:
                    case ApModel.S1775:
                        if (this.VersionValue >= 10100) ret = true;
                        break;
                    case ApModel.BE187M:
                    case ApModel.BE72M:
                    case ApModel.BE36M:
                    case ApModel.BE36S:
                        ret = true;
                        break;
                }
                return (ret && IsGuestNetworkSupport);
            }
        }

        /// <summary>
        /// ゲストネットワーク ロードバランス対象機種か判定(read only)
        /// </summary>
        public bool IsGNWLoadBalancingSupport
        {
            get
            {
                // The BE models are absent here, so they return false even though
                // IsSSIDLoadBalancingSupport is true for them.
                bool ret = false;

                switch (this.Model)
                {
                    case ApModel.M2133:
                        if (this.VersionValue >= 10303) ret = true;
                        break;
                    case ApModel.L1750:
                    case ApModel.M1775:
                    case ApModel.S1775:
                        if (this.VersionValue >= 10100) ret = true;
                        break;
                }
                return (ret && IsGuestNetworkSupport);
            }
        }

        /// <summary>
        /// ゲストネットワーク 最大ロードバランス値(read only)
        /// </summary>
        public int GNWLoadBalancingMax
        {
            get
            {
                // Returns 50 for every model except ApModel.M1775, which gets 128; it does not
                // check IsGNWLoadBalancingSupport or firmware.
                int ret = 50;//デフォルト最大値

                if (this.Model == ApModel.M1775)
                {
                    ret = 128;
                }
                return ret;
            }
        }

        /// <summary>
        /// ゲストネットワーク アクセスポイント名 対象機種か判定
        /// </summary>
        public bool IsGNWApNameSupport
        {
            get
            {
                // ApModel.M1775 and ApModel.S1775 need 20000 or more, and the BE models need no
                // threshold; the result is ANDed with IsGuestNetworkSupport.
                bool ret = false;
                switch (this.Model)
                {
                    case ApModel.M1775:
                    case ApModel.S1775:
                        if (VersionValue >= 20000) ret = true;
                        break;
                    case ApModel.BE187M:
                    case ApModel.BE72M:
                    case ApModel.BE36M:
                    case ApModel.BE36S:
                        ret = true;
                        break;
                }
                return (ret && IsGuestNetworkSupport);
            }
        }

        /// <summary>
        /// ゲストネットワーク ドメイン名 対象機種か判定
        /// </summary>
        public bool IsGNWDomainNameSupport
        {
            get
            {
                // Uses the same models, thresholds and guest-network requirement as
                // IsGNWApNameSupport.
                bool ret = false;

                switch (this.Model)
                {
                    case ApModel.M1775:
                    case ApModel.S1775:
                        if (VersionValue >= 20000) ret = true;
                        break;
                    case ApModel.BE187M:
                    case ApModel.BE72M:
                    case ApModel.BE36M:
                    case ApModel.BE36S:
                        ret = true;
                        break;
                }
                return (ret && IsGuestNetworkSupport);
            }
        }

        /// <summary>
        /// ゲストネットワーク6Ghz対応確認
        /// </summary>
        public bool IsGNW6GHzSupport
        {
            get
            {
                // Only ApModel.BE187M qualifies, from 10022 inclusive; unlike four of the guest
                // checks above, this one does not consult IsGuestNetworkSupport.
                bool ret = false;

                switch (this.Model)
                {
                    case ApModel.BE187M:
                        if (this.VersionValue >= 10022) ret = true;
                        break;
                }
                return ret;
            }
        }

        /// <summary>
        /// ゲストネットワークMLO対応確認
        /// </summary>
        public bool IsGNWMLOSupport
        {
            get
            {
                // Returns false for every model.
                return false;
            }
        }

        /// <summary>
        /// 緊急モード機能の有無機種確認(read only)
        /// </summary>
        public bool IsEmergencyModeSupport
        {
            get
            {
                // Defaults to true and uses the same six exclusions as IsGuestNetworkSupport.
                bool ret = true;
                switch (this.Model)
                {
                    case ApModel.S300P:
                    case ApModel.S1167P:
                    case ApModel.S300IW:
                    case ApModel.S733IW:
                    case ApModel.S733MI:
                    case ApModel.S1167IW:
                        ret = false;
                        break;
                }

                return ret;
            }
        }

        /// <summary>
        /// 緊急時の一時制御機能 対象機種か判定
        /// </summary>
        public bool IsEmergencyExecSupport
        {
            get
            {
                // A model needs to be absent from this list and also supported by
                // IsEmergencyModeSupport. Eight models are excluded here, so most newer models
                // return false.
                bool ret = true;

                switch (this.Model)
                {
                    case ApModel.M2133:
                    case ApModel.S1167NonePS:
                    case ApModel.M1775:
                    case ApModel.S1775:
                    case ApModel.BE187M:
                    case ApModel.BE72M:
                    case ApModel.BE36M:
                    case ApModel.BE36S:
                        ret = false;
                        break;
                }
                return (ret && IsEmergencyModeSupport);
            }
        }

        /// <summary>
        /// ポート制限機能対象機種か判定
        /// </summary>
        public bool IsPortsRestrictionSupport
        {
            get
            {
                // Uses the same model and firmware thresholds as IsGNWConnectableTimesSupport, but
                // without the guest-network requirement.
                bool ret = false;

                switch (this.Model)
                {
                    case ApModel.M2133:
                        if (this.VersionValue >= 10303) ret = true;
                        break;
                    case ApModel.S1167NonePS:
                    case ApModel.M1775:
                    case ApModel.S1775:
                        if (this.VersionValue >= 10100) ret = true;
                        break;
                    case ApModel.BE187M:
                    case ApModel.BE72M:
                    case ApModel.BE36M:
                    case ApModel.BE36S:
                        ret = true;
                        break;
                }
                return ret;
            }
        }

        /// <summary>
        /// APモードDHCPサーバー対応確認
        /// </summary>
        public bool IsAPModeDHCPServerSupport
        {
            get
            {
                // ApModel.M1775 and ApModel.S1775 need 10100 or more, the BE models always
                // qualify, and every other model returns false.
                bool ret = false;

                switch (this.Model)
                {
                    case ApModel.M1775:
                        if (this.VersionValue >= 10100) ret = true;
                        break;
                    case ApModel.S1775:
                        if (this.VersionValue >= 10100) ret = true;
                        break;
                    case ApModel.BE187M:
                    case ApModel.BE72M:
                    case ApModel.BE36M:
                    case ApModel.BE36S:
                        ret = true;
                        break;
                }
                return ret;
            }
        }

        /// <summary>
        /// スプリット一括設定機能の対象機種判定
        /// </summary>
        public bool IsSplitBulk
        {
            get
            {
                // Only ApModel.M1775 and ApModel.S1775 qualify, with no firmware check.
                bool ret = false;
                switch (this.Model)
                {
                    case ApModel.M1775:
                    case ApModel.S1775:
                        ret = true;
                        break;
                }
                return ret;
            }
        }

        /// <summary>
        /// 通信出来ない端末対策機能の対象機種判定
        /// </summary>
        public bool IsAirtimeFairnessSupport
        {
            get
            {
                // Seven models qualify at any firmware, and ApModel.M2133 qualifies from 10205
                // inclusive.
                bool ret = false;

                switch (this.Model)
                {
                    case ApModel.S1167NonePS:
                    case ApModel.M1775:
                    case ApModel.S1775:
                    case ApModel.BE187M:
                    case ApModel.BE72M:
                    case ApModel.BE36M:
                    case ApModel.BE36S:
                        ret = true;
                        break;
                    case ApModel.M2133:
                        if (this.VersionValue >= 10205) ret = true;
                        break;
                }
                return ret;
            }
        }
        /// <summary>
        /// 通信出来ない端末対策機能(固定値設定ではAUTO)の対象機種判定
        /// </summary>
        public bool IsAirtimeFarnessFixedAuto
        {
            get
            {
                // True only for the four BE models, a subset of those passing
                // IsAirtimeFairnessSupport.
                bool ret = false;

                switch (this.Model)
                {
                    case ApModel.BE187M:
                    case ApModel.BE72M:
                    case ApModel.BE36M:
                    case ApModel.BE36S:
                        ret = true;
                        break;
                }
                return ret;
            }
        }

        /// <summary>
        /// マルチユニキャスト変換(multicast-to-unicast conversion)対応確認
        /// </summary>
        public bool IsMultiUnicastConversionSupport
        {
            get
            {
                // Eleven models qualify at any firmware, and ApModel.M2133 qualifies from 10205
                // inclusive.
                bool ret = false;

                switch (this.Model)
                {
                    case ApModel.S733MI:
                    case ApModel.S1167IW:
                    case ApModel.S1167:
                    case ApModel.L1750:
                    case ApModel.S1167NonePS:
                    case ApModel.M1775:
                    case ApModel.S1775:
                    case ApModel.BE187M:
                    case ApModel.BE72M:
                    case ApModel.BE36M:
                    case ApModel.BE36S:
                        ret = true;
                        break;
                    case ApModel.M2133:
                        if (this.VersionValue >= 10205)
                        {
                            ret = true;
                        }
                        break;
                }
                return ret;
            }
        }

        // アンテナ機能対象機種判定
        public bool IsAnthennaSupport
        {
            get
            {
                // Only ApModel.M1775 has the antenna feature.
                bool ret = false;

                switch (Model)
                {
                case ApModel.M1775:
                    ret = true;
                    break;
                }

                return ret;
            }
        }

        /// <summary>
        /// 高速ローミング対応確認
        /// </summary>
        public bool IsFastRoamingSupport
        {
            get
            {
                // ApModel.M1775 and ApModel.S1775 need 10100 or more, the BE models always
                // qualify, and all others return false.
                bool ret = false;

                switch (this.Model)
                {
                    case ApModel.M1775:
                        if (this.VersionValue >= 10100) ret = true;
                        break;
                    case ApModel.S1775:
                        if (this.VersionValue >= 10100) ret = true;
                        break;
                    case ApModel.BE187M:
                    case ApModel.BE72M:
                    case ApModel.BE36M:
                    case ApModel.BE36S:
                        ret = true;
                        break;
                }
                return ret;
            }
        }

        /// <summary>
        /// 情報要素 6.11(情報要素 6.11: Advertise, Disable) 対応確認
        /// </summary>
        public bool Is80211vProhibitedToDisable
        {
            get
            {
                // ApModel.M1775 and ApModel.S1775 need 20000 or more, while the BE models qualify
                // at any firmware.
                bool ret = false;

                switch (this.Model)
                {
                    case ApModel.M1775:
                        if (this.VersionValue >= 20000) ret = true;
                        break;
                    case ApModel.S1775:
                        if (this.VersionValue >= 20000) ret = true;
                        break;
                    case ApModel.BE187M:
                    case ApModel.BE72M:
                    case ApModel.BE36M:
                    case ApModel.BE36S:
                        ret = true;
                        break;
                }
                return ret;
            }
        }

        /// <summary>
        /// 802.11kメッセージの送信確認
        /// </summary>
        public bool Is80211kSupport
        {
            get
            {
                // Here the threshold for ApModel.M1775 and ApModel.S1775 is 10100, lower than the
                // 20000 that Is80211vSupport and Is80211rSupport require.
                bool ret = false;

                switch (this.Model)
                {
                    case ApModel.M1775:
                        if (this.VersionValue >= 10100) ret = true;
                        break;
                    case ApModel.S1775:
                        if (this.VersionValue >= 10100) ret = true;
                        break;
                    case ApModel.BE187M:
                    case ApModel.BE72M:
                    case ApModel.BE36M:
                    case ApModel.BE36S:
                        ret = true;
                        break;
                }
                return ret;
            }
        }

        /// <summary>
        /// 802.11vメッセージの送信確認
        /// </summary>
        public bool Is80211vSupport
        {
            get
            {
                // ApModel.M1775 and ApModel.S1775 need 20000 or more; the BE models always
                // qualify.
                bool ret = false;

                switch (this.Model)
                {
                    case ApModel.M1775:
                        if (this.VersionValue >= 20000) ret = true;
                        break;
                    case ApModel.S1775:
                        if (this.VersionValue >= 20000) ret = true;
                        break;
                    case ApModel.BE187M:
                    case ApModel.BE72M:
                    case ApModel.BE36M:
                    case ApModel.BE36S:
                        ret = true;
                        break;
                }
                return ret;
            }
        }

        /// <summary>
        /// 802.11rメッセージの送信確認
        /// </summary>
        public bool Is80211rSupport
        {
            get
            {
                // Same rules as Is80211vSupport.
                bool ret = false;

                switch (this.Model)
                {
                    case ApModel.M1775:
                        if (this.VersionValue >= 20000) ret = true;
                        break;
                    case ApModel.S1775:
                        if (this.VersionValue >= 20000) ret = true;
                        break;
                    case ApModel.BE187M:
                    case ApModel.BE72M:
                    case ApModel.BE36M:
                    case ApModel.BE36S:
                        ret = true;
                        break;
                }
                return ret;
            }
        }

        /// <summary>
        /// RADIUSサーバー設定対応確認
        /// </summary>
        public bool IsRadiusServerSupport
        {
            get
            {
                // Defaults to true with five exclusions; ApModel.S1167IW needs VersionValue 10100
                // or more.
                bool ret = true;

                switch (this.Model)
                {
                    case ApModel.S300P:
                    case ApModel.S1167P:
                    case ApModel.S300IW:
                    case ApModel.S733IW:
                    case ApModel.S733MI:
                        ret = false;
                        break;
                    case ApModel.S1167IW:
                        ret = (VersionValue >= 10100) ? true : false;
                        break;
                }
                return ret;
            }
        }

        /// <summary>
        /// False for the seven listed models and for every model where IsRadiusServerSupport is
        /// false, so ApModel.S1167IW still depends on its firmware through that check.
        /// </summary>
        public bool IsRadiusManagementPortSupport
        {
            get
            {
                bool ret = true;
                switch (Model)
                {
                    case ApModel.M1775:
                    case ApModel.S1775:
                    case ApModel.S1167NonePS:
                    case ApModel.BE187M:
                    case ApModel.BE72M:
                    case ApModel.BE36M:
                    case ApModel.BE36S:
                        ret = false;
                        break;
                }
                return (ret && IsRadiusServerSupport);
            }
        }

        /// <summary>
        /// String unless ApModel.M1775 is below 10101 or ApModel.S1775 is below 10100; those cases
        /// get IPAddress. The two thresholds differ by one.
        /// </summary>
        public RadiusSettingType RadiusServerSettingType
        {
            get
            {
                RadiusSettingType ret = RadiusSettingType.String;

                switch (Model)
                {
                case ApModel.M1775:
                    ret = (VersionValue >= 10101) ? RadiusSettingType.String : RadiusSettingType.IPAddress;
                    break;
                case ApModel.S1775:
                    ret = (VersionValue >= 10100) ? RadiusSettingType.String : RadiusSettingType.IPAddress;
                    break;
                }
                return ret;
            }
        }

        /// <summary>
        /// 再起動スケジュール機能対応確認
        /// </summary>
        public bool IsRebootScheduleSupport
        {
            get
            {
                // ApModel.M1775 and ApModel.S1775 need 10100 or more; ApModel.S1167IW and the BE
                // models always qualify.
                bool ret = false;

                switch (this.Model)
                {
                    case ApModel.M1775:
                        if (this.VersionValue >= 10100) ret = true;
                        break;
                    case ApModel.S1775:
                        if (this.VersionValue >= 10100) ret = true;
                        break;
                    case ApModel.S1167IW:
                    case ApModel.BE187M:
                    case ApModel.BE72M:
                    case ApModel.BE36M:
                    case ApModel.BE36S:
                        ret = true;
                        break;
                }
                return ret;
            }
        }
        /// <summary>
        /// QoSの、帯域幅の最大値を取得(read only)
        /// 現バージョンでは「最大帯域」は使用しない
        /// </summary>
        public int QoSBandWidthMax
        {
            get
            {
                // Stays 0 whenever RouterModeReady is false, which includes every model outside
                // the four router-capable ones; otherwise it gives 30, 100 or 1000 by model.
                int ret = 0; 
                if (this.RouterModeReady)
                {
                    switch (this.Model)
                    {
                        case ApModel.S300IW:
                        case ApModel.S733IW:
                            ret = 30;
                            break;
                        case ApModel.S733MI:
                            ret = 100;
                            break;
                        case ApModel.S1167IW:
                            ret = 1000; // モデル毎で値が異なるが有線LANの性能以上の値を一律使用。
                            break;
                }
            }
                return ret;
            }
        }

        /// <summary>
        /// IPv6対応確認(read only)
        /// </summary>
        public bool IsIPv6Support
        {
            get
            {
                // Only ApModel.S1167IW supports IPv6, and no firmware check is made here.
                bool ret = false;
                switch (this.Model)
                {
                    case ApModel.S1167IW://V2.0.2より追加
                        ret = true;
                        break;
                }
                return ret;
            }
        }
        /// <summary>
        /// DNSリバインディング対策対応機種確認(read only)
        /// </summary>
        public bool IsDNSRebindingProtectionSupport
        {
            get
            {
                // Only ApModel.S1167IW qualifies.
                bool ret = false;
                switch (this.Model)
                {
                    case ApModel.S1167IW:
                        ret = true;
                        break;
                }
                return ret;
            }
        }
        /// <summary>
        /// WAN側判定(read only)
        /// </summary>
        public bool IsWANAccess
        {
            get
            {
                // Counts as WAN side only when the model is router-ready and the LAN address
                // stored in Router.Lan differs from the address this item uses; IsMyMacAddress
                // reads this for two models in router mode.
                if (this.RouterModeReady && !this.Router.Lan.IPAddress.Equals(this.IPAddressString))
                {
                    return true;
                }// それ以外はすべてLAN側とする。
                return false;
            }
        }

        /// <summary>
        /// Admin Linkの対応可否状況取得
        /// </summary>
        public bool IsAdminLinkSupport
        {
            get
            {
                // Seven models need VersionValue 20000 or more, while the four BE models qualify
                // at any firmware.
                bool ret = false;

                switch (this.Model)
                {
                    case ApModel.M1775:
                        if (VersionValue >= 20000)
                        {
                            ret = true;
                        }
                        break;
                    case ApModel.S1775:
                        if (VersionValue >= 20000)
                        {
                            ret = true;
                        }
                        break;
                    case ApModel.S1167IW:
                        if (VersionValue >= 20000)
                        {
                            ret = true;
                        }
                        break;
                    case ApModel.S1167:
                        if (VersionValue >= 20000)
                        {
                            ret = true;
                        }
                        break;
                    case ApModel.L1750:
                        if (VersionValue >= 20000)
                        {
                            ret = true;
                        }
                        break;
                    case ApModel.M2133:
                        if (VersionValue >= 20000)
                        {
                            ret = true;
                        }
                        break;
                    case ApModel.S733MI:
                        if (VersionValue >= 20000)
                        {
                            ret = true;
                        }
                        break;
                    case ApModel.BE187M:
                    case ApModel.BE72M:
                    case ApModel.BE36M:
                    case ApModel.BE36S:
                        ret = true;
                        break;
                }
                return ret;
            }
        }

        /// <summary>
        /// 初期化機能の対応可否取得
        /// </summary>
        public bool IsFWInitializeSupport
        {
            get
            {
                // ApModel.M1775 and ApModel.S1775 need 20000 or more; the BE models always
                // qualify.
                bool ret = false;

                switch (this.Model)
                {
                    case ApModel.M1775:
                       if (this.VersionValue >= 20000) ret = true;
                        break;
                    case ApModel.S1775:
                        if (this.VersionValue >= 20000) ret = true;
                        break;
                    case ApModel.BE187M:
                    case ApModel.BE72M:
                    case ApModel.BE36M:
                    case ApModel.BE36S:
                        ret = true;
                        break;
                }
                return ret;
            }
        }

        /// <summary>
        /// ファームウェア自動アップデート対象機種か判定
        /// </summary>
        public bool IsFwAutoUpdateSupport
        {
            get
            {
                // The four BE models qualify from 20000 inclusive; no other model does.
                bool ret = false;

                switch (this.Model)
                {
                    case ApModel.BE187M:
                    case ApModel.BE72M:
                    case ApModel.BE36M:
                    case ApModel.BE36S:
                        if (this.VersionValue >= 20000) ret = true;
                        break;
                }
                return ret;
            }
        }

        /// <summary>
        /// 設定ファイル暗号化対象機種か判定
        /// </summary>
        public bool IsConfigFileEncryptionSupport
        {
            get
            {
                // ApModel.M1775 and ApModel.S1775 need 20100, the other three versioned models
                // need 20000, and the BE models need no threshold.
                bool ret = false;

                // H/Wの対応状況により判別。
                switch (this.Model)
                {
                    case ApModel.S1167:
                        if (VersionValue >= 20000) ret = true;
                        break;
                    case ApModel.L1750:
                        if (VersionValue >= 20000) ret = true;
                        break;
                    case ApModel.M1775:
                        if (VersionValue >= 20100) ret = true;
                        break;
                    case ApModel.S1775:
                        if (VersionValue >= 20100) ret = true;
                        break;
                    case ApModel.S733MI:
                        if (VersionValue >= 20000) ret = true;
                        break;
                    case ApModel.BE187M:
                    case ApModel.BE72M:
                    case ApModel.BE36M:
                    case ApModel.BE36S:
                        ret = true;
                        break;
                }
                return ret;
            }
        }

        /// <summary>
        /// IpPacket IPサブネット振り分け(ポート)ルール対応確認
        /// </summary>
        public bool IsProperIpSubnetRule
        {
            get
            {
                // True only for the four BE models.
                bool ret = false;

                switch (Model)
                {
                    case ApModel.BE187M:
                    case ApModel.BE72M:
                    case ApModel.BE36M:
                    case ApModel.BE36S:
                        ret = true;
                        break;
                }
                return ret;
            }
        }

        // MACアドレスフィルタリング
        public int MacFilterMaxNumber
        {
            get
            {
                // A limit separate from MacFilterMaxCount: 48 for ApModel.BE187M, 32 for the other
                // three BE models and 0 for every other model.
                int ret = 0;

                switch (Model)
                {
                case ApModel.BE187M:
                    ret = 48;
                    break;

                case ApModel.BE72M:
                case ApModel.BE36M:
                case ApModel.BE36S:
                    ret = 32;
                    break;

                default:
                    ret = 0;
                    break;
                }

                return ret;
            }
        }

        /// <summary>
        /// MACフィルター動作モード
        /// </summary>
        public MACFilterModeType MacFiliterMode
        {
            get
            {
                // Models not listed keep Original. Firmware 10100 and above (inclusive) moves
                // three models from EachBand to AllowDeny, which also changes MacFilterMaxCount
                // and IsMacFiliterDenySupport for them.
                MACFilterModeType ret = MACFilterModeType.Original;

                switch (Model)
                {
                    // ①：②以外かつ登録はファームウェアバージョンが「Ver1.1.0」以降
                    case ApModel.M1775:
                        ret = (VersionValue >= 10100) ? MACFilterModeType.AllowDeny : MACFilterModeType.EachBand;
                        break;
                    case ApModel.S1775:
                        ret = (VersionValue >= 10100) ? MACFilterModeType.AllowDeny : MACFilterModeType.EachBand;
                        break;
                    case ApModel.S1167NonePS:
                        ret = (VersionValue >= 10100) ? MACFilterModeType.AllowDeny : MACFilterModeType.EachBand;
                        break;

                    // ②
                    case ApModel.M2133:
                    case ApModel.S733IW:
                    case ApModel.S733MI:
                        ret = MACFilterModeType.EachBand;
                        break;

                    // ③
                    case ApModel.S1167IW:
                        ret = MACFilterModeType.AllowDeny;
                        break;
                    
                    case ApModel.BE187M:
                    case ApModel.BE72M:
                    case ApModel.BE36M:
                    case ApModel.BE36S:
                        ret = MACFilterModeType.AllowDenyEx;
                        break;
                }
                return ret;
            }
        }

        /// <summary>
        /// MACフィルターの最大登録数
        /// </summary>
        public int MacFilterMaxCount
        {
            get
            {
                // 通常モードのみ許可と禁止する設定の場合
                if (IsMACFilterAllowDenyMode)
                {
                    // Every model that reaches an allow/deny mode has its own case here, and all
                    // other models fall to the last line. Example: ApModel.M1775 at 10050 is in
                    // EachBand mode and not router-ready, so it gets 255; at 10100 it is in
                    // AllowDeny mode and gets 220.
                    switch (Model)
                    {
                        case ApModel.M1775:
                        case ApModel.S1775:
                            {
                                return 220;
                            }
                        case ApModel.S1167NonePS:
                        case ApModel.BE187M:
                        case ApModel.BE72M:
                            {
                                return 256;  
                            }
                        case ApModel.S1167IW:
                            {
                                return 64;
                            }
                        case ApModel.BE36M:
                        case ApModel.BE36S:
                            {
                                return 128;  
                            }
                    }
                }

                // Router-ready models get 64 and all other non-allow/deny models get 255.
                return (this.RouterModeReady) ? 64 : 255;
            }
        }
        /// <summary>
        /// MACフィルター 「フィルター ※以外許可」 対応機種 確認
        /// ※「フィルター以外許可」とは：ブロードキャストしか飛ばない
        /// </summary>
        public bool IsMacFiliterDenySupport
        {
            get
            {
                // Starts true and loses support for the nine listed models. It also loses support
                // for any WPA3-capable model not in an allow/deny filter mode, such as
                // ApModel.L1750 in Original mode or ApModel.M1775 below 10100.
                bool ret = true;

                switch (Model)
                {
                    // ②
                    case ApModel.S600:
                    case ApModel.S300P:
                    case ApModel.S300:
                    case ApModel.S1167P:
                    case ApModel.WRH583xx2:
                    case ApModel.M2133:
                    case ApModel.S300IW:
                    case ApModel.S733IW:
                    case ApModel.S733MI:
                        ret = false;
                        break;
                }
                if (IsWPA3Support && !IsMACFilterAllowDenyMode)
                {
                    ret = false;
                }
                return ret;
            }
        }
        /// <summary>
        /// 通常モードのみ許可と禁止する設定の可否取得処理
        /// </summary>
        public bool IsMACFilterAllowDenyMode
        {
            get
            {
                // Both AllowDeny and AllowDenyEx count, so the four BE models and the
                // firmware-qualified allow/deny models all return true.
                if (MacFiliterMode == MACFilterModeType.AllowDeny || MacFiliterMode == MACFilterModeType.AllowDenyEx)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 有線LANのMACフィルタモード
        /// </summary>
        public MACFilterModeType WiredLanMacFiliterMode
        {
            get
            {
                // Only ApModel.S1167IW from 10100 inclusive uses AllowDeny on the wired LAN; every
                // other case stays Original.
                MACFilterModeType ret = MACFilterModeType.Original;

                switch (Model)
                {
                    case ApModel.S1167IW: ret = (VersionValue >= 10100) ? MACFilterModeType.AllowDeny : MACFilterModeType.Original; break;
                }
                return ret;
            }
        }

        /// <summary>
        /// 有線LANのMACフィルターの最大数
        /// </summary>
        public int WiredLanMacFilterMaxCount
        {
            get
            {
                // Returns 64 for every model, whatever WiredLanMacFiliterMode reports.
                return 64;
            }
        }
        #endregion

        #region variable
        /// <summary>
        /// Filled by the constructor that takes SSIDs. GetSsidItem and GetSsidNames skip null
        /// entries while searching.
        /// </summary>
        public List<SsidItem> SsidList = new List<SsidItem>();
        /// <summary>
        /// Never null after construction, because initApItem assigns all three, even on models
        /// where IsWireless5GHzSupport or IsWireless6GHzSupport is false.
        /// </summary>
        public WirelessProperties WirelessProps2;
        public WirelessProperties WirelessProps5;
        public WirelessProperties WirelessProps6;
        public IPAddressAllocation IPAllocation { get; set; }
        public DefaultGWDnsServerIP DefaultGatewayAllocation { get; set; }
        public DefaultGWDnsServerIP PrimaryDnsAllocation { get; set; }
        public DefaultGWDnsServerIP SecondaryDnsAllocation { get; set; }
        public string SubnetMaskString { get; set; }
        public string DefaultGatewayString { get; set; }
        public string SyslogServerAddressString { get; set; }
        public string PrimaryDnsServer { get; set; }
        public string SecondaryDnsServer { get; set; }
        /// <summary>
        /// Holds 0, a value that names no InitalPassword member, until assigned.
        /// </summary>
        public InitalPassword InitalState { get; set; }
        public string LoginUsername { get; set; }
        public string LoginPassword { get; set; }
        /// <summary>
        /// The field initializer records the local time when the ApItem is constructed, and the
        /// value stays until reassigned.
        /// </summary>
        public DateTime LatestGettingInfoDateTime = DateTime.Now;
        public string SysLocation { get; set; }
        public string SetCommunityName { get; set; }
        public string GetCommunityName { get; set; }
        public List<MACFilterParameter> MACFilters = new List<MACFilterParameter>();
        /// <summary>
        /// mac_filter and mac_filterEx start null, unlike MACFilters, which starts as an empty
        /// list.
        /// </summary>
        public string[] mac_filter;
        public string[] mac_filterEx;
        public string ntpServerAddressString = string.Empty;
        /// <summary>
        /// Defaults to DISABLED, the zero value of FunctionEnabled.
        /// </summary>
        public ApItem.FunctionEnabled ntpServerEnabled;
        /// <summary>
        /// Eight slots indexed by RadiusServerPropertyType, but every element starts null; a slot
        /// needs a RadiusServerProperties assigned before its fields are read.
        /// </summary>
        public ApItem.RadiusServerProperties[] RadiusServer = new ApItem.RadiusServerProperties[(int)ApItem.RadiusServerPropertyType.Max];

        // PropertiesServerFormにて使用される定義
        public static string[] RadiusServerPropertyNames = new string[(int)ApItem.RadiusServerPropertyType.Max]
        {
            "2.4GHz プライマリー",
            "2.4GHz セカンダリー",
            "5GHz プライマリー",
            "5GHz セカンダリー",
            "6GHz プライマリー",
            "6GHz セカンダリー",
            "MLO プライマリー",
            "MLO セカンダリー",
        };

        public ApItem.GuestNetworkProperty GuestNetworkProps = new ApItem.GuestNetworkProperty();
        /// <summary>
        /// Separate from GuestNetworkProps.availablePort, so emergency and guest port settings
        /// never share a PortMap unless one is assigned to the other.
        /// </summary>
        public ApItem.AvailablePortProperty EmergencyAvailablePort = new ApItem.AvailablePortProperty();
        /// <summary>
        /// IsEmergency reports true only when both EmergencyMode and EmergencyExec are set.
        /// </summary>
        public bool EmergencyMode;
        public bool EmergencyExec;
        public VLanProperty VLanProps = new VLanProperty();
        /// <summary>
        /// IsWANAccess reads Router.Lan and IsMyMacAddress reads Router.OpeMode, so both depend on
        /// this instance.
        /// </summary>
        public RouterParameter Router = new RouterParameter();
        public SnmpVersionParameter SnmpVersion = new SnmpVersionParameter();
        /// <summary>
        /// A string of binary digits parsed by IsEncryptionSupported; with all digits 0 only
        /// Encryption.NONE is reported as supported.
        /// </summary>
        public string V3SupportedEncryption = "00000000";
        public WirelessDetailParameter WirelessDetail2 = new WirelessDetailParameter();
        public WirelessDetailParameter WirelessDetail5 = new WirelessDetailParameter();
        public WirelessDetailParameter WirelessDetail6 = new WirelessDetailParameter();
        public LanDhcpParameter LanDhcp = new LanDhcpParameter();
        public FWAutoUpdateParameter FwAutoUpdate = new FWAutoUpdateParameter();
        public RebootScheduleParameter RebootSchedule = new RebootScheduleParameter();
        public AdminLinkParameter AdminLink = new AdminLinkParameter();
        public MLOParameter MLO = new MLOParameter();
        /// <summary>
        /// One WDS setting object per band plus one for MLO, each starting fresh.
        /// </summary>
        public WDSParameter WDS2 = new WDSParameter();
        public WDSParameter WDS5 = new WDSParameter();
        public WDSParameter WDS6 = new WDSParameter();
        public WDSParameter WDSMLO = new WDSParameter();
        public List<ConnDisconnHistoryItem> ConnDisconnHistory = new List<ConnDisconnHistoryItem>();
        public List<NeighborApItem> NeighborAp = new List<NeighborApItem>();

        #endregion

        #region index
        /// <summary>
        /// DHCPリース時間テーブル(「時間や日数」など表示する対象のテーブル)
        /// </summary>
        public static DhcpLeaseTimeItem[] DhcpLeaseTimeItemTable =
        {
            new DhcpLeaseTimeItem(DhcpLeaseTimeEnum.MIN_30, "30分"),
            new DhcpLeaseTimeItem(DhcpLeaseTimeEnum.HOUR_1, "1時間"),
            new DhcpLeaseTimeItem(DhcpLeaseTimeEnum.HOUR_2, "2時間"),
            new DhcpLeaseTimeItem(DhcpLeaseTimeEnum.HOUR_12, "12時間"),
            new DhcpLeaseTimeItem(DhcpLeaseTimeEnum.DAY_1, "1日"),
            new DhcpLeaseTimeItem(DhcpLeaseTimeEnum.DAY_2, "2日"),
            new DhcpLeaseTimeItem(DhcpLeaseTimeEnum.WEEK_1, "1週間"),
            new DhcpLeaseTimeItem(DhcpLeaseTimeEnum.WEEK_2, "2週間"),
            new DhcpLeaseTimeItem(DhcpLeaseTimeEnum.UNLIMITED, "無制限"),
        };
        /// <summary>
        /// 機能有効/無効テーブル(ラジオボタン、プルダウンなどに使用)
        /// </summary>
        public static FunctionEnabledItem[] FunctionEnabledItemTable =
        {
            new FunctionEnabledItem(FunctionEnabled.DISABLED,   "無効"),
            new FunctionEnabledItem(FunctionEnabled.ENABLED,    "有効"),
        };

        /// <summary>
        /// 無線状態テーブル(2.4GHz)(ラジオボタン、プルダウンなどに使用)
        /// </summary>
        public static WirelessMode2Item[] WirelessMode2ItemTable =
        {
            new WirelessMode2Item(WirelessMode2.WIRELESS_DISABLED,  ""),
            new WirelessMode2Item(WirelessMode2.WIRELESS_11B,       "11b"),
            new WirelessMode2Item(WirelessMode2.WIRELESS_11G,       "11g"),
            new WirelessMode2Item(WirelessMode2.WIRELESS_11BG,      "11b/g"),
            new WirelessMode2Item(WirelessMode2.WIRELESS_11GN,      "11g/n"),
            new WirelessMode2Item(WirelessMode2.WIRELESS_11BGN,     "11b/g/n"),
            new WirelessMode2Item(WirelessMode2.WIRELESS_11BGNAX,   "11b/g/n/ax"),
            new WirelessMode2Item(WirelessMode2.WIRELESS_11BGNAXBE,   "11b/g/n/ax/be"),
        };

        /// <summary>
        /// 無線状態テーブル(5GHz)(ラジオボタン、プルダウンなどに使用)
        /// </summary>
        public static WirelessMode5Item[] WirelessMode5ItemTable =
        {
            new WirelessMode5Item(WirelessMode5.WIRELESS_DISABLED,  ""),
            new WirelessMode5Item(WirelessMode5.WIRELESS_11A,       "11a"),
            new WirelessMode5Item(WirelessMode5.WIRELESS_11AN,      "11a/n"),
            new WirelessMode5Item(WirelessMode5.WIRELESS_11ANAC,    "11a/n/ac"),
            new WirelessMode5Item(WirelessMode5.WIRELESS_11ANACAX,  "11a/n/ac/ax"),
            new WirelessMode5Item(WirelessMode5.WIRELESS_11ANACAXBE,  "11a/n/ac/ax/be"),
        };

        /// <summary>
        /// 無線状態テーブル(6GHz)(ラジオボタン、プルダウンなどに使用)
        /// </summary>
        public static WirelessMode6Item[] WirelessMode6ItemTable =
        {
            new WirelessMode6Item(WirelessMode6.WIRELESS_DISABLED,  ""),
            new WirelessMode6Item(WirelessMode6.WIRELESS_11AX,      "11ax"),
            new WirelessMode6Item(WirelessMode6.WIRELESS_11AXBE,    "11ax/be"),
        };

        /// <summary>
        /// 2.4GHz無線チャネル(自動)テーブル(ラジオボタン、プルダウンなどに使用)
        /// </summary>
        public static WirelessChannelAuto2Item[] WirelessChannelAuto2ItemTable =
        {
            new WirelessChannelAuto2Item(WirelessChannelAuto2.WIRELESS_DISABLED,    ""),
            new WirelessChannelAuto2Item(WirelessChannelAuto2.CH_1_11,              "Ch 1-11"),
            new WirelessChannelAuto2Item(WirelessChannelAuto2.CH_1_13,              "Ch 1-13")
        };

        /// <summary>
        /// 2.4GHz無線チャネル(手動)テーブル(ラジオボタン、プルダウンなどに使用)
        /// </summary>
        public static WirelessChannelManual2Item[] WirelessChannelManual2ItemTable =
        {
            new WirelessChannelManual2Item(WirelessChannelManual2.WIRELESS_DISABLED,    ""),
            new WirelessChannelManual2Item(WirelessChannelManual2.CH_1,                 "Ch 1"),
            new WirelessChannelManual2Item(WirelessChannelManual2.CH_2,                 "Ch 2"),
            new WirelessChannelManual2Item(WirelessChannelManual2.CH_3,                 "Ch 3"),
            new WirelessChannelManual2Item(WirelessChannelManual2.CH_4,                 "Ch 4"),
            new WirelessChannelManual2Item(WirelessChannelManual2.CH_5,                 "Ch 5"),
            new WirelessChannelManual2Item(WirelessChannelManual2.CH_6,                 "Ch 6"),
            new WirelessChannelManual2Item(WirelessChannelManual2.CH_7,                 "Ch 7"),
            new WirelessChannelManual2Item(WirelessChannelManual2.CH_8,                 "Ch 8"),
            new WirelessChannelManual2Item(WirelessChannelManual2.CH_9,                 "Ch 9"),
            new WirelessChannelManual2Item(WirelessChannelManual2.CH_10,                "Ch 10"),
            new WirelessChannelManual2Item(WirelessChannelManual2.CH_11,                "Ch 11"),
            new WirelessChannelManual2Item(WirelessChannelManual2.CH_12,                "Ch 12"),
            new WirelessChannelManual2Item(WirelessChannelManual2.CH_13,                "Ch 13")
        };

        /// <summary>
        /// 5GHz無線チャネル(自動)テーブル(ラジオボタン、プルダウンなどに使用)
        /// </summary>
        public static WirelessChannelAuto5Item[] WirelessChannelAuto5ItemTable =
        {
            new WirelessChannelAuto5Item(WirelessChannelAuto5.WIRELESS_DISABLED,"" ),
            new WirelessChannelAuto5Item(WirelessChannelAuto5.W52,  "W52"),
            new WirelessChannelAuto5Item(WirelessChannelAuto5.W52W53,   "W52 + W53"),
            new WirelessChannelAuto5Item(WirelessChannelAuto5.W52W53W56,"W52 + W53 + W56")
        };

        /// <summary>
        /// 5GHz無線チャネル(手動)テーブル(ラジオボタン、プルダウンなどに使用)
        /// </summary>
        public static WirelessChannelManual5Item[] WirelessChannelManual5ItemTable =
        {
            new WirelessChannelManual5Item(WirelessChannelManual5.WIRELESS_DISABLED,      ""),
            new WirelessChannelManual5Item(WirelessChannelManual5.CH_36,      "Ch 36"),
            new WirelessChannelManual5Item(WirelessChannelManual5.CH_40,      "Ch 40"),
            new WirelessChannelManual5Item(WirelessChannelManual5.CH_44,      "Ch 44"),
            new WirelessChannelManual5Item(WirelessChannelManual5.CH_48,      "Ch 48"),
            new WirelessChannelManual5Item(WirelessChannelManual5.CH_52,      "Ch 52 (DFS)"),
            new WirelessChannelManual5Item(WirelessChannelManual5.CH_56,      "Ch 56 (DFS)"),
            new WirelessChannelManual5Item(WirelessChannelManual5.CH_60,      "Ch 60 (DFS)"),
            new WirelessChannelManual5Item(WirelessChannelManual5.CH_64,      "Ch 64 (DFS)"),
            new WirelessChannelManual5Item(WirelessChannelManual5.CH_100,     "Ch 100 (DFS)"),
            new WirelessChannelManual5Item(WirelessChannelManual5.CH_104,     "Ch 104 (DFS)"),
            new WirelessChannelManual5Item(WirelessChannelManual5.CH_108,     "Ch 108 (DFS)"),
            new WirelessChannelManual5Item(WirelessChannelManual5.CH_112,     "Ch 112 (DFS)"),
            new WirelessChannelManual5Item(WirelessChannelManual5.CH_116,     "Ch 116 (DFS)"),
            new WirelessChannelManual5Item(WirelessChannelManual5.CH_120,     "Ch 120 (DFS)"),
            new WirelessChannelManual5Item(WirelessChannelManual5.CH_124,     "Ch 124 (DFS)"),
            new WirelessChannelManual5Item(WirelessChannelManual5.CH_128,     "Ch 128 (DFS)"),
            new WirelessChannelManual5Item(WirelessChannelManual5.CH_132,     "Ch 132 (DFS)"),
            new WirelessChannelManual5Item(WirelessChannelManual5.CH_136,     "Ch 136 (DFS)"),
            new WirelessChannelManual5Item(WirelessChannelManual5.CH_140,     "Ch 140 (DFS)"),
            new WirelessChannelManual5Item(WirelessChannelManual5.CH_144,     "Ch 144 (DFS)")
        };

        /// <summary>
        /// 6GHz無線チャネル(自動)テーブル(ラジオボタン、プルダウンなどに使用)
        /// </summary>
        public static WirelessChannelAuto6Item[] WirelessChannelAuto6ItemTable =
        {
            new WirelessChannelAuto6Item(WirelessChannelAuto6.WIRELESS_DISABLED, ""),
            new WirelessChannelAuto6Item(WirelessChannelAuto6.CH_1_93,  "Ch 1-93"),
        };

        /// <summary>
        /// 6GHz無線チャネル(手動)テーブル(ラジオボタン、プルダウンなどに使用)
        /// </summary>
        public static WirelessChannelManual6Item[] WirelessChannelManual6ItemTable =
        {
            new WirelessChannelManual6Item(WirelessChannelManual6.WIRELESS_DISABLED,      ""),
            new WirelessChannelManual6Item(WirelessChannelManual6.CH_1,      "Ch 1"),
            new WirelessChannelManual6Item(WirelessChannelManual6.CH_5,      "Ch 5"),
            new WirelessChannelManual6Item(WirelessChannelManual6.CH_9,      "Ch 9"),
            new WirelessChannelManual6Item(WirelessChannelManual6.CH_13,     "Ch 13"),
            new WirelessChannelManual6Item(WirelessChannelManual6.CH_17,     "Ch 17"),
            new WirelessChannelManual6Item(WirelessChannelManual6.CH_21,     "Ch 21"),
            new WirelessChannelManual6Item(WirelessChannelManual6.CH_25,     "Ch 25"),
            new WirelessChannelManual6Item(WirelessChannelManual6.CH_29,     "Ch 29"),
            new WirelessChannelManual6Item(WirelessChannelManual6.CH_33,     "Ch 33"),
            new WirelessChannelManual6Item(WirelessChannelManual6.CH_37,     "Ch 37"),
            new WirelessChannelManual6Item(WirelessChannelManual6.CH_41,     "Ch 41"),
            new WirelessChannelManual6Item(WirelessChannelManual6.CH_45,     "Ch 45"),
            new WirelessChannelManual6Item(WirelessChannelManual6.CH_49,     "Ch 49"),
            new WirelessChannelManual6Item(WirelessChannelManual6.CH_53,     "Ch 53"),
            new WirelessChannelManual6Item(WirelessChannelManual6.CH_57,     "Ch 57"),
            new WirelessChannelManual6Item(WirelessChannelManual6.CH_61,     "Ch 61"),
            new WirelessChannelManual6Item(WirelessChannelManual6.CH_65,     "Ch 65"),
            new WirelessChannelManual6Item(WirelessChannelManual6.CH_69,     "Ch 69"),
            new WirelessChannelManual6Item(WirelessChannelManual6.CH_73,     "Ch 73"),
            new WirelessChannelManual6Item(WirelessChannelManual6.CH_77,     "Ch 77"),
            new WirelessChannelManual6Item(WirelessChannelManual6.CH_81,     "Ch 81"),
            new WirelessChannelManual6Item(WirelessChannelManual6.CH_85,     "Ch 85"),
            new WirelessChannelManual6Item(WirelessChannelManual6.CH_89,     "Ch 89"),
            new WirelessChannelManual6Item(WirelessChannelManual6.CH_93,     "Ch 93"),
        };

        /// <summary>
        /// 通信モードテーブル(ラジオボタン、プルダウンなどに使用)
        /// </summary>
        public static WirelessBandWidthItem[] WirelessBandWidthItemTable =
        {
            new WirelessBandWidthItem(WirelessBandWidth.WIRELESS_DISABLED,     ""),
            new WirelessBandWidthItem(WirelessBandWidth.MHZ_20,        "20MHz"),
            new WirelessBandWidthItem(WirelessBandWidth.MHZ_40,        "40MHz"),
            new WirelessBandWidthItem(WirelessBandWidth.MHZ_Auto,      "Auto"),
            new WirelessBandWidthItem(WirelessBandWidth.MHZ_40_Upper,  "40MHz, + Ch Upper"),
            new WirelessBandWidthItem(WirelessBandWidth.MHZ_40_Lower,  "40MHz, + Ch Lower"),
            new WirelessBandWidthItem(WirelessBandWidth.MHZ_Auto_Upper,"Auto, + Ch Upper"),
            new WirelessBandWidthItem(WirelessBandWidth.MHZ_Auto_Lower,"Auto, + Ch Lower"),
            new WirelessBandWidthItem(WirelessBandWidth.MHZ_Auto_80_40_20,"Auto 80/40/20 MHz"),
            new WirelessBandWidthItem(WirelessBandWidth.MHZ_Auto_160_80_40_20,"Auto 160/80/40/20 MHz"),
            new WirelessBandWidthItem(WirelessBandWidth.MHZ_80,        "80MHz"),
            new WirelessBandWidthItem(WirelessBandWidth.MHZ_160,       "160MHz"),
            new WirelessBandWidthItem(WirelessBandWidth.MHZ_320,       "320MHz"),
            new WirelessBandWidthItem(WirelessBandWidth.MHZ_Auto_320_160_80_40_20,       "Auto 320/160/80/40/20 MHz"),
        };

        /// <summary>
        /// BSS速度テーブル(ラジオボタン、プルダウンなどに使用)
        /// </summary>
        public static WirelessBSSItem[] WirelessBSSItemTable =
        {
            new WirelessBSSItem(WirelessBSS.WIRELESS_DISABLED,  ""),
            new WirelessBSSItem(WirelessBSS.MBPS_1_2,           "1,2 Mbps"),
            new WirelessBSSItem(WirelessBSS.MBPS_1_2_5_11,      "1,2,5.5,11 Mbps"),
            new WirelessBSSItem(WirelessBSS.MBPS_1_2_5_6_11_12_24,"1,2,5.5,6,11,12,24 Mbps"),
            new WirelessBSSItem(WirelessBSS.MBPS_6_12_24,       "6,12,24 Mbps"),
            new WirelessBSSItem(WirelessBSS.ALL,                "all"),
        };

        /// <summary>
        /// IPアドレス割り当てモードテーブル(ラジオボタン、プルダウンなどに使用)
        /// </summary>
        public static IPAddressAllocationItem[] IPAddressAllocationItemTable =
        {
            new IPAddressAllocationItem(IPAddressAllocation.DHCP_CLIENT,"動的",  (int)IPAddressAllocation.DHCP_CLIENT),
            new IPAddressAllocationItem(IPAddressAllocation.STATIC,     "固定",  (int)IPAddressAllocation.STATIC),
        };

        /// <summary>
        /// ファイアウォール優先ポートアイテムテーブル
        /// </summary>
        public static AvailablePortItem[] available_port_array =
        {
            new AvailablePortItem("HTTP",       80),
            new AvailablePortItem("HTTPS",      443),
            new AvailablePortItem("HTTP Proxy", 8080),
            new AvailablePortItem("SMTP",       25),
            new AvailablePortItem("POP3",       110),
            new AvailablePortItem("IMAP",       143),
            new AvailablePortItem("SMTPS",      465),
            new AvailablePortItem("POP3S",      995),
            new AvailablePortItem("IMAPS",      993),
            new AvailablePortItem("Submission", 587),
        };

        /// <summary>
        /// ファイアウォール優先ポートシステム制御I/Fテーブル
        /// (ラジオボタン、プルダウンなどに使用)
        /// </summary>
        public static LeaseIPItem[] LeaseIPItemTable =
        {
            new LeaseIPItem(LeaseIP.DHCP,   "DHCPクライアント"),
            new LeaseIPItem(LeaseIP.STATIC, "固定IPアドレス"),
        };

        /// <summary>
        /// ゲートウェイとDNSサーバプロパティテーブル
        /// (ラジオボタン、プルダウンなどに使用)
        /// </summary>
        public static DefaultGWDnsServerIPItem[] DefaultGWDnsServerIPItemTable =
        {
            new DefaultGWDnsServerIPItem(DefaultGWDnsServerIP.DHCP,         "DHCP"),
            new DefaultGWDnsServerIPItem(DefaultGWDnsServerIP.USER_DEFINE,  "ユーザー定義"),
        };

        /// <summary>
        /// VLAN動作モードテーブル(ラジオボタン、プルダウンなどに使用)
        /// </summary>
        public static VLanModeItem[] VLanModeItemTable =
        {
            new VLanModeItem(VLanMode.NO_TAGGED_PORT, "タグなしポート"),
            new VLanModeItem(VLanMode.TAGGED_PORT, "タグ付きポート"),
        };
		#endregion

        #region function
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ApItem(string ipAddressString, string macAddressString, string name, ApModel model, string modelString, string version, SsidItem[] ssidItems) : base(ipAddressString, macAddressString, name, model, modelString, version, false)
        {
            // Both SSID-aware and plain constructors pass false for IsManual, so only the
            // ApBase-based constructor can produce a manual item.
            initApItem(model);
            // initApItem runs before the SSIDs are copied. A null ssidItems array leaves SsidList
            // empty, because the loop condition tests it before each index.
            for (int i = 0; ssidItems != null && i < ssidItems.Length; i++)
            {
                SsidList.Add(ssidItems[i]);
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ApItem(string ipAddressString, string macAddressString, string name, ApModel model, string modelString, string version) : base(ipAddressString, macAddressString, name, model, modelString, version, false)
        {
            // Same as the constructor above except that SsidList stays empty.
            initApItem(model);
        }

        /// <summary>
        /// Apベースからコンストラクタ
        /// </summary>
        public ApItem(ApBase apBase) : base(apBase.IPAddressString,apBase.MacAddressString,apBase.Name,apBase.Model,apBase.ModelString,apBase.Version,apBase.IsManual)
        {
            // Takes the identity fields and IsManual from apBase; SsidList and all other fields
            // start at their defaults.
            initApItem(apBase.Model);
        }

        /// <summary>
        /// ApItemの初期化処理
        /// </summary>
        /// <param name="model">ApModel:モデル</param>
        private void initApItem(ApModel model)
        {
            // Seeds enabled defaults for all three bands: 2.4 GHz 11b/g/n with manual channel, 5
            // GHz 11a/n/ac and 6 GHz 11ax with auto channel. Channels and bandwidths remain
            // WIRELESS_DISABLED.
            WirelessProps2 = new WirelessProperties(FunctionEnabled.ENABLED, WirelessMode2.WIRELESS_11BGN);
            WirelessProps5 = new WirelessProperties(FunctionEnabled.ENABLED, WirelessMode5.WIRELESS_11ANAC);
            WirelessProps6 = new WirelessProperties(FunctionEnabled.ENABLED, WirelessMode6.WIRELESS_11AX);
        }

        /// <summary>
        /// MACアドレスを文字列化して返す
        /// </summary>
        /// <param name="macAddress">byte[]:MACアドレスの配列</param>
        /// <returns>MACアドレス</returns>
        private static string toMacAddressString(byte[] macAddress)
        {
            // Format "x02" gives two lowercase hex digits per byte, joined by colons, so {0x00,
            // 0x1A, 0xFF} becomes "00:1a:ff". Any array length is accepted, and an empty array
            // gives an empty string.
            string ret = "";
            for (int i = 0; i < macAddress.Length; i++)
            {
                ret += macAddress[i].ToString("x02");
                if (i != macAddress.Length - 1)
                {
                    ret += ":";
                }
            }
            return ret;
        }

        /// <summary>
        /// MACアドレスをbyte配列化して返す
        /// </summary>
        /// <param name="macAddressString">string:MACアドレスの文字列</param>
        /// <returns>MACアドレス</returns>
        private static byte[] toMacAddressBytes(string macAddressString)
        {
            // Expects at least six colon-separated hex groups. Fewer groups throw
            // IndexOutOfRangeException, and extra groups are ignored. A group that is not hex, or
            // is above FF, makes Convert.ToByte throw. Either letter case is accepted.
            byte[] macAddress = new byte[6];
            string[] splitString = macAddressString.Split(new [] {':'});
            for (int i = 0; i < macAddress.Length; i++)
            {
                macAddress[i] = Convert.ToByte(splitString[i], 16);
            }
            return macAddress;
        }

        /// <summary>
        /// MACアドレスの下位3バイトを数値化して返す
        /// </summary>
        /// <param name="macAddressString">string:MACアドレスの文字列</param>
        /// <returns>MACアドレス下位3バイトの値</returns>
        private static uint toMacAddressUInt32(string macAddressString)
        {
            byte[] macBytes = toMacAddressBytes(macAddressString);

            // Keeps only bytes 3-5: "00:11:22:33:44:55" gives 0x334455, which is 3359829. The
            // first three bytes never affect the value.
            return (uint)macBytes[3] << 16 | (uint)macBytes[4] << 8 | (uint)macBytes[5];
        }

        /// <summary>
        /// 機能有効/無効の文字列を返す
        /// </summary>
        /// <param name="enabled">FunctionEnabled:機能有効/無効</param>
        public static string GetEnabledText(FunctionEnabled enabled)
        {
            // Linear scan of the two-entry table; a value other than DISABLED or ENABLED gives an
            // empty string.
            foreach (FunctionEnabledItem item in FunctionEnabledItemTable)
            {
                if (item.enabled == enabled)
                {
                    return item.text;
                }
            }
            return "";
        }

        /// <summary>
        /// 無線状態の文字列を返す(2.4GHz)
        /// </summary>
        /// <param name="mode">WirelessMode2:無線状態</param>
        public static string GetWirelessModeText(WirelessMode2 mode)
        {
            // WIRELESS_DISABLED maps to an empty string, the same text as an unknown value.
            foreach(WirelessMode2Item item in WirelessMode2ItemTable)
            {
                if (item.mode == mode)
                {
                    return item.text;
                }
            }
            return "";
        }

        /// <summary>
        /// 無線状態の文字列を返す(5GHz)
        /// </summary>
        /// <param name="mode">WirelessMode5:無線状態</param>
        public static string GetWirelessModeText(WirelessMode5 mode)
        {
            // Same scan over the 5 GHz mode table.
            foreach (WirelessMode5Item item in WirelessMode5ItemTable)
            {
                if (item.mode == mode)
                {
                    return item.text;
                }
            }
            return "";
        }

        /// <summary>
        /// 無線状態の文字列を返す(6GHz)
        /// </summary>
        /// <param name="mode">WirelessMode6:無線状態</param>
        public static string GetWirelessModeText(WirelessMode6 mode)
        {
            // Same scan over the 6 GHz mode table.
            foreach (WirelessMode6Item item in WirelessMode6ItemTable)
            {
                if (item.mode == mode)
                {
                    return item.text;
                }
            }
            return "";
        }

        /// <summary>
        /// MACフィルターの補足文字列を返す
        /// </summary>
        /// <param name="index">int:インデックス</param>
        public static string GetMacFiliterSubString(int index)
        {
            // Indexes 0-3 select the band or list suffix; a negative or larger index gives an
            // empty string instead of throwing.
            string[] subStrings = { " (2.4GHz)", " (5GHz)", " (許可リスト)", " (拒否リスト)" };
            if (index < 0 || index >= subStrings.Length)
            {
                return "";
            }
            return subStrings[index];
        }

        /// <summary>
        /// DHCPリース時間の文字列を返す
        /// </summary>
        /// <param name="type">DhcpLeaseTimeEnum:DHCPリース時間種別</param>
        public static string GetDhcpLeaseTimeText(DhcpLeaseTimeEnum type)
        {
            // A value outside the table, such as (DhcpLeaseTimeEnum)9, makes Array.Find return a
            // default DhcpLeaseTimeItem, so the result is null rather than the empty string the
            // other lookups return.
            return Array.Find(DhcpLeaseTimeItemTable, item => item.DhcpLeaseTime == type).text;
        }

        /// <summary>
        /// VLAN動作モードの文字列を返す
        /// </summary>
        /// <param name="mode">VLanMode:VLAN動作モード</param>
        public static string GetVLanModeText(VLanMode mode)
        {
            // Scans VLanModeItemTable; unknown values give an empty string.
            foreach (VLanModeItem item in VLanModeItemTable)
            {
                if (item.vLanMode == mode)
                {
                    return item.text;
                }
            }
            return "";
        }

        /// <summary>
        /// IPアドレス割り当てモードの文字列を返す
        /// </summary>
        /// <param name="allocation">IPAddressAllocation:IPアドレス割り当てモード</param>
        public static string GetIPAddressAllocationText(IPAddressAllocation allocation)
        {
            // The texts match those in GetRouterIpAddressAllocationText for its DHCP and STATIC
            // cases.
            foreach (IPAddressAllocationItem item in IPAddressAllocationItemTable)
            {
                if (item.allocation == allocation)
                {
                    return item.text;
                }
            }
            return "";
        }

        /// <summary>
        /// ロードバランサーIPアドレス取得種別の文字列を返す
        /// </summary>
        /// <param name="accessType">RouterParameter.WANSetting.AccessType:IPアドレス割り当てモード</param>
        public static string GetRouterIpAddressAllocationText(RouterParameter.WANSetting.AccessType accessType)
        {
            string ret = "";

            // DHCP and STATIC reuse the words from IPAddressAllocationItemTable; every other
            // access type takes its text from RouterParameter.WANSetting.GetAccessTypeString.
            switch(accessType)
            {
                case RouterParameter.WANSetting.AccessType.DHCP:
                    ret = "動的";
                    break;
                case RouterParameter.WANSetting.AccessType.STATIC:
                    ret = "固定";
                    break;
                default:
                    ret = RouterParameter.WANSetting.GetAccessTypeString(accessType);
                    break;
            }
            return ret;
        }

        /// <summary>
        /// チャネル番号を設定値に変換して返す
        /// </summary>
        /// <param name="channel">int:チャネル番号</param>
        public static WirelessChannelManual5 GetChannel5(int channel)
        {
            // Any number that is not a listed 5 GHz channel, including 0 or a 2.4 GHz channel such
            // as 6, maps to CH_36 instead of failing. An invalid input therefore cannot be told
            // apart from a real 36.
            switch (channel)
            {
                case 36: return WirelessChannelManual5.CH_36;
                case 40: return WirelessChannelManual5.CH_40;
                case 44: return WirelessChannelManual5.CH_44;
                case 48: return WirelessChannelManual5.CH_48;
                case 52: return WirelessChannelManual5.CH_52;
                case 56: return WirelessChannelManual5.CH_56;
                case 60: return WirelessChannelManual5.CH_60;
                case 64: return WirelessChannelManual5.CH_64;
                case 100: return WirelessChannelManual5.CH_100;
                case 104: return WirelessChannelManual5.CH_104;
                case 108: return WirelessChannelManual5.CH_108;
                case 112: return WirelessChannelManual5.CH_112;
                case 116: return WirelessChannelManual5.CH_116;
                case 120: return WirelessChannelManual5.CH_120;
                case 124: return WirelessChannelManual5.CH_124;
                case 128: return WirelessChannelManual5.CH_128;
                case 132: return WirelessChannelManual5.CH_132;
                case 136: return WirelessChannelManual5.CH_136;
                case 140: return WirelessChannelManual5.CH_140;
                case 144: return WirelessChannelManual5.CH_144;
            }
            return WirelessChannelManual5.CH_36;

        }

        /// <summary>
        /// SSIDから対応するSsidItemを返す
        /// </summary>
        /// <param name="ssid">string:SSID</param>
        public SsidItem GetSsidItem(string ssid)
        {
            // The match is ordinal and case-sensitive, and when the same SSID appears on several
            // bands the first non-null entry wins.
            foreach (SsidItem ssidItem in SsidList)
            {
                if (ssidItem != null && ssidItem.Ssid == ssid)
                {
                    return ssidItem;
                }
            }
            return null;
        }

        /// <summary>
        /// インデックスから対応するSsidItemを返す
        /// </summary>
        /// <param name="index">int:インデックス</param>
        public SsidItem GetSsidItem(int index)
        {
            SsidItem ssidItem;
            try
            {
                // The list indexer throws ArgumentOutOfRangeException for a bad index, and the
                // catch turns that into null. A null entry stored in the list is also returned as
                // null.
                ssidItem = SsidList[index];
            }
            catch
            {
                ssidItem = null;
            }
            return ssidItem;
        }

        /// <summary>
        /// 指定した周波数帯のSSID一覧を返す
        /// </summary>
        /// <param name="frequency">SsidItem.Frequency:周波数帯</param>
        public string[] GetSsidNames(SsidItem.Frequency frequency)
        {
            // Keeps SsidList order and any duplicates. The result is an empty array, not null,
            // when no SSID matches.
            List<string> ret = new List<string>();
            foreach (SsidItem ssidItem in SsidList)
            {
                if (ssidItem != null && ssidItem.freq == frequency)
                {
                    ret.Add(ssidItem.Ssid);
                }
            }
            return ret.ToArray();
        }

        /// <summary>
        /// 接続中のクライアント台数を取得
        /// </summary>
        public int GetAssociatedStations()
        {
            // Adds StationList.Count for every entry in SsidList; an empty list gives 0.
            int stationCount = 0;
            foreach (SsidItem ssidItem in SsidList)
            {
                stationCount += ssidItem.StationList.Count;
            }
            return stationCount;
        }

        /// <summary>
        /// 緊急モード実行中判定
        /// </summary>
        public bool IsEmergency()
        {
            if (EmergencyExec && EmergencyMode)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 初期Passwordであることを返す
        /// </summary>
        public bool IsInitialState()
        {
            // NOT_SUPPORTED, CHANGED and the unassigned value 0 all return false.
            if (InitalState == InitalPassword.INITIAL_PASSWORD)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// ファームアップデート使用プロトコル判定用
        /// </summary>
        public bool IsFWUpdateUsingHTTP
        {
            // Plain auto-property, false until assigned.
            get;set;
        }            

        /// <summary>
        /// SNMPv3のEncryption Type対応有無判定
        /// </summary>
        /// <param name="enc">Type:SnmpVersionParameter.Encryption　暗号強度参照用</param>
        public bool IsEncryptionSupported(SnmpVersionParameter.Encryption enc)
        {
            // デフォルトでは、SnmpVersionParameter.Encryption.NONEに該当する0000を使用
            if (enc == SnmpVersionParameter.Encryption.NONE)
            {
                return true;
            }

            // 機種ごとに設定されているv3SupportedEncryption値から、暗号強度対応状態値を取得（String書式→Int32書式へ）
            int enc_val = 0; // エラー発生の際は、0000からSNMPv3の暗号強度取得しなおしとなる。
            try
            {
                // V3SupportedEncryption is read as base 2, so "00000101" gives 5.
                enc_val = System.Convert.ToInt32(this.V3SupportedEncryption, 2);
            }
            catch (System.FormatException)
            {
                // A string that is not binary counts as no support at all, so only NONE stays
                // true.
                enc_val = 0;
            }

            // ターゲットの暗号強度にあたり、論理組後値算出。
            int enc_dec_res = (int)enc - 1;
            // An Encryption whose numeric value is n tests bit n-1. With enc_val 5, value 1 tests
            // mask 1 (supported), value 2 tests mask 2 (not supported) and value 3 tests mask 4
            // (supported).
            int enc_pow = (int)System.Math.Pow(2.0, enc_dec_res);

            // 対応する暗号強度格納領域にあたり、かつ、ターゲットの暗号強度の値と一致するか？
            if ((enc_val & enc_pow) > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Decides whether mac belongs to this device. An exact string match wins at once.
        /// Otherwise the low three bytes of mac must equal this item's low three bytes plus an
        /// offset of -1, 0 or +1 that depends on model and mode. IsManual is checked before
        /// Router.OpeMode, so a manual item always uses +1. Models not listed get offset 0, which
        /// still matches addresses that differ only in letter case or in their first three bytes.
        /// </summary>
        public bool IsMyMacAddress(string mac)
        {
            if (String.IsNullOrEmpty(mac) || String.IsNullOrEmpty(this.MacAddressString))
            {
                return false;
            }

            // 一致していたら即時リターン
            if (mac == this.MacAddressString)
            {
                return true;
            }

            int offset = 0;

            // Only the order of these tests matters for models that are both manual and in router
            // mode: IsManual wins.
            if (this.IsManual)
            {
                offset = 1;
            }
            else if (Router.OpeMode == RouterParameter.OperationMode.ROUTER)
            {
                if (this.Model == ApModel.S733MI)
                {
                    offset = 1;
                }
                else if (this.Model == ApModel.S733IW)
                {
                    // In router mode this model uses -1 on the WAN side and +1 on the LAN side;
                    // ApModel.S1167IW below uses the opposite signs.
                    offset = this.IsWANAccess ? -1 : 1;
                }
                else if (this.Model == ApModel.S1167IW)
                {
                    offset = this.IsWANAccess ? 1 : -1;
                }
            }
            else
            {
                if (this.Model == ApModel.S733MI)
                {
                    // Outside router mode the two S733 models use -1 and ApModel.S1167IW uses +1;
                    // all other models keep 0.
                    offset = -1;
                }
                else if (this.Model == ApModel.S733IW)
                {
                    offset = -1;
                }
                else if (this.Model == ApModel.S1167IW)
                {
                    offset = 1;
                }
            }

            // Both strings must parse as colon-separated hex, or toMacAddressBytes throws; only
            // the emptiness checks above guard the input.
            uint ownMacValue = ApItem.toMacAddressUInt32(this.MacAddressString);
            uint neighbor_mac_raw = ApItem.toMacAddressUInt32(mac);

            // Adding an int offset to a uint is done in long, so the sum does not wrap: own
            // 0x000000 with offset -1 gives -1, and 0xFFFFFF + 1 exceeds any three-byte value, so
            // neither can match. Example: own "..:33:44:55" with offset +1 matches "..:33:44:56"
            // (3359830).
            if (ownMacValue + offset == neighbor_mac_raw)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 初期化方法の文字変換メソッド
        /// WEBUIのSystemSettingPageより
        /// </summary>
        public static string GetInitializationMethodString(InitializationMethod method)
        {
            // FACTORY_DEFAULT gets the full-reset text; every other value, including numbers that
            // name no member, gets the text that keeps the IP settings.
            switch (method)
            {
                case InitializationMethod.FACTORY_DEFAULT:
                    return "工場出荷時設定に戻す";
                default:
                    return "IPアドレス設定を保持、その他は工場出荷時設定に戻す";
            }
        }
        #endregion
    }
}
