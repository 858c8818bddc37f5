using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Ixretec.RemoteUpdate
{
	/// <summary>
	/// A remote update, as the bytes sent to the modem.
	/// <para>
	/// Layout: byte 0 is the version (0, 1, 2 or 3), then the version's body, then a checksum: the
	/// sum of all bytes before it as an unsigned 16-bit number, big-endian. After that every byte
	/// but byte 0 is scrambled with the password: byte i XOR Password[(i - 1) % 8].
	/// </para>
	/// <para>
	/// Values are big-endian: bool 1 byte (0/1); byte 1; ushort 2; an enum 1 byte; a TimeSpan 4
	/// bytes of whole seconds; a date and time 4 bytes of seconds since 1970-01-01 UTC; a time of
	/// day 4 bytes of seconds since midnight; a nullable value 1 byte (0 = null, 1 = a value) and
	/// then the value; a string 1 length byte then ASCII; bytes 1 length byte then the bytes.
	/// </para>
	/// </summary>
	public abstract class UpdateRequest
	{
		protected static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

		protected UpdateRequest()
		{
			Password = Settings.DefaultPassword;
		}

		/// <summary>
		/// The 8 ASCII characters that scramble the update.
		/// </summary>
		public string Password { get; set; }

		/// <summary>
		/// The version written in byte 0.
		/// </summary>
		protected abstract byte Version { get; }

		/// <summary>
		/// Drops every included setting.
		/// </summary>
		public abstract void ResetValues();

		/// <summary>
		/// Writes the version's body.
		/// </summary>
		protected abstract void WriteBody(List<byte> data);

		/// <summary>
		/// Returns the update's bytes: version, body and checksum, scrambled with the password.
		/// </summary>
		public byte[] GetUpdate()
		{
			var data = new List<byte> { Version };
			WriteBody(data);
			WriteUInt16(data, (ushort)data.Sum(x => x));
			var password = Encoding.ASCII.GetBytes(Password);
			for (var i = 1; i < data.Count; i++)
			{
				data[i] ^= password[(i - 1) % 8];
			}
			return data.ToArray();
		}

		protected static void WriteBoolean(IList<byte> data, bool value)
		{
			data.Add(value ? (byte)1 : (byte)0);
		}

		protected static void WriteUInt16(IList<byte> data, ushort value)
		{
			data.Add((byte)(value >> 8));
			data.Add((byte)value);
		}

		protected static void WriteUInt32(IList<byte> data, uint value)
		{
			WriteUInt16(data, (ushort)(value >> 16));
			WriteUInt16(data, (ushort)value);
		}

		/// <summary>
		/// Writes minutes, which may be fractional, as 4 bytes of whole seconds.
		/// </summary>
		protected static void WriteMinutes(IList<byte> data, double minutes)
		{
			WriteUInt32(data, (uint)Math.Round(minutes * 60));
		}

		protected static void WriteEnum(IList<byte> data, Enum value)
		{
			data.Add((byte)Convert.ToInt32(value));
		}

		protected static void WriteSeconds(IList<byte> data, TimeSpan value)
		{
			WriteUInt32(data, (uint)value.TotalSeconds);
		}

		protected static void WriteTime(IList<byte> data, DateTime value)
		{
			WriteUInt32(data, (uint)(value - Epoch).TotalSeconds);
		}

		protected static void WriteTimeOfDay(IList<byte> data, DateTime value)
		{
			WriteUInt32(data, (uint)value.TimeOfDay.TotalSeconds);
		}

		protected static void WriteString(IList<byte> data, string value)
		{
			WriteBytes(data, Encoding.ASCII.GetBytes(value));
		}

		protected static void WriteBytes(IList<byte> data, IEnumerable<byte> value)
		{
			var bytes = value.ToList();
			data.Add((byte)bytes.Count);
			foreach (var b in bytes)
			{
				data.Add(b);
			}
		}
	}
}
