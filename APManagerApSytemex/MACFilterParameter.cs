using System.Collections.Generic;

namespace APManagerApSytemex
{
    /// <summary>
    /// One numbered MAC address filter list of the allow/deny-ex mode: its number, name and
    /// MAC addresses.
    /// </summary>
    public class MACFilterParameter
    {
        public MACFilterParameter()
        {
            Number = 0;
            Name = string.Empty;
        }

        public int Number { get; set; }
        public string Name { get; set; }
        public List<string> FilterList = new List<string>();
    }
}
