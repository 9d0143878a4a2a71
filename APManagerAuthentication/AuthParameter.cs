/*
 * Stores licensing values as static properties in both the LocalMachine and CurrentUser hives,
 * opening the registry key again on each access. The date values Packed and LastUpdate are stored
 * as a fresh random IV, a space, and the Base64 AES ciphertext. The unique ID uses the fixed IV,
 * so it is stored as ciphertext alone, while the serial and product key are plain strings. Getters
 * return an empty string when a value is missing or cannot be decoded. MoveKeys copies CurrentUser
 * values into LocalMachine, and DeleteCUKeys or DeleteAPManagerKey remove the stored data.
 */
using Microsoft.Win32;

namespace APManagerAuthentication
{
    public class AuthParameter
    {
        /// <summary>
        /// Every encrypted value in both hives uses this key, so changing it makes all stored dates
        /// and the unique ID unreadable.
        /// </summary>
        private const string LOCAL_ENCRYPTION_KEY = "<LOCAL-KEY-16ch>"; // for registory key
        private const string KEY_APMANAGER = @"SOFTWARE\SYTEMEX\APManager";
        /// <summary>
        /// This is the parent of the product key, and DeleteCUKeys removes this whole tree rather
        /// than only the product key.
        /// </summary>
        private const string KEY_TREE = @"SOFTWARE\SYTEMEX";

        // Registory LocalMachine/SOFTWARE/SYTEMEX/APManager/Packed [ public ]
        private const string VAL_PACKED_DATE = "Packed";

        // Registory LocalMachine/SOFTWARE/SYTEMEX/APManager/LastUpdate [ public ]
        private const string VAL_LASTUPDATE = "LastUpdate";

        // Registory LocalMachine/SOFTWARE/SYTEMEX/APManager/ProductSerial [ public ]
        private const string VAL_SERIAL = "ProductSerial";

        // Registory LocalMachine/SOFTWARE/SYTEMEX/APManager/ProductKey [ public ]
        private const string VAL_KEY = "ProductKey";

        // Registory LocalMachine/SOFTWARE/SYTEMEX/APManager/UniqueId [ private ]
        private const string VAL_UNIQUE_ID = "UniqueId";


        public static string Packed
        {
            get
            {
                string dateString = "";
                // CreateSubKey opens the key and creates it when absent, so even reading a value
                // writes the key into the registry.
                var key = Registry.LocalMachine.CreateSubKey(KEY_APMANAGER);

                if (key == null) { return dateString; }

                string cipher = (string)key.GetValue(VAL_PACKED_DATE, "");
                // The stored form is "IV ciphertext", and since neither the IV alphabet nor Base64
                // contains a space, a valid value splits into exactly two parts. A missing value
                // ("") gives one part, and the getter returns empty.
                string[] split = cipher.Split(' ');
                if (split.Length != 2) { return dateString; }

                // Only a FormatException from bad Base64 becomes an empty result; a
                // CryptographicException from a wrong IV or damaged data reaches the caller.
                try
                {
                    dateString = AESEncryption.Decrypt(split[0], LOCAL_ENCRYPTION_KEY, split[1]);
                }
                catch (System.FormatException)
                {
                    return dateString;
                }

                return dateString;

            }

            set
            {
                // Each write draws a new IV, so writing the same date twice stores different text.
                string iv = AESEncryption.GetIV();
                string encryptedString = AESEncryption.Encrypt(iv, LOCAL_ENCRYPTION_KEY, value);

                // The IV is kept in clear ahead of the ciphertext because the getter needs it to
                // decrypt.
                Registry.LocalMachine.CreateSubKey(KEY_APMANAGER).SetValue(VAL_PACKED_DATE, iv + " " + encryptedString);
            }
        }


        public static string LastUpdate
        {
            get
            {
                // This uses the same storage format and failure handling as Packed, under the
                // LastUpdate value name.
                string dateString = "";
                var key = Registry.LocalMachine.CreateSubKey(KEY_APMANAGER);

                if (key == null) { return dateString; }

                string cipher = (string)key.GetValue(VAL_LASTUPDATE, "");
                string[] split = cipher.Split(' ');
                if (split.Length != 2) { return dateString; }

                try
                {
                    dateString = AESEncryption.Decrypt(split[0], LOCAL_ENCRYPTION_KEY, split[1]);
                }
                catch (System.FormatException)
                {
                    return dateString;
                }

                return dateString;
            }

            set
            {
                string iv = AESEncryption.GetIV();
                string encryptedString = AESEncryption.Encrypt(iv, LOCAL_ENCRYPTION_KEY, value);

                Registry.LocalMachine.CreateSubKey(KEY_APMANAGER).SetValue(VAL_LASTUPDATE, iv + " " + encryptedString);
            }
        }


        public static string Serial
        {
            get
            {
                var key = Registry.LocalMachine.CreateSubKey(KEY_APMANAGER);
                if (key == null) { return ""; }
                // The value is stored as plain text, and a missing value reads as an empty string.
                string val = (string)key.GetValue(VAL_SERIAL, "");
                return val;
            }

            set
            {
                Registry.LocalMachine.CreateSubKey(KEY_APMANAGER).SetValue(VAL_SERIAL, value);
            }
        }


        public static string Key
        {
            get
            {
                var key = Registry.LocalMachine.CreateSubKey(KEY_APMANAGER);
                if (key == null) { return ""; }
                string val = (string)key.GetValue(VAL_KEY, "");
                return val;
            }

            set
            {
                Registry.LocalMachine.CreateSubKey(KEY_APMANAGER).SetValue(VAL_KEY, value);
            }
        }


        public static string UniqueId
        {
            get
            {
                string readbackId = "";
                var key = Registry.LocalMachine.CreateSubKey(KEY_APMANAGER);

                if (key == null) { return readbackId; }

                // Unlike the dates, the ID is stored as ciphertext only, because the reader and
                // the writer both use the fixed IV.
                string encodedId = (string)key.GetValue(VAL_UNIQUE_ID, "");

                // Both bad Base64 and a failed decryption give an empty ID, which MachineID.Create
                // treats as no ID and replaces with a newly built one.
                try
                {
                    readbackId = AESEncryption.Decrypt(AESEncryption.STATIC_IV, LOCAL_ENCRYPTION_KEY, encodedId);
                }
                catch (System.FormatException)
                {
                    return readbackId;
                }
                catch (System.Security.Cryptography.CryptographicException)
                {
                    return readbackId;
                }

                return readbackId;

            }

            set
            {
                // With the fixed IV, the same ID always produces the same stored string.
                string encodedId = AESEncryption.Encrypt(AESEncryption.STATIC_IV, LOCAL_ENCRYPTION_KEY, value);

                Registry.LocalMachine.CreateSubKey(KEY_APMANAGER).SetValue(VAL_UNIQUE_ID, encodedId);
            }
        }


        public static bool AuthFlag
        {
            get
            {
                // This is true only when both the serial and the product key are non-empty, and
                // their contents are not checked.
                if (Serial.Length != 0 && Key.Length != 0)
                {
                    return true;
                }

                return false;
            }
        }


        // Registory CurrentUser/SOFTWARE/SYTEMEX/APManager/Packed
        public static string CU_Packed
        {
            get
            {
                // This mirrors Packed under CurrentUser, with the same space-separated IV and
                // ciphertext format.
                string dateString = "";
                var key = Registry.CurrentUser.CreateSubKey(KEY_APMANAGER);

                if (key == null) { return dateString; }

                string cipher = (string)key.GetValue(VAL_PACKED_DATE, "");
                string[] split = cipher.Split(' ');
                if (split.Length != 2) { return dateString; }

                try
                {
                    dateString = AESEncryption.Decrypt(split[0], LOCAL_ENCRYPTION_KEY, split[1]);
                }
                catch (System.FormatException)
                {
                    return dateString;
                }

                return dateString;

            }

            set
            {
                string iv = AESEncryption.GetIV();
                string encryptedString = AESEncryption.Encrypt(iv, LOCAL_ENCRYPTION_KEY, value);

                Registry.CurrentUser.CreateSubKey(KEY_APMANAGER).SetValue(VAL_PACKED_DATE, iv + " " + encryptedString);
            }
        }


        // Registory CurrentUser/SOFTWARE/SYTEMEX/APManager/LastUpdate
        public static string CU_LastUpdate
        {
            get
            {
                string dateString = "";
                var key = Registry.CurrentUser.CreateSubKey(KEY_APMANAGER);

                if (key == null) { return dateString; }

                string cipher = (string)key.GetValue(VAL_LASTUPDATE, "");
                string[] split = cipher.Split(' ');
                if (split.Length != 2) { return dateString; }

                try
                {
                    dateString = AESEncryption.Decrypt(split[0], LOCAL_ENCRYPTION_KEY, split[1]);
                }
                catch (System.FormatException)
                {
                    return dateString;
                }

                return dateString;
            }

            set
            {
                string iv = AESEncryption.GetIV();
                string encryptedString = AESEncryption.Encrypt(iv, LOCAL_ENCRYPTION_KEY, value);

                Registry.CurrentUser.CreateSubKey(KEY_APMANAGER).SetValue(VAL_LASTUPDATE, iv + " " + encryptedString);
            }
        }


        // Registory CurrentUser/SOFTWARE/SYTEMEX/APManager/ProductSerial
        public static string CU_Serial
        {
            get
            {
                var key = Registry.CurrentUser.CreateSubKey(KEY_APMANAGER);
                if (key == null) { return ""; }
                string val = (string)key.GetValue(VAL_SERIAL, "");
                return val;
            }

            set
            {
                Registry.CurrentUser.CreateSubKey(KEY_APMANAGER).SetValue(VAL_SERIAL, value);
            }
        }


        // Registory CurrentUser/SOFTWARE/SYTEMEX/APManager/ProductKey
        public static string CU_Key
        {
            get
            {
                var key = Registry.CurrentUser.CreateSubKey(KEY_APMANAGER);
                if (key == null) { return ""; }
                string val = (string)key.GetValue(VAL_KEY, "");
                return val;
            }

            set
            {
                Registry.CurrentUser.CreateSubKey(KEY_APMANAGER).SetValue(VAL_KEY, value);
            }
        }


        // CurrentUserの認証状態
        public static bool CU_AuthFlag
        {
            get
            {
                // This applies the same rule as AuthFlag, using the CurrentUser serial and key.
                if (CU_Serial.Length != 0 && CU_Key.Length != 0)
                {
                    return true;
                }

                return false;
            }
        }


        // Registory: CurrentUser → LocalMachineへ移動。返り値は更新フラグ
        public static bool MoveKeys()
        {
            // Each of the four values is copied only when CurrentUser has it and LocalMachine does
            // not, so existing LocalMachine values are never overwritten. The unique ID is not
            // moved, and the CurrentUser values stay in place.
            bool updated = false;

            if (CU_Packed != string.Empty && Packed == string.Empty)
            {
                // The getter decrypts the CurrentUser date and the setter re-encrypts it with a
                // new IV, so the LocalMachine copy holds the same value in different stored text.
                Packed = CU_Packed;
                updated = true;
            }

            if (CU_LastUpdate != string.Empty && LastUpdate == string.Empty)
            {
                LastUpdate = CU_LastUpdate;
                updated = true;
            }

            if (CU_Serial != string.Empty && Serial == string.Empty)
            {
                Serial = CU_Serial;
                updated = true;
            }

            if (CU_Key != string.Empty && Key == string.Empty)
            {
                Key = CU_Key;
                updated = true;
            }

            // The result is true when at least one value was copied.
            return updated;
        }


        // Registory: CurrentUser の認証情報キー一式を削除
        public static void DeleteCUKeys()
        {
            // This overload throws when the tree does not exist under CurrentUser.
            Registry.CurrentUser.DeleteSubKeyTree(KEY_TREE);
        }


        public static void DeleteAPManagerKey()
        {
            // Passing false suppresses the exception when a key is missing, so this can run
            // whether or not either hive holds data. Only the product key is removed, not its
            // parent.
            Registry.CurrentUser.DeleteSubKeyTree(KEY_APMANAGER, false);
            Registry.LocalMachine.DeleteSubKeyTree(KEY_APMANAGER, false);
        }
    }
}
