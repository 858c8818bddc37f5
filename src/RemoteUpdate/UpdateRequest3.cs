/*
 * Builds version 3 updates as an ordered list of tagged items instead of fixed flags, and reads an
 * item's data back. Each static Create method fills a new byte list through the inherited writers
 * and wraps it, with its tag, in an UpdateRequest3Item. The caller adds items to Items, and
 * WriteBody writes them in list order, each with a tag and length header. The matching Parse
 * method walks the same bytes with a new private Reader, reading the fields in the order Create
 * wrote them. ResetValues empties Items, and IsForShoutGsm110To111 changes only the width of the
 * length field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Ixretec.RemoteUpdate
{
	/// <summary>
	/// A version 3 update: a list of tagged items, for the 9602, A3LA and SHOUT models.
	/// <para>
	/// Body: the items in list order, each as [tag, 1 byte][data length, 2 bytes][data]; the length
	/// is 1 byte when IsForShoutGsm110To111 is set, as that firmware reads the older, shorter item
	/// header. Values are written as <see cref="UpdateRequest"/> describes; besides those,
	/// coordinates are 1 count byte then the latitude and longitude of each as signed 32-bit
	/// millionths of a degree, and a list of strings is 1 count byte then [index byte][string] for
	/// each entry.
	/// </para>
	/// <para>
	/// Every item has a static Create&lt;Tag&gt; method, whose parameters are the item's fields in
	/// order, and a Parse&lt;Tag&gt;Data method, which gives the same values back.
	/// UpdateRequest3ItemInfo and UpdateRequest3Wrapper find them by these names.
	/// </para>
	/// </summary>
	public class UpdateRequest3 : UpdateRequest
	{
		/// <summary>
		/// Items is created here and is only cleared afterwards, so it is never null. The private
		/// setter stops the list itself from being replaced.
		/// </summary>
		public UpdateRequest3()
		{
			Items = new List<UpdateRequest3Item>();
		}

		/// <summary>
		/// List order is wire order. WriteBody neither sorts nor removes duplicates, so two items
		/// with the same tag are both sent, in the order they were added.
		/// </summary>
		public IList<UpdateRequest3Item> Items { get; private set; }

		/// <summary>
		/// Writes the item length in 1 byte instead of 2.
		/// </summary>
		public bool IsForShoutGsm110To111 { get; set; }

		protected override byte Version
		{
			get { return 3; }
		}

		/// <summary>
		/// Empties Items but keeps IsForShoutGsm110To111, so a request reused after a reset keeps
		/// its header width.
		/// </summary>
		public override void ResetValues()
		{
			Items.Clear();
		}

		/// <summary>
		/// Example: a CreateMapPin(1234) item writes its tag byte, the length 2 in two bytes (one
		/// byte in the short mode), then 04 D2. An empty Items list gives an empty body, since
		/// nothing else is written.
		/// </summary>
		protected override void WriteBody(List<byte> data)
		{
			foreach (var item in Items)
			{
				// The tag enum is cast to byte, so every UpdateRequest3Tag value must lie in 0 to
				// 255 to arrive intact.
				data.Add((byte)item.Tag);
				if (IsForShoutGsm110To111)
				{
					// The cast keeps only the low 8 bits, so in this mode an item's data must stay
					// under 256 bytes for the length to match. For example, 300 bytes of data
					// would be announced as 44.
					data.Add((byte)item.Data.Count);
				}
				else
				{
					// A two-byte length allows up to 65535 bytes of data; the ushort cast likewise
					// keeps only the low 16 bits.
					WriteUInt16(data, (ushort)item.Data.Count);
				}
				// The data follows its header directly, with no separator between items, so a
				// reader finds the next tag only by skipping the stated length.
				data.AddRange(item.Data);
			}
		}

		/// <summary>
		/// Writes the time of day, then the link enum. ParseAddCallOutTimesToScheduleData returns
		/// the time on DateTime's first day, so compare the result by TimeOfDay rather than as a
		/// full DateTime.
		/// </summary>
		public static UpdateRequest3Item CreateAddCallOutTimesToSchedule(DateTime time, UpdateRequest3AddCallOutScheduleLink link)
		{
			var data = new List<byte>();
			WriteTimeOfDay(data, time);
			WriteEnum(data, link);
			return new UpdateRequest3Item(UpdateRequest3Tag.AddCallOutTimesToSchedule, data);
		}

		/// <summary>
		/// Reads the time first, then the link byte, matching the write order. The cast to the enum
		/// accepts any byte, including one that no member names.
		/// </summary>
		public static void ParseAddCallOutTimesToScheduleData(IList<byte> data, out DateTime time, out UpdateRequest3AddCallOutScheduleLink link)
		{
			var reader = new Reader(data);
			time = reader.ReadTimeOfDay();
			link = (UpdateRequest3AddCallOutScheduleLink)reader.ReadByte();
		}

		/// <summary>
		/// The layout is the name as a count byte and ASCII bytes, the options enum read back as
		/// one byte, the profile byte, then the coordinate list. For example, a three-point fence
		/// gives coordinate count 3 followed by 24 coordinate bytes.
		/// </summary>
		public static UpdateRequest3Item CreateAddGeofence(string name, UpdateRequest3GeofenceOptions options, byte profile, IEnumerable<Coordinate> coordinates)
		{
			var data = new List<byte>();
			WriteString(data, name);
			WriteEnum(data, options);
			data.Add(profile);
			WriteCoordinates(data, coordinates);
			return new UpdateRequest3Item(UpdateRequest3Tag.AddGeofence, data);
		}

		/// <summary>
		/// The reads mirror CreateAddGeofence field by field. Reading the options before the name
		/// would shift every later value.
		/// </summary>
		public static void ParseAddGeofenceData(IList<byte> data, out string name, out UpdateRequest3GeofenceOptions options, out byte profile, out List<Coordinate> coordinates)
		{
			var reader = new Reader(data);
			name = reader.ReadString();
			options = (UpdateRequest3GeofenceOptions)reader.ReadByte();
			profile = reader.ReadByte();
			coordinates = reader.ReadCoordinates();
		}

		/// <summary>
		/// Writes the code byte, the index through WriteUInt16, then two counted strings. The label
		/// comes before the text, and ParseAddCannedMessageData reads them in that order.
		/// </summary>
		public static UpdateRequest3Item CreateAddCannedMessage(byte code, ushort index, string label, string text)
		{
			var data = new List<byte>();
			data.Add(code);
			WriteUInt16(data, index);
			WriteString(data, label);
			WriteString(data, text);
			return new UpdateRequest3Item(UpdateRequest3Tag.AddCannedMessage, data);
		}

		public static void ParseAddCannedMessageData(IList<byte> data, out byte code, out ushort index, out string label, out string text)
		{
			var reader = new Reader(data);
			code = reader.ReadByte();
			index = reader.ReadUInt16();
			label = reader.ReadString();
			text = reader.ReadString();
		}

		/// <summary>
		/// WriteStrings sorts the fields by key, so the bytes do not depend on the dictionary's
		/// enumeration order. For example, {2: "b", 0: "a"} writes count 2, then 0 with "a", then 2
		/// with "b".
		/// </summary>
		public static UpdateRequest3Item CreateAddContact(ushort code, IDictionary<int, string> fields)
		{
			var data = new List<byte>();
			WriteUInt16(data, code);
			WriteStrings(data, fields);
			return new UpdateRequest3Item(UpdateRequest3Tag.AddContact, data);
		}

		/// <summary>
		/// The returned dictionary is keyed by the index bytes read. A key above 255 given to
		/// CreateAddContact therefore comes back as its low 8 bits.
		/// </summary>
		public static void ParseAddContactData(IList<byte> data, out ushort code, out Dictionary<int, string> fields)
		{
			var reader = new Reader(data);
			code = reader.ReadUInt16();
			fields = reader.ReadStrings();
		}

		/// <summary>
		/// Durations are written as seconds in four bytes, and ReadSeconds rebuilds a TimeSpan from
		/// that whole count. For example, a 90-second span comes back as 00:01:30.
		/// </summary>
		public static UpdateRequest3Item CreateAwakeTimeBetweenReports(TimeSpan duration)
		{
			var data = new List<byte>();
			WriteSeconds(data, duration);
			return new UpdateRequest3Item(UpdateRequest3Tag.AwakeTimeBetweenReports, data);
		}

		public static void ParseAwakeTimeBetweenReportsData(IList<byte> data, out TimeSpan duration)
		{
			var reader = new Reader(data);
			duration = reader.ReadSeconds();
		}

		/// <summary>
		/// Same single-duration layout as CreateAwakeTimeBetweenReports; only the tag differs.
		/// </summary>
		public static UpdateRequest3Item CreateAwakeTimeToKeepTrying(TimeSpan duration)
		{
			var data = new List<byte>();
			WriteSeconds(data, duration);
			return new UpdateRequest3Item(UpdateRequest3Tag.AwakeTimeToKeepTrying, data);
		}

		public static void ParseAwakeTimeToKeepTryingData(IList<byte> data, out TimeSpan duration)
		{
			var reader = new Reader(data);
			duration = reader.ReadSeconds();
		}

		/// <summary>
		/// A single boolean byte. The reader treats any non-zero byte as true.
		/// </summary>
		public static UpdateRequest3Item CreateBlockInvalidGpsReports(bool value)
		{
			var data = new List<byte>();
			WriteBoolean(data, value);
			return new UpdateRequest3Item(UpdateRequest3Tag.BlockInvalidGpsReports, data);
		}

		public static void ParseBlockInvalidGpsReportsData(IList<byte> data, out bool value)
		{
			var reader = new Reader(data);
			value = reader.ReadBoolean();
		}

		/// <summary>
		/// Three booleans in normal, test, emergency order, one byte each as the reader expects.
		/// </summary>
		public static UpdateRequest3Item CreateBlockInvalidGpsReportsPerMode(bool inNormalMode, bool inTestMode, bool inEmergencyMode)
		{
			var data = new List<byte>();
			WriteBoolean(data, inNormalMode);
			WriteBoolean(data, inTestMode);
			WriteBoolean(data, inEmergencyMode);
			return new UpdateRequest3Item(UpdateRequest3Tag.BlockInvalidGpsReportsPerMode, data);
		}

		public static void ParseBlockInvalidGpsReportsPerModeData(IList<byte> data, out bool inNormalMode, out bool inTestMode, out bool inEmergencyMode)
		{
			var reader = new Reader(data);
			inNormalMode = reader.ReadBoolean();
			inTestMode = reader.ReadBoolean();
			inEmergencyMode = reader.ReadBoolean();
		}

		/// <summary>
		/// The enable flag, one byte for the skip count, then the buffer count in two bytes: four
		/// bytes in all.
		/// </summary>
		public static UpdateRequest3Item CreateBufferAndSendMissedReports(bool enable, byte maxToSkipBetweenBuffering, ushort maxBufferCount)
		{
			var data = new List<byte>();
			WriteBoolean(data, enable);
			data.Add(maxToSkipBetweenBuffering);
			WriteUInt16(data, maxBufferCount);
			return new UpdateRequest3Item(UpdateRequest3Tag.BufferAndSendMissedReports, data);
		}

		public static void ParseBufferAndSendMissedReportsData(IList<byte> data, out bool enable, out byte maxToSkipBetweenBuffering, out ushort maxBufferCount)
		{
			var reader = new Reader(data);
			enable = reader.ReadBoolean();
			maxToSkipBetweenBuffering = reader.ReadByte();
			maxBufferCount = reader.ReadUInt16();
		}

		/// <summary>
		/// The enum is written through WriteEnum, and the parser reads it back from one byte, so
		/// UpdateRequest3CallableValue members must fit in a byte.
		/// </summary>
		public static UpdateRequest3Item CreateCallable(UpdateRequest3CallableValue value)
		{
			var data = new List<byte>();
			WriteEnum(data, value);
			return new UpdateRequest3Item(UpdateRequest3Tag.Callable, data);
		}

		public static void ParseCallableData(IList<byte> data, out UpdateRequest3CallableValue value)
		{
			var reader = new Reader(data);
			value = (UpdateRequest3CallableValue)reader.ReadByte();
		}

		/// <summary>
		/// Items without values carry empty data, so only the tag and a zero length are written.
		/// </summary>
		public static UpdateRequest3Item CreateClearCannedMessages()
		{
			var data = new List<byte>();
			return new UpdateRequest3Item(UpdateRequest3Tag.ClearCannedMessages, data);
		}

		/// <summary>
		/// Reads nothing, but it exists so that this item has a Parse method like every other item.
		/// </summary>
		public static void ParseClearCannedMessagesData(IList<byte> data)
		{
		}

		public static UpdateRequest3Item CreateClearContacts()
		{
			var data = new List<byte>();
			return new UpdateRequest3Item(UpdateRequest3Tag.ClearContacts, data);
		}

		public static void ParseClearContactsData(IList<byte> data)
		{
		}

		public static UpdateRequest3Item CreateClearLastRemoteUpdateTime()
		{
			var data = new List<byte>();
			return new UpdateRequest3Item(UpdateRequest3Tag.ClearLastRemoteUpdateTime, data);
		}

		public static void ParseClearLastRemoteUpdateTimeData(IList<byte> data)
		{
		}

		public static UpdateRequest3Item CreateDataCallDestination(UpdateRequest3DataCallDestinationType type, string value)
		{
			var data = new List<byte>();
			WriteEnum(data, type);
			WriteString(data, value);
			return new UpdateRequest3Item(UpdateRequest3Tag.DataCallDestination, data);
		}

		public static void ParseDataCallDestinationData(IList<byte> data, out UpdateRequest3DataCallDestinationType type, out string value)
		{
			var reader = new Reader(data);
			type = (UpdateRequest3DataCallDestinationType)reader.ReadByte();
			value = reader.ReadString();
		}

		/// <summary>
		/// One boolean byte, read back with the same non-zero-is-true rule.
		/// </summary>
		public static UpdateRequest3Item CreateDataLoggingEnabled(bool value)
		{
			var data = new List<byte>();
			WriteBoolean(data, value);
			return new UpdateRequest3Item(UpdateRequest3Tag.DataLoggingEnabled, data);
		}

		public static void ParseDataLoggingEnabledData(IList<byte> data, out bool value)
		{
			var reader = new Reader(data);
			value = reader.ReadBoolean();
		}

		/// <summary>
		/// Writes the password as a counted ASCII string, then the key. ReadBytes takes a one-byte
		/// count, so a key must be 255 bytes or fewer to be read back whole.
		/// </summary>
		public static UpdateRequest3Item CreateDecryptionKey(string cryptoOfficerPassword, IEnumerable<byte> key)
		{
			var data = new List<byte>();
			WriteString(data, cryptoOfficerPassword);
			WriteBytes(data, key);
			return new UpdateRequest3Item(UpdateRequest3Tag.DecryptionKey, data);
		}

		/// <summary>
		/// The key comes back as a new array that ReadBytes fills one byte at a time.
		/// </summary>
		public static void ParseDecryptionKeyData(IList<byte> data, out string cryptoOfficerPassword, out byte[] key)
		{
			var reader = new Reader(data);
			cryptoOfficerPassword = reader.ReadString();
			key = reader.ReadBytes();
		}

		public static UpdateRequest3Item CreateDelayFirstReport(bool value)
		{
			var data = new List<byte>();
			WriteBoolean(data, value);
			return new UpdateRequest3Item(UpdateRequest3Tag.DelayFirstReport, data);
		}

		public static void ParseDelayFirstReportData(IList<byte> data, out bool value)
		{
			var reader = new Reader(data);
			value = reader.ReadBoolean();
		}

		public static UpdateRequest3Item CreateDelayFirstReportInMotion(bool value)
		{
			var data = new List<byte>();
			WriteBoolean(data, value);
			return new UpdateRequest3Item(UpdateRequest3Tag.DelayFirstReportInMotion, data);
		}

		public static void ParseDelayFirstReportInMotionData(IList<byte> data, out bool value)
		{
			var reader = new Reader(data);
			value = reader.ReadBoolean();
		}

		/// <summary>
		/// Just the code byte, the same code that CreateAddCannedMessage writes first.
		/// </summary>
		public static UpdateRequest3Item CreateDeleteCannedMessage(byte code)
		{
			var data = new List<byte>();
			data.Add(code);
			return new UpdateRequest3Item(UpdateRequest3Tag.DeleteCannedMessage, data);
		}

		public static void ParseDeleteCannedMessageData(IList<byte> data, out byte code)
		{
			var reader = new Reader(data);
			code = reader.ReadByte();
		}

		/// <summary>
		/// The contact code in two bytes, matching the ushort code that CreateAddContact writes.
		/// </summary>
		public static UpdateRequest3Item CreateDeleteContact(ushort code)
		{
			var data = new List<byte>();
			WriteUInt16(data, code);
			return new UpdateRequest3Item(UpdateRequest3Tag.DeleteContact, data);
		}

		public static void ParseDeleteContactData(IList<byte> data, out ushort code)
		{
			var reader = new Reader(data);
			code = reader.ReadUInt16();
		}

		/// <summary>
		/// One enum, written through WriteEnum and read back as a byte.
		/// </summary>
		public static UpdateRequest3Item CreateEmergencyAcknowledgement(UpdateRequest3EmergencyAcknowledgementValue value)
		{
			var data = new List<byte>();
			WriteEnum(data, value);
			return new UpdateRequest3Item(UpdateRequest3Tag.EmergencyAcknowledgement, data);
		}

		public static void ParseEmergencyAcknowledgementData(IList<byte> data, out UpdateRequest3EmergencyAcknowledgementValue value)
		{
			var reader = new Reader(data);
			value = (UpdateRequest3EmergencyAcknowledgementValue)reader.ReadByte();
		}

		public static UpdateRequest3Item CreateEmergencyAwakeTimeBetweenReports(TimeSpan duration)
		{
			var data = new List<byte>();
			WriteSeconds(data, duration);
			return new UpdateRequest3Item(UpdateRequest3Tag.EmergencyAwakeTimeBetweenReports, data);
		}

		public static void ParseEmergencyAwakeTimeBetweenReportsData(IList<byte> data, out TimeSpan duration)
		{
			var reader = new Reader(data);
			duration = reader.ReadSeconds();
		}

		public static UpdateRequest3Item CreateEmergencyAwakeTimeToKeepTrying(TimeSpan duration)
		{
			var data = new List<byte>();
			WriteSeconds(data, duration);
			return new UpdateRequest3Item(UpdateRequest3Tag.EmergencyAwakeTimeToKeepTrying, data);
		}

		public static void ParseEmergencyAwakeTimeToKeepTryingData(IList<byte> data, out TimeSpan duration)
		{
			var reader = new Reader(data);
			duration = reader.ReadSeconds();
		}

		public static UpdateRequest3Item CreateEmergencyCallable(UpdateRequest3CallableValue value)
		{
			var data = new List<byte>();
			WriteEnum(data, value);
			return new UpdateRequest3Item(UpdateRequest3Tag.EmergencyCallable, data);
		}

		public static void ParseEmergencyCallableData(IList<byte> data, out UpdateRequest3CallableValue value)
		{
			var reader = new Reader(data);
			value = (UpdateRequest3CallableValue)reader.ReadByte();
		}

		public static UpdateRequest3Item CreateEmergencyEnabled(bool value)
		{
			var data = new List<byte>();
			WriteBoolean(data, value);
			return new UpdateRequest3Item(UpdateRequest3Tag.EmergencyEnabled, data);
		}

		public static void ParseEmergencyEnabledData(IList<byte> data, out bool value)
		{
			var reader = new Reader(data);
			value = reader.ReadBoolean();
		}

		/// <summary>
		/// A raw count byte, 0 to 255, with no scaling.
		/// </summary>
		public static UpdateRequest3Item CreateEmergencyMailboxChecksBetweenReportCycles(byte value)
		{
			var data = new List<byte>();
			data.Add(value);
			return new UpdateRequest3Item(UpdateRequest3Tag.EmergencyMailboxChecksBetweenReportCycles, data);
		}

		public static void ParseEmergencyMailboxChecksBetweenReportCyclesData(IList<byte> data, out byte value)
		{
			var reader = new Reader(data);
			value = reader.ReadByte();
		}

		public static UpdateRequest3Item CreateEmergencyMotionSensorWait(TimeSpan duration)
		{
			var data = new List<byte>();
			WriteSeconds(data, duration);
			return new UpdateRequest3Item(UpdateRequest3Tag.EmergencyMotionSensorWait, data);
		}

		public static void ParseEmergencyMotionSensorWaitData(IList<byte> data, out TimeSpan duration)
		{
			var reader = new Reader(data);
			duration = reader.ReadSeconds();
		}

		public static UpdateRequest3Item CreateEmergencyReportFlood(byte value)
		{
			var data = new List<byte>();
			data.Add(value);
			return new UpdateRequest3Item(UpdateRequest3Tag.EmergencyReportFlood, data);
		}

		public static void ParseEmergencyReportFloodData(IList<byte> data, out byte value)
		{
			var reader = new Reader(data);
			value = reader.ReadByte();
		}

		/// <summary>
		/// Same layout as CreateSamePlaceSkipReports and CreateTestSamePlaceSkipReports; only the
		/// tag tells the three modes apart.
		/// </summary>
		public static UpdateRequest3Item CreateEmergencySamePlaceSkipReports(UpdateRequest3SamePlaceSkipReportsMode mode, ushort radius, ushort cyclesBeforeSkipping, ushort cyclesToSkip)
		{
			var data = new List<byte>();
			WriteEnum(data, mode);
			WriteUInt16(data, radius);
			WriteUInt16(data, cyclesBeforeSkipping);
			WriteUInt16(data, cyclesToSkip);
			return new UpdateRequest3Item(UpdateRequest3Tag.EmergencySamePlaceSkipReports, data);
		}

		public static void ParseEmergencySamePlaceSkipReportsData(IList<byte> data, out UpdateRequest3SamePlaceSkipReportsMode mode, out ushort radius, out ushort cyclesBeforeSkipping, out ushort cyclesToSkip)
		{
			var reader = new Reader(data);
			mode = (UpdateRequest3SamePlaceSkipReportsMode)reader.ReadByte();
			radius = reader.ReadUInt16();
			cyclesBeforeSkipping = reader.ReadUInt16();
			cyclesToSkip = reader.ReadUInt16();
		}

		public static UpdateRequest3Item CreateEmergencyTimeBetweenReports(TimeSpan duration)
		{
			var data = new List<byte>();
			WriteSeconds(data, duration);
			return new UpdateRequest3Item(UpdateRequest3Tag.EmergencyTimeBetweenReports, data);
		}

		public static void ParseEmergencyTimeBetweenReportsData(IList<byte> data, out TimeSpan duration)
		{
			var reader = new Reader(data);
			duration = reader.ReadSeconds();
		}

		public static UpdateRequest3Item CreateEmergencyTimeToKeepTrying(TimeSpan duration)
		{
			var data = new List<byte>();
			WriteSeconds(data, duration);
			return new UpdateRequest3Item(UpdateRequest3Tag.EmergencyTimeToKeepTrying, data);
		}

		public static void ParseEmergencyTimeToKeepTryingData(IList<byte> data, out TimeSpan duration)
		{
			var reader = new Reader(data);
			duration = reader.ReadSeconds();
		}

		/// <summary>
		/// Laid out exactly like CreateDecryptionKey, password first and then the counted key; only
		/// the tag differs.
		/// </summary>
		public static UpdateRequest3Item CreateEncryptionKey(string cryptoOfficerPassword, IEnumerable<byte> key)
		{
			var data = new List<byte>();
			WriteString(data, cryptoOfficerPassword);
			WriteBytes(data, key);
			return new UpdateRequest3Item(UpdateRequest3Tag.EncryptionKey, data);
		}

		public static void ParseEncryptionKeyData(IList<byte> data, out string cryptoOfficerPassword, out byte[] key)
		{
			var reader = new Reader(data);
			cryptoOfficerPassword = reader.ReadString();
			key = reader.ReadBytes();
		}

		/// <summary>
		/// One profile number byte. CreateTrackingProfileHeader has the same layout under another
		/// tag.
		/// </summary>
		public static UpdateRequest3Item CreateGeneralProfileHeader(byte profileNumber)
		{
			var data = new List<byte>();
			data.Add(profileNumber);
			return new UpdateRequest3Item(UpdateRequest3Tag.GeneralProfileHeader, data);
		}

		public static void ParseGeneralProfileHeaderData(IList<byte> data, out byte profileNumber)
		{
			var reader = new Reader(data);
			profileNumber = reader.ReadByte();
		}

		/// <summary>
		/// Two durations, search duration first and frequency second, each as four-byte seconds, so
		/// this item's data is 8 bytes.
		/// </summary>
		public static UpdateRequest3Item CreateGeofenceCheckFrequency(TimeSpan searchDuration, TimeSpan frequency)
		{
			var data = new List<byte>();
			WriteSeconds(data, searchDuration);
			WriteSeconds(data, frequency);
			return new UpdateRequest3Item(UpdateRequest3Tag.GeofenceCheckFrequency, data);
		}

		public static void ParseGeofenceCheckFrequencyData(IList<byte> data, out TimeSpan searchDuration, out TimeSpan frequency)
		{
			var reader = new Reader(data);
			searchDuration = reader.ReadSeconds();
			frequency = reader.ReadSeconds();
		}

		/// <summary>
		/// The send method enum in one byte; ParseGsmSendMethodData casts it back without checking
		/// that it names a member.
		/// </summary>
		public static UpdateRequest3Item CreateGsmSendMethod(UpdateRequest3GsmSendMethodValue value)
		{
			var data = new List<byte>();
			WriteEnum(data, value);
			return new UpdateRequest3Item(UpdateRequest3Tag.GsmSendMethod, data);
		}

		public static void ParseGsmSendMethodData(IList<byte> data, out UpdateRequest3GsmSendMethodValue value)
		{
			var reader = new Reader(data);
			value = (UpdateRequest3GsmSendMethodValue)reader.ReadByte();
		}

		public static UpdateRequest3Item CreateGsmTcpConnectionType(UpdateRequest3GsmTcpConnectionTypeValue value)
		{
			var data = new List<byte>();
			WriteEnum(data, value);
			return new UpdateRequest3Item(UpdateRequest3Tag.GsmTcpConnectionType, data);
		}

		public static void ParseGsmTcpConnectionTypeData(IList<byte> data, out UpdateRequest3GsmTcpConnectionTypeValue value)
		{
			var reader = new Reader(data);
			value = (UpdateRequest3GsmTcpConnectionTypeValue)reader.ReadByte();
		}

		/// <summary>
		/// The address is sent as a counted ASCII string, not as binary octets, followed by the
		/// port in two bytes. For example, a 9-character address and port 5000 give count 9, nine
		/// ASCII bytes, then 13 88.
		/// </summary>
		public static UpdateRequest3Item CreateGsmTcpDestination(string ipAddress, ushort port)
		{
			var data = new List<byte>();
			WriteString(data, ipAddress);
			WriteUInt16(data, port);
			return new UpdateRequest3Item(UpdateRequest3Tag.GsmTcpDestination, data);
		}

		public static void ParseGsmTcpDestinationData(IList<byte> data, out string ipAddress, out ushort port)
		{
			var reader = new Reader(data);
			ipAddress = reader.ReadString();
			port = reader.ReadUInt16();
		}

		/// <summary>
		/// Inactivity first, then closing, each as four-byte seconds.
		/// </summary>
		public static UpdateRequest3Item CreateGsmTcpTimeouts(TimeSpan inactivity, TimeSpan closing)
		{
			var data = new List<byte>();
			WriteSeconds(data, inactivity);
			WriteSeconds(data, closing);
			return new UpdateRequest3Item(UpdateRequest3Tag.GsmTcpTimeouts, data);
		}

		public static void ParseGsmTcpTimeoutsData(IList<byte> data, out TimeSpan inactivity, out TimeSpan closing)
		{
			var reader = new Reader(data);
			inactivity = reader.ReadSeconds();
			closing = reader.ReadSeconds();
		}

		public static UpdateRequest3Item CreateIgnoreTestAndEmergencySwitches(bool value)
		{
			var data = new List<byte>();
			WriteBoolean(data, value);
			return new UpdateRequest3Item(UpdateRequest3Tag.IgnoreTestAndEmergencySwitches, data);
		}

		public static void ParseIgnoreTestAndEmergencySwitchesData(IList<byte> data, out bool value)
		{
			var reader = new Reader(data);
			value = reader.ReadBoolean();
		}

		public static UpdateRequest3Item CreateIncludeGpsInMessages(bool value)
		{
			var data = new List<byte>();
			WriteBoolean(data, value);
			return new UpdateRequest3Item(UpdateRequest3Tag.IncludeGpsInMessages, data);
		}

		public static void ParseIncludeGpsInMessagesData(IList<byte> data, out bool value)
		{
			var reader = new Reader(data);
			value = reader.ReadBoolean();
		}

		/// <summary>
		/// The pin number, the type enum and the options enum, one byte each as the parser reads
		/// them.
		/// </summary>
		public static UpdateRequest3Item CreateInputPin(byte number, UpdateRequest3InputPinType type, UpdateRequest3InputPinOptions options)
		{
			var data = new List<byte>();
			data.Add(number);
			WriteEnum(data, type);
			WriteEnum(data, options);
			return new UpdateRequest3Item(UpdateRequest3Tag.InputPin, data);
		}

		public static void ParseInputPinData(IList<byte> data, out byte number, out UpdateRequest3InputPinType type, out UpdateRequest3InputPinOptions options)
		{
			var reader = new Reader(data);
			number = reader.ReadByte();
			type = (UpdateRequest3InputPinType)reader.ReadByte();
			options = (UpdateRequest3InputPinOptions)reader.ReadByte();
		}

		/// <summary>
		/// Allowed links first, then the primary link, each as one enum byte.
		/// </summary>
		public static UpdateRequest3Item CreateLinks(UpdateRequest3LinksAllowedLinks allowed, UpdateRequest3LinksPrimaryLink primary)
		{
			var data = new List<byte>();
			WriteEnum(data, allowed);
			WriteEnum(data, primary);
			return new UpdateRequest3Item(UpdateRequest3Tag.Links, data);
		}

		public static void ParseLinksData(IList<byte> data, out UpdateRequest3LinksAllowedLinks allowed, out UpdateRequest3LinksPrimaryLink primary)
		{
			var reader = new Reader(data);
			allowed = (UpdateRequest3LinksAllowedLinks)reader.ReadByte();
			primary = (UpdateRequest3LinksPrimaryLink)reader.ReadByte();
		}

		public static UpdateRequest3Item CreateLinkSwitchTime(TimeSpan duration)
		{
			var data = new List<byte>();
			WriteSeconds(data, duration);
			return new UpdateRequest3Item(UpdateRequest3Tag.LinkSwitchTime, data);
		}

		public static void ParseLinkSwitchTimeData(IList<byte> data, out TimeSpan duration)
		{
			var reader = new Reader(data);
			duration = reader.ReadSeconds();
		}

		/// <summary>
		/// A presence flag comes first. Null writes the single byte 0, while a value adds two more
		/// bytes, so 1234 gives 01 04 D2.
		/// </summary>
		public static UpdateRequest3Item CreateLockPin(ushort? pin)
		{
			var data = new List<byte>();
			WriteBoolean(data, pin.HasValue);
			if (pin.HasValue)
			{
				WriteUInt16(data, pin.Value);
			}
			return new UpdateRequest3Item(UpdateRequest3Tag.LockPin, data);
		}

		/// <summary>
		/// When the flag byte is zero, the pin is null and no further byte is read.
		/// </summary>
		public static void ParseLockPinData(IList<byte> data, out ushort? pin)
		{
			var reader = new Reader(data);
			pin = reader.ReadBoolean() ? reader.ReadUInt16() : (ushort?)null;
		}

		public static UpdateRequest3Item CreateMailboxCheckRate(TimeSpan frequency)
		{
			var data = new List<byte>();
			WriteSeconds(data, frequency);
			return new UpdateRequest3Item(UpdateRequest3Tag.MailboxCheckRate, data);
		}

		public static void ParseMailboxCheckRateData(IList<byte> data, out TimeSpan frequency)
		{
			var reader = new Reader(data);
			frequency = reader.ReadSeconds();
		}

		/// <summary>
		/// A raw count byte; the emergency variant above uses the same layout.
		/// </summary>
		public static UpdateRequest3Item CreateMailboxChecksBetweenReportCycles(byte value)
		{
			var data = new List<byte>();
			data.Add(value);
			return new UpdateRequest3Item(UpdateRequest3Tag.MailboxChecksBetweenReportCycles, data);
		}

		public static void ParseMailboxChecksBetweenReportCyclesData(IList<byte> data, out byte value)
		{
			var reader = new Reader(data);
			value = reader.ReadByte();
		}

		/// <summary>
		/// The enable flag, the countdown in four-byte seconds, then the flags enum in one byte:
		/// six bytes in all.
		/// </summary>
		public static UpdateRequest3Item CreateManDown(bool enable, TimeSpan countdownDuration, UpdateRequest3ManDownFlags flags)
		{
			var data = new List<byte>();
			WriteBoolean(data, enable);
			WriteSeconds(data, countdownDuration);
			WriteEnum(data, flags);
			return new UpdateRequest3Item(UpdateRequest3Tag.ManDown, data);
		}

		public static void ParseManDownData(IList<byte> data, out bool enable, out TimeSpan countdownDuration, out UpdateRequest3ManDownFlags flags)
		{
			var reader = new Reader(data);
			enable = reader.ReadBoolean();
			countdownDuration = reader.ReadSeconds();
			flags = (UpdateRequest3ManDownFlags)reader.ReadByte();
		}

		public static UpdateRequest3Item CreateManDownTimeDown(TimeSpan duration)
		{
			var data = new List<byte>();
			WriteSeconds(data, duration);
			return new UpdateRequest3Item(UpdateRequest3Tag.ManDownTimeDown, data);
		}

		public static void ParseManDownTimeDownData(IList<byte> data, out TimeSpan duration)
		{
			var reader = new Reader(data);
			duration = reader.ReadSeconds();
		}

		/// <summary>
		/// Unlike CreateLockPin, the pin here is required, so the data is always the two value
		/// bytes with no presence flag.
		/// </summary>
		public static UpdateRequest3Item CreateMapPin(ushort pin)
		{
			var data = new List<byte>();
			WriteUInt16(data, pin);
			return new UpdateRequest3Item(UpdateRequest3Tag.MapPin, data);
		}

		public static void ParseMapPinData(IList<byte> data, out ushort pin)
		{
			var reader = new Reader(data);
			pin = reader.ReadUInt16();
		}

		/// <summary>
		/// The identifier is always written. Each of the three new values is preceded by a presence
		/// flag and is written only when given. For example, only a new profile 5 gives the
		/// identifier, then 0, 0, 1, 5.
		/// </summary>
		public static UpdateRequest3Item CreateModifyGeofence(string identifier, string newIdentifier, UpdateRequest3GeofenceOptions? newOptions, byte? newProfile)
		{
			var data = new List<byte>();
			WriteString(data, identifier);
			WriteBoolean(data, newIdentifier != null);
			if (newIdentifier != null)
			{
				WriteString(data, newIdentifier);
			}
			WriteBoolean(data, newOptions.HasValue);
			if (newOptions.HasValue)
			{
				WriteEnum(data, newOptions.Value);
			}
			WriteBoolean(data, newProfile.HasValue);
			if (newProfile.HasValue)
			{
				data.Add(newProfile.Value);
			}
			return new UpdateRequest3Item(UpdateRequest3Tag.ModifyGeofence, data);
		}

		/// <summary>
		/// Each conditional reads its flag before its value, so these four statements must stay in
		/// this order.
		/// </summary>
		public static void ParseModifyGeofenceData(IList<byte> data, out string identifier, out string newIdentifier, out UpdateRequest3GeofenceOptions? newOptions, out byte? newProfile)
		{
			var reader = new Reader(data);
			identifier = reader.ReadString();
			newIdentifier = reader.ReadBoolean() ? reader.ReadString() : null;
			// Casting null gives both branches the nullable type, so an absent option comes back
			// as null rather than as a default enum value.
			newOptions = reader.ReadBoolean() ? (UpdateRequest3GeofenceOptions)reader.ReadByte() : (UpdateRequest3GeofenceOptions?)null;
			newProfile = reader.ReadBoolean() ? reader.ReadByte() : (byte?)null;
		}

		public static UpdateRequest3Item CreateMotionSensorAwakes(bool value)
		{
			var data = new List<byte>();
			WriteBoolean(data, value);
			return new UpdateRequest3Item(UpdateRequest3Tag.MotionSensorAwakes, data);
		}

		public static void ParseMotionSensorAwakesData(IList<byte> data, out bool value)
		{
			var reader = new Reader(data);
			value = reader.ReadBoolean();
		}

		public static UpdateRequest3Item CreateMotionSensorAwakesPerMode(bool inNormalMode, bool inTestMode, bool inEmergencyMode)
		{
			var data = new List<byte>();
			WriteBoolean(data, inNormalMode);
			WriteBoolean(data, inTestMode);
			WriteBoolean(data, inEmergencyMode);
			return new UpdateRequest3Item(UpdateRequest3Tag.MotionSensorAwakesPerMode, data);
		}

		public static void ParseMotionSensorAwakesPerModeData(IList<byte> data, out bool inNormalMode, out bool inTestMode, out bool inEmergencyMode)
		{
			var reader = new Reader(data);
			inNormalMode = reader.ReadBoolean();
			inTestMode = reader.ReadBoolean();
			inEmergencyMode = reader.ReadBoolean();
		}

		/// <summary>
		/// Window count first, then sensitivity, both raw bytes.
		/// </summary>
		public static UpdateRequest3Item CreateMotionSensorBegin(byte windowCount, byte sensitivity)
		{
			var data = new List<byte>();
			data.Add(windowCount);
			data.Add(sensitivity);
			return new UpdateRequest3Item(UpdateRequest3Tag.MotionSensorBegin, data);
		}

		public static void ParseMotionSensorBeginData(IList<byte> data, out byte windowCount, out byte sensitivity)
		{
			var reader = new Reader(data);
			windowCount = reader.ReadByte();
			sensitivity = reader.ReadByte();
		}

		/// <summary>
		/// The window size in four-byte seconds, then the window count and sensitivity bytes: the
		/// same two bytes as CreateMotionSensorBegin with the size put in front.
		/// </summary>
		public static UpdateRequest3Item CreateMotionSensorBeginWithWindowSize(TimeSpan windowSize, byte windowCount, byte sensitivity)
		{
			var data = new List<byte>();
			WriteSeconds(data, windowSize);
			data.Add(windowCount);
			data.Add(sensitivity);
			return new UpdateRequest3Item(UpdateRequest3Tag.MotionSensorBeginWithWindowSize, data);
		}

		public static void ParseMotionSensorBeginWithWindowSizeData(IList<byte> data, out TimeSpan windowSize, out byte windowCount, out byte sensitivity)
		{
			var reader = new Reader(data);
			windowSize = reader.ReadSeconds();
			windowCount = reader.ReadByte();
			sensitivity = reader.ReadByte();
		}

		/// <summary>
		/// Unlike the single byte in UpdateRequest2, the end setting here is a duration in seconds.
		/// </summary>
		public static UpdateRequest3Item CreateMotionSensorEnd(TimeSpan duration)
		{
			var data = new List<byte>();
			WriteSeconds(data, duration);
			return new UpdateRequest3Item(UpdateRequest3Tag.MotionSensorEnd, data);
		}

		public static void ParseMotionSensorEndData(IList<byte> data, out TimeSpan duration)
		{
			var reader = new Reader(data);
			duration = reader.ReadSeconds();
		}

		public static UpdateRequest3Item CreateMotionSensorWait(TimeSpan duration)
		{
			var data = new List<byte>();
			WriteSeconds(data, duration);
			return new UpdateRequest3Item(UpdateRequest3Tag.MotionSensorWait, data);
		}

		public static void ParseMotionSensorWaitData(IList<byte> data, out TimeSpan duration)
		{
			var reader = new Reader(data);
			duration = reader.ReadSeconds();
		}

		/// <summary>
		/// Each pin is a full boolean byte, not a bit, so the data is always 8 bytes, with pin0
		/// first.
		/// </summary>
		public static UpdateRequest3Item CreateOutputPinStates(bool pin0, bool pin1, bool pin2, bool pin3, bool pin4, bool pin5, bool pin6, bool pin7)
		{
			var data = new List<byte>();
			WriteBoolean(data, pin0);
			WriteBoolean(data, pin1);
			WriteBoolean(data, pin2);
			WriteBoolean(data, pin3);
			WriteBoolean(data, pin4);
			WriteBoolean(data, pin5);
			WriteBoolean(data, pin6);
			WriteBoolean(data, pin7);
			return new UpdateRequest3Item(UpdateRequest3Tag.OutputPinStates, data);
		}

		public static void ParseOutputPinStatesData(IList<byte> data, out bool pin0, out bool pin1, out bool pin2, out bool pin3, out bool pin4, out bool pin5, out bool pin6, out bool pin7)
		{
			var reader = new Reader(data);
			pin0 = reader.ReadBoolean();
			pin1 = reader.ReadBoolean();
			pin2 = reader.ReadBoolean();
			pin3 = reader.ReadBoolean();
			pin4 = reader.ReadBoolean();
			pin5 = reader.ReadBoolean();
			pin6 = reader.ReadBoolean();
			pin7 = reader.ReadBoolean();
		}

		/// <summary>
		/// Poll items, like the clear items, send a tag with zero-length data and have empty Parse
		/// methods.
		/// </summary>
		public static UpdateRequest3Item CreatePollAntennaStatus()
		{
			var data = new List<byte>();
			return new UpdateRequest3Item(UpdateRequest3Tag.PollAntennaStatus, data);
		}

		public static void ParsePollAntennaStatusData(IList<byte> data)
		{
		}

		public static UpdateRequest3Item CreatePollDeviceState()
		{
			var data = new List<byte>();
			return new UpdateRequest3Item(UpdateRequest3Tag.PollDeviceState, data);
		}

		public static void ParsePollDeviceStateData(IList<byte> data)
		{
		}

		public static UpdateRequest3Item CreatePollEmergencyActivationSource()
		{
			var data = new List<byte>();
			return new UpdateRequest3Item(UpdateRequest3Tag.PollEmergencyActivationSource, data);
		}

		public static void ParsePollEmergencyActivationSourceData(IList<byte> data)
		{
		}

		public static UpdateRequest3Item CreatePollGsmLastReportTimes()
		{
			var data = new List<byte>();
			return new UpdateRequest3Item(UpdateRequest3Tag.PollGsmLastReportTimes, data);
		}

		public static void ParsePollGsmLastReportTimesData(IList<byte> data)
		{
		}

		public static UpdateRequest3Item CreatePollIridiumLastReportTimes()
		{
			var data = new List<byte>();
			return new UpdateRequest3Item(UpdateRequest3Tag.PollIridiumLastReportTimes, data);
		}

		public static void ParsePollIridiumLastReportTimesData(IList<byte> data)
		{
		}

		public static UpdateRequest3Item CreatePollReport()
		{
			var data = new List<byte>();
			return new UpdateRequest3Item(UpdateRequest3Tag.PollReport, data);
		}

		public static void ParsePollReportData(IList<byte> data)
		{
		}

		public static UpdateRequest3Item CreatePollStatistics()
		{
			var data = new List<byte>();
			return new UpdateRequest3Item(UpdateRequest3Tag.PollStatistics, data);
		}

		public static void ParsePollStatisticsData(IList<byte> data)
		{
		}

		/// <summary>
		/// An optional absolute time: a presence flag, then, only when the flag is set, the time as
		/// WriteTime writes it, which ReadTime reads back as seconds after Epoch.
		/// </summary>
		public static UpdateRequest3Item CreatePowerUpDelay(DateTime? dateTime)
		{
			var data = new List<byte>();
			WriteBoolean(data, dateTime.HasValue);
			if (dateTime.HasValue)
			{
				WriteTime(data, dateTime.Value);
			}
			return new UpdateRequest3Item(UpdateRequest3Tag.PowerUpDelay, data);
		}

		public static void ParsePowerUpDelayData(IList<byte> data, out DateTime? dateTime)
		{
			var reader = new Reader(data);
			dateTime = reader.ReadBoolean() ? reader.ReadTime() : (DateTime?)null;
		}

		/// <summary>
		/// The GPS search time first, then the retry time, each as four-byte seconds.
		/// </summary>
		public static UpdateRequest3Item CreatePowerUpTimeout(TimeSpan gpsSearchTime, TimeSpan retryTime)
		{
			var data = new List<byte>();
			WriteSeconds(data, gpsSearchTime);
			WriteSeconds(data, retryTime);
			return new UpdateRequest3Item(UpdateRequest3Tag.PowerUpTimeout, data);
		}

		public static void ParsePowerUpTimeoutData(IList<byte> data, out TimeSpan gpsSearchTime, out TimeSpan retryTime)
		{
			var reader = new Reader(data);
			gpsSearchTime = reader.ReadSeconds();
			retryTime = reader.ReadSeconds();
		}

		/// <summary>
		/// Two boolean bytes, restricted first and failed second.
		/// </summary>
		public static UpdateRequest3Item CreateQueuedReports(bool restricted, bool failed)
		{
			var data = new List<byte>();
			WriteBoolean(data, restricted);
			WriteBoolean(data, failed);
			return new UpdateRequest3Item(UpdateRequest3Tag.QueuedReports, data);
		}

		public static void ParseQueuedReportsData(IList<byte> data, out bool restricted, out bool failed)
		{
			var reader = new Reader(data);
			restricted = reader.ReadBoolean();
			failed = reader.ReadBoolean();
		}

		public static UpdateRequest3Item CreateRemoteUpdateTimeCheckEnabled(bool value)
		{
			var data = new List<byte>();
			WriteBoolean(data, value);
			return new UpdateRequest3Item(UpdateRequest3Tag.RemoteUpdateTimeCheckEnabled, data);
		}

		public static void ParseRemoteUpdateTimeCheckEnabledData(IList<byte> data, out bool value)
		{
			var reader = new Reader(data);
			value = reader.ReadBoolean();
		}

		/// <summary>
		/// Same time-of-day encoding as CreateAddCallOutTimesToSchedule, without the link byte.
		/// </summary>
		public static UpdateRequest3Item CreateRemoveCallOutTimesFromSchedule(DateTime time)
		{
			var data = new List<byte>();
			WriteTimeOfDay(data, time);
			return new UpdateRequest3Item(UpdateRequest3Tag.RemoveCallOutTimesFromSchedule, data);
		}

		public static void ParseRemoveCallOutTimesFromScheduleData(IList<byte> data, out DateTime time)
		{
			var reader = new Reader(data);
			time = reader.ReadTimeOfDay();
		}

		/// <summary>
		/// Only the identifier string. It must match how CreateModifyGeofence refers to the fence,
		/// since both write the same counted string.
		/// </summary>
		public static UpdateRequest3Item CreateRemoveGeofence(string identifier)
		{
			var data = new List<byte>();
			WriteString(data, identifier);
			return new UpdateRequest3Item(UpdateRequest3Tag.RemoveGeofence, data);
		}

		public static void ParseRemoveGeofenceData(IList<byte> data, out string identifier)
		{
			var reader = new Reader(data);
			identifier = reader.ReadString();
		}

		public static UpdateRequest3Item CreateReportFlood(byte value)
		{
			var data = new List<byte>();
			data.Add(value);
			return new UpdateRequest3Item(UpdateRequest3Tag.ReportFlood, data);
		}

		public static void ParseReportFloodData(IList<byte> data, out byte value)
		{
			var reader = new Reader(data);
			value = reader.ReadByte();
		}

		public static UpdateRequest3Item CreateReportFormat(UpdateRequest3ReportFormatValue format)
		{
			var data = new List<byte>();
			WriteEnum(data, format);
			return new UpdateRequest3Item(UpdateRequest3Tag.ReportFormat, data);
		}

		public static void ParseReportFormatData(IList<byte> data, out UpdateRequest3ReportFormatValue format)
		{
			var reader = new Reader(data);
			format = (UpdateRequest3ReportFormatValue)reader.ReadByte();
		}

		public static UpdateRequest3Item CreateResponseMethod(UpdateRequest3ResponseMethodValue method)
		{
			var data = new List<byte>();
			WriteEnum(data, method);
			return new UpdateRequest3Item(UpdateRequest3Tag.ResponseMethod, data);
		}

		public static void ParseResponseMethodData(IList<byte> data, out UpdateRequest3ResponseMethodValue method)
		{
			var reader = new Reader(data);
			method = (UpdateRequest3ResponseMethodValue)reader.ReadByte();
		}

		/// <summary>
		/// The mode-independent form of the per-mode skip items, with the same four-field layout:
		/// mode, radius, cycles before skipping, cycles to skip.
		/// </summary>
		public static UpdateRequest3Item CreateSamePlaceSkipReports(UpdateRequest3SamePlaceSkipReportsMode mode, ushort radius, ushort cyclesBeforeSkipping, ushort cyclesToSkip)
		{
			var data = new List<byte>();
			WriteEnum(data, mode);
			WriteUInt16(data, radius);
			WriteUInt16(data, cyclesBeforeSkipping);
			WriteUInt16(data, cyclesToSkip);
			return new UpdateRequest3Item(UpdateRequest3Tag.SamePlaceSkipReports, data);
		}

		public static void ParseSamePlaceSkipReportsData(IList<byte> data, out UpdateRequest3SamePlaceSkipReportsMode mode, out ushort radius, out ushort cyclesBeforeSkipping, out ushort cyclesToSkip)
		{
			var reader = new Reader(data);
			mode = (UpdateRequest3SamePlaceSkipReportsMode)reader.ReadByte();
			radius = reader.ReadUInt16();
			cyclesBeforeSkipping = reader.ReadUInt16();
			cyclesToSkip = reader.ReadUInt16();
		}

		/// <summary>
		/// The pins enum in one byte. UpdateRequest2 instead sends a raw pins byte together with an
		/// ignore flag.
		/// </summary>
		public static UpdateRequest3Item CreateSignalingPins(UpdateRequest3SignalingPins pins)
		{
			var data = new List<byte>();
			WriteEnum(data, pins);
			return new UpdateRequest3Item(UpdateRequest3Tag.SignalingPins, data);
		}

		public static void ParseSignalingPinsData(IList<byte> data, out UpdateRequest3SignalingPins pins)
		{
			var reader = new Reader(data);
			pins = (UpdateRequest3SignalingPins)reader.ReadByte();
		}

		public static UpdateRequest3Item CreateSignalingRepetitions(byte count)
		{
			var data = new List<byte>();
			data.Add(count);
			return new UpdateRequest3Item(UpdateRequest3Tag.SignalingRepetitions, data);
		}

		public static void ParseSignalingRepetitionsData(IList<byte> data, out byte count)
		{
			var reader = new Reader(data);
			count = reader.ReadByte();
		}

		/// <summary>
		/// The type enum, then the destination as a counted ASCII string.
		/// </summary>
		public static UpdateRequest3Item CreateSmsDestination(UpdateRequest3SmsDestinationType type, string value)
		{
			var data = new List<byte>();
			WriteEnum(data, type);
			WriteString(data, value);
			return new UpdateRequest3Item(UpdateRequest3Tag.SmsDestination, data);
		}

		public static void ParseSmsDestinationData(IList<byte> data, out UpdateRequest3SmsDestinationType type, out string value)
		{
			var reader = new Reader(data);
			type = (UpdateRequest3SmsDestinationType)reader.ReadByte();
			value = reader.ReadString();
		}

		public static UpdateRequest3Item CreateSmsEmailDestination(string value)
		{
			var data = new List<byte>();
			WriteString(data, value);
			return new UpdateRequest3Item(UpdateRequest3Tag.SmsEmailDestination, data);
		}

		public static void ParseSmsEmailDestinationData(IList<byte> data, out string value)
		{
			var reader = new Reader(data);
			value = reader.ReadString();
		}

		/// <summary>
		/// The type is a raw byte here, where CreateSmsDestination writes an enum. Both then write
		/// the value as a counted string.
		/// </summary>
		public static UpdateRequest3Item CreateSmsPhoneNumberDestination(byte type, string value)
		{
			var data = new List<byte>();
			data.Add(type);
			WriteString(data, value);
			return new UpdateRequest3Item(UpdateRequest3Tag.SmsPhoneNumberDestination, data);
		}

		public static void ParseSmsPhoneNumberDestinationData(IList<byte> data, out byte type, out string value)
		{
			var reader = new Reader(data);
			type = reader.ReadByte();
			value = reader.ReadString();
		}

		public static UpdateRequest3Item CreateSmsValidityPeriod(byte value)
		{
			var data = new List<byte>();
			data.Add(value);
			return new UpdateRequest3Item(UpdateRequest3Tag.SmsValidityPeriod, data);
		}

		public static void ParseSmsValidityPeriodData(IList<byte> data, out byte value)
		{
			var reader = new Reader(data);
			value = reader.ReadByte();
		}

		public static UpdateRequest3Item CreateStartupProfile(byte value)
		{
			var data = new List<byte>();
			data.Add(value);
			return new UpdateRequest3Item(UpdateRequest3Tag.StartupProfile, data);
		}

		public static void ParseStartupProfileData(IList<byte> data, out byte value)
		{
			var reader = new Reader(data);
			value = reader.ReadByte();
		}

		/// <summary>
		/// One enum byte, cast back without a range check when parsed.
		/// </summary>
		public static UpdateRequest3Item CreateSuccessfulSendRequired(UpdateRequest3SuccessfulSendRequiredValue value)
		{
			var data = new List<byte>();
			WriteEnum(data, value);
			return new UpdateRequest3Item(UpdateRequest3Tag.SuccessfulSendRequired, data);
		}

		public static void ParseSuccessfulSendRequiredData(IList<byte> data, out UpdateRequest3SuccessfulSendRequiredValue value)
		{
			var reader = new Reader(data);
			value = (UpdateRequest3SuccessfulSendRequiredValue)reader.ReadByte();
		}

		public static UpdateRequest3Item CreateTestAwakeTimeBetweenReports(TimeSpan duration)
		{
			var data = new List<byte>();
			WriteSeconds(data, duration);
			return new UpdateRequest3Item(UpdateRequest3Tag.TestAwakeTimeBetweenReports, data);
		}

		public static void ParseTestAwakeTimeBetweenReportsData(IList<byte> data, out TimeSpan duration)
		{
			var reader = new Reader(data);
			duration = reader.ReadSeconds();
		}

		public static UpdateRequest3Item CreateTestAwakeTimeToKeepTrying(TimeSpan duration)
		{
			var data = new List<byte>();
			WriteSeconds(data, duration);
			return new UpdateRequest3Item(UpdateRequest3Tag.TestAwakeTimeToKeepTrying, data);
		}

		public static void ParseTestAwakeTimeToKeepTryingData(IList<byte> data, out TimeSpan duration)
		{
			var reader = new Reader(data);
			duration = reader.ReadSeconds();
		}

		public static UpdateRequest3Item CreateTestCallable(UpdateRequest3CallableValue value)
		{
			var data = new List<byte>();
			WriteEnum(data, value);
			return new UpdateRequest3Item(UpdateRequest3Tag.TestCallable, data);
		}

		public static void ParseTestCallableData(IList<byte> data, out UpdateRequest3CallableValue value)
		{
			var reader = new Reader(data);
			value = (UpdateRequest3CallableValue)reader.ReadByte();
		}

		/// <summary>
		/// The test-mode wait as four-byte seconds. The same setting in UpdateRequest2 is a
		/// two-byte ushort.
		/// </summary>
		public static UpdateRequest3Item CreateTestMotionSensorWait(TimeSpan duration)
		{
			var data = new List<byte>();
			WriteSeconds(data, duration);
			return new UpdateRequest3Item(UpdateRequest3Tag.TestMotionSensorWait, data);
		}

		public static void ParseTestMotionSensorWaitData(IList<byte> data, out TimeSpan duration)
		{
			var reader = new Reader(data);
			duration = reader.ReadSeconds();
		}

		public static UpdateRequest3Item CreateTestReportFlood(byte value)
		{
			var data = new List<byte>();
			data.Add(value);
			return new UpdateRequest3Item(UpdateRequest3Tag.TestReportFlood, data);
		}

		public static void ParseTestReportFloodData(IList<byte> data, out byte value)
		{
			var reader = new Reader(data);
			value = reader.ReadByte();
		}

		public static UpdateRequest3Item CreateTestSamePlaceSkipReports(UpdateRequest3SamePlaceSkipReportsMode mode, ushort radius, ushort cyclesBeforeSkipping, ushort cyclesToSkip)
		{
			var data = new List<byte>();
			WriteEnum(data, mode);
			WriteUInt16(data, radius);
			WriteUInt16(data, cyclesBeforeSkipping);
			WriteUInt16(data, cyclesToSkip);
			return new UpdateRequest3Item(UpdateRequest3Tag.TestSamePlaceSkipReports, data);
		}

		public static void ParseTestSamePlaceSkipReportsData(IList<byte> data, out UpdateRequest3SamePlaceSkipReportsMode mode, out ushort radius, out ushort cyclesBeforeSkipping, out ushort cyclesToSkip)
		{
			var reader = new Reader(data);
			mode = (UpdateRequest3SamePlaceSkipReportsMode)reader.ReadByte();
			radius = reader.ReadUInt16();
			cyclesBeforeSkipping = reader.ReadUInt16();
			cyclesToSkip = reader.ReadUInt16();
		}

		public static UpdateRequest3Item CreateTestTimeBetweenReports(TimeSpan duration)
		{
			var data = new List<byte>();
			WriteSeconds(data, duration);
			return new UpdateRequest3Item(UpdateRequest3Tag.TestTimeBetweenReports, data);
		}

		public static void ParseTestTimeBetweenReportsData(IList<byte> data, out TimeSpan duration)
		{
			var reader = new Reader(data);
			duration = reader.ReadSeconds();
		}

		public static UpdateRequest3Item CreateTestTimeToKeepTrying(TimeSpan duration)
		{
			var data = new List<byte>();
			WriteSeconds(data, duration);
			return new UpdateRequest3Item(UpdateRequest3Tag.TestTimeToKeepTrying, data);
		}

		public static void ParseTestTimeToKeepTryingData(IList<byte> data, out TimeSpan duration)
		{
			var reader = new Reader(data);
			duration = reader.ReadSeconds();
		}

		/// <summary>
		/// The same seconds-since-epoch time that the versions 0 to 2 bodies start with. Here it is
		/// an ordinary item, present only if it is added to Items.
		/// </summary>
		public static UpdateRequest3Item CreateTime(DateTime value)
		{
			var data = new List<byte>();
			WriteTime(data, value);
			return new UpdateRequest3Item(UpdateRequest3Tag.Time, data);
		}

		public static void ParseTimeData(IList<byte> data, out DateTime value)
		{
			var reader = new Reader(data);
			value = reader.ReadTime();
		}

		public static UpdateRequest3Item CreateTimeBetweenReports(TimeSpan duration)
		{
			var data = new List<byte>();
			WriteSeconds(data, duration);
			return new UpdateRequest3Item(UpdateRequest3Tag.TimeBetweenReports, data);
		}

		public static void ParseTimeBetweenReportsData(IList<byte> data, out TimeSpan duration)
		{
			var reader = new Reader(data);
			duration = reader.ReadSeconds();
		}

		public static UpdateRequest3Item CreateTimeToKeepTrying(TimeSpan duration)
		{
			var data = new List<byte>();
			WriteSeconds(data, duration);
			return new UpdateRequest3Item(UpdateRequest3Tag.TimeToKeepTrying, data);
		}

		public static void ParseTimeToKeepTryingData(IList<byte> data, out TimeSpan duration)
		{
			var reader = new Reader(data);
			duration = reader.ReadSeconds();
		}

		public static UpdateRequest3Item CreateTrackingEnabled(bool value)
		{
			var data = new List<byte>();
			WriteBoolean(data, value);
			return new UpdateRequest3Item(UpdateRequest3Tag.TrackingEnabled, data);
		}

		public static void ParseTrackingEnabledData(IList<byte> data, out bool value)
		{
			var reader = new Reader(data);
			value = reader.ReadBoolean();
		}

		/// <summary>
		/// The method enum in one byte.
		/// </summary>
		public static UpdateRequest3Item CreateTrackingMethod(UpdateRequest3TrackingMethodValue method)
		{
			var data = new List<byte>();
			WriteEnum(data, method);
			return new UpdateRequest3Item(UpdateRequest3Tag.TrackingMethod, data);
		}

		public static void ParseTrackingMethodData(IList<byte> data, out UpdateRequest3TrackingMethodValue method)
		{
			var reader = new Reader(data);
			method = (UpdateRequest3TrackingMethodValue)reader.ReadByte();
		}

		/// <summary>
		/// One profile number byte, the same layout as CreateGeneralProfileHeader.
		/// </summary>
		public static UpdateRequest3Item CreateTrackingProfileHeader(byte profileNumber)
		{
			var data = new List<byte>();
			data.Add(profileNumber);
			return new UpdateRequest3Item(UpdateRequest3Tag.TrackingProfileHeader, data);
		}

		public static void ParseTrackingProfileHeaderData(IList<byte> data, out byte profileNumber)
		{
			var reader = new Reader(data);
			profileNumber = reader.ReadByte();
		}

		public static UpdateRequest3Item CreateUseAlternateMotionSettings(bool value)
		{
			var data = new List<byte>();
			WriteBoolean(data, value);
			return new UpdateRequest3Item(UpdateRequest3Tag.UseAlternateMotionSettings, data);
		}

		public static void ParseUseAlternateMotionSettingsData(IList<byte> data, out bool value)
		{
			var reader = new Reader(data);
			value = reader.ReadBoolean();
		}

		/// <summary>
		/// Empty data, so only the tag and a zero length are sent.
		/// </summary>
		public static UpdateRequest3Item CreateZeroizeFirmware()
		{
			var data = new List<byte>();
			return new UpdateRequest3Item(UpdateRequest3Tag.ZeroizeFirmware, data);
		}

		public static void ParseZeroizeFirmwareData(IList<byte> data)
		{
		}

		/// <summary>
		/// Only the password string; ParseZeroizeKeysData reads nothing after it.
		/// </summary>
		public static UpdateRequest3Item CreateZeroizeKeys(string cryptoOfficerPassword)
		{
			var data = new List<byte>();
			WriteString(data, cryptoOfficerPassword);
			return new UpdateRequest3Item(UpdateRequest3Tag.ZeroizeKeys, data);
		}

		public static void ParseZeroizeKeysData(IList<byte> data, out string cryptoOfficerPassword)
		{
			var reader = new Reader(data);
			cryptoOfficerPassword = reader.ReadString();
		}

		/// <summary>
		/// Writes one count byte, then the latitude and longitude of each coordinate in 4 bytes
		/// each. Degrees are scaled by one million and cast to int, which drops digits past the
		/// sixth decimal toward zero. The result is then reinterpreted as uint so negative values
		/// keep their bits: -33.5 becomes -33500000.
		/// </summary>
		private static void WriteCoordinates(IList<byte> data, IEnumerable<Coordinate> coordinates)
		{
			// The sequence is materialized once, so the count written and the coordinates
			// enumerated come from the same elements.
			var list = coordinates.ToList();
			// Only counts of 0 to 255 fit, since the cast keeps the low 8 bits.
			data.Add((byte)list.Count);
			foreach (var coordinate in list)
			{
				WriteUInt32(data, (uint)(int)(coordinate.Latitude * 1000000));
				WriteUInt32(data, (uint)(int)(coordinate.Longitude * 1000000));
			}
		}

		/// <summary>
		/// Writes a count byte, then each entry as its key byte and its counted string, ascending
		/// by key.
		/// </summary>
		private static void WriteStrings(IList<byte> data, IDictionary<int, string> strings)
		{
			data.Add((byte)strings.Count);
			foreach (var entry in strings.OrderBy(x => x.Key))
			{
				// The key is cast to byte, so only indexes 0 to 255 survive unchanged.
				data.Add((byte)entry.Key);
				WriteString(data, entry.Value);
			}
		}

		/// <summary>
		/// Reads the values of an item's data in order.
		/// </summary>
		private class Reader
		{
			/// <summary>
			/// The item's data, which is read but never changed.
			/// </summary>
			private readonly IList<byte> data;
			/// <summary>
			/// The index of the next unread byte; it starts at 0 and only grows. Nothing checks it
			/// against the end, so a read past the data throws from the list indexer, and any
			/// leftover bytes are ignored.
			/// </summary>
			private int position;

			public Reader(IList<byte> data)
			{
				this.data = data;
			}

			/// <summary>
			/// Every other read goes through here, so this is the only place where the position
			/// advances.
			/// </summary>
			public byte ReadByte()
			{
				return data[position++];
			}

			/// <summary>
			/// Any non-zero byte is true; only 0 is false.
			/// </summary>
			public bool ReadBoolean()
			{
				return ReadByte() != 0;
			}

			/// <summary>
			/// The value is big-endian. C# evaluates the operands left to right, so the first byte
			/// read is the high one. For example, 04 D2 gives 0x04D2 = 1234.
			/// </summary>
			public ushort ReadUInt16()
			{
				return (ushort)((ReadByte() << 8) | ReadByte());
			}

			/// <summary>
			/// Two big-endian halves, high half first. For example, 00 00 01 2C gives 300.
			/// </summary>
			public uint ReadUInt32()
			{
				return ((uint)ReadUInt16() << 16) | ReadUInt16();
			}

			/// <summary>
			/// Whole seconds only; the uint range reaches about 136 years.
			/// </summary>
			public TimeSpan ReadSeconds()
			{
				return TimeSpan.FromSeconds(ReadUInt32());
			}

			/// <summary>
			/// The seconds are added to Epoch, and AddSeconds keeps Epoch's DateTimeKind.
			/// </summary>
			public DateTime ReadTime()
			{
				return Epoch.AddSeconds(ReadUInt32());
			}

			/// <summary>
			/// The seconds count from DateTime's zero tick, so only the time of day carries
			/// meaning. For example, 3661 gives 01:01:01 on the first day, with kind Utc. A value
			/// of 86400 or more spills into the next day.
			/// </summary>
			public DateTime ReadTimeOfDay()
			{
				return new DateTime(ReadUInt32() * TimeSpan.TicksPerSecond, DateTimeKind.Utc);
			}

			/// <summary>
			/// A count byte, then that many bytes. A count of 0 gives an empty array without
			/// reading further.
			/// </summary>
			public byte[] ReadBytes()
			{
				var bytes = new byte[ReadByte()];
				for (var i = 0; i < bytes.Length; i++)
				{
					bytes[i] = ReadByte();
				}
				return bytes;
			}

			/// <summary>
			/// Decodes as ASCII, so any byte above 127 comes back as '?'.
			/// </summary>
			public string ReadString()
			{
				return Encoding.ASCII.GetString(ReadBytes());
			}

			/// <summary>
			/// Mirrors WriteCoordinates: a count byte, then latitude and longitude pairs.
			/// </summary>
			public List<Coordinate> ReadCoordinates()
			{
				var coordinates = new List<Coordinate>();
				for (int count = ReadByte(); count > 0; count--)
				{
					// The uint is cast back to int to restore the sign before dividing by one
					// million as a decimal. For example, 4261467296 becomes -33500000 and then
					// -33.5.
					var latitude = (int)ReadUInt32() / 1000000m;
					// The latitude is read into a local first, so the two reads happen in wire
					// order.
					coordinates.Add(new Coordinate(latitude, (int)ReadUInt32() / 1000000m));
				}
				return coordinates;
			}

			public Dictionary<int, string> ReadStrings()
			{
				var strings = new Dictionary<int, string>();
				// A count of 0 gives an empty dictionary. Each entry is an index byte followed by
				// a counted string.
				for (int count = ReadByte(); count > 0; count--)
				{
					var index = ReadByte();
					// Dictionary.Add throws ArgumentException if the same index byte appears twice
					// in the data.
					strings.Add(index, ReadString());
				}
				return strings;
			}
		}
	}
}
