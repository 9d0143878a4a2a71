/*
 * Tests the authentication library: an AES round trip with a fixed IV, the encrypted MAC list in
 * both directions, the stored AuthParameter values, the copying of current-user values by
 * MoveKeys, and the four results of Expiration.Check. AuthParameter values are kept outside the
 * process and outlive a test, so every test that touches them calls DeleteAPManagerKey before it
 * starts and again when it ends.
 */
using System;
using System.Security.Cryptography;
using APManagerAuthentication;
using Xunit;

namespace APManager.Tests
{
    public class AuthenticationTests
    {
        [Fact]
        public void AesDecryptReturnsTheTextOnlyWithTheSameKey()
        {
            // Encrypt takes the IV, the key and then the plain text, and returns text that Decrypt
            // accepts with the same IV and key.
            string cipher = AESEncryption.Encrypt(AESEncryption.STATIC_IV, "0123456789abcdef", "2026/12/13");

            Assert.Equal("2026/12/13", AESEncryption.Decrypt(AESEncryption.STATIC_IV, "0123456789abcdef", cipher));
            string wrong;
            // With a wrong key, CBC decryption usually fails its padding check and throws, but it
            // can also return other text. Both outcomes count as not matching, so the throw is
            // mapped to null.
            try { wrong = AESEncryption.Decrypt(AESEncryption.STATIC_IV, "fedcba9876543210", cipher); }
            catch (CryptographicException) { wrong = null; }
            Assert.NotEqual("2026/12/13", wrong);
        }

        [Fact]
        public void EncryptedMacListReadsBackItsDateCodeAndList()
        {
            var made = new EncryptedMacList("20261213", "00:90:fe\r\nBC:5C:4C\r\n00:90:FE\r\n");

            // The one-argument constructor reads an encrypted string back. The two-argument one
            // builds it from a date code and lines.
            var read = new EncryptedMacList(made.EncryptedString);

            Assert.Equal("20261213", read.DateCode);
            Assert.Equal(new[] { "00:90:FE", "BC:5C:4C" }, read.Get());
        }

        [Fact]
        public void EncryptedMacListOfOtherTextIsEmpty()
        {
            // Text that is not an encrypted list gives an empty date code and an empty list rather
            // than an exception.
            var read = new EncryptedMacList("not a mac list");

            Assert.Equal(string.Empty, read.DateCode);
            Assert.Empty(read.Get());
            // IsError is true when a line is not a full three-byte prefix, as "00:90" is here.
            Assert.True(EncryptedMacList.IsError("00:90:FE\r\n00:90"));
            Assert.False(EncryptedMacList.IsError("00:90:FE\r\n04:AB:18"));
        }

        [Fact]
        public void AuthParameterValuesReadBack()
        {
            AuthParameter.DeleteAPManagerKey();
            // AuthFlag is false after the key is deleted and true once all five values below are
            // set.
            Assert.False(AuthParameter.AuthFlag);

            AuthParameter.Serial = "SERIAL-1";
            AuthParameter.Key = "KEY-1";
            AuthParameter.Packed = "2026/12/01";
            AuthParameter.LastUpdate = "2026/12/02";
            AuthParameter.UniqueId = "ID0123456789";

            Assert.Equal("SERIAL-1", AuthParameter.Serial);
            Assert.Equal("KEY-1", AuthParameter.Key);
            Assert.Equal("2026/12/01", AuthParameter.Packed);
            Assert.Equal("2026/12/02", AuthParameter.LastUpdate);
            Assert.Equal("ID0123456789", AuthParameter.UniqueId);
            Assert.True(AuthParameter.AuthFlag);
            AuthParameter.DeleteAPManagerKey();
        }

        [Fact]
        public void MoveKeysFillsOnlyEmptyLocalMachineValues()
        {
            AuthParameter.DeleteAPManagerKey();
            AuthParameter.CU_Serial = "CU-SERIAL";
            AuthParameter.CU_Packed = "2026/11/01";
            AuthParameter.Packed = "2026/12/01";

            // Serial was empty, so it takes the CU value. Packed already held a value, so it keeps
            // it rather than taking CU_Packed.
            Assert.True(AuthParameter.MoveKeys());

            Assert.Equal("CU-SERIAL", AuthParameter.Serial);
            Assert.Equal("2026/12/01", AuthParameter.Packed);
            Assert.False(AuthParameter.MoveKeys());
            AuthParameter.DeleteAPManagerKey();
        }

        [Fact]
        public void ExpirationCheckGivesTheFourResults()
        {
            // With end 2026/12/31, 30 and 7: Packed 2026/12/11 is 20 days back, which gives
            // FREE_USER, and 2026/11/01 is 60 days back, which gives EXPIRED_USER. Once Serial and
            // Key are set, LastUpdate 2026/12/28 is 3 days back, which gives REGULAR_USER, and
            // 2026/12/01 is 30 days back, which gives EXPIRED_REGULAR_USER.
            var end = new DateTime(2026, 12, 31);
            AuthParameter.DeleteAPManagerKey();

            AuthParameter.Packed = "2026/12/11";
            Assert.Equal(Expiration.TYPE.FREE_USER, Expiration.Check(end, 30, 7));
            AuthParameter.Packed = "2026/11/01";
            Assert.Equal(Expiration.TYPE.EXPIRED_USER, Expiration.Check(end, 30, 7));

            AuthParameter.Serial = "SERIAL-1";
            AuthParameter.Key = "KEY-1";
            AuthParameter.LastUpdate = "2026/12/28";
            Assert.Equal(Expiration.TYPE.REGULAR_USER, Expiration.Check(end, 30, 7));
            AuthParameter.LastUpdate = "2026/12/01";
            Assert.Equal(Expiration.TYPE.EXPIRED_REGULAR_USER, Expiration.Check(end, 30, 7));
            AuthParameter.DeleteAPManagerKey();
        }
    }
}
