/*
 * Encrypts and decrypts byte arrays with AES in ECB mode using PKCS7 padding. Each call builds its
 * own provider, writes the whole input through a CryptoStream into a memory buffer, and returns
 * that buffer's contents. Empty input returns an empty array without reaching the cipher.
 */
namespace Ixretec
{
    using System;
    using System.IO;
    using System.Security.Cryptography;

    /// <summary>
    /// A helper class for encrypting data using AES ECB PKCS7.
    /// </summary>
    public static class Aes
    {
        /// <summary>
        /// Encrypt data.
        /// </summary>
        /// <param name="bytes">The data to encrypt.</param>
        /// <param name="key">The encryption key.</param>
        /// <returns>The encrypted data.</returns>
        public static byte[] Encrypt(byte[] bytes, byte[] key)
        {
            // Under PKCS7, zero bytes would encrypt to one 16-byte padding block. Returning an
            // empty array keeps empty input as empty output, matching the empty check in Decrypt.
            if (bytes.Length == 0)
            {
                return new byte[0];
            }

            using (var aes = new AesCryptoServiceProvider())
            {
                aes.Mode = CipherMode.ECB;
                aes.Padding = PaddingMode.PKCS7;

                using (var output = new MemoryStream())
                {
                    // ECB does not use an IV, so this zero IV only fills the parameter.
                    using (var encryptor = aes.CreateEncryptor(key, new byte[16]))
                    {
                        using (var cryptoStream = new CryptoStream(output, encryptor, CryptoStreamMode.Write))
                        {
                            cryptoStream.Write(bytes, 0, bytes.Length);
                            // Pads and writes the last block. For example, 20 input bytes get 12
                            // padding bytes and produce 32 output bytes.
                            cryptoStream.FlushFinalBlock();

                            return output.ToArray();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Decrypt data.
        /// </summary>
        /// <param name="bytes">The data to decrypt.</param>
        /// <param name="key">The encryption key.</param>
        /// <returns>The decrypted data.</returns>
        public static byte[] Decrypt(byte[] bytes, byte[] key)
        {
            // Any Encrypt output has a length that is a multiple of 16. A length of zero passes
            // this check and reaches the empty return below.
            if (bytes.Length % 16 != 0)
            {
                throw new ArgumentException("The array must contain a multiple of 16 bytes.", "bytes");
            }

            if (bytes.Length == 0)
            {
                return new byte[0];
            }

            using (var aes = new AesCryptoServiceProvider())
            {
                aes.Mode = CipherMode.ECB;
                aes.Padding = PaddingMode.PKCS7;

                using (var output = new MemoryStream())
                {
                    using (var decryptor = aes.CreateDecryptor(key, new byte[16]))
                    {
                        using (var cryptoStream = new CryptoStream(output, decryptor, CryptoStreamMode.Write))
                        {
                            cryptoStream.Write(bytes, 0, bytes.Length);
                            // Checks and strips the PKCS7 padding from the final block before the
                            // output is read.
                            cryptoStream.FlushFinalBlock();

                            return output.ToArray();
                        }
                    }
                }
            }
        }
    }
}
