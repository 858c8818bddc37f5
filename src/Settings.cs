namespace Ixretec
{
    using Ixretec.RemoteUpdateEditor;

    /// <summary>
    /// A data structure that contains the program settings.
    /// </summary>
    internal class Settings
    {
        /// <summary>
        /// The password used when scrambling the remote update file.
        /// </summary>
        public const string DefaultPassword = "12345678";

        /// <summary>
        /// Initializes a new instance of the Settings class.
        /// </summary>
        public Settings()
        {
            // New instances start with the shared DefaultPassword. Modem, Protocol and Encrypt are
            // not set here and keep their type defaults, so Encrypt starts false.
            this.Password = DefaultPassword;
            // EncryptionKey and ModemInfo start empty rather than null, so readers get a non-null
            // string until something replaces them.
            this.EncryptionKey = string.Empty;
            this.ModemInfo = string.Empty;
        }

        /// <summary>
        /// Gets or sets the modem model.
        /// </summary>
        public ModemModel Modem { get; set; }

        /// <summary>
        /// Gets or sets the password used when scrambling the remote update file.
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether true to encrypt the remote update file.
        /// </summary>
        public bool Encrypt { get; set; }

        /// <summary>
        /// Gets or sets the hex-based AES encryption key (64 digits = 32 bytes).
        /// </summary>
        public string EncryptionKey { get; set; }

        /// <summary>
        /// Gets or sets the communication protocol.
        /// </summary>
        public Protocol Protocol { get; set; }

        /// <summary>
        /// Gets or sets the modem specific info.
        /// </summary>
        /// <remarks>
        /// For SBD devices it's the serial number and for IES devices it's the IMEI.
        /// </remarks>
        public string ModemInfo { get; set; }
    }
}
