/*
 * Tests the two senders against servers on loopback. SmtpAccountClient sends through a real SMTP
 * server process started by LoopbackSmtpServer. SbdDirectIPClient sends to Gateway, a one-shot TCP
 * listener that records the message bytes and answers with a chosen status. Email sends complete
 * through an event, so SendAndWait waits for OnSendCompleted and hands back its Error.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Ixretec.SbdDirectIP;
using MimeKit;
using Xunit;

namespace Ixretec.Tests
{
    public class SenderTests
    {
        /// <summary>
        /// Used as the destination IMEI, the email subject and the base name of the attachment.
        /// </summary>
        internal const string Imei = "300234010753370";

        /// <summary>
        /// Returns null when the send succeeded, and fails the test if no completion arrives within
        /// 20 seconds.
        /// </summary>
        internal static Exception SendAndWait(SmtpAccountClient client, byte[] update)
        {
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                // The error is recorded before the wait is released, so it is set by the time Wait
                // returns.
                client.OnSendCompleted += (sender, e) => { error = e.Error; done.Set(); };
                client.Send(Imei, update);
                Assert.True(done.Wait(TimeSpan.FromSeconds(20)));
            }
            return error;
        }

        internal static byte[] Attachment(MimeMessage message, string name)
        {
            // The message must carry exactly one attachment.
            var part = (MimePart)message.Attachments.Single();
            Assert.Equal(name, part.FileName);
            var bytes = new MemoryStream();
            // DecodeTo undoes the content transfer encoding, giving the raw attached bytes.
            part.Content.DecodeTo(bytes);
            return bytes.ToArray();
        }

        [Fact]
        public void EmailReachesTheSbdAddressWithTheUpdateAttached()
        {
            using (var server = new LoopbackSmtpServer())
            {
                var client = new SmtpAccountClient { Host = "127.0.0.1", Port = server.Port, FromAddress = "editor@example.com" };
                var update = new byte[] { 3, 0, 0xFF, 0x41 };
                Assert.Null(SendAndWait(client, update));

                var message = server.Received();
                // Only FromAddress was set, so the recipient is the client's default address.
                Assert.Equal("data@sbd.iridium.com", message.To.Mailboxes.Single().Address);
                Assert.Equal(Imei, message.Subject);
                Assert.Equal(update, Attachment(message, Imei + ".sbd"));
            }
        }

        [Fact]
        public void EmailToAServerThatIsNotThereCarriesTheError()
        {
            // FreePort releases the port it found, so nothing listens there; the failure comes
            // back through the event rather than as an exception from Send.
            var client = new SmtpAccountClient { Host = "127.0.0.1", Port = LoopbackSmtpServer.FreePort(), FromAddress = "editor@example.com" };
            Assert.NotNull(SendAndWait(client, new byte[] { 1 }));
        }

        /// <summary>
        /// Answers one Direct IP message with the given status and gives back what it received.
        /// </summary>
        internal static Task<byte[]> Gateway(TcpListener listener, short status)
        {
            return Task.Run(() =>
            {
                using (var client = listener.AcceptTcpClient())
                {
                    var stream = client.GetStream();
                    var header = ReadExactly(stream, 3);
                    // Header bytes 1 and 2 give the remaining length with the high byte first, for
                    // example 29 for a two-byte payload.
                    var message = header.Concat(ReadExactly(stream, (header[1] << 8) | header[2])).ToArray();
                    // The reply's length fields, 28 and 25, match its 6, 19 and 6 bytes; the
                    // status goes last as a big-endian 16-bit value, so -2 is 0xFF, 0xFE.
                    var answer = new byte[] { 1, 0, 28, 0x44, 0, 25 }.Concat(message.Skip(9).Take(19)).Concat(new byte[] { 0, 0, 0, 7, (byte)(status >> 8), (byte)status }).ToArray();
                    stream.Write(answer, 0, answer.Length);
                    return message;
                }
            });
        }

        private static byte[] ReadExactly(Stream stream, int count)
        {
            var buffer = new byte[count];
            // Read may return fewer bytes than asked for, so this loops until count bytes have
            // arrived; a 0 means the peer closed early and fails the test instead of looping
            // forever.
            for (var read = 0; read < count;)
            {
                var n = stream.Read(buffer, read, count - read);
                Assert.NotEqual(0, n);
                read += n;
            }
            return buffer;
        }

        [Fact]
        public void DirectIPSendsTheMobileTerminatedMessageAndGivesBackTheStatus()
        {
            // Port 0 lets the system pick a free port, which is then read back from LocalEndpoint.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                var client = new SbdDirectIPClient { Host = "127.0.0.1", Port = ((IPEndPoint)listener.LocalEndpoint).Port };
                // The gateway task is started before Send connects, so the connection has a
                // waiting accept.
                var received = Gateway(listener, 1);
                // Send returns the status the gateway answered with.
                Assert.Equal(1, client.Send(Imei, new byte[] { 0xAB, 0xCD }));

                var message = received.Result;
                // Protocol 1, then 29 bytes to follow; the 0x41 header element is 21 bytes long.
                Assert.Equal(new byte[] { 1, 0, 29, 0x41, 0, 21 }, message.Take(6));
                Assert.Equal(Imei, Encoding.ASCII.GetString(message, 10, 15));
                // Two zero bytes end the header, followed by the 0x42 payload element with length
                // 2 and the payload itself.
                Assert.Equal(new byte[] { 0, 0, 0x42, 0, 2, 0xAB, 0xCD }, message.Skip(25));

                received = Gateway(listener, -2);
                var status = client.Send(Imei, new byte[] { 1 });
                Assert.Equal(-2, status);
                Assert.Equal("Unknown IMEI", SbdDirectIPClient.GetStatusDescription(status));
                // Bytes 6 to 9 differ between the two messages, so each send writes a new value
                // there.
                Assert.NotEqual(message.Skip(6).Take(4), received.Result.Skip(6).Take(4));
            }
            finally
            {
                // Stopping in finally frees the port even when an assertion fails.
                listener.Stop();
            }
        }
    }
}
