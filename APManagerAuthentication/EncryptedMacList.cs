/*
 * Holds a list of MAC-style entries with a date code and converts them to and from one
 * AES-encrypted Base64 string. Building from text normalises the lines and encrypts them at once.
 * Building from an encrypted string decrypts it and restores the date code and list, falling back
 * to an empty date code and list when the data is rejected. The static IsError and CheckMacFormat
 * helpers validate user text before it becomes a list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace APManagerAuthentication
{
    public class EncryptedMacList
    {
        public static string FILE_EXT = ".emt";
        public static string FIXED_FILENAME = "MacTable" + FILE_EXT;

        private const string PRIVATE_IV = "<PRIVATE-IV-16c>";
        private const string LOCAL_ENCRYPTION_KEY = "<MACLST-KEY-16c>";
        private const string SALT_STRING = "PrivoLio";
        /// <summary>
        /// The separator joins the salt, the date code and the entries in the plain text, so an
        /// entry or date code containing '*' would be split apart on decryption.
        /// </summary>
        private static char PARAM_SEPARATOR = '*';

        private string dateCode;
        public string DateCode
        {
            get { return dateCode; }
        }

        private string encryptedString = null;
        public string EncryptedString
        {
            get { return encryptedString; }
        }

        private List<string> macTable = new List<string>();

        public EncryptedMacList(string dateCode, string text)
        {
            this.dateCode = dateCode;
            ToList(macTable, text, true);
            // ToList has to run first, because DoEncrypt serialises the current macTable.
            DoEncrypt();
        }

        public EncryptedMacList(string encryptedString)
        {
            this.encryptedString = encryptedString;
            DoDecrypt();
        }

        // return mac address list
        public string[] Get()
        {
            if (macTable != null) return macTable.ToArray();
            return new string[0];
        }

        // check if text is invalid
        // return number of lines
        public static int IsError(string text, ref string error)
        {
            // Lines here are not upper-cased, so entries differing only in case are counted
            // separately. The error argument keeps the last invalid line, or is left empty when
            // every line is valid.
            List<string> lines = new List<string>();
            ToList(lines, text, false);
            error = string.Empty;

            foreach (var line in lines)
            {
                if (!(CheckMacFormat(line))) error = line;
            }

            return lines.Count;
        }

        // check if text is invalid
        // return true if invalid
        public static bool IsError(string text)
        {
            string error = string.Empty;
            IsError(text, ref error);
            return (error != string.Empty);
        }

        // check mac address format
        public static bool CheckMacFormat(string mac)
        {
            char[] sep = ":".ToCharArray();
            var terms = mac.Split(sep);
            // Exactly three colon-separated parts of two characters each are required, so
            // "0A:1B:FF" passes and "0A:1B:FF:00" fails on the part count.
            if (terms.Length != 3) return false;

            foreach (var term in terms)
            {
                if (term.Length != 2) return false;
                term.Trim();
                string s = term.Replace(Environment.NewLine, "");
                int num = 0;
                try
                {
                    // Each part must parse as hexadecimal, so a part like "G1" throws and the
                    // entry is rejected.
                    num = Convert.ToInt32(s, 16);
                }
                catch
                {
                    return false;
                }
                if (num > 255 || num < 0) return false;
            }

            return true;
        }

        private void DoEncrypt()
        {
            // create raw-string
            StringBuilder raw = new StringBuilder(SALT_STRING);
            raw.Append(PARAM_SEPARATOR);
            raw.Append(dateCode);
            raw.Append(PARAM_SEPARATOR);

            foreach (string mac in macTable)
            {
                raw.Append(mac);
                raw.Append(PARAM_SEPARATOR);
            }
            // remove last character
            raw.Remove(raw.Length - 1, 1);

            encryptedString = AESEncryption.Encrypt(PRIVATE_IV, LOCAL_ENCRYPTION_KEY, raw.ToString());
        }

        private void DoDecrypt()
        {
            try
            {
                // The decrypted text is split on the separator: part 0 must equal the salt, part 1
                // is the date code, and the rest are entries.
                string[] array = AESEncryption.Decrypt(PRIVATE_IV, LOCAL_ENCRYPTION_KEY, encryptedString).Split(PARAM_SEPARATOR);
                
                macTable.Clear();

                for (int i = 0; i < array.Length; i++)
                {
                    if (i == 0)
                    {
                        // A salt mismatch is thrown as FormatException so that it takes the same
                        // reset path as bad Base64.
                        if (SALT_STRING != array[0])
                            throw new System.FormatException();
                    }
                    else if (i == 1) dateCode = array[i];
                    else macTable.Add(array[i]);
                }
            }
            catch (FormatException)
            {
                // After any FormatException the date code and list are left empty, so Get returns
                // an empty array; other exceptions from decryption reach the caller.
                dateCode = string.Empty;
                macTable = new List<string>();
            }
        }

        private static void ToList(List<string> destination, string text, bool toUpper)
        {
            // return list of raw-line
            destination.Clear();
            
            // Only CRLF breaks lines, so a lone "\n" stays inside an entry, and a literal '+' in
            // the text also splits it.
            string converted = text.Replace("\r\n", "+"); // because "\r\n" don't seem to work...
            if (toUpper) converted = converted.ToUpper();
            // For example, "aa:bb:cc\r\nAA:BB:CC" gives one entry, "AA:BB:CC", when toUpper is
            // set, and two entries without it.
            destination.AddRange(converted.Split('+').Distinct().ToList()); // Distinct() is needed for removing duplicated mac address
            // This removes the empty entries left by blank lines or a trailing CRLF.
            destination.RemoveAll(x => x.Length == 0);
        }
    }
}
