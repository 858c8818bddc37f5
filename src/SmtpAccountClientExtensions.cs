namespace Ixretec
{
    /// <summary>
    /// Extension methods for the <see cref="SmtpAccountClient"/> class.
    /// </summary>
    internal static class SmtpAccountClientExtensions
    {
        /// <summary>
        /// Copy all settings from another instance.
        /// </summary>
        /// <param name="smtpAccountClient">The SmtpAccountClient object.</param>
        /// <param name="other">The other object.</param>
        public static void SetValues(this SmtpAccountClient smtpAccountClient, SmtpAccountClient other)
        {
            // Credentials are copied too. A null other throws NullReferenceException on this first
            // read, leaving the target unchanged.
            smtpAccountClient.Host = other.Host;
            smtpAccountClient.Port = other.Port;
            smtpAccountClient.Username = other.Username;
            smtpAccountClient.Password = other.Password;
            smtpAccountClient.FromAddress = other.FromAddress;
            smtpAccountClient.SbdToAddress = other.SbdToAddress;
            smtpAccountClient.RequiresAuthentication = other.RequiresAuthentication;
            smtpAccountClient.UseSsl = other.UseSsl;
        }
    }
}
