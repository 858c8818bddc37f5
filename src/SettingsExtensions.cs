namespace Ixretec
{
    /// <summary>
    /// Extension methods for the <see cref="Settings"/> class.
    /// </summary>
    internal static class SettingsExtensions
    {
        /// <summary>
        /// Copy all settings from another instance.
        /// </summary>
        /// <param name="settings">The Settings object.</param>
        /// <param name="other">The other object.</param>
        public static void SetValues(this Settings settings, Settings other)
        {
            // This must list every Settings property. A property added to Settings but not here
            // keeps its old value after a copy.
            settings.Modem = other.Modem;
            settings.Password = other.Password;
            settings.Encrypt = other.Encrypt;
            settings.EncryptionKey = other.EncryptionKey;
            settings.Protocol = other.Protocol;
            settings.ModemInfo = other.ModemInfo;
        }
    }
}
