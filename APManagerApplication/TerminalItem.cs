/*
 * Pairs a device's IP address with its six MAC bytes and formats both as strings.
 */
using System.Net;
using System.Net.Sockets;

namespace APManagerApplication
{
    public class TerminalItem
    {
        private IPAddress ipAddress ;
        private byte[] macAddres = new byte[6] ;

        public string IPAddressString { get { return this.ipAddress.ToString() ; } }
        /// <summary>
        /// Uses lower-case hex with two digits per byte, joined by colons. Bytes 1 to 6 give
        /// 01:02:03:04:05:06, and 171 gives ab. The stored array needs at least six bytes.
        /// </summary>
        public string MacAddressString { get { return $"{macAddres[0]:x2}:{macAddres[1]:x2}:{macAddres[2]:x2}:{macAddres[3]:x2}:{macAddres[4]:x2}:{macAddres[5]:x2}"; } }

        public TerminalItem(IPAddress ip, byte[] mac)
        {
            this.ipAddress = ip;
            this.macAddres = mac;
        }
    }
}
