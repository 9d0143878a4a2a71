/*
 * Holds the settings of one SSID, together with the tables that turn each setting's enum value
 * into a display label. Each enum has a small struct that pairs a value with its text, and a
 * public static array of those pairs. Each static get…Text method scans its array and returns the
 * text of the first entry whose value equals the argument, or an empty string when none does. An
 * instance carries one encryption field per authentication family plus keys, passwords, a station
 * list and packet counters. GetWpaEncText and getWepDetailText pick which of those fields to label
 * from auth or key_length, and CopyFrom copies the settings but not the stations or counters.
 */
using System;
using System.Collections.Generic;

namespace APManagerApSytemex
{
    /// <summary>
    /// 1つのSsid属性を管理するクラス
    /// </summary> 
    public class SsidItem
    {
        /// <summary>
        /// 周波数種別
        /// </summary>
        public enum Frequency : int
        {
            /// <summary>
            /// The members have no explicit values, so FREQUENCY_2 is 0, FREQUENCY_5 is 1,
            /// FREQUENCY_6 is 2 and FREQUENCY_MLO is 3. A freq field that is never assigned reads
            /// as FREQUENCY_2, and reordering these members changes the number behind each one.
            /// </summary>
            FREQUENCY_2,            // 2.4G
            FREQUENCY_5,            // 5G
            FREQUENCY_6,            // 6G
            FREQUENCY_MLO,          // MLO
        }
        // 周波数種別構造体
        public struct FrequencyItem
        {
            /// <summary>
            /// getFrequencyText compares this value and returns the text beside it. The struct has
            /// public mutable fields, and foreach hands each element out as a copy, so the lookups
            /// cannot change an array entry.
            /// </summary>
            public Frequency freq; // 周波数種別
            public string text; // 周波数テキスト

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="freq_in">周波数種別</param>
            /// <param name="text_in">周波数テキスト</param>
            public FrequencyItem(Frequency freq_in, string text_in)
            {
                freq = freq_in;
                text = text_in;
            }
        }
        // 全周波数種別文字列情報
        public static FrequencyItem[] freq_type_array = {
                                                 new FrequencyItem(Frequency.FREQUENCY_2, "2.4GHz"),
                                                 new FrequencyItem(Frequency.FREQUENCY_5, "5GHz"),
                                                 new FrequencyItem(Frequency.FREQUENCY_6, "6GHz"),
                                                 new FrequencyItem(Frequency.FREQUENCY_MLO, "MLO")
                                             };

        /// <summary>
        /// SSID認証種別
        /// </summary>
        public enum Auth : int
        {
            /// <summary>
            /// UNDEFINED appears in neither label table, so getAuthText(UNDEFINED, …) returns an
            /// empty string. In this class only getAuthID produces it, when no label matches. An
            /// unassigned auth field holds 0, which is NONE, not UNDEFINED.
            /// </summary>
            UNDEFINED = -1, // 初期値(未定義)
            NONE = 0,       // なし
            WEP = 1,        // WEP
            IEEE802 = 2,    // IEEE802.1x/EAP
            WPA_PSK = 3,    // WPA-PSK
            WPA2_PSK = 4,   // WPA2-PSK
            WPA_MIX_PSK = 5,// WPA/WPA2 mixed mode-PSK
            WPA_EAP = 6,    // WPA-EAP
            WPA2_EAP = 7,   // WPA2-EAP
            WPA_MIX_EAP = 8,// WPA/WPA2-EAP mixed Mode-EAP
            /// <summary>
            /// Values from 9 upward are listed only in auth_array_wpa3_support. getAuthText
            /// therefore labels them only when IsWPA3Support is true; with false, WPA3_PSK (9)
            /// yields an empty string.
            /// </summary>
            WPA3_PSK = 9,	// WPA3-SAE
            WPA3_EAP192 = 10,// WPA3 Enterprise-192bit
            WPA3_EAP = 11,	// WPA3-EAP
            WPA2_3_MIX_PSK = 12,	// WPA2/WPA3-SAE mixed mode-PSK
            WPA2_3_MIX_EAP = 13,	// WPA2/WPA3-EAP mixed Mode-EAP
            /// <summary>
            /// TRANSITION_ON, TRANSITION_OFF and ENHANCED_OPEN each have their own one-member
            /// encryption enum. GetWpaEncText has no case for these three, so it returns an empty
            /// string for them.
            /// </summary>
            TRANSITION_ON = 14,				// Transition Mode On
            TRANSITION_OFF = 15,    // Transition Mode Off
            ENHANCED_OPEN = 16,    // Enhanced Open
        }
        // SSID認証種別構造体
        public struct SSIDAuthItem
        {
            /// <summary>
            /// getAuthText looks entries up by auth, and getAuthID looks them up by text. If two
            /// entries in one array shared a value or a text, the one earlier in array order would
            /// win in both directions.
            /// </summary>
            public Auth auth; // 認証種別
            public string text; // 認証テキスト

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="auth_in">認証種別</param>
            /// <param name="text_in">認証テキスト</param>
            public SSIDAuthItem(Auth auth_in, string text_in)
            {
                auth = auth_in;
                text = text_in;
            }
        }
        // 全認証種別文字列情報
        public static SSIDAuthItem[] auth_array = {
                                                        new SSIDAuthItem(Auth.NONE,     "なし"),
                                                        new SSIDAuthItem(Auth.WEP,      "WEP"),
                                                        new SSIDAuthItem(Auth.IEEE802,  "IEEE802.1x/EAP"),
                                                        new SSIDAuthItem(Auth.WPA_PSK,  "WPA-PSK"),
                                                        new SSIDAuthItem(Auth.WPA2_PSK,  "WPA2-PSK"),
                                                        new SSIDAuthItem(Auth.WPA_MIX_PSK,  "WPA/WPA2 mixed mode-PSK"),
                                                        new SSIDAuthItem(Auth.WPA_EAP,  "WPA-EAP"),
                                                        new SSIDAuthItem(Auth.WPA2_EAP,  "WPA2-EAP"),
                                                        new SSIDAuthItem(Auth.WPA_MIX_EAP,  "WPA/WPA2-EAP mixed Mode-EAP")
                                                   };
        // 全認証種別文字列情報
        public static SSIDAuthItem[] auth_array_wpa3_support = {
                                                        new SSIDAuthItem(Auth.NONE,     "なし"),
                                                        new SSIDAuthItem(Auth.WEP,      "WEP"),
                                                        new SSIDAuthItem(Auth.IEEE802,  "IEEE802.1x/EAP"),
                                                        new SSIDAuthItem(Auth.WPA_EAP,  "WPA-EAP"),
                                                        new SSIDAuthItem(Auth.WPA2_EAP,  "WPA2 Enterprise"),
                                                        new SSIDAuthItem(Auth.WPA_MIX_EAP,  "WPA/WPA2 Enterprise"),
                                                        new SSIDAuthItem(Auth.WPA_PSK,  "WPA only"),
                                                        new SSIDAuthItem(Auth.WPA2_PSK,  "WPA2 Personal"),
                                                        new SSIDAuthItem(Auth.WPA_MIX_PSK,  "WPA/WPA2 Personal"),
                                                        new SSIDAuthItem(Auth.WPA3_EAP192, "WPA3 Enterprise-192bit"),
                                                        new SSIDAuthItem(Auth.WPA3_EAP, "WPA3 Enterprise"),
                                                        new SSIDAuthItem(Auth.WPA2_3_MIX_EAP, "WPA2/WPA3 Enterprise"),
                                                        new SSIDAuthItem(Auth.WPA3_PSK, "WPA3 Personal"),
                                                        new SSIDAuthItem(Auth.WPA2_3_MIX_PSK, "WPA2/WPA3 Personal"),
                                                        new SSIDAuthItem(Auth.TRANSITION_OFF, "Transition Mode Off"),
                                                        new SSIDAuthItem(Auth.TRANSITION_ON,    "Transition Mode On"),
                                                        new SSIDAuthItem(Auth.ENHANCED_OPEN,    "Enhanced Open")
                                                   };

        /// <summary>
        /// 認証種別のうち暗号化形式不要のもの
        /// </summary> 
        public enum AuthNoneEnc : int
        {
            /// <summary>
            /// NONE is the only member and is 0, so even an unassigned none_enc equals it and gets
            /// the single label from getNoneEncText. Any other number cast to this type finds no
            /// entry and yields an empty string.
            /// </summary>
            NONE = 0,
        }
        // 暗号化形式不要・なしの構造体
        public struct AuthNoneEncItem
        {
            public AuthNoneEnc enc; // 暗号化
            public string text;     // 暗号化テキスト

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="enc_in">暗号化形式</param>
            /// <param name="text_in">暗号化テキスト</param>
            public AuthNoneEncItem(AuthNoneEnc enc_in, string text_in)
            {
                enc = enc_in;
                text = text_in;
            }
        }
        // 暗号化形式不要・なしをまとめた配列
        public static AuthNoneEncItem[] auth_none_enc_array = {
                                                         new AuthNoneEncItem(AuthNoneEnc.NONE, "なし")
                                                     };

        /// <summary>
        /// 認証種別WEPチェック
        /// </summary>
        public enum AuthWepEnc : int
        {
            /// <summary>
            /// WEP_FIXED_KEY is 0, so a wep_enc field that nobody sets already holds it. The long
            /// constructor also uses it as its default.
            /// </summary>
            WEP_FIXED_KEY = 0,
        }
        // 認証種別WEPチェック構造体
        public struct AuthWepEncItem
        {
            public AuthWepEnc enc; // 暗号化
            public string text;    // 暗号化テキスト

            public AuthWepEncItem(AuthWepEnc enc_in, string text_in)
            {
                enc = enc_in;
                text = text_in;
            }
        }
        // 認証種別 WEPチェック文字列情報
        public static AuthWepEncItem[] auth_wep_enc_array = {
                                                        new AuthWepEncItem(AuthWepEnc.WEP_FIXED_KEY, "WEP(固定値キー)")
                                                    };

        /// <summary>
        /// 認証種別IEEE802チェック
        /// </summary>
        public enum AuthIeeeEnc : int
        {
            /// <summary>
            /// WEP_AUTO is 0 and the only member, so ieee_enc needs no assignment to be labelled by
            /// getIeeeEncText.
            /// </summary>
            WEP_AUTO = 0,
        }
        // 認証種別IEEE802チェック構造体
        public struct AuthIeeeEncItem
        {
            public AuthIeeeEnc enc; // 暗号化
            public string text;     // 暗号化テキスト

            public AuthIeeeEncItem(AuthIeeeEnc enc_in, string text_in)
            {
                enc = enc_in;
                text = text_in;
            }
        }
        // 認証種別 IEEE802文字列情報
        public static AuthIeeeEncItem[] auth_ieee_enc_array = {
                                                         new AuthIeeeEncItem(AuthIeeeEnc.WEP_AUTO, "WEP(自動配信キー)")
                                                     };

        /// <summary>
        /// Enhanced Open
        /// </summary>
        public enum AuthEnhancedOpenEnc : int { NONE = 0, }
        // 認証種別 Enhanced Open構造体
        public struct AuthEnhancedOpenEncItem
        {
            /// <summary>
            /// AuthEnhancedOpenEnc, AuthTrnOffEnc and AuthTrnOnEnc each hold only NONE = 0. Their
            /// fields can carry no other choice, yet CopyFrom still copies them one by one.
            /// </summary>
            public AuthEnhancedOpenEnc enc; // 暗号化
            public string text; // 暗号化テキスト

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="enc_in">暗号化形式</param>
            /// <param name="text_in">暗号化テキスト</param>
            public AuthEnhancedOpenEncItem(AuthEnhancedOpenEnc enc_in, string text_in)
            {
                enc = enc_in;
                text = text_in;
            }
        }
        // 認証種別 Enhanced Open文字列情報
        public static AuthEnhancedOpenEncItem[] auth_enhanced_open_enc_array = {
                                                         new AuthEnhancedOpenEncItem(AuthEnhancedOpenEnc.NONE, "なし")
                                                     };

        /// <summary>
        /// Transition Mode Off
        /// </summary>
        public enum AuthTrnOffEnc : int { NONE = 0, }
        // 認証種別 Transition Mode Off構造体
        public struct AuthTrnOffEncItem
        {
            /// <summary>
            /// Of these three single-member enums, only this one has a lookup method in the class:
            /// getTrnOffEncText.
            /// </summary>
            public AuthTrnOffEnc enc; // 暗号化
            public string text; // 暗号化テキスト

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="enc_in">暗号化形式</param>
            /// <param name="text_in">暗号化テキスト</param>
            public AuthTrnOffEncItem(AuthTrnOffEnc enc_in, string text_in)
            {
                enc = enc_in;
                text = text_in;
            }
        }
        // 認証種別 Transition Mode Off文字列情報
        public static AuthTrnOffEncItem[] auth_trn_off_enc_array = {
                                                         new AuthTrnOffEncItem(AuthTrnOffEnc.NONE, "なし")
                                                     };

        /// <summary>
        /// Transition Mode On
        /// </summary>
        public enum AuthTrnOnEnc : int { NONE = 0, }
        // 認証種別 Transition Mode On構造体
        public struct AuthTrnOnEncItem
        {
            /// <summary>
            /// No get…Text method reads auth_trn_on_enc_array or auth_enhanced_open_enc_array in
            /// this class. The arrays stay public for outside use.
            /// </summary>
            public AuthTrnOnEnc enc; // 暗号化
            public string text; // 暗号化テキスト

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="enc_in">暗号化形式</param>
            /// <param name="text_in">暗号化テキスト</param>
            public AuthTrnOnEncItem(AuthTrnOnEnc enc_in, string text_in)
            {
                enc = enc_in;
                text = text_in;
            }
        }
        // 認証種別 Transition Mode On文字列情報
        public static AuthTrnOnEncItem[] auth_trn_on_enc_array = {
                                                         new AuthTrnOnEncItem(AuthTrnOnEnc.NONE, "なし")
                                                     };

        /// <summary>
        /// WPA-PSK用暗号化タイプ
        /// </summary>
        public enum AuthWpaPskEnc : int
        {
            /// <summary>
            /// WPA_DISABLE has no entry in auth_wpa_psk_enc_array, so getWpaPskEncText(WPA_DISABLE)
            /// returns an empty string. Because WPA_DISABLE is 0, an unassigned wpa_psk_enc yields
            /// that same empty string. The numbers 1 and 3 recur in the other WPA enums with the
            /// same meanings.
            /// </summary>
            WPA_DISABLE = 0,    // WPA無効
            AES = 1,            // AES
            TKIP = 2,           // TKIP
            TKIP_AES_MIXED = 3, // TKIP/AES混合
        }
        // WPA-PSK暗号化形式構造体
        public struct AuthWpaPskEncItem
        {
            public AuthWpaPskEnc enc; // 暗号化
            public string text;       // 暗号化テキスト

            public AuthWpaPskEncItem(AuthWpaPskEnc enc_in, string text_in)
            {
                enc = enc_in;
                text = text_in;
            }
        }
        // WPA-PSK用暗号化テキスト構造体情報
        public static AuthWpaPskEncItem[] auth_wpa_psk_enc_array = {
                                                         new AuthWpaPskEncItem(AuthWpaPskEnc.TKIP,               "TKIP"),
                                                         new AuthWpaPskEncItem(AuthWpaPskEnc.AES,                "AES"),
                                                         new AuthWpaPskEncItem(AuthWpaPskEnc.TKIP_AES_MIXED,     "TKIP/AES Mixed")
                                                     };

        /// <summary>
        /// WPA2-PSK用暗号化タイプ
        /// </summary>
        public enum AuthWpa2PskEnc : int
        {
            /// <summary>
            /// Only AES has a label in auth_wpa2_psk_enc_array, so of these two values only AES (1)
            /// produces non-empty text.
            /// </summary>
            WPA_DISABLE = 0,    // WPA無効
            AES = 1,            // AES
        }
        // WPA2-PSK暗号化形式構造体
        public struct AuthWpa2PskEncItem
        {
            public AuthWpa2PskEnc enc; // 暗号化
            public string text;       // 暗号化テキスト

            public AuthWpa2PskEncItem(AuthWpa2PskEnc enc_in, string text_in)
            {
                enc = enc_in;
                text = text_in;
            }
        }
        // WPA2-PSK用暗号化テキスト構造体情報
        public static AuthWpa2PskEncItem[] auth_wpa2_psk_enc_array = {
                                                         new AuthWpa2PskEncItem(AuthWpa2PskEnc.AES,                "AES")
                                                     };

        /// <summary>
        /// WPA3-PSK用暗号化タイプ
        /// </summary>
        public enum AuthWpa3PskEnc : int
        {
            /// <summary>
            /// wpa3_psk_enc is not set by the long constructor, so it stays at 0 (WPA_DISABLE).
            /// GetWpaEncText then returns an empty string for a WPA3_PSK item unless the field is
            /// assigned directly or copied by CopyFrom.
            /// </summary>
            WPA_DISABLE = 0,    // WPA無効
            AES = 1,            // AES
        }
        // WPA3-PSK暗号化形式構造体
        public struct AuthWpa3PskEncItem
        {
            public AuthWpa3PskEnc enc; // 暗号化
            public string text;       // 暗号化テキスト

            public AuthWpa3PskEncItem(AuthWpa3PskEnc enc_in, string text_in)
            {
                enc = enc_in;
                text = text_in;
            }
        }
        // WPA3-PSK用暗号化テキスト構造体情報
        public static AuthWpa3PskEncItem[] auth_wpa3_psk_enc_array = {
                                                         new AuthWpa3PskEncItem(AuthWpa3PskEnc.AES,                "AES")
                                                     };

        /// <summary>
        /// WPA/WPA2 mixed mode-PSK用暗号化タイプ
        /// </summary>
        public enum AuthWpaMixPskEnc : int
        {
            /// <summary>
            /// Number 2 is skipped, so AES (1) and TKIP_AES_MIXED (3) keep the same numbers as in
            /// AuthWpaPskEnc. Casting AuthWpaPskEnc.TKIP (2) to this type gives a value with no
            /// member and no label.
            /// </summary>
            WPA_DISABLE = 0,    // WPA無効
            AES = 1,            // AES
            TKIP_AES_MIXED = 3, // TKIP/AES混合
        }
        // WPA/WPA2 mixed mode-PSK暗号化形式構造体
        public struct AuthWpaMixPskEncItem
        {
            public AuthWpaMixPskEnc enc; // 暗号化
            public string text;       // 暗号化テキスト

            public AuthWpaMixPskEncItem(AuthWpaMixPskEnc enc_in, string text_in)
            {
                enc = enc_in;
                text = text_in;
            }
        }
        // WPA/WPA2 mixed mode-PSK用暗号化テキスト構造体情報
        public static AuthWpaMixPskEncItem[] auth_wpa_mix_psk_enc_array = {
                                                         new AuthWpaMixPskEncItem(AuthWpaMixPskEnc.TKIP_AES_MIXED,    "TKIP/AES Mixed"),
                                                         new AuthWpaMixPskEncItem(AuthWpaMixPskEnc.AES,                "AES")
                                                     };

        /// <summary>
        /// WPA2/WPA3 mixed mode-PSK用暗号化タイプ
        /// </summary>
        public enum AuthWpa2_3MixPskEnc : int
        {
            /// <summary>
            /// Like the other WPA2/WPA3 and WPA3 encryption fields, wpa2_3_mix_psk_enc is left at 0
            /// by the long constructor. Only AES (1) has a label.
            /// </summary>
            WPA_DISABLE = 0,    // WPA無効
            AES = 1,            // AES
        }
        // WPA2/WPA3 mixed mode-PSK暗号化形式構造体
        public struct AuthWpa2_3MixPskEncItem
        {
            public AuthWpa2_3MixPskEnc enc; // 暗号化
            public string text;       // 暗号化テキスト

            public AuthWpa2_3MixPskEncItem(AuthWpa2_3MixPskEnc enc_in, string text_in)
            {
                enc = enc_in;
                text = text_in;
            }
        }
        // WPA2/WPA3 mixed mode-PSK用暗号化テキスト構造体情報
        public static AuthWpa2_3MixPskEncItem[] auth_wpa2_3_mix_psk_enc_array = {
                                                         new AuthWpa2_3MixPskEncItem(AuthWpa2_3MixPskEnc.AES,                "AES")
                                                     };

        /// <summary>
        /// WPA-EAP用暗号化タイプ
        /// </summary>
        public enum AuthWpaEapEnc : int
        {
            /// <summary>
            /// These members have the same numbers as in AuthWpaPskEnc. The long constructor
            /// defaults wpa_eap_enc to AES, and all three non-zero members have labels.
            /// </summary>
            WPA_DISABLE = 0,    // WPA無効
            AES = 1,            // AES
            TKIP = 2,           // TKIP
            TKIP_AES_MIXED = 3, // TKIP/AES混合
        }
        // WPA-EAP暗号化形式構造体
        public struct AuthWpaEapEncItem
        {
            public AuthWpaEapEnc enc; // 暗号化
            public string text;       // 暗号化テキスト

            public AuthWpaEapEncItem(AuthWpaEapEnc enc_in, string text_in)
            {
                enc = enc_in;
                text = text_in;
            }
        }
        // WPA-EAP用暗号化テキスト構造体情報
        public static AuthWpaEapEncItem[] auth_wpa_eap_enc_array = {
                                                         new AuthWpaEapEncItem(AuthWpaEapEnc.TKIP,               "TKIP"),
                                                         new AuthWpaEapEncItem(AuthWpaEapEnc.AES,                "AES"),
                                                         new AuthWpaEapEncItem(AuthWpaEapEnc.TKIP_AES_MIXED,     "TKIP/AES Mixed")
                                                     };

        /// <summary>
        /// WPA2-EAP用暗号化タイプ
        /// </summary>
        public enum AuthWpa2EapEnc : int
        {
            /// <summary>
            /// TKIP is a member here, but auth_wpa2_eap_enc_array lists only AES.
            /// getWpa2EapEncText(TKIP) therefore returns an empty string, and so does WPA_DISABLE.
            /// </summary>
            WPA_DISABLE = 0,    // WPA無効
            AES = 1,            // AES
            TKIP = 2,           // TKIP
        }
        // WPA2-EAP暗号化形式構造体
        public struct AuthWpa2EapEncItem
        {
            public AuthWpa2EapEnc enc; // 暗号化
            public string text;       // 暗号化テキスト

            public AuthWpa2EapEncItem(AuthWpa2EapEnc enc_in, string text_in)
            {
                enc = enc_in;
                text = text_in;
            }
        }
        // WPA2-EAP用暗号化テキスト構造体情報
        public static AuthWpa2EapEncItem[] auth_wpa2_eap_enc_array = {
                                                         new AuthWpa2EapEncItem(AuthWpa2EapEnc.AES,                "AES")
                                                     };

        /// <summary>
        /// WPA3-EAP用暗号化タイプ
        /// </summary>
        public enum AuthWpa3EapEnc : int
        {
            /// <summary>
            /// Only AES has a label. wpa3_eap_enc is assigned only directly or by CopyFrom.
            /// </summary>
            WPA_DISABLE = 0,    // WPA無効
            AES = 1,            // AES
        }
        // WPA3-EAP暗号化形式構造体
        public struct AuthWpa3EapEncItem
        {
            public AuthWpa3EapEnc enc; // 暗号化
            public string text;       // 暗号化テキスト

            public AuthWpa3EapEncItem(AuthWpa3EapEnc enc_in, string text_in)
            {
                enc = enc_in;
                text = text_in;
            }
        }
        // WPA3-EAP用暗号化テキスト構造体情報
        public static AuthWpa3EapEncItem[] auth_wpa3_eap_enc_array = {
                                                         new AuthWpa3EapEncItem(AuthWpa3EapEnc.AES,                "AES")
                                                     };

        /// <summary>
        /// WPA3-EAP192用暗号化タイプ
        /// </summary>
        public enum AuthWpa3Eap192Enc : int
        {
            /// <summary>
            /// Only AES has a label. A WPA3_EAP192 item built by the long constructor keeps
            /// wpa3_eap192_enc at 0, which gives no text.
            /// </summary>
            WPA_DISABLE = 0,    // WPA無効
            AES = 1,            // AES
        }
        // WPA3-EAP192暗号化形式構造体
        public struct AuthWpa3Eap192EncItem
        {
            public AuthWpa3Eap192Enc enc; // 暗号化
            public string text;       // 暗号化テキスト

            public AuthWpa3Eap192EncItem(AuthWpa3Eap192Enc enc_in, string text_in)
            {
                enc = enc_in;
                text = text_in;
            }
        }
        // WPA3-EAP192用暗号化テキスト構造体情報
        public static AuthWpa3Eap192EncItem[] auth_wpa3_eap192_enc_array = {
                                                         new AuthWpa3Eap192EncItem(AuthWpa3Eap192Enc.AES,                "AES")
                                                     };

        /// <summary>
        /// WPA/WPA2 mixed mode-EAP用暗号化タイプ
        /// </summary>
        public enum AuthWpaMixEapEnc : int
        {
            WPA_DISABLE = 0,    // WPA無効
            AES = 1,            // AES
            /// <summary>
            /// MIXED_MODE is 3, the same number as TKIP_AES_MIXED in the PSK enums, and its label
            /// is "TKIP/AES Mixed". The long constructor defaults wpa_mix_eap_enc to it.
            /// </summary>
            MIXED_MODE = 3, // TKIP/AES混合
        }
        // WPA/WPA2 mixed mode-EAP暗号化形式構造体
        public struct AuthWpaMixEapEncItem
        {
            public AuthWpaMixEapEnc enc; // 暗号化
            public string text;       // 暗号化テキスト

            public AuthWpaMixEapEncItem(AuthWpaMixEapEnc enc_in, string text_in)
            {
                enc = enc_in;
                text = text_in;
            }
        }
        // WPA/WPA2 mixed mode-EAP用暗号化テキスト構造体情報
        public static AuthWpaMixEapEncItem[] auth_wpa_mix_eap_enc_array = {
                                                         new AuthWpaMixEapEncItem(AuthWpaMixEapEnc.MIXED_MODE,    "TKIP/AES Mixed"),
                                                         new AuthWpaMixEapEncItem(AuthWpaMixEapEnc.AES,                "AES")
                                                     };

        /// <summary>
        /// WPA2/WPA3 mixed mode-EAP用暗号化タイプ
        /// </summary>
        public enum AuthWpa2_3MixEapEnc : int
        {
            /// <summary>
            /// Only AES has a label. wpa2_3_mix_eap_enc is not among the long constructor's
            /// parameters.
            /// </summary>
            WPA_DISABLE = 0,    // WPA無効
            AES = 1,            // AES
        }
        // WPA2/WPA3 mixed mode-EAP暗号化形式構造体
        public struct AuthWpa2_3MixEapEncItem
        {
            public AuthWpa2_3MixEapEnc enc; // 暗号化
            public string text;       // 暗号化テキスト

            public AuthWpa2_3MixEapEncItem(AuthWpa2_3MixEapEnc enc_in, string text_in)
            {
                enc = enc_in;
                text = text_in;
            }
        }
        // WPA2/WPA3 mixed mode-EAP用暗号化テキスト構造体情報
        public static AuthWpa2_3MixEapEncItem[] auth_wpa2_3_mix_eap_enc_array = {
                                                         new AuthWpa2_3MixEapEncItem(AuthWpa2_3MixEapEnc.AES,                "AES")
                                                     };

        /// <summary>
        /// 追加認証種別
        /// </summary>
        public enum AdditionalAuth : int
        {
            /// <summary>
            /// Numbering starts at 1, not 0. The *_2 members are the allow/deny-mode counterparts;
            /// of the two label tables only additional_auth_array_allow_deny_mode lists them.
            /// </summary>
            NONE = 1,           // 追加認証なし 
            /// <summary>
            /// Implicit numbering continues from NONE = 1, so MAC_FILTER is 2,
            /// MAC_FILTER_AND_RADIUS 3, MAC_RADIUS 4, MAC_FILTER_DENY 5, MAC_FILTER_2 6,
            /// MAC_FILTER_DENY_2 7 and MAC_FILTER_AND_RADIUS_2 8. An additional field left at 0
            /// matches no member, and getAdditionalAuthText returns an empty string for it in
            /// either mode.
            /// </summary>
            MAC_FILTER,         // MACフィルタリング
            MAC_FILTER_AND_RADIUS,    // MACフィルタリング＆MacRADIUS認証
            MAC_RADIUS,           // MacRADIUS認証
            MAC_FILTER_DENY,      // 拒否リスト上のMACを拒否
            /// <summary>
            /// The reverse gap also holds: MAC_FILTER, MAC_FILTER_AND_RADIUS and MAC_FILTER_DENY
            /// are missing from the allow/deny table. With IsAllowDenyMode true,
            /// getAdditionalAuthText(MAC_FILTER) returns an empty string. Only NONE and MAC_RADIUS
            /// are labelled in both modes.
            /// </summary>
            MAC_FILTER_2,         // MACフィルタリング
            MAC_FILTER_DENY_2,    // MACフィルタリング拒否リスト
            MAC_FILTER_AND_RADIUS_2,    // MACフィルタ＆MacRADIUS(正面は許可リストになります)
        }
        // 追加認証種別構造体
        public struct AdditionalAuthItem
        {
            public AdditionalAuth auth; // 追加認証種別
            public string text; // 追加認証種別テキスト

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="auth_in">追加認証種別</param>
            /// <param name="text_in">追加認証種別テキスト</param>
            public AdditionalAuthItem(AdditionalAuth auth_in, string text_in)
            {
                auth = auth_in;
                text = text_in;
            }
        }
        // 追加認証種別 文字列情報配列
        public static AdditionalAuthItem[] additional_auth_array = {
                                                              new AdditionalAuthItem(AdditionalAuth.NONE,               "追加認証なし"),
                                                              // 2.4/5G正面
                                                              new AdditionalAuthItem(AdditionalAuth.MAC_FILTER,         "リスト上MACのみ接続許可"),
                                                              new AdditionalAuthItem(AdditionalAuth.MAC_FILTER_AND_RADIUS,        "MACフィルタ＆MacRADIUS認証"),
                                                              new AdditionalAuthItem(AdditionalAuth.MAC_RADIUS,         "MacRADIUS認証"),
                                                              new AdditionalAuthItem(AdditionalAuth.MAC_FILTER_DENY,         "リスト上MACを接続拒否"),
                                                         };
        // 追加認証 文字列情報配列AllowDenyモードの時のみ使用
        public static AdditionalAuthItem[] additional_auth_array_allow_deny_mode = {
                                                              new AdditionalAuthItem(AdditionalAuth.NONE,               "追加認証なし"),
                                                                new AdditionalAuthItem(AdditionalAuth.MAC_FILTER_2,         "MACアドレスフィルター許可リスト"),
                                                                new AdditionalAuthItem(AdditionalAuth.MAC_FILTER_AND_RADIUS_2,        "MACアドレスフィルター許可リスト＆MacRADIUS認証"),
                                                                new AdditionalAuthItem(AdditionalAuth.MAC_RADIUS,         "MacRADIUS認証"),
                                                                new AdditionalAuthItem(AdditionalAuth.MAC_FILTER_DENY_2,         "MACアドレスフィルター拒否リスト"),
                                                         };

        /// <summary>
        /// KEY長種別
        /// </summary>
        public enum WEPKeyLength : int
        {
            /// <summary>
            /// NOT_WEP is 0, BIT_64 is 1 and BIT_128 is 2. NOT_WEP has no entry in
            /// auth_wep_keylen_array, and getWepDetailText handles it the same way as BIT_128.
            /// </summary>
            NOT_WEP = 0, // WEPなし
            BIT_64,  // 64
            BIT_128  // 128
        }
        // KEY長種別構造体
        public struct WEPKeyLengthItem
        {
            public WEPKeyLength len; // KEY長
            public string text; // テキスト

            public WEPKeyLengthItem(WEPKeyLength len_in, string text_in)
            {
                len = len_in;
                text = text_in;
            }
        }
        // KEY長種別 文字列情報配列
        public static WEPKeyLengthItem[] auth_wep_keylen_array = {
                                                      new WEPKeyLengthItem(WEPKeyLength.BIT_64,  "64ビット"),
                                                      new WEPKeyLengthItem(WEPKeyLength.BIT_128, "128ビット")
                                                  };

        /// <summary>
        /// WEPKEY64タイプ
        /// </summary>
        public enum WEPKeyType64 : int
        {
            /// <summary>
            /// NOT_WEP (0) has no label, so getWepKeyTypeText returns an empty string for an
            /// unassigned key_type64. ASCII5 is 1 and HEX10 is 2.
            /// </summary>
            NOT_WEP = 0,
            ASCII5,
            HEX10,
        }
        // WEPKEY64タイプ構造体
        public struct WEPKeyType64Item
        {
            public WEPKeyType64 type;
            public string text;

            public WEPKeyType64Item(WEPKeyType64 type_in, string text_in)
            {
                type = type_in;
                text = text_in;
            }
        }
        // WEPkey種別 ２つ目のコンボボックスの文字列情報配列
        public static WEPKeyType64Item[] auth_wep_keytype64_array = {
                                                         new WEPKeyType64Item(WEPKeyType64.ASCII5, "ASCII(5文字)"),
                                                         new WEPKeyType64Item(WEPKeyType64.HEX10,  "Hex(10文字)")
                                                     };

        /// <summary>
        /// WEPKEY128タイプ
        /// </summary>
        public enum WEPKeyType128 : int
        {
            /// <summary>
            /// Same layout as WEPKeyType64: NOT_WEP (0) has no label, ASCII13 is 1 and HEX26 is 2.
            /// </summary>
            NOT_WEP = 0,
            ASCII13,
            HEX26,
        }
        // WEPkey128種別 ２つ目のコンボボックスの文字列情報配列
        public struct WEPKeyType128Item
        {
            public WEPKeyType128 type;
            public string text;

            public WEPKeyType128Item(WEPKeyType128 type_in, string text_in)
            {
                type = type_in;
                text = text_in;
            }
        }
        /// <summary>
        /// Read by the WEPKeyType128 overload of getWepKeyTypeText. The match is by value, so the
        /// order of the entries does not change what the lookup returns.
        /// </summary>
        public static WEPKeyType128Item[] auth_wep_keytype128_array = {
                                                        new WEPKeyType128Item(WEPKeyType128.ASCII13,   "ASCII(13文字)"),
                                                        new WEPKeyType128Item(WEPKeyType128.HEX26,      "Hex(26文字)")
                                                    };

        /// <summary>
        /// PSKタイプ
        /// </summary>
        public enum PSKType : int
        {
            /// <summary>
            /// WPA_DISABLE (0) has no label. A psk_type that is never assigned gives an empty
            /// string, while the long constructor defaults it to PASSPHRASE.
            /// </summary>
            WPA_DISABLE = 0,
            PASSPHRASE,
            HEX64,
        }
        // PSK種別 文字列情報構造体
        public struct PSKTypeItem
        {
            public PSKType type;
            public string text;

            public PSKTypeItem(PSKType type_in, string text_in)
            {
                type = type_in;
                text = text_in;
            }
        }
        /// <summary>
        /// getPskTypeText reads this array. Only PASSPHRASE and HEX64 have entries.
        /// </summary>
        public static PSKTypeItem[] psk_type_array = {
                                                        new PSKTypeItem(PSKType.PASSPHRASE,   "パスフレーズ"),
                                                        new PSKTypeItem(PSKType.HEX64,      "Hex(64文字)")
                                                    };
        /// <summary>
        /// セパレーション
        /// </summary>
        public enum Separetor
        {
            /// <summary>
            /// Numbering starts at 1, so 0 is not a member. The separater field is never set by
            /// either of the first two constructors, so it stays 0 unless assigned or copied, and
            /// getSeparetorText(0) returns an empty string.
            /// </summary>
            DISABLE = 1,    // disable
            STA,            // stationセパレーション有効
            SSID,           // ssidセパレーション有効
            STA_AND_SSID,   // 両方セパレーション有効
        }
        public struct SeparetorItem
        {
            public Separetor separetor;
            public string text;
            /// <summary>
            /// The parameters have the same names as the fields, which is why the body uses this.
            /// on the left side of each assignment.
            /// </summary>
            public SeparetorItem(Separetor separetor, string text)
            {
                this.separetor = separetor;
                this.text = text;
            }
        }
        /// <summary>
        /// The entries follow the enum order 1 to 4, and every member has exactly one label.
        /// getSeparetorText scans the table by value.
        /// </summary>
        public static SeparetorItem[] SeparetorItemTable = {
                                                        new SeparetorItem(Separetor.DISABLE, "無効"),
                                                        new SeparetorItem(Separetor.STA, "STAセパレーター"),
                                                        new SeparetorItem(Separetor.SSID, "SSIDセパレーター"),
                                                        new SeparetorItem(Separetor.STA_AND_SSID, "STA & SSIDセパレーター"),
            };

        /// <summary>
        /// MacRADIUS認証
        /// </summary>
        public enum MacRadiusType
        {
            /// <summary>
            /// DISABLE has no explicit value, so it is 0 and is what an unassigned macRadiusType
            /// holds. Unlike Separetor and AdditionalAuth, the default here is a labelled member.
            /// </summary>
            DISABLE,    // disable
            MAC,        // MACアドレス認証
            PASSWORD,   // パスワード認証
        }
        public struct MacRadiusTypeItem
        {
            public MacRadiusType macRadiusType;
            public string text;
            public MacRadiusTypeItem(MacRadiusType macRadiusType, string text)
            {
                this.macRadiusType = macRadiusType;
                this.text = text;
            }
        }
        // MacRADIUS認証 文字列情報配列
        public static MacRadiusTypeItem[] MacRadiusTypeItemTable = {
                                                        new MacRadiusTypeItem(MacRadiusType.DISABLE, "なし"),
                                                        new MacRadiusTypeItem(MacRadiusType.MAC, "MACアドレス"),
                                                        new MacRadiusTypeItem(MacRadiusType.PASSWORD, "パスワード"),
            };

        /// <summary>
        /// Auto-property with no checks. It stays null after the parameterless constructor, and the
        /// long constructor stores whatever ssid it receives, null included.
        /// </summary>
        public string Ssid { get; set; }
        /// <summary>
        /// Starts as string.Empty, not null, and is copied by CopyFrom.
        /// </summary>
        public string macRadiusPassword = string.Empty;
        /// <summary>
        /// Starts at -1 rather than 0 and is carried over by CopyFrom. keyRenewInterval,
        /// loadBalancing and macAddressFilter are otherwise not read or written in this class.
        /// </summary>
        public int keyRenewInterval = -1;
        public int loadBalancing = -1;
        public int macAddressFilter = -1;
        /// <summary>
        /// index is set by the long constructor and by CopyFrom. ifNumber is set only by CopyFrom.
        /// </summary>
        public int index; // インデックス
        public int ifNumber; // I/Fインデックス
        public Frequency freq; // 周波数
        /// <summary>
        /// Chooses which encryption field GetWpaEncText labels. It is NONE (0) when nothing assigns
        /// it.
        /// </summary>
        public Auth auth; // 認証
        public AuthNoneEnc none_enc; // 暗号化形式
        public AuthWepEnc wep_enc; // 暗号化形式
        public AuthIeeeEnc ieee_enc; // 暗号化形式
        /// <summary>
        /// Each of these three fields can hold only NONE. The long constructor leaves them at their
        /// default, and CopyFrom copies them.
        /// </summary>
        public AuthTrnOffEnc trn_off_enc;
        public AuthEnhancedOpenEnc enhanced_open_enc;
        public AuthTrnOnEnc trn_on_enc;
        /// <summary>
        /// There is one field per WPA family, and GetWpaEncText reads only the one that matches
        /// auth. Nothing in this class clears the others, so they keep earlier values while a
        /// different auth is selected.
        /// </summary>
        public AuthWpaPskEnc wpa_psk_enc; // 暗号化形式
        public AuthWpa2PskEnc wpa2_psk_enc; // 暗号化形式
        /// <summary>
        /// Left at 0 (WPA_DISABLE) by the long constructor. Together with wpa2_3_mix_psk_enc,
        /// wpa3_eap_enc, wpa3_eap192_enc and wpa2_3_mix_eap_enc, it only gets a value by direct
        /// assignment or CopyFrom.
        /// </summary>
        public AuthWpa3PskEnc wpa3_psk_enc; // 暗号化形式
        public AuthWpaMixPskEnc wpa_mix_psk_enc; // 暗号化形式
        public AuthWpa2_3MixPskEnc wpa2_3_mix_psk_enc; // 暗号化形式
        public AuthWpaEapEnc wpa_eap_enc; // 暗号化形式
        public AuthWpa2EapEnc wpa2_eap_enc; // 暗号化形式
        public AuthWpa3EapEnc wpa3_eap_enc; // 暗号化形式
        public AuthWpa3Eap192Enc wpa3_eap192_enc; // 暗号化形式
        public AuthWpaMixEapEnc wpa_mix_eap_enc; // 暗号化形式
        public AuthWpa2_3MixEapEnc wpa2_3_mix_eap_enc; // 暗号化形式
        /// <summary>
        /// The meaning of the value depends on which label table is used. getAdditionalAuthText
        /// needs the caller to say whether allow/deny mode applies.
        /// </summary>
        public AdditionalAuth additional; // 追加認証
        /// <summary>
        /// getWepDetailText uses key_length to pick between key_type64 and key_type128. Only the
        /// matching one of the pair is read, and the other keeps its own value.
        /// </summary>
        public WEPKeyLength key_length; // KEY長
        public WEPKeyType128 key_type128; // KEY種別
        public WEPKeyType64 key_type64; // KEY種別
        /// <summary>
        /// Its label comes from getPskTypeText. The long constructor defaults it to PASSPHRASE.
        /// </summary>
        public PSKType psk_type; // KEY種別
        /// <summary>
        /// Null after the parameterless constructor. The long constructor defaults it to an empty
        /// string.
        /// </summary>
        public string wpa_psk; // WPA-PSK生成用文字
        /// <summary>
        /// The long constructor defaults this to null, unlike wpa_psk and additional_pass, which
        /// default to empty strings. Code reading it must therefore allow for null even on fully
        /// constructed items.
        /// </summary>
        public string wep_key; // KEY文字列
        /// <summary>
        /// Null after the parameterless constructor. The long constructor defaults it to an empty
        /// string.
        /// </summary>
        public string additional_pass; // 追加認証パス
        /// <summary>
        /// The type belongs to ApItem. This field is copied by CopyFrom, but the long constructor
        /// does not set it.
        /// </summary>
        public ApItem.FunctionEnabled broadcast_ssid; // SSIDをブロードキャストするか
        /// <summary>
        /// Not a parameter of the long constructor. It holds 0 there, which no Separetor member
        /// matches.
        /// </summary>
        public Separetor separater; // セパレーション
        /// <summary>
        /// Not set by either of the first two constructors, so it starts as DISABLE (0). CopyFrom
        /// copies it along with macRadiusPassword.
        /// </summary>
        public MacRadiusType macRadiusType;
        /// <summary>
        /// Each instance gets its own list from this initializer. GetStationItem searches it, and
        /// CopyFrom neither replaces nor fills it.
        /// </summary>
        public List<StationItem> StationList = new List<StationItem>(); // 接続済みステーション情報
        /// <summary>
        /// The four counters are plain fields, and neither the constructors nor CopyFrom set them. A
        /// new instance starts at 0.
        /// </summary>
        public long in_packet_count;       // 受信パケット数
        public long in_error_packet_count; // 受信エラーパケット数
        public long out_packet_count;      // 送信パケット数
        public long out_error_packet_count;// 送信エラー数

        /// <summary>
        /// インスタンス作成
        /// </summary>
        public SsidItem()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SsidItem(string ssid,
            int index,
            Frequency freq,
            Auth auth,
            AdditionalAuth additional = AdditionalAuth.NONE,
            string wpa_psk = "", // PSKの文字列
            WEPKeyLength wep_key_len = WEPKeyLength.BIT_128,
            WEPKeyType64 wep_key_type_64 = WEPKeyType64.ASCII5,
            WEPKeyType128 wep_key_type_128 = WEPKeyType128.ASCII13,
            string wep_key = null, // KEYの文字列
            string additional_pass = "", // 追加認証のパス
            PSKType psk_type = PSKType.PASSPHRASE, // PSKの形式
            AuthNoneEnc none_enc = AuthNoneEnc.NONE, // 暗号化形式
            AuthWepEnc wep_enc = AuthWepEnc.WEP_FIXED_KEY, // 暗号化形式
            AuthIeeeEnc ieee_enc = AuthIeeeEnc.WEP_AUTO, // 暗号化形式
            AuthWpaPskEnc wpa_psk_enc = AuthWpaPskEnc.AES, // 暗号化形式
            AuthWpa2PskEnc wpa2_psk_enc = AuthWpa2PskEnc.AES, // 暗号化形式
            AuthWpaMixPskEnc wpa_mix_psk_enc = AuthWpaMixPskEnc.TKIP_AES_MIXED, // 暗号化形式
            AuthWpaEapEnc wpa_eap_enc = AuthWpaEapEnc.AES, // 暗号化形式
            AuthWpa2EapEnc wpa2_eap_enc = AuthWpa2EapEnc.AES, // 暗号化形式
            AuthWpaMixEapEnc wpa_mix_eap_enc = AuthWpaMixEapEnc.MIXED_MODE) // 暗号化形式
        {
            // Each argument is assigned to its field. Fields the constructor does not touch keep
            // their initial values: ifNumber, separater, macRadiusType, the WPA3 and WPA2/WPA3
            // encryption fields and the three single-value ones are 0. macRadiusPassword stays
            // empty and the three -1 fields stay -1.
            this.index = index;
            this.Ssid = ssid;
            this.freq = freq;
            this.auth = auth;
            this.wpa_psk = wpa_psk;
            // With the default argument, wep_key is null, even when wep_key_len and the key types
            // are given.
            this.wep_key = wep_key;
            this.key_length = wep_key_len;
            this.key_type128 = wep_key_type_128;
            this.key_type64 = wep_key_type_64;
            this.psk_type = psk_type;
            this.none_enc = none_enc;
            this.wep_enc = wep_enc;
            this.ieee_enc = ieee_enc;
            this.wpa_psk_enc = wpa_psk_enc;
            this.wpa2_psk_enc = wpa2_psk_enc;
            this.wpa_mix_psk_enc = wpa_mix_psk_enc;
            this.wpa_eap_enc = wpa_eap_enc;
            this.wpa2_eap_enc = wpa2_eap_enc;
            this.wpa_mix_eap_enc = wpa_mix_eap_enc;
            // The default NONE is 1, so an item made here has a labelled additional value, unlike
            // one made by the parameterless constructor.
            this.additional = additional;
            this.additional_pass = additional_pass;
        }

        /// <summary>
        /// Builds an independent copy from item_in using CopyFrom.
        /// </summary>
        public SsidItem(SsidItem item_in)
        {
            // Field initializers have already run at this point: StationList is a new empty list
            // and the -1 fields hold -1. CopyFrom then overwrites the settings but leaves the list
            // and the counters, so the copy shares no station list with item_in.
            CopyFrom(item_in);
        }

        /// <summary>
        /// 周波数文字列を返す
        /// </summary>
        /// <param name="freq">周波数種別</param>
        /// <returns>周波数文字列</returns>
        public static string getFrequencyText(Frequency freq)
        {
            // Linear search over four entries. Each defined Frequency has one entry, so an empty
            // string comes back only for a number outside 0 to 3, such as (Frequency)7.
            foreach (FrequencyItem item in freq_type_array)
            {
                if (item.freq == freq)
                {
                    return item.text;
                }
            }
            return "";
        }

        /// <summary>
        /// セパレーター文字列を返す
        /// </summary>
        /// <param name="separetor">セパレーター種別</param>
        /// <returns>セパレーター文字列</returns>
        public static string getSeparetorText(Separetor separetor)
        {
            // Scans SeparetorItemTable by value. Separetor 0, the unassigned state, is the usual
            // way to get the empty result.
            foreach (SeparetorItem item in SeparetorItemTable)
            {
                if (item.separetor == separetor)
                {
                    return item.text;
                }
            }
            return "";
        }

        /// <summary>
        /// 認証文字列を返す
        /// </summary>
        /// <param name="auth_in">認証種別</param>
        /// <returns>認証文字列</returns>
        public static string getAuthText(Auth auth_in, bool IsWPA3Support)
        {
            // The flag chooses the table, and the two tables label some of the same values
            // differently. For example, WPA2_EAP gives "WPA2-EAP" when the flag is false and "WPA2
            // Enterprise" when it is true, and WPA_PSK gives "WPA-PSK" versus "WPA only".
            if (IsWPA3Support)
            {
                foreach (SSIDAuthItem item in auth_array_wpa3_support)
                {
                    if (item.auth == auth_in)
                    {
                        return item.text;
                    }
                }
            }
            else
            {
                foreach (SSIDAuthItem item in auth_array)
                {
                    if (item.auth == auth_in)
                    {
                        return item.text;
                    }
                }
            }
            // Reached for UNDEFINED, for any value 9 or above when IsWPA3Support is false, and for
            // numbers outside the enum.
            return "";
        }

        /// <summary>
        /// 暗号化形式文字列を返す(認証:なし)
        /// </summary>
        /// <param name="enc_in">暗号化形式</param>
        /// <returns>暗号化文字列</returns>
        public static string getNoneEncText(AuthNoneEnc enc_in)
        {
            // The table has one entry, so only NONE returns text.
            foreach (AuthNoneEncItem item in auth_none_enc_array)
            {
                if (item.enc == enc_in)
                {
                    return item.text;
                }
            }
            return "";
        }

        /// <summary>
        /// 暗号化形式文字列を返す(認証:WEP)
        /// </summary>
        /// <param name="enc_in">暗号化形式</param>
        /// <returns>暗号化文字列</returns>
        public static string getWepEncText(AuthWepEnc enc_in)
        {
            // The table has one entry, so only WEP_FIXED_KEY returns text.
            foreach (AuthWepEncItem item in auth_wep_enc_array)
            {
                if (item.enc == enc_in)
                {
                    return item.text;
                }
            }
            return "";
        }

        /// <summary>
        /// 暗号化形式文字列を返す(認証:IEEE802)
        /// </summary>
        /// <param name="enc_in">暗号化形式</param>
        /// <returns>暗号化文字列</returns>
        public static string getIeeeEncText(AuthIeeeEnc enc_in)
        {
            // The table has one entry, so only WEP_AUTO returns text.
            foreach (AuthIeeeEncItem item in auth_ieee_enc_array)
            {
                if (item.enc == enc_in)
                {
                    return item.text;
                }
            }
            return "";
        }

        /// <summary>
        /// 暗号化形式文字列を返す(認証:WPA-PSK)
        /// </summary>
        /// <param name="enc_in">暗号化形式</param>
        /// <returns>暗号化文字列</returns>
        public static string getWpaPskEncText(AuthWpaPskEnc enc_in)
        {
            // For example, TKIP (2) returns "TKIP", AES (1) returns "AES", and WPA_DISABLE (0)
            // finds nothing and returns an empty string.
            foreach (AuthWpaPskEncItem item in auth_wpa_psk_enc_array)
            {
                if (item.enc == enc_in)
                {
                    return item.text;
                }
            }
            return "";
        }

        /// <summary>
        /// 暗号化形式文字列を返す(認証:WPA2-PSK)
        /// </summary>
        /// <param name="enc_in">暗号化形式</param>
        /// <returns>暗号化文字列</returns>
        public static string getWpa2PskEncText(AuthWpa2PskEnc enc_in)
        {
            // Only AES (1) has an entry. WPA_DISABLE and any other number give an empty string.
            foreach (AuthWpa2PskEncItem item in auth_wpa2_psk_enc_array)
            {
                if (item.enc == enc_in)
                {
                    return item.text;
                }
            }
            return "";
        }

        /// <summary>
        /// 暗号化形式文字列を返す(認証:WPA3-PSK)
        /// </summary>
        /// <param name="enc_in">暗号化形式</param>
        /// <returns>暗号化文字列</returns>
        public static string getWpa3PskEncText(AuthWpa3PskEnc enc_in)
        {
            // Only AES (1) has an entry.
            foreach (AuthWpa3PskEncItem item in auth_wpa3_psk_enc_array)
            {
                if (item.enc == enc_in)
                {
                    return item.text;
                }
            }
            return "";
        }

        /// <summary>
        /// 暗号化形式文字列を返す(認証:WPA/WPA2 mixed mode-PSK)
        /// </summary>
        /// <param name="enc_in">暗号化形式</param>
        /// <returns>暗号化文字列</returns>
        public static string getWpaMixPskEncText(AuthWpaMixPskEnc enc_in)
        {
            // The array lists TKIP_AES_MIXED before AES, but the match is by value, so that order
            // does not affect the result.
            foreach (AuthWpaMixPskEncItem item in auth_wpa_mix_psk_enc_array)
            {
                if (item.enc == enc_in)
                {
                    return item.text;
                }
            }
            return "";
        }

        /// <summary>
        /// 暗号化形式文字列を返す(認証:WPA2/WPA3 mixed mode-PSK)
        /// </summary>
        /// <param name="enc_in">暗号化形式</param>
        /// <returns>暗号化文字列</returns>
        public static string getWpa2_3MixPskEncText(AuthWpa2_3MixPskEnc enc_in)
        {
            // Only AES (1) has an entry.
            foreach (AuthWpa2_3MixPskEncItem item in auth_wpa2_3_mix_psk_enc_array)
            {
                if (item.enc == enc_in)
                {
                    return item.text;
                }
            }
            return "";
        }

        /// <summary>
        /// 暗号化形式文字列を返す(認証:WPA-EAP)
        /// </summary>
        /// <param name="enc_in">暗号化形式</param>
        /// <returns>暗号化文字列</returns>
        public static string getWpaEapEncText(AuthWpaEapEnc enc_in)
        {
            // The entries mirror the WPA-PSK table: TKIP, AES and TKIP_AES_MIXED return text, and
            // WPA_DISABLE does not.
            foreach (AuthWpaEapEncItem item in auth_wpa_eap_enc_array)
            {
                if (item.enc == enc_in)
                {
                    return item.text;
                }
            }
            return "";
        }

        /// <summary>
        /// 暗号化形式文字列を返す(認証:WPA2-EAP)
        /// </summary>
        /// <param name="enc_in">暗号化形式</param>
        /// <returns>暗号化文字列</returns>
        public static string getWpa2EapEncText(AuthWpa2EapEnc enc_in)
        {
            // Only AES has an entry, so the enum's TKIP member returns an empty string here.
            foreach (AuthWpa2EapEncItem item in auth_wpa2_eap_enc_array)
            {
                if (item.enc == enc_in)
                {
                    return item.text;
                }
            }
            return "";
        }

        /// <summary>
        /// 暗号化形式文字列を返す(認証:WPA3-EAP)
        /// </summary>
        /// <param name="enc_in">暗号化形式</param>
        /// <returns>暗号化文字列</returns>
        public static string getWpa3EapEncText(AuthWpa3EapEnc enc_in)
        {
            // Only AES (1) has an entry.
            foreach (AuthWpa3EapEncItem item in auth_wpa3_eap_enc_array)
            {
                if (item.enc == enc_in)
                {
                    return item.text;
                }
            }
            return "";
        }

        /// <summary>
        /// 暗号化形式文字列を返す(認証:WPA3-EAP192)
        /// </summary>
        /// <param name="enc_in">暗号化形式</param>
        /// <returns>暗号化文字列</returns>
        public static string getWpa3Eap192EncText(AuthWpa3Eap192Enc enc_in)
        {
            // Only AES (1) has an entry.
            foreach (AuthWpa3Eap192EncItem item in auth_wpa3_eap192_enc_array)
            {
                if (item.enc == enc_in)
                {
                    return item.text;
                }
            }
            return "";
        }

        /// <summary>
        /// 暗号化形式文字列を返す(認証:WPA/WPA2 mixed mode-EAP)
        /// </summary>
        /// <param name="enc_in">暗号化形式</param>
        /// <returns>暗号化文字列</returns>
        public static string getWpaMixEapEncText(AuthWpaMixEapEnc enc_in)
        {
            // MIXED_MODE (3) returns "TKIP/AES Mixed" and AES (1) returns "AES". WPA_DISABLE gives
            // an empty string.
            foreach (AuthWpaMixEapEncItem item in auth_wpa_mix_eap_enc_array)
            {
                if (item.enc == enc_in)
                {
                    return item.text;
                }
            }
            return "";
        }

        /// <summary>
        /// 暗号化形式文字列を返す(認証:WPA2/WPA3 mixed mode-EAP)
        /// </summary>
        /// <param name="enc_in">暗号化形式</param>
        /// <returns>暗号化文字列</returns>
        public static string getWpa2_3MixEapEncText(AuthWpa2_3MixEapEnc enc_in)
        {
            // Only AES (1) has an entry.
            foreach (AuthWpa2_3MixEapEncItem item in auth_wpa2_3_mix_eap_enc_array)
            {
                if (item.enc == enc_in)
                {
                    return item.text;
                }
            }
            return "";
        }

        /// <summary>
        /// 暗号化形式文字列を返す(認証:Transition Mode Off)
        /// </summary>
        /// <param name="enc_in">暗号化形式</param>
        /// <returns>暗号化文字列</returns>
        public static string getTrnOffEncText(AuthTrnOffEnc enc_in)
        {
            // The table has one entry, so only NONE returns text.
            foreach (AuthTrnOffEncItem item in auth_trn_off_enc_array)
            {
                if (item.enc == enc_in)
                {
                    return item.text;
                }
            }
            return "";
        }

        /// <summary>
        /// 認証種別数を返す
        /// </summary>
        /// <returns>認証種別数を</returns>

        public static int getAuthCount()
        {
            // Returns 9, the length of auth_array, whatever the WPA3 setting;
            // auth_array_wpa3_support holds 17 entries.
            return auth_array.Length;

        }

        /// <summary>
        /// 認証taypeを返す
        /// </summary>
        /// <returns>認証タイプを</returns>
        public static Auth getAuthID(String selected_auth)
        {
            // Searches only auth_array, never the WPA3 table. String.CompareTo compares using the
            // current culture. A null argument matches nothing, because CompareTo(null) is
            // positive. For example, getAuthText(WPA2_EAP, true) gives "WPA2 Enterprise", and
            // passing that label here returns UNDEFINED because auth_array labels the same value
            // "WPA2-EAP".
            foreach (SSIDAuthItem item in auth_array)
            {
                if ((item.text).CompareTo(selected_auth) == 0)
                {
                    return item.auth;
                }
            }
            return Auth.UNDEFINED;
        }

        /// <summary>
        /// WEPKEY64タイプを文字列で返す
        /// </summary>
        /// <param name="wEPKeyType64">WEPKeyType64</param>
        /// <returns>WEPKEY64タイプ</returns>
        public static string getWepKeyTypeText(WEPKeyType64 wEPKeyType64)
        {
            foreach (WEPKeyType64Item item in auth_wep_keytype64_array)
            {
                // Enum CompareTo returns 0 exactly when the two values are equal, so this test
                // behaves like ==. The compiler picks this overload or the WEPKeyType128 one from
                // the argument's static type.
                if (item.type.CompareTo(wEPKeyType64) == 0)
                {
                    return item.text;
                }
            }
            return "";
        }

        /// <summary>
        /// WEPKEY128タイプを文字列で返す
        /// </summary>
        /// <param name="wEPKeyType128">WEPKeyType128</param>
        /// <returns>WEPKEY128タイプ</returns>
        public static string getWepKeyTypeText(WEPKeyType128 wEPKeyType128)
        {
            foreach (WEPKeyType128Item item in auth_wep_keytype128_array)
            {
                // NOT_WEP and undefined numbers find no entry and give an empty string.
                if (item.type.CompareTo(wEPKeyType128) == 0)
                {
                    return item.text;
                }
            }
            return "";
        }

        /// <summary>
        /// PSKタイプを文字列で返す
        /// </summary>
        /// <param name="pSKType">PSKType</param>
        /// <returns>PSKタイプ</returns>
        public static string getPskTypeText(PSKType pSKType)
        {
            foreach (PSKTypeItem item in psk_type_array)
            {
                // PASSPHRASE and HEX64 are labelled, and WPA_DISABLE is not.
                if (item.type.CompareTo(pSKType) == 0)
                {
                    return item.text;
                }
            }
            return "";
        }

        /// <summary>
        /// KEY長タイプを文字列で返す
        /// </summary>
        /// <param name="wEPKeyLength">WEPKeyLength</param>
        /// <returns>WEPKey長</returns>
        public static string getKeyLenTypeText(WEPKeyLength wEPKeyLength)
        {
            foreach (WEPKeyLengthItem item in auth_wep_keylen_array)
            {
                // BIT_64 and BIT_128 return their labels. NOT_WEP (0) returns an empty string.
                if (item.len.CompareTo(wEPKeyLength) == 0)
                {
                    return item.text;
                }
            }
            return "";
        }

        /// <summary>
        /// 追加認証 文字列を返す
        /// </summary>
        /// <param name="additionalAuth">追加認証種別</param>
        /// <returns>追加認証 文字列</returns>
        public static string getAdditionalAuthText(AdditionalAuth additionalAuth, bool IsAllowDenyMode)
        {
            // The flag chooses the table, and each table lists only its own variants. For example,
            // MAC_FILTER_DENY (5) is labelled only when the flag is false, and MAC_FILTER_DENY_2
            // (7) only when it is true.
            if (IsAllowDenyMode)
            {
                foreach (AdditionalAuthItem item in additional_auth_array_allow_deny_mode)
                {
                    if (item.auth.CompareTo(additionalAuth) == 0)
                    {
                        return item.text;
                    }
                }
            }
            else
            {
                foreach (AdditionalAuthItem item in additional_auth_array)
                {
                    if (item.auth.CompareTo(additionalAuth) == 0)
                    {
                        return item.text;
                    }
                }
            }
            // Reached for 0, for values from the other table's set, and for numbers outside 1 to
            // 8.
            return "";
        }

        /// <summary>
        /// MacRADIUS認証 文字列を返す
        /// </summary>
        /// <param name="type">MacRADIUS認証種別</param>
        /// <returns>MacRADIUS認証 文字列</returns>
        public static string getMacRadiusTypeText(MacRadiusType type)
        {
            // All three members have entries, so only numbers outside 0 to 2 give an empty string.
            foreach (MacRadiusTypeItem item in MacRadiusTypeItemTable)
            {
                if (item.macRadiusType.CompareTo(type) == 0)
                {
                    return item.text;
                }
            }
            return "";
        }

        /// <summary>
        /// WEPキー情報を返す
        /// </summary>
        /// <returns>WEPKey種別文字列</returns>
        public string getWepDetailText()
        {
            // Only BIT_64 reads key_type64. NOT_WEP (0) and BIT_128 both fall to the else branch
            // and read key_type128. For example, key_length BIT_64 with key_type64 HEX10 returns
            // the Hex(10) label, and key_length NOT_WEP with key_type128 NOT_WEP returns an empty
            // string.
            if (key_length == WEPKeyLength.BIT_64)
            {
                return getWepKeyTypeText(key_type64);
            }
            else
            {
                return getWepKeyTypeText(key_type128);
            }
        }

        public string GetWpaEncText()
        {
            // Each case pairs one auth value with the field and lookup of its own family. A new
            // WPA auth value needs a case here, or it falls to default.
            switch (this.auth)
            {
                case Auth.WPA_EAP:
                    return getWpaEapEncText(wpa_eap_enc);
                case Auth.WPA2_EAP:
                    return getWpa2EapEncText(wpa2_eap_enc);
                case Auth.WPA3_EAP:
                    return getWpa3EapEncText(wpa3_eap_enc);
                case Auth.WPA3_EAP192:
                    return getWpa3Eap192EncText(wpa3_eap192_enc);
                case Auth.WPA_MIX_EAP:
                    return getWpaMixEapEncText(wpa_mix_eap_enc);
                case Auth.WPA2_3_MIX_EAP:
                    return getWpa2_3MixEapEncText(wpa2_3_mix_eap_enc);
                case Auth.WPA_PSK:
                    return getWpaPskEncText(wpa_psk_enc);
                case Auth.WPA2_PSK:
                    return getWpa2PskEncText(wpa2_psk_enc);
                case Auth.WPA3_PSK:
                    return getWpa3PskEncText(wpa3_psk_enc);
                case Auth.WPA_MIX_PSK:
                    return getWpaMixPskEncText(wpa_mix_psk_enc);
                case Auth.WPA2_3_MIX_PSK:
                    return getWpa2_3MixPskEncText(wpa2_3_mix_psk_enc);
                // Covers NONE, WEP, IEEE802, the two Transition modes, ENHANCED_OPEN, UNDEFINED
                // and undefined numbers. WEP key details have their own method, getWepDetailText.
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Linear search that returns the first station whose MacAddressString equals staMacAddress
        /// under ==, or null when none matches or the list is empty. The loop enumerates the List,
        /// so adding or removing stations while it runs makes the enumerator throw.
        /// </summary>
        public StationItem GetStationItem(string staMacAddress)
        {
            foreach (StationItem station in StationList)
            {
                // Null entries in StationList are skipped instead of dereferenced.
                if (station != null && station.MacAddressString == staMacAddress)
                {
                    return station;
                }
            }
            return null;
        }

        /// <summary>
        /// 指定したインスタンスの内容を複製する
        /// </summary>
        /// <param name="src">コピー元</param>
        public void CopyFrom(SsidItem src)
        {
            // If src is null, this first line throws before any field is written, so the target
            // stays unchanged. Strings are copied as references, and StationList and the four
            // counters are not touched. An existing instance reused as the target therefore keeps
            // its own stations and counts next to src's settings.
            this.index = src.index;
            this.ifNumber = src.ifNumber;
            this.Ssid = src.Ssid;
            this.freq = src.freq;
            this.auth = src.auth;
            this.wpa_psk = src.wpa_psk;
            this.wep_key = src.wep_key;
            this.key_length = src.key_length;
            this.key_type128 = src.key_type128;
            this.key_type64 = src.key_type64;
            this.psk_type = src.psk_type;
            this.separater = src.separater;
            this.none_enc = src.none_enc;
            this.wep_enc = src.wep_enc;
            this.ieee_enc = src.ieee_enc;
            this.trn_off_enc = src.trn_off_enc;
            this.trn_on_enc = src.trn_on_enc;
            this.enhanced_open_enc = src.enhanced_open_enc;
            this.wpa_psk_enc = src.wpa_psk_enc;
            this.wpa2_psk_enc = src.wpa2_psk_enc;
            this.wpa3_psk_enc = src.wpa3_psk_enc;
            this.wpa_mix_psk_enc = src.wpa_mix_psk_enc;
            this.wpa2_3_mix_psk_enc = src.wpa2_3_mix_psk_enc;
            this.wpa_eap_enc = src.wpa_eap_enc;
            this.wpa2_eap_enc = src.wpa2_eap_enc;
            this.wpa3_eap_enc = src.wpa3_eap_enc;
            this.wpa3_eap192_enc = src.wpa3_eap192_enc;
            this.wpa_mix_eap_enc = src.wpa_mix_eap_enc;
            this.wpa2_3_mix_eap_enc = src.wpa2_3_mix_eap_enc;
            this.additional = src.additional;
            this.additional_pass = src.additional_pass;
            this.broadcast_ssid = src.broadcast_ssid;
            this.macRadiusType = src.macRadiusType;
            // macRadiusPassword and the three -1 fields come last. They are the only settings the
            // long constructor does not take as parameters but CopyFrom carries over.
            this.macRadiusPassword = src.macRadiusPassword;
            this.keyRenewInterval = src.keyRenewInterval;
            this.loadBalancing = src.loadBalancing;
            this.macAddressFilter = src.macAddressFilter;
        }
    }
}
