/*
 * Wraps AES-128 in CBC mode with PKCS7 padding for string data, where the IV and key are passed as
 * ASCII strings and the ciphertext travels as Base64. GetIV produces a random 16-character IV
 * string whose ASCII bytes fill exactly one 128-bit block. Encrypt and Decrypt must be given the
 * same IV and key strings to round-trip a value.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace APManagerAuthentication
{
    public class AESEncryption
    {
        private const string   IV_CHARS = "0123456789abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ";
        private const int      IV_LENGTH = 16;
        /// <summary>
        /// With this fixed IV, the same plaintext and key always give the same ciphertext.
        /// </summary>
        public  const string   STATIC_IV = "dckwojFr1HXzVCiU"; // used for encoding the Unique-ID

        // create initial vector
        public static string GetIV()
        {
            StringBuilder iv = new StringBuilder();
            using (var rnd = new RNGCryptoServiceProvider())
            {
                byte[] buf = new byte[4];

                for (int i = 0; i < IV_LENGTH; i++)
                {
                    rnd.GetBytes(buf);
                    // Each character is chosen by reducing a random 32-bit value modulo the
                    // 62-character alphabet, so every IV character is a letter or digit and never
                    // a space.
                    int idx = (int)(BitConverter.ToUInt32(buf, 0) % (uint)IV_CHARS.Length);
                    var ch = IV_CHARS[idx];
                    iv.Append(ch);
                }
            }

            return iv.ToString();
        }

        // encryption
        public static string Encrypt(string iv, string key, string param)
        {
            var aes = new AesCryptoServiceProvider();
            aes.BlockSize = 128;
            aes.KeySize = 128;
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;

            // encrypt
            byte[] encrypted;
            byte[] ivBytes = Encoding.ASCII.GetBytes(iv);
            byte[] keyBytes = Encoding.ASCII.GetBytes(key);

            // A 16-character IV string gives the 16 bytes one block needs, and a key whose byte
            // length the algorithm does not support is rejected here with CryptographicException.
            aes.IV = ivBytes;
            aes.Key = keyBytes;

            using (var encryptor = aes.CreateEncryptor())
            {
                // Characters outside ASCII become '?' in this conversion, so only ASCII text
                // round-trips unchanged.
                byte[] buffer = Encoding.ASCII.GetBytes(param);
                encrypted = encryptor.TransformFinalBlock(buffer, 0, buffer.Length);
            }

            // convert base64
            return Convert.ToBase64String(encrypted);
        }

        // decryption
        public static string Decrypt(string iv, string key, string encryptedParam)
        {
            var aes = new AesCryptoServiceProvider();
            aes.BlockSize = 128;
            aes.KeySize = 128;
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;

            // decrypt
            string text;
            byte[] ivBytes = Encoding.ASCII.GetBytes(iv);
            byte[] keyBytes = Encoding.ASCII.GetBytes(key);

            aes.IV = (byte[])ivBytes.Clone();
            aes.Key = (byte[])keyBytes.Clone();

            // Text that is not valid Base64 throws FormatException here, while a wrong key or IV
            // usually shows up as a CryptographicException from the padding check below.
            byte[] encrypted = Convert.FromBase64String(encryptedParam);

            using (var decryptor = aes.CreateDecryptor())
            {
                byte[] buffer = decryptor.TransformFinalBlock(encrypted, 0, encrypted.Length);
                text = Encoding.ASCII.GetString(buffer);
            }

            return text;
        }

    }
}
