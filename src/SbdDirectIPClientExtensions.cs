namespace Ixretec
{
    using Ixretec.SbdDirectIP;

    /// <summary>
    /// Extension methods for the <see cref="SbdDirectIPClient"/> class.
    /// </summary>
    internal static class SbdDirectIPClientExtensions
    {
        /// <summary>
        /// Copy all settings from another instance.
        /// </summary>
        /// <param name="sbdDirectIPClient">The SbdDirectIPClient object.</param>
        /// <param name="other">The other object.</param>
        public static void SetValues(this SbdDirectIPClient sbdDirectIPClient, SbdDirectIPClient other)
        {
            // Only Host and Port are copied. A null other throws NullReferenceException on this
            // first read, before the target has changed.
            sbdDirectIPClient.Host = other.Host;
            sbdDirectIPClient.Port = other.Port;
        }
    }
}
