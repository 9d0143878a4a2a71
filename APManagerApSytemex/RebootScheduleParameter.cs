/*
 * Stores a reboot schedule as an enable flag and a list of items, each pairing a day-of-week
 * bitmask with a half-hour time slot index. The nested item turns its bitmask into a comma-joined
 * list of Japanese day names and parses such a list back. It also converts slot indexes to and
 * from "HH:MM" text. The conversions are static methods or getters, so the stored integers are the
 * only state.
 */
using System;
using System.Collections.Generic;

namespace APManagerApSytemex
{
    public class RebootScheduleParameter
    {
        /// <summary>
        /// Each day owns one bit, Monday highest at 0x40 and Sunday lowest at 0x01, so any set of
        /// days fits in seven bits and combines with bitwise OR.
        /// </summary>
        public const int DayOfWeekNone = 0;   // 設定なし
        public const int DayOfWeekMonday = 0x40;   //64
        public const int DayOfWeekTuesday = 0x20;   //32
        public const int DayOfWeekWednesday = 0x10;   //16
        public const int DayOfWeekThursday = 0x08;   //8
        public const int DayOfWeekFriday = 0x04;   //4
        public const int DayOfWeekSaturday = 0x02;   //2
        public const int DayOfWeekSunday = 0x01;   //1

        public RebootScheduleParameter()
        {
            Enabled = ApItem.FunctionEnabled.DISABLED;
            // The list starts empty rather than null, so callers can add items directly.
            SucheduledItemList = new List<SucheduledItem>();
        }
        public ApItem.FunctionEnabled Enabled { get; set; }
        public List<SucheduledItem> SucheduledItemList { get; set; }

        public class SucheduledItem
        {
            // Dayof Week
            //set優先 値設定後にString取得にする
            public Int32 DayOfWeek { get; set; }
            /// <summary>
            /// Builds the text from the current DayOfWeek bits from Monday through Sunday, so the
            /// order is fixed however the bits were set. For example, 0x41 (65) gives "月曜日,日曜日", 0
            /// gives an empty string, and bits above 0x40 are ignored.
            /// </summary>
            public string DayOfWeekString { 
                get
                {
                    List<string> days = new List<string>();

                    if ((DayOfWeek & DayOfWeekMonday) == DayOfWeekMonday)
                    {
                        days.Add("月曜日");
                    }
                    if ((DayOfWeek & DayOfWeekTuesday) == DayOfWeekTuesday)
                    {
                        days.Add("火曜日");
                    }
                    if ((DayOfWeek & DayOfWeekWednesday) == DayOfWeekWednesday)
                    {
                        days.Add("水曜日");
                    }
                    if ((DayOfWeek & DayOfWeekThursday) == DayOfWeekThursday)
                    {
                        days.Add("木曜日");
                    }
                    if ((DayOfWeek & DayOfWeekFriday) == DayOfWeekFriday)
                    {
                        days.Add("金曜日");
                    }
                    if ((DayOfWeek & DayOfWeekSaturday) == DayOfWeekSaturday)
                    {
                        days.Add("土曜日");
                    }
                    if ((DayOfWeek & DayOfWeekSunday) == DayOfWeekSunday)
                    {
                        days.Add("日曜日");
                    }

                    return string.Join(",", days);

                }
            }
            /// <summary>
            /// Splits on commas and ORs in the bit of each exact day name, so unknown or
            /// space-padded names add nothing and repeats are harmless. For example, "火曜日,金曜日"
            /// yields 0x20 | 0x04 = 36, and an empty string yields 0.
            /// </summary>
            public static int ToDayOfWeek(string week)
            {
                Int32 result = 0;
                foreach (string day in week.Split(','))
                {
                    if (day == "月曜日")
                    {
                        result |= DayOfWeekMonday;
                    }
                    if (day == "火曜日")
                    {
                        result |= DayOfWeekTuesday;
                    }
                    if (day == "水曜日")
                    {
                        result |= DayOfWeekWednesday;
                    }
                    if (day == "木曜日")
                    {
                        result |= DayOfWeekThursday;
                    }
                    if (day == "金曜日")
                    {
                        result |= DayOfWeekFriday;
                    }
                    if (day == "土曜日")
                    {
                        result |= DayOfWeekSaturday;
                    }
                    if (day == "日曜日")
                    {
                        result |= DayOfWeekSunday;
                    }
                }
                return result;
            }

            // Reboot Time
            public Int32 RebootTime { get; set; }
            /// <summary>
            /// Treats the index as a count of 30-minute steps from midnight: index 19 is 570
            /// minutes, which is 9 hours 30 minutes, giving "09:30". There is no range check, so 48
            /// gives "24:00".
            /// </summary>
            public static string ToRebootTimeString(int index)
            {
                int totalMinutes = index * 30;
                int hours = totalMinutes / 60;
                int minutes = totalMinutes % 60;

                return $"{hours:00}:{minutes:00}";
            }
            /// <summary>
            /// Inverse of ToRebootTimeString, but the division truncates, so "09:45" becomes 585 /
            /// 30 = 19, the same slot as "09:30". Text without exactly one colon returns 0, and a
            /// non-numeric part makes Convert.ToInt32 throw.
            /// </summary>
            public static int ToRebootTime(string str)
            {
                int ret = 0;
                string[] parts = str.Split(':');

                if (parts.Length == 2)
                {
                    Int32 hours = Convert.ToInt32(parts[0]);
                    Int32 minutes = Convert.ToInt32(parts[1]);
                    ret = (hours * 60 + minutes) / 30;
                }

                return ret;
            }
            public SucheduledItem()
            {
                DayOfWeek = RebootScheduleParameter.DayOfWeekNone;
                RebootTime = 0;
            }
        }
    }
}
