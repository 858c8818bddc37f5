namespace Ixretec.SbdDirectIP
{
    using System;
    using System.IO;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading;

    /// <summary>
    /// Sends mobile-terminated messages to the Iridium SBD gateway by Direct IP.
    /// </summary>
    /// <remarks>
    /// One TCP connection per message. All numbers are big-endian. The message is the protocol
    /// revision (1 byte, 1), the overall length (2 bytes, the count of bytes that follow) and the
    /// information elements, each [IEI 1 byte][length 2 bytes][content]: the MT header (IEI 0x41,
    /// length 21: unique client message id 4 bytes, IMEI 15 ASCII digits, disposition flags 2 bytes)
    /// and the MT payload (IEI 0x42). The gateway answers with a revision, an overall length and
    /// the MT confirmation (IEI 0x44, length 25: unique client message id 4 bytes, IMEI 15 bytes,
    /// auto id reference 4 bytes, message status signed 16-bit).
    /// </remarks>
    public class SbdDirectIPClient
    {
        /// <summary>
        /// The last unique client message id sent.
        /// </summary>
        private static int lastClientMessageId;

        /// <summary>
        /// Initializes a new instance of the SbdDirectIPClient class.
        /// </summary>
        public SbdDirectIPClient()
        {
            this.Host = string.Empty;
            this.Port = 10800;
        }

        /// <summary>
        /// Gets or sets the gateway host.
        /// </summary>
        public string Host { get; set; }

        /// <summary>
        /// Gets or sets the gateway port.
        /// </summary>
        public int Port { get; set; }

        /// <summary>
        /// Gets the meaning of a message status returned by Send.
        /// </summary>
        /// <param name="status">The message status.</param>
        /// <returns>The meaning for the user.</returns>
        public static string GetStatusDescription(short status)
        {
            if (status >= 1 && status <= 50)
            {
                return "Queued at position " + status;
            }

            switch (status)
            {
                case 0:
                    return "Success, no payload";
                case -1:
                    return "Invalid IMEI";
                case -2:
                    return "Unknown IMEI";
                case -3:
                    return "Payload size exceeded";
                case -4:
                    return "Payload expected but not received";
                case -5:
                    return "Queue full";
                case -6:
                    return "Resources unavailable";
                case -7:
                    return "Protocol violation";
                default:
                    return "Unknown status " + status;
            }
        }

        /// <summary>
        /// Sends a mobile-terminated message to a unit and waits for the gateway's confirmation.
        /// </summary>
        /// <param name="imei">The unit's 15-digit IMEI.</param>
        /// <param name="payload">The payload.</param>
        /// <returns>The message status from the confirmation; see GetStatusDescription.</returns>
        /// <exception cref="IOException">The connection failed or closed before the confirmation was complete.</exception>
        /// <exception cref="InvalidDataException">The gateway's answer held no MT confirmation.</exception>
        public short Send(string imei, byte[] payload)
        {
            var message = new byte[3 + 24 + 3 + payload.Length];
            var id = Interlocked.Increment(ref lastClientMessageId);
            message[0] = 1;
            message[1] = (byte)((message.Length - 3) >> 8);
            message[2] = (byte)(message.Length - 3);
            message[3] = 0x41;
            message[5] = 21;
            message[6] = (byte)(id >> 24);
            message[7] = (byte)(id >> 16);
            message[8] = (byte)(id >> 8);
            message[9] = (byte)id;
            Encoding.ASCII.GetBytes(imei, 0, Math.Min(imei.Length, 15), message, 10);
            message[27] = 0x42;
            message[28] = (byte)(payload.Length >> 8);
            message[29] = (byte)payload.Length;
            Buffer.BlockCopy(payload, 0, message, 30, payload.Length);

            var response = new byte[3];
            using (var client = new TcpClient(this.Host, this.Port))
            using (var stream = client.GetStream())
            {
                stream.Write(message, 0, message.Length);

                // Read the revision and overall length, then the overall length's worth of elements.
                var count = 0;
                while (count < response.Length)
                {
                    var read = stream.Read(response, count, response.Length - count);
                    if (read == 0)
                    {
                        throw new IOException("The gateway closed the connection before its confirmation was complete.");
                    }

                    count += read;
                    if (count == 3 && response.Length == 3)
                    {
                        Array.Resize(ref response, 3 + ((response[1] << 8) | response[2]));
                    }
                }
            }

            for (var i = 3; i + 3 <= response.Length; i += 3 + ((response[i + 1] << 8) | response[i + 2]))
            {
                if (response[i] == 0x44 && response[i + 1] == 0 && response[i + 2] == 25 && i + 28 <= response.Length)
                {
                    return (short)((response[i + 26] << 8) | response[i + 27]);
                }
            }

            throw new InvalidDataException("The gateway's answer held no MT confirmation.");
        }
    }
}
