using System;
using APManagerAuthentication;
using Xunit;

namespace APManager.Tests
{
    public class AesTests
    {
        [Fact]
        public void EncryptThenDecryptGivesTheText()
        {
            string iv = AESEncryption.GetIV();
            string cipher = AESEncryption.Encrypt(iv, "0123456789abcdef", "2026/12/13");
            Assert.Equal("2026/12/13", AESEncryption.Decrypt(iv, "0123456789abcdef", cipher));
        }
    }
}
