/*
 * Holds one three-field neighbouring access point row, matching the column titles in Headers.
 */
namespace APManagerApSytemex
{
    public class NeighborApItem
    {
        public string[] Records;
        public NeighborApItem(string[] records)
        {
            // Arrays of any other length become three empty strings.
            if (records.Length == 3) Records = records;
            else Records = new string[] { "", "", "" };
        }
        public NeighborApItem()
        {

        }

        public static string[] Headers = { "Ch", "SSID", "MACアドレス" };
    }
}
