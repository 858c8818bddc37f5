using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using MimeKit;
using Xunit;

// Windows Forms controls share one display connection under Mono, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ixretec.Tests
{
    internal static class TestHelpers
    {
        /// <summary>
        /// Undoes the password scrambling of an update and checks its checksum; returns the bytes
        /// before the checksum.
        /// </summary>
        public static byte[] Unscramble(byte[] update, string password = "12345678")
        {
            var data = update.Select((b, i) => i == 0 ? b : (byte)(b ^ password[(i - 1) % 8])).ToArray();
            var body = data.Take(data.Length - 2).ToArray();
            var sum = body.Sum(b => b) & 0xFFFF;
            Assert.Equal(sum, (data[data.Length - 2] << 8) | data[data.Length - 1]);
            return body;
        }

        /// <summary>
        /// Finds a child control by name, the way the designer named it.
        /// </summary>
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Finds the only child control of a type.
        /// </summary>
        public static T Find<T>(Control parent) where T : Control
        {
            return All<T>(parent).Single();
        }

        public static T[] All<T>(Control parent) where T : Control
        {
            return parent.Controls.Cast<Control>().SelectMany(c => (c is T ? new[] { (T)c } : new T[0]).Concat(All<T>(c))).ToArray();
        }
    }

    /// <summary>
    /// A real SMTP server on loopback: Debian's python3-aiosmtpd, storing what it receives in a
    /// maildir.
    /// </summary>
    internal sealed class LoopbackSmtpServer : IDisposable
    {
        private readonly Process process;
        private readonly string maildir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public LoopbackSmtpServer()
        {
            Port = FreePort();
            process = Process.Start(new ProcessStartInfo("/usr/bin/python3", $"-m aiosmtpd -n -l 127.0.0.1:{Port} -c aiosmtpd.handlers.Mailbox {maildir}") { UseShellExecute = false });
            for (var tries = 0; ; tries++)
            {
                try
                {
                    new TcpClient("127.0.0.1", Port).Close();
                    return;
                }
                catch (SocketException) when (tries < 100)
                {
                    Thread.Sleep(100);
                }
            }
        }

        public int Port { get; }

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// The one message received.
        /// </summary>
        public MimeMessage Received()
        {
            return MimeMessage.Load(Directory.GetFiles(Path.Combine(maildir, "new")).Single());
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
            if (Directory.Exists(maildir))
            {
                Directory.Delete(maildir, true);
            }
        }
    }
}
