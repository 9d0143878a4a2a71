/*
 * Lists device states and turns each into display text.
 */
using System.Net.Sockets;
using APManagerApSytemex;

namespace APManagerApplication
{
    public enum ApStatus
    {
        NOT_FOUND = 0,
        ALIVE = 1,
        TIMEOUT = 2,
    }

    public static class ApStatusExt
    {
        private static string[] texts =
        {
            "未検出",
            "正常",
            "エラー",
        };

        /// <summary>
        /// The enum value indexes texts, so a value outside 0 to 2 throws.
        /// </summary>
        public static string ToText(this ApStatus status) { return texts[(int)status]; }
    }
}
