namespace Ixretec
{
    /// <summary>
    /// The communication protocol of the modem.
    /// </summary>
    internal enum Protocol
    {
        /// <summary>
        /// An SBD device, known by its serial number.
        /// </summary>
        Sbd,

        /// <summary>
        /// An IES device, known by its IMEI.
        /// </summary>
        Ies,
    }
}
