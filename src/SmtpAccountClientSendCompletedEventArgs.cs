namespace Ixretec
{
    using System;

    /// <summary>
    /// Event arguments for the SmtpAccountClient.OnSendCompleted event.
    /// </summary>
    public class SmtpAccountClientSendCompletedEventArgs : EventArgs
    {
        /// <summary>
        /// An exception that occurred while sending.
        /// </summary>
        private Exception error;

        /// <summary>
        /// Initializes a new instance of the SmtpAccountClientSendCompletedEventArgs class.
        /// </summary>
        /// <param name="error">The error that occurred while sending.</param>
        public SmtpAccountClientSendCompletedEventArgs(Exception error)
        {
            // The error is kept as given, null included, and cannot change afterwards because
            // Error has only a getter.
            this.error = error;
        }

        /// <summary>
        /// Gets the error that occurred while sending.
        /// </summary>
        public Exception Error
        {
            get
            {
                return this.error;
            }
        }
    }
}
