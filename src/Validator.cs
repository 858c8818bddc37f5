namespace Ixretec
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Validators.
    /// </summary>
    internal static class Validator
    {
        /// <summary>
        /// Validate an SmtpAccountClient.
        /// </summary>
        /// <param name="smtpAccountClient">The client to validate.</param>
        /// <param name="errors">An empty list of error messages.</param>
        public static void ValidateSmtpAccountClient(SmtpAccountClient smtpAccountClient, List<string> errors)
        {
            if (string.IsNullOrEmpty(smtpAccountClient.Host))
            {
                errors.Add("The SMTP host must be specified.");
            }

            if (string.IsNullOrEmpty(smtpAccountClient.FromAddress))
            {
                errors.Add("The from address must be specified.");
            }
        }

        /// <summary>
        /// Validate the settings for sending a later message.
        /// </summary>
        /// <param name="settings">The settings to validate.</param>
        /// <param name="errors">An empty list of error messages.</param>
        public static void ValidateForSendLater(Settings settings, List<string> errors)
        {
            if (settings.Password.Length != 8)
            {
                errors.Add("The remote update password must be 8 characters.");
            }

            if (settings.Encrypt)
            {
                if (!IsValidEncryptionKey(settings.EncryptionKey))
                {
                    errors.Add("The encryption key must be 64 hex digits.");
                }
            }
        }

        /// <summary>
        /// Validate the settings for sending now.
        /// </summary>
        /// <param name="settings">The settings to validate.</param>
        /// <param name="errors">An empty list of error messages.</param>
        public static void ValidateForSendNow(Settings settings, List<string> errors)
        {
            ValidateForSendLater(settings, errors);

            if (settings.Protocol == Protocol.Ies)
            {
                if (!IsValidImei(settings.ModemInfo))
                {
                    errors.Add("The IMEI must be 15 digits.");
                }
            }
        }

        /// <summary>
        /// Validate an encryption key.
        /// </summary>
        /// <param name="value">The key to validate.</param>
        /// <returns>true means this key is valid.</returns>
        private static bool IsValidEncryptionKey(string value)
        {
            return value.Length == 64
                && value.ToUpper().All(x => char.IsDigit(x) || (x >= 'A' && x <= 'F'));
        }

        /// <summary>
        /// Validate an IMEI string.
        /// </summary>
        /// <param name="value">The IMEI string to validate.</param>
        /// <returns>true means this IMEI string is valid.</returns>
        private static bool IsValidImei(string value)
        {
            return value.Length == 15 && value.All(char.IsDigit);
        }
    }
}
