/*
 * Reads the fixed list of device IP addresses, one per line in the STATIC_AP_LIST file, and parses
 * it for TerminalSearch, which adds each one to every scan result.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace APManagerApplication
{
    public class StaticApManager : ListFileManger
    {
        /// <summary>
        /// シングルトンのインスタンス
        /// </summary>
        private static StaticApManager instance = new StaticApManager();

        public StaticApManager() : base()
        {
            this.path = Const.GetCommonAppPath(Const.STATIC_AP_LIST);
        }

        /// <summary>
        /// シングルトンパターンでインスタンス取得
        /// </summary>
        /// <returns></returns>
        public static StaticApManager GetInstance()
        {
            return instance;
        }

        /// <summary>
        /// 固定IP表示対象をIPAddress配列で返す
        /// </summary>
        /// <returns></returns>
        public IPAddress[] GetIPList()
        {
            List<IPAddress> list = new List<IPAddress>();

            string[] strList = GetList();
            for (int i = 0; i < strList.Length; i++)
            {
                // A line that is not an IP address, including a blank one, makes IPAddress.Parse
                // throw FormatException. A missing file gives an empty array.
                list.Add(IPAddress.Parse(strList[i]));
            }

            return list.ToArray();
        }
    }
}
