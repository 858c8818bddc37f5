namespace Ixretec
{
    using System;
    using System.Text;

    /// <summary>
    /// Helper methods for concealing strings.
    /// </summary>
    public static class SecretAsciiString
    {
        /// <summary>
        /// The AES key. Not a very effecting way of concealing strings but sufficient
        /// in this case.
        /// </summary>
        private static readonly byte[] Key =
        {
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00
        };

        /// <summary>
        /// Conceal an ASCII string.
        /// </summary>
        /// <param name="asciiString">The string to conceal.</param>
        /// <returns>The concealed string.</returns>
        public static string Conceal(this string asciiString)
        {
            var plain = Encoding.ASCII.GetBytes(asciiString);
            var encrypted = Aes.Encrypt(plain, Key);
            return Convert.ToBase64String(encrypted);
        }

        /// <summary>
        /// Reveal a concealed string.
        /// </summary>
        /// <param name="base64String">The concealed string to reveal.</param>
        /// <returns>The revealed string.</returns>
        public static string Reveal(this string base64String)
        {
            var encrypted = Convert.FromBase64String(base64String);
            var plain = Aes.Decrypt(encrypted, Key);
            return Encoding.ASCII.GetString(plain);
        }
    }
}
