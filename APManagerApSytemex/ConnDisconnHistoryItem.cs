/*
 * Wraps one six-field connection history row, rewriting its status and signal fields for display,
 * with column titles in Headers.
 */
namespace APManagerApSytemex
{
    public class ConnDisconnHistoryItem
    {
        public string[] Records;
        public ConnDisconnHistoryItem(string[] records)
        {
            if (records.Length == 6)
            {
                // The caller's array is kept, not copied, so the edits below also change it.
                Records = records;
                // Any status other than exactly "connect", including odd case or blanks, gets the
                // second label.
                Records[3] = Records[3] == "connect" ? "接続" : "切断";
                Records[4] = Records[4] + "%";
            }
            else Records = new string[] { "", "", "", "", "", "" };
        }
        public ConnDisconnHistoryItem()
        {

        }
        public static string[] Headers = { "Ch", "SSID", "MACアドレス", "STATUS", "シグナル", "TIME STAMP" };
    }
}
