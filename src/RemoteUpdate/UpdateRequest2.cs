/*
 * Holds the settings of one version 2 update and writes them as the update's body through the
 * WriteBody override. Like UpdateRequest1, each setting group is an Update flag plus values, set
 * by its Include method and cleared by its Exclude method, but there are twenty-four groups here.
 * This class adds awake timings per mode, motion sensor start, end and wait settings, same-place
 * report skipping per mode, output pin setup and signaling repetitions, and makes callable an
 * enum. WriteBody writes the time and then each flagged group in ascending id order. ResetValues
 * lowers every flag but keeps Time and the values.
 */
using System;
using System.Collections.Generic;

namespace Ixretec.RemoteUpdate
{
	/// <summary>
	/// A version 2 update, edited by UpdateRequest2WrapperFor9601DgsLP (9601-DGS-LP 1.1.0 - 1.2.5).
	/// <para>
	/// Body: Time as unsigned 32-bit seconds since 1970-01-01 UTC, then each included setting as
	/// [setting id, 1 byte][value], in the order below, numbered from 1 in that order (1
	/// NormalTimings, 2 TestTimings, 3 EmergencyTimings, 4 NormalAwakeTimings, 5 TestAwakeTimings,
	/// 6 EmergencyAwakeTimings, 7 NormalCallable, 8 TestCallable, 9 EmergencyCallable, 10
	/// MotionSensorAwakes, 11 MotionSensorBegin, 12 MotionSensorEnd, 13 NormalMotionSensorWait, 14
	/// TestMotionSensorWait, 15 EmergencyMotionSensorWait, 16 NormalSamePlaceSkipReports, 17
	/// TestSamePlaceSkipReports, 18 EmergencySamePlaceSkipReports, 19 DeliveryShortCode, 20
	/// OutputPinsSetup, 21 SignalingRepetitions, 22 BlockInvalidGpsReports, 23
	/// EmergencyReportFlood, 24 OutputPinStates). Values are written as <see cref="UpdateRequest"/>
	/// describes; time between reports is minutes, possibly fractional, written as 4 bytes of whole
	/// seconds.
	/// </para>
	/// </summary>
	public class UpdateRequest2 : UpdateRequest
	{
		/// <summary>
		/// Not cleared by ResetValues. It is written first in every body, ahead of any setting,
		/// even when no flag is set.
		/// </summary>
		public DateTime Time { get; set; }

		protected override byte Version
		{
			get { return 2; }
		}

		/// <summary>
		/// Id 1 is written only while this flag is true. Exclude leaves the two values in place,
		/// and a later Include overwrites them.
		/// </summary>
		public bool UpdateNormalTimings { get; private set; }
		public double NormalTimeBetweenReports { get; private set; }
		public ushort NormalTimeToKeepTrying { get; private set; }

		/// <summary>
		/// The double is minutes and may be fractional. For example, IncludeNormalTimings(0.5, 10)
		/// sends 30 whole seconds in the 4-byte field and 10 in the keep-trying field.
		/// </summary>
		public void IncludeNormalTimings(double normalTimeBetweenReports, ushort normalTimeToKeepTrying)
		{
			NormalTimeBetweenReports = normalTimeBetweenReports;
			NormalTimeToKeepTrying = normalTimeToKeepTrying;
			UpdateNormalTimings = true;
		}

		public void ExcludeNormalTimings()
		{
			UpdateNormalTimings = false;
		}

		/// <summary>
		/// Test and emergency timings, ids 2 and 3, repeat the normal timing layout, each with its
		/// own flag and values.
		/// </summary>
		public bool UpdateTestTimings { get; private set; }
		public double TestTimeBetweenReports { get; private set; }
		public ushort TestTimeToKeepTrying { get; private set; }

		public void IncludeTestTimings(double testTimeBetweenReports, ushort testTimeToKeepTrying)
		{
			TestTimeBetweenReports = testTimeBetweenReports;
			TestTimeToKeepTrying = testTimeToKeepTrying;
			UpdateTestTimings = true;
		}

		public void ExcludeTestTimings()
		{
			UpdateTestTimings = false;
		}

		public bool UpdateEmergencyTimings { get; private set; }
		public double EmergencyTimeBetweenReports { get; private set; }
		public ushort EmergencyTimeToKeepTrying { get; private set; }

		public void IncludeEmergencyTimings(double emergencyTimeBetweenReports, ushort emergencyTimeToKeepTrying)
		{
			EmergencyTimeBetweenReports = emergencyTimeBetweenReports;
			EmergencyTimeToKeepTrying = emergencyTimeToKeepTrying;
			UpdateEmergencyTimings = true;
		}

		public void ExcludeEmergencyTimings()
		{
			UpdateEmergencyTimings = false;
		}

		/// <summary>
		/// The awake timings, ids 4 to 6, share the shape of the plain timings: a minutes double
		/// written as 4 bytes of seconds, then a ushort keep-trying value.
		/// </summary>
		public bool UpdateNormalAwakeTimings { get; private set; }
		public double NormalAwakeTimeBetweenReports { get; private set; }
		public ushort NormalAwakeTimeToKeepTrying { get; private set; }

		public void IncludeNormalAwakeTimings(double normalAwakeTimeBetweenReports, ushort normalAwakeTimeToKeepTrying)
		{
			NormalAwakeTimeBetweenReports = normalAwakeTimeBetweenReports;
			NormalAwakeTimeToKeepTrying = normalAwakeTimeToKeepTrying;
			UpdateNormalAwakeTimings = true;
		}

		public void ExcludeNormalAwakeTimings()
		{
			UpdateNormalAwakeTimings = false;
		}

		public bool UpdateTestAwakeTimings { get; private set; }
		public double TestAwakeTimeBetweenReports { get; private set; }
		public ushort TestAwakeTimeToKeepTrying { get; private set; }

		public void IncludeTestAwakeTimings(double testAwakeTimeBetweenReports, ushort testAwakeTimeToKeepTrying)
		{
			TestAwakeTimeBetweenReports = testAwakeTimeBetweenReports;
			TestAwakeTimeToKeepTrying = testAwakeTimeToKeepTrying;
			UpdateTestAwakeTimings = true;
		}

		public void ExcludeTestAwakeTimings()
		{
			UpdateTestAwakeTimings = false;
		}

		public bool UpdateEmergencyAwakeTimings { get; private set; }
		public double EmergencyAwakeTimeBetweenReports { get; private set; }
		public ushort EmergencyAwakeTimeToKeepTrying { get; private set; }

		public void IncludeEmergencyAwakeTimings(double emergencyAwakeTimeBetweenReports, ushort emergencyAwakeTimeToKeepTrying)
		{
			EmergencyAwakeTimeBetweenReports = emergencyAwakeTimeBetweenReports;
			EmergencyAwakeTimeToKeepTrying = emergencyAwakeTimeToKeepTrying;
			UpdateEmergencyAwakeTimings = true;
		}

		public void ExcludeEmergencyAwakeTimings()
		{
			UpdateEmergencyAwakeTimings = false;
		}

		/// <summary>
		/// Callable is an UpdateRequest2CallableValue written through WriteEnum, not the boolean
		/// that UpdateRequest1 sends. There is one such group per mode, ids 7 to 9.
		/// </summary>
		public bool UpdateNormalCallable { get; private set; }
		public UpdateRequest2CallableValue NormalCallable { get; private set; }

		public void IncludeNormalCallable(UpdateRequest2CallableValue normalCallable)
		{
			NormalCallable = normalCallable;
			UpdateNormalCallable = true;
		}

		public void ExcludeNormalCallable()
		{
			UpdateNormalCallable = false;
		}

		public bool UpdateTestCallable { get; private set; }
		public UpdateRequest2CallableValue TestCallable { get; private set; }

		public void IncludeTestCallable(UpdateRequest2CallableValue testCallable)
		{
			TestCallable = testCallable;
			UpdateTestCallable = true;
		}

		public void ExcludeTestCallable()
		{
			UpdateTestCallable = false;
		}

		public bool UpdateEmergencyCallable { get; private set; }
		public UpdateRequest2CallableValue EmergencyCallable { get; private set; }

		public void IncludeEmergencyCallable(UpdateRequest2CallableValue emergencyCallable)
		{
			EmergencyCallable = emergencyCallable;
			UpdateEmergencyCallable = true;
		}

		public void ExcludeEmergencyCallable()
		{
			UpdateEmergencyCallable = false;
		}

		/// <summary>
		/// One id, 10, carries all three modes, so none of them can be sent alone. They are written
		/// in normal, test, emergency order.
		/// </summary>
		public bool UpdateMotionSensorAwakes { get; private set; }
		public bool NormalMotionSensorAwakes { get; private set; }
		public bool TestMotionSensorAwakes { get; private set; }
		public bool EmergencyMotionSensorAwakes { get; private set; }

		public void IncludeMotionSensorAwakes(bool normalMotionSensorAwakes, bool testMotionSensorAwakes, bool emergencyMotionSensorAwakes)
		{
			NormalMotionSensorAwakes = normalMotionSensorAwakes;
			TestMotionSensorAwakes = testMotionSensorAwakes;
			EmergencyMotionSensorAwakes = emergencyMotionSensorAwakes;
			UpdateMotionSensorAwakes = true;
		}

		public void ExcludeMotionSensorAwakes()
		{
			UpdateMotionSensorAwakes = false;
		}

		/// <summary>
		/// Both bytes go out together under id 11, window count first and sensitivity second.
		/// </summary>
		public bool UpdateMotionSensorBegin { get; private set; }
		public byte MotionSensorBeginWindowCount { get; private set; }
		public byte MotionSensorBeginSensitivity { get; private set; }

		public void IncludeMotionSensorBegin(byte motionSensorBeginWindowCount, byte motionSensorBeginSensitivity)
		{
			MotionSensorBeginWindowCount = motionSensorBeginWindowCount;
			MotionSensorBeginSensitivity = motionSensorBeginSensitivity;
			UpdateMotionSensorBegin = true;
		}

		public void ExcludeMotionSensorBegin()
		{
			UpdateMotionSensorBegin = false;
		}

		/// <summary>
		/// This is a single raw byte. The MotionSensorEnd item of UpdateRequest3 carries a duration
		/// in seconds instead.
		/// </summary>
		public bool UpdateMotionSensorEnd { get; private set; }
		public byte MotionSensorEnd { get; private set; }

		public void IncludeMotionSensorEnd(byte motionSensorEnd)
		{
			MotionSensorEnd = motionSensorEnd;
			UpdateMotionSensorEnd = true;
		}

		public void ExcludeMotionSensorEnd()
		{
			UpdateMotionSensorEnd = false;
		}

		/// <summary>
		/// The three wait settings, ids 13 to 15, are separate groups, and each writes one ushort
		/// through WriteUInt16.
		/// </summary>
		public bool UpdateNormalMotionSensorWait { get; private set; }
		public ushort NormalMotionSensorWait { get; private set; }

		public void IncludeNormalMotionSensorWait(ushort normalMotionSensorWait)
		{
			NormalMotionSensorWait = normalMotionSensorWait;
			UpdateNormalMotionSensorWait = true;
		}

		public void ExcludeNormalMotionSensorWait()
		{
			UpdateNormalMotionSensorWait = false;
		}

		public bool UpdateTestMotionSensorWait { get; private set; }
		public ushort TestMotionSensorWait { get; private set; }

		public void IncludeTestMotionSensorWait(ushort testMotionSensorWait)
		{
			TestMotionSensorWait = testMotionSensorWait;
			UpdateTestMotionSensorWait = true;
		}

		public void ExcludeTestMotionSensorWait()
		{
			UpdateTestMotionSensorWait = false;
		}

		public bool UpdateEmergencyMotionSensorWait { get; private set; }
		public ushort EmergencyMotionSensorWait { get; private set; }

		public void IncludeEmergencyMotionSensorWait(ushort emergencyMotionSensorWait)
		{
			EmergencyMotionSensorWait = emergencyMotionSensorWait;
			UpdateEmergencyMotionSensorWait = true;
		}

		public void ExcludeEmergencyMotionSensorWait()
		{
			UpdateEmergencyMotionSensorWait = false;
		}

		/// <summary>
		/// The four values travel together under one id per mode, ids 16 to 18. WriteBody writes
		/// the mode, the radius, the cycles before skipping and the cycles to skip, in that order.
		/// </summary>
		public bool UpdateNormalSamePlaceSkipReports { get; private set; }
		public UpdateRequest2SamePlaceSkipReportsMode NormalSamePlaceSkipReportsMode { get; private set; }
		public ushort NormalSamePlaceSkipReportsRadius { get; private set; }
		public ushort NormalSamePlaceSkipReportsCyclesBeforeSkipping { get; private set; }
		public ushort NormalSamePlaceSkipReportsCyclesToSkip { get; private set; }

		/// <summary>
		/// Example: mode m, radius 100, 3 cycles before skipping and 5 cycles to skip give id 16,
		/// the enum m, and then 100, 3 and 5 through WriteUInt16.
		/// </summary>
		public void IncludeNormalSamePlaceSkipReports(UpdateRequest2SamePlaceSkipReportsMode normalSamePlaceSkipReportsMode, ushort normalSamePlaceSkipReportsRadius, ushort normalSamePlaceSkipReportsCyclesBeforeSkipping, ushort normalSamePlaceSkipReportsCyclesToSkip)
		{
			NormalSamePlaceSkipReportsMode = normalSamePlaceSkipReportsMode;
			NormalSamePlaceSkipReportsRadius = normalSamePlaceSkipReportsRadius;
			NormalSamePlaceSkipReportsCyclesBeforeSkipping = normalSamePlaceSkipReportsCyclesBeforeSkipping;
			NormalSamePlaceSkipReportsCyclesToSkip = normalSamePlaceSkipReportsCyclesToSkip;
			UpdateNormalSamePlaceSkipReports = true;
		}

		public void ExcludeNormalSamePlaceSkipReports()
		{
			UpdateNormalSamePlaceSkipReports = false;
		}

		public bool UpdateTestSamePlaceSkipReports { get; private set; }
		public UpdateRequest2SamePlaceSkipReportsMode TestSamePlaceSkipReportsMode { get; private set; }
		public ushort TestSamePlaceSkipReportsRadius { get; private set; }
		public ushort TestSamePlaceSkipReportsCyclesBeforeSkipping { get; private set; }
		public ushort TestSamePlaceSkipReportsCyclesToSkip { get; private set; }

		public void IncludeTestSamePlaceSkipReports(UpdateRequest2SamePlaceSkipReportsMode testSamePlaceSkipReportsMode, ushort testSamePlaceSkipReportsRadius, ushort testSamePlaceSkipReportsCyclesBeforeSkipping, ushort testSamePlaceSkipReportsCyclesToSkip)
		{
			TestSamePlaceSkipReportsMode = testSamePlaceSkipReportsMode;
			TestSamePlaceSkipReportsRadius = testSamePlaceSkipReportsRadius;
			TestSamePlaceSkipReportsCyclesBeforeSkipping = testSamePlaceSkipReportsCyclesBeforeSkipping;
			TestSamePlaceSkipReportsCyclesToSkip = testSamePlaceSkipReportsCyclesToSkip;
			UpdateTestSamePlaceSkipReports = true;
		}

		public void ExcludeTestSamePlaceSkipReports()
		{
			UpdateTestSamePlaceSkipReports = false;
		}

		public bool UpdateEmergencySamePlaceSkipReports { get; private set; }
		public UpdateRequest2SamePlaceSkipReportsMode EmergencySamePlaceSkipReportsMode { get; private set; }
		public ushort EmergencySamePlaceSkipReportsRadius { get; private set; }
		public ushort EmergencySamePlaceSkipReportsCyclesBeforeSkipping { get; private set; }
		public ushort EmergencySamePlaceSkipReportsCyclesToSkip { get; private set; }

		public void IncludeEmergencySamePlaceSkipReports(UpdateRequest2SamePlaceSkipReportsMode emergencySamePlaceSkipReportsMode, ushort emergencySamePlaceSkipReportsRadius, ushort emergencySamePlaceSkipReportsCyclesBeforeSkipping, ushort emergencySamePlaceSkipReportsCyclesToSkip)
		{
			EmergencySamePlaceSkipReportsMode = emergencySamePlaceSkipReportsMode;
			EmergencySamePlaceSkipReportsRadius = emergencySamePlaceSkipReportsRadius;
			EmergencySamePlaceSkipReportsCyclesBeforeSkipping = emergencySamePlaceSkipReportsCyclesBeforeSkipping;
			EmergencySamePlaceSkipReportsCyclesToSkip = emergencySamePlaceSkipReportsCyclesToSkip;
			UpdateEmergencySamePlaceSkipReports = true;
		}

		public void ExcludeEmergencySamePlaceSkipReports()
		{
			UpdateEmergencySamePlaceSkipReports = false;
		}

		/// <summary>
		/// Sent as one raw byte under id 19, with no conversion.
		/// </summary>
		public bool UpdateDeliveryShortCode { get; private set; }
		public byte DeliveryShortCode { get; private set; }

		public void IncludeDeliveryShortCode(byte deliveryShortCode)
		{
			DeliveryShortCode = deliveryShortCode;
			UpdateDeliveryShortCode = true;
		}

		public void ExcludeDeliveryShortCode()
		{
			UpdateDeliveryShortCode = false;
		}

		/// <summary>
		/// The signaling pins and the ignore flag share id 20. The pins byte is written as it is,
		/// then the flag goes through WriteBoolean.
		/// </summary>
		public bool UpdateOutputPinsSetup { get; private set; }
		public byte SignalingPins { get; private set; }
		public bool IgnoreTestAndEmergencyPins { get; private set; }

		public void IncludeOutputPinsSetup(byte signalingPins, bool ignoreTestAndEmergencyPins)
		{
			SignalingPins = signalingPins;
			IgnoreTestAndEmergencyPins = ignoreTestAndEmergencyPins;
			UpdateOutputPinsSetup = true;
		}

		public void ExcludeOutputPinsSetup()
		{
			UpdateOutputPinsSetup = false;
		}

		/// <summary>
		/// A count held in one raw byte, so 0 to 255, sent under id 21.
		/// </summary>
		public bool UpdateSignalingRepetitions { get; private set; }
		public byte SignalingRepetitions { get; private set; }

		public void IncludeSignalingRepetitions(byte signalingRepetitions)
		{
			SignalingRepetitions = signalingRepetitions;
			UpdateSignalingRepetitions = true;
		}

		public void ExcludeSignalingRepetitions()
		{
			UpdateSignalingRepetitions = false;
		}

		/// <summary>
		/// Uses the version 2 enum, which WriteEnum writes under id 22.
		/// </summary>
		public bool UpdateBlockInvalidGpsReports { get; private set; }
		public UpdateRequest2BlockInvalidGpsReportsValue BlockInvalidGpsReports { get; private set; }

		public void IncludeBlockInvalidGpsReports(UpdateRequest2BlockInvalidGpsReportsValue blockInvalidGpsReports)
		{
			BlockInvalidGpsReports = blockInvalidGpsReports;
			UpdateBlockInvalidGpsReports = true;
		}

		public void ExcludeBlockInvalidGpsReports()
		{
			UpdateBlockInvalidGpsReports = false;
		}

		/// <summary>
		/// One raw byte under id 23, so its type limits the value to 0 to 255.
		/// </summary>
		public bool UpdateEmergencyReportFlood { get; private set; }
		public byte EmergencyReportFlood { get; private set; }

		public void IncludeEmergencyReportFlood(byte emergencyReportFlood)
		{
			EmergencyReportFlood = emergencyReportFlood;
			UpdateEmergencyReportFlood = true;
		}

		public void ExcludeEmergencyReportFlood()
		{
			UpdateEmergencyReportFlood = false;
		}

		/// <summary>
		/// The pin states travel as one byte covering all pins, written without conversion under id
		/// 24.
		/// </summary>
		public bool UpdateOutputPinStates { get; private set; }
		public byte OutputPinStates { get; private set; }

		public void IncludeOutputPinStates(byte outputPinStates)
		{
			OutputPinStates = outputPinStates;
			UpdateOutputPinStates = true;
		}

		public void ExcludeOutputPinStates()
		{
			UpdateOutputPinStates = false;
		}

		/// <summary>
		/// Lowers all twenty-four flags and nothing else. Values from earlier Include calls
		/// survive, but they are not written until included again.
		/// </summary>
		public override void ResetValues()
		{
			UpdateNormalTimings = false;
			UpdateTestTimings = false;
			UpdateEmergencyTimings = false;
			UpdateNormalAwakeTimings = false;
			UpdateTestAwakeTimings = false;
			UpdateEmergencyAwakeTimings = false;
			UpdateNormalCallable = false;
			UpdateTestCallable = false;
			UpdateEmergencyCallable = false;
			UpdateMotionSensorAwakes = false;
			UpdateMotionSensorBegin = false;
			UpdateMotionSensorEnd = false;
			UpdateNormalMotionSensorWait = false;
			UpdateTestMotionSensorWait = false;
			UpdateEmergencyMotionSensorWait = false;
			UpdateNormalSamePlaceSkipReports = false;
			UpdateTestSamePlaceSkipReports = false;
			UpdateEmergencySamePlaceSkipReports = false;
			UpdateDeliveryShortCode = false;
			UpdateOutputPinsSetup = false;
			UpdateSignalingRepetitions = false;
			UpdateBlockInvalidGpsReports = false;
			UpdateEmergencyReportFlood = false;
			UpdateOutputPinStates = false;
		}

		/// <summary>
		/// Each setting is its id byte followed by its values, with no length field, so a setting's
		/// size is known only from its id. Changing the fields of a setting, or the id a block
		/// writes, changes what every following byte means.
		/// </summary>
		protected override void WriteBody(List<byte> data)
		{
			WriteTime(data, Time);
			// The id constants in these blocks must stay in step with the class summary's
			// numbering and with ResetValues, which lists the same twenty-four flags.
			if (UpdateNormalTimings)
			{
				data.Add(1);
				WriteMinutes(data, NormalTimeBetweenReports);
				WriteUInt16(data, NormalTimeToKeepTrying);
			}
			if (UpdateTestTimings)
			{
				data.Add(2);
				WriteMinutes(data, TestTimeBetweenReports);
				WriteUInt16(data, TestTimeToKeepTrying);
			}
			if (UpdateEmergencyTimings)
			{
				data.Add(3);
				WriteMinutes(data, EmergencyTimeBetweenReports);
				WriteUInt16(data, EmergencyTimeToKeepTrying);
			}
			// The awake timing blocks use WriteMinutes just as the plain timings do, so the same
			// minutes-to-seconds conversion applies. For example, 2 minutes becomes 120 seconds.
			if (UpdateNormalAwakeTimings)
			{
				data.Add(4);
				WriteMinutes(data, NormalAwakeTimeBetweenReports);
				WriteUInt16(data, NormalAwakeTimeToKeepTrying);
			}
			if (UpdateTestAwakeTimings)
			{
				data.Add(5);
				WriteMinutes(data, TestAwakeTimeBetweenReports);
				WriteUInt16(data, TestAwakeTimeToKeepTrying);
			}
			if (UpdateEmergencyAwakeTimings)
			{
				data.Add(6);
				WriteMinutes(data, EmergencyAwakeTimeBetweenReports);
				WriteUInt16(data, EmergencyAwakeTimeToKeepTrying);
			}
			if (UpdateNormalCallable)
			{
				data.Add(7);
				WriteEnum(data, NormalCallable);
			}
			if (UpdateTestCallable)
			{
				data.Add(8);
				WriteEnum(data, TestCallable);
			}
			if (UpdateEmergencyCallable)
			{
				data.Add(9);
				WriteEnum(data, EmergencyCallable);
			}
			// Three WriteBoolean calls follow the single id, in normal, test, emergency order,
			// matching the parameters of IncludeMotionSensorAwakes.
			if (UpdateMotionSensorAwakes)
			{
				data.Add(10);
				WriteBoolean(data, NormalMotionSensorAwakes);
				WriteBoolean(data, TestMotionSensorAwakes);
				WriteBoolean(data, EmergencyMotionSensorAwakes);
			}
			// Window count and sensitivity are raw bytes, so no conversion or range check applies,
			// and any byte value is sent as given.
			if (UpdateMotionSensorBegin)
			{
				data.Add(11);
				data.Add(MotionSensorBeginWindowCount);
				data.Add(MotionSensorBeginSensitivity);
			}
			if (UpdateMotionSensorEnd)
			{
				data.Add(12);
				data.Add(MotionSensorEnd);
			}
			// Each wait is a ushort written through WriteUInt16. Unlike the timing blocks, it is
			// not converted here.
			if (UpdateNormalMotionSensorWait)
			{
				data.Add(13);
				WriteUInt16(data, NormalMotionSensorWait);
			}
			if (UpdateTestMotionSensorWait)
			{
				data.Add(14);
				WriteUInt16(data, TestMotionSensorWait);
			}
			if (UpdateEmergencyMotionSensorWait)
			{
				data.Add(15);
				WriteUInt16(data, EmergencyMotionSensorWait);
			}
			// The mode goes through WriteEnum and the other three values through WriteUInt16, so
			// the block is the id, the enum, then six bytes of counts.
			if (UpdateNormalSamePlaceSkipReports)
			{
				data.Add(16);
				WriteEnum(data, NormalSamePlaceSkipReportsMode);
				WriteUInt16(data, NormalSamePlaceSkipReportsRadius);
				WriteUInt16(data, NormalSamePlaceSkipReportsCyclesBeforeSkipping);
				WriteUInt16(data, NormalSamePlaceSkipReportsCyclesToSkip);
			}
			if (UpdateTestSamePlaceSkipReports)
			{
				data.Add(17);
				WriteEnum(data, TestSamePlaceSkipReportsMode);
				WriteUInt16(data, TestSamePlaceSkipReportsRadius);
				WriteUInt16(data, TestSamePlaceSkipReportsCyclesBeforeSkipping);
				WriteUInt16(data, TestSamePlaceSkipReportsCyclesToSkip);
			}
			if (UpdateEmergencySamePlaceSkipReports)
			{
				data.Add(18);
				WriteEnum(data, EmergencySamePlaceSkipReportsMode);
				WriteUInt16(data, EmergencySamePlaceSkipReportsRadius);
				WriteUInt16(data, EmergencySamePlaceSkipReportsCyclesBeforeSkipping);
				WriteUInt16(data, EmergencySamePlaceSkipReportsCyclesToSkip);
			}
			if (UpdateDeliveryShortCode)
			{
				data.Add(19);
				data.Add(DeliveryShortCode);
			}
			// The pins byte comes first and the flag second. Swapping these two writes would swap
			// what the two bytes mean.
			if (UpdateOutputPinsSetup)
			{
				data.Add(20);
				data.Add(SignalingPins);
				WriteBoolean(data, IgnoreTestAndEmergencyPins);
			}
			if (UpdateSignalingRepetitions)
			{
				data.Add(21);
				data.Add(SignalingRepetitions);
			}
			if (UpdateBlockInvalidGpsReports)
			{
				data.Add(22);
				WriteEnum(data, BlockInvalidGpsReports);
			}
			if (UpdateEmergencyReportFlood)
			{
				data.Add(23);
				data.Add(EmergencyReportFlood);
			}
			// This is the last id. Any setting written after it would need id 25 and its own flag
			// in ResetValues.
			if (UpdateOutputPinStates)
			{
				data.Add(24);
				data.Add(OutputPinStates);
			}
		}
	}
}
