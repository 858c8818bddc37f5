// A stand-in for the Iridium SBD Direct IP gateway, which commands other machines and can't be had.
// It listens on 127.0.0.1 (port from the first argument, default 10800), reads one mobile-terminated
// message per connection, answers with an MT confirmation and prints what it received:
//   status -1 when the IMEI is not 15 digits, -3 when the payload is over 1890 bytes, otherwise 1.
// All numbers are big-endian. Runs until killed.
using System.Buffers.Binary;
using System.Net;
using System.Net.Sockets;
using System.Text;

var port = args.Length > 0 ? int.Parse(args[0]) : 10800;
var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine($"SBD Direct IP stand-in listening on 127.0.0.1:{port}");
var autoId = 0;

while (true)
{
    using var client = listener.AcceptTcpClient();
    try
    {
        var stream = client.GetStream();
        var header = new byte[3];
        stream.ReadExactly(header);
        var body = new byte[BinaryPrimitives.ReadUInt16BigEndian(header.AsSpan(1))];
        stream.ReadExactly(body);

        var clientId = new byte[4];
        var imei = new byte[15];
        byte[]? payload = null;
        for (var i = 0; i + 3 <= body.Length;)
        {
            var iei = body[i];
            var length = BinaryPrimitives.ReadUInt16BigEndian(body.AsSpan(i + 1));
            var content = body.AsSpan(i + 3, Math.Min(length, body.Length - i - 3));
            if (iei == 0x41 && content.Length >= 19)
            {
                content[..4].CopyTo(clientId);
                content[4..19].CopyTo(imei);
            }
            else if (iei == 0x42)
            {
                payload = content.ToArray();
            }

            i += 3 + length;
        }

        var imeiText = Encoding.ASCII.GetString(imei).TrimEnd('\0');
        short status = imeiText.Length != 15 || !imeiText.All(char.IsAsciiDigit) ? (short)-1
            : payload == null ? (short)-4
            : payload.Length > 1890 ? (short)-3
            : (short)1;

        var answer = new byte[3 + 3 + 25];
        answer[0] = 1;
        BinaryPrimitives.WriteUInt16BigEndian(answer.AsSpan(1), 28);
        answer[3] = 0x44;
        BinaryPrimitives.WriteUInt16BigEndian(answer.AsSpan(4), 25);
        clientId.CopyTo(answer, 6);
        imei.CopyTo(answer, 10);
        BinaryPrimitives.WriteInt32BigEndian(answer.AsSpan(25), ++autoId);
        BinaryPrimitives.WriteInt16BigEndian(answer.AsSpan(29), status);
        stream.Write(answer);

        Console.WriteLine($"IMEI {imeiText} status {status} payload {Convert.ToHexString(payload ?? [])}");
    }
    catch (Exception ex) when (ex is IOException or ArgumentOutOfRangeException)
    {
        Console.WriteLine($"Bad message: {ex.Message}");
    }
}
