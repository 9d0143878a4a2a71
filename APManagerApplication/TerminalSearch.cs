/*
 * Finds devices on one subnet by starting one thread per host address, each sending an ARP request
 * through the Windows SendARP call. Each thread adds its outcome to results under resultLock.
 * Start joins them all, sorts by numeric address, and keeps answered addresses whose MAC starts
 * with a listed vendor prefix. It then appends the fixed addresses from StaticApManager. Stop
 * interrupts the threads and makes a running Start return early with an empty list, and the next
 * Start joins the leftover threads first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Threading;
using APManagerApSytemex;

namespace APManagerApplication
{
    /// <summary>
    /// ローカルセグメント上に存在する機器のＩＰアドレスを取得し
    /// パラレルARPを行いＭＡＣアドレスを取得する
    /// 取得ＩＰとＭＡＣのリストを返す
    /// </summary>
    public class TerminalSearch
    {
        /// <summary>
        /// IPからMACアドレスを取得するためのWIN32APIをインポート
        /// </summary>
        /// <param name="dstIp">ターゲットのIP</param>
        /// <param name="srcIp">送信元IP</param>
        /// <param name="mac">MACアドレスを取得する配列</param>
        /// <param name="macLen">他との整合性を取る為、長さも渡す</param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("iphlpapi.dll", ExactSpelling = true)]
        static extern int SendARP(int dstIp, int srcIp, byte[] mac, ref int macLen);

        /// <summary>
        /// Shared by all searcher threads. Start clears it only after the previous scan's threads
        /// have ended.
        /// </summary>
        private List<TerminalResults> results = new List<TerminalResults>();
        private object resultLock = new object();
        private Thread[] searchers;

        private StaticApManager sap = StaticApManager.GetInstance();

        private bool isStop;

        /// <summary>
        /// Not changed in this class. While it is true, only answered devices with a listed vendor
        /// prefix are returned.
        /// </summary>
        private static bool SYTEMEX_FILTER = true ;


        class TerminalResults
        {
            public bool Detected { get; set; }
            public IPAddress IpAddress { get; set; }
            public byte[] MacAddress { get; set; }
        }

        private bool ExecuteARP(IPAddress dst, ref byte[] mac)
        {
            bool result = false;

            mac = new byte[6];
            int macLen = mac.Length;

            // SendARP returns 0 on success. The address bytes are read as an int in their own
            // order, so they stay in network order. A source of 0 lets the system choose the
            // interface.
            if (SendARP(BitConverter.ToInt32(dst.GetAddressBytes(), 0), 0, mac, ref macLen) == 0)
            {
                result = true;
            }

            return result;
        }


        private static int CompareIP(TerminalResults a, TerminalResults b)
        {
            uint ai = (uint)IPAddress.NetworkToHostOrder(BitConverter.ToInt32(a.IpAddress.GetAddressBytes(), 0));
            uint bi = (uint)IPAddress.NetworkToHostOrder(BitConverter.ToInt32(b.IpAddress.GetAddressBytes(), 0));

            return ai.CompareTo(bi);
        }


        /// <summary>
        /// Runs on its own thread for one address. A failed ARP still records a result with
        /// Detected false. The lock is needed because many threads add results at once. A thread
        /// that Stop interrupts ends without a result.
        /// </summary>
        private void SearchTerminalThread(Object target)
        {
            byte[] mac = new byte[6];

            TerminalResults result = new TerminalResults();
            result.Detected = ExecuteARP((IPAddress)target, ref mac);
            result.IpAddress = (IPAddress)target;
            result.MacAddress = mac;

            try
            {
                lock (this.resultLock)
                {
                    this.results.Add(result);
                }
            }
            catch (ThreadInterruptedException)
            {
            }
        }


        private bool CheckSytemexMacAddress(byte[] macAddress)
        {
            // Only the first three bytes are compared. The vendor list is rebuilt on every call,
            // once per answered address.
            foreach (byte[] octets in MacFilterManager.GetInstance().GetVendorList())
            {
                if (octets[0] == macAddress[0])
                {
                    if (octets[1] == macAddress[1])
                    {
                        if (octets[2] == macAddress[2])
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }


        public void Stop()
        {
            // Does nothing when searchers is null, as it is after a finished scan.
            if (this.searchers != null)
            {
                this.isStop = true;
                for (int i = 0; i < this.searchers.Length; i++)
                {
                    if (this.searchers[i] != null && this.searchers[i].IsAlive)
                    {
                        this.searchers[i].Interrupt();
                    }
                }
            }
        }


        public List<TerminalItem> Start(string networkAddress, int netmask, int intervalDelay, bool limit)
        {
            List<TerminalItem> result = new List<TerminalItem>() ;
            
            byte[] addressBytes = new byte[4];

            // Throws FormatException before any thread starts when networkAddress is not an IP
            // address.
            IPAddress address = IPAddress.Parse(networkAddress);

            // The threads of a stopped scan end before the list is reused.
            for (int i = 0; this.searchers != null && i < this.searchers.Length; i++)
            {
                if (this.searchers[i] != null)
                {
                    this.searchers[i].Join();
                }
            }
            this.results.Clear();
            this.isStop = false;
            addressBytes = address.GetAddressBytes() ;

            // With limit set, masks shorter than 24 bits are raised to 24, so at most 255 threads
            // start. A /16 request then scans only the /24 holding networkAddress.
            if (limit == true)
            {
                if (netmask < 24)
                {
                    netmask = 24 ;
                }
            }

            uint hostMask = (uint)(Math.Pow(2, 32 - netmask) - 1);
            uint networkMask = ~hostMask ;

            uint ip = (uint)(addressBytes[0] << 24 | addressBytes[1] << 16 | addressBytes[2] << 8 | addressBytes[3]);
            ip &= networkMask;

            this.searchers = new Thread[(int)hostMask];
            FileLogger.GetInstance().WriteLine("TerminalSearch thread start");
            for (int i = 0; i < hostMask; i++)
            {
                byte[] networkBytes = BitConverter.GetBytes(ip);
                // Each byte is the network byte ORed with the matching byte of i. BitConverter
                // gives the low byte first on a little-endian machine, so networkBytes[3] is the
                // first octet.
                IPAddress searchAddress = new IPAddress(new byte[]{Convert.ToByte((networkBytes[3] | (uint)(i / Math.Pow(2, 24)))),
                                                                   Convert.ToByte((networkBytes[2] | (uint)(i / Math.Pow(2, 16)) % 256)),
                                                                   Convert.ToByte((networkBytes[1] | (uint)(i / Math.Pow(2, 8)) % 256)),
                                                                   Convert.ToByte((networkBytes[0] | (uint)(i % Math.Pow(2, 8))))});

                this.searchers[i] = new Thread(this.SearchTerminalThread);
                this.searchers[i].Start(searchAddress);
                // ApSearch passes 10 ms, so starting the 255 threads of a /24 takes at least about
                // 2.5 seconds.
                if (intervalDelay > 0)
                {
                    Thread.Sleep(intervalDelay);
                }
                // After Stop, returns the still-empty list right away. Threads already started
                // keep running, and the next Start waits for them.
                if (this.isStop == true)
                {
                    return result;
                }
            }
            FileLogger.GetInstance().WriteLine("TerminalSearch thread start done");

            for (int i = 0; i < hostMask; i++)
            {
                // Waits for every thread, so the sort below sees all results.
                this.searchers[i].Join();
            }
            FileLogger.GetInstance().WriteLine("TerminalSearch thread join done");

            this.results.Sort(TerminalSearch.CompareIP);

            for (int i = 0; i < this.results.Count; i++)
            {
                if (this.results[i].Detected)
                {
                    // Addresses with no ARP reply are dropped here, even though a result was
                    // recorded for them.
                    if (!SYTEMEX_FILTER || this.CheckSytemexMacAddress(this.results[i].MacAddress))
                    {
                        TerminalItem item = new TerminalItem(this.results[i].IpAddress, this.results[i].MacAddress);
                        result.Add(item);
                    }
                }
            }

            IPAddress[] ipList = this.sap.GetIPList();
            // Fixed addresses skip ARP and the vendor filter and are listed after the sorted scan
            // results. Each gets a zeroed MAC, which ApSearch recognizes by its string form.
            byte[] dummyMac = new byte[6];
            for (int i = 0; i < ipList.Length; i++)
            {
                TerminalItem item = new TerminalItem(ipList[i], dummyMac);
                result.Add(item);
            }

            // Cleared so that a later Stop does nothing and the next Start has no threads to join.
            this.searchers = null;
            FileLogger.GetInstance().WriteLine("TerminalSearch thread ended");
            return result;
        }
    }
}
