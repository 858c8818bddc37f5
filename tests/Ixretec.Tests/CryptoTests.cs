/*
 * Checks that Conceal hides a string and Reveal gets it back, and that Aes round-trips 20 bytes
 * but throws ArgumentException for a 15-byte input, which is not a whole 16-byte block.
 */
using System;
using System.Linq;
using Xunit;

namespace Ixretec.Tests
{
    public class CryptoTests
    {
        [Fact]
        public void SecretAsciiStringRevealsWhatItConcealed()
        {
            var concealed = "smtp password".Conceal();
            Assert.NotEqual("smtp password", concealed);
            Assert.Equal("smtp password", concealed.Reveal());
        }

        [Fact]
        public void AesDecryptsWhatItEncryptedAndRefusesAPartialBlock()
        {
            var key = Enumerable.Range(0, 32).Select(i => (byte)i).ToArray();
            var plain = Enumerable.Range(0, 20).Select(i => (byte)(i * 7)).ToArray();
            var encrypted = Aes.Encrypt(plain, key);
            // The 20 plain bytes come back as 32 encrypted bytes, a whole number of 16-byte AES
            // blocks.
            Assert.Equal(32, encrypted.Length);
            Assert.Equal(plain, Aes.Decrypt(encrypted, key));
            Assert.Throws<ArgumentException>(() => Aes.Decrypt(new byte[15], key));
        }
    }
}
