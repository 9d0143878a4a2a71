/*
 * Supplies the MAC vendor prefixes that TerminalSearch filters on. The singleton reads the
 * encrypted list file once, on first use. If that fails, the list stays null and the defaults in
 * Const apply. GetVendorList turns each colon-separated prefix into three bytes, and
 * CheckMacFormat tests text in the same three-part form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Windows.Forms;
using APManagerApSytemex;
using APManagerAuthentication;

namespace APManagerApplication
{
    public class MacFilterManager
    {
        private static MacFilterManager instance = new MacFilterManager();
        private EncryptedMacList macList;

        private MacFilterManager()
        {
            try
            {
                StreamReader sr = new StreamReader(Const.GetCommonAppPath(EncryptedMacList.FIXED_FILENAME));
                string macListString = sr.ReadToEnd();
                sr.Close();

                this.macList = new EncryptedMacList(macListString);
            }
            catch
            {
                // Any failure, such as a missing file or bad content, leaves macList null, and
                // nothing retries the read later.
                this.macList = null;
            }
        }

        public static MacFilterManager GetInstance()
        {
            return instance;
        }

        public string GetDateCode()
        {
            if (this.macList != null)
            {
                return this.macList.DateCode;
            }

            return String.Empty;
        }

        public List<byte[]> GetVendorList()
        {
            //デフォルトのVendor
            string[] vendors = Const.MAC_VENDORS;
            //復号化できたら切り替え
            if (this.macList != null && this.macList.DateCode != String.Empty)
            {
                // The decoded list replaces the defaults only when it also has a non-empty
                // DateCode.
                vendors = this.macList.Get();
            }

            List<byte[]> result = new List<byte[]>();
            
            foreach(var vendor in vendors)
            {
                string[] parts = vendor.Split(new char[] { ':' });
                // Entries without exactly three parts are skipped. Each part is parsed as hex and
                // cast to byte, so 0A gives 10 and 1FF is cut to 255, while non-hex text throws
                // FormatException.
                if(parts.Length == 3)
                {
                    byte[] macBytes = new byte[] {
                        (byte)Convert.ToUInt16(parts[0], 16),
                        (byte)Convert.ToUInt16(parts[1], 16),
                        (byte)Convert.ToUInt16(parts[2], 16),
                    };

                    result.Add(macBytes);
                }
            }

            return result;
        }
        
        /// <summary>
        /// MACアドレスのフォーマットをチェックする関数
        /// </summary>
        /// <param name="mac">チェックするMACアドレス</param>
        /// <returns></returns>
        public static bool CheckMacFormat(string mac)
        {
            // Accepts only three parts of exactly two hex digits each. For example, 0a:1B:ff
            // passes, while 0A:1B and 0G:1B:FF fail. A null argument throws.
            string[] parts = mac.Split(":".ToCharArray());

            if (parts.Length != 3)
            {
                return false;
            }

            foreach (string part in parts)
            {
                if (part.Length != 2)
                {
                    return false;
                }
                part.Trim();
                string trimmPart = part.Replace(System.Environment.NewLine, "");

                int octet = 0;
                try
                {
                    octet = Convert.ToInt32(trimmPart, 16);
                }
                catch
                {
                    return false;
                }

                if ((octet > 255) || (octet < 0))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
