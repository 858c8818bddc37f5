namespace Ixretec
{
    using System;
    using System.IO;
    using System.Net;
    using System.Net.Mail;
    using System.Net.Mime;

    /// <summary>
    /// An SMTP account that sends mobile-terminated Iridium SBD messages by email.
    /// </summary>
    public class SmtpAccountClient
    {
        /// <summary>
        /// Initializes a new instance of the SmtpAccountClient class.
        /// </summary>
        public SmtpAccountClient()
        {
            this.Host = string.Empty;
            this.Port = 25;
            this.Username = string.Empty;
            this.Password = string.Empty;
            this.FromAddress = string.Empty;
            this.SbdToAddress = "data@sbd.iridium.com";
        }

        /// <summary>
        /// Occurs when a message started by Send has been sent or has failed.
        /// </summary>
        public event EventHandler<SmtpAccountClientSendCompletedEventArgs> OnSendCompleted;

        /// <summary>
        /// Gets or sets the SMTP server host.
        /// </summary>
        public string Host { get; set; }

        /// <summary>
        /// Gets or sets the SMTP server port.
        /// </summary>
        public int Port { get; set; }

        /// <summary>
        /// Gets or sets the user name used when the server requires authentication.
        /// </summary>
        public string Username { get; set; }

        /// <summary>
        /// Gets or sets the password used when the server requires authentication.
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// Gets or sets the sender's email address.
        /// </summary>
        public string FromAddress { get; set; }

        /// <summary>
        /// Gets or sets the email address of the Iridium SBD gateway.
        /// </summary>
        public string SbdToAddress { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the server requires authentication.
        /// </summary>
        public bool RequiresAuthentication { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to connect with SSL.
        /// </summary>
        public bool UseSsl { get; set; }

        /// <summary>
        /// Starts sending an update to a unit without blocking the caller; OnSendCompleted
        /// is raised when the send has finished.
        /// </summary>
        /// <param name="imei">The unit's IMEI, used as the subject.</param>
        /// <param name="update">The update, attached as "IMEI.sbd".</param>
        public void Send(string imei, byte[] update)
        {
            var message = new MailMessage(this.FromAddress, this.SbdToAddress, imei, string.Empty);
            message.Attachments.Add(new Attachment(new MemoryStream(update), imei + ".sbd", MediaTypeNames.Application.Octet));

            var client = new SmtpClient(this.Host, this.Port);
            client.EnableSsl = this.UseSsl;
            if (this.RequiresAuthentication)
            {
                client.Credentials = new NetworkCredential(this.Username, this.Password);
            }

            client.SendCompleted += (sender, e) =>
            {
                message.Dispose();
                client.Dispose();

                var handler = this.OnSendCompleted;
                if (handler != null)
                {
                    handler(this, new SmtpAccountClientSendCompletedEventArgs(e.Error));
                }
            };

            client.SendAsync(message, null);
        }
    }
}
