/*
 * Holds the settings of one version 1 update and writes them as the update's body through the
 * WriteBody override. Each setting group pairs an Update flag with its value properties. An
 * Include call stores the values and raises the flag, while an Exclude call lowers the flag only.
 * WriteBody writes the time and then just the flagged groups, in ascending id order. ResetValues
 * lowers all eleven flags but leaves Time and the stored values alone, so one object can be reused
 * by resetting and then including again.
 */
using System;
using System.Collections.Generic;

namespace Ixretec.RemoteUpdate
{
	/// <summary>
	/// A version 1 update, edited by UpdateRequest1WrapperFor9601DgsLP100 (9601-DGS-LP 1.0.0).
	/// <para>
	/// Body: Time as unsigned 32-bit seconds since 1970-01-01 UTC, then each included setting as
	/// [setting id, 1 byte][value], in the order below, numbered from 1 in that order (1
	/// NormalTimings, 2 TestTimings, 3 EmergencyTimings, 4 NormalCallable, 5 TestCallable, 6
	/// EmergencyCallable, 7 MotionSensorAwakes, 8 DeliveryShortCode, 9 BlockInvalidGpsReports, 10
	/// EmergencyReportFlood, 11 OutputPinStates). Values are written as <see cref="UpdateRequest"/>
	/// describes; time between reports is minutes, possibly fractional, written as 4 bytes of whole
	/// seconds.
	/// </para>
	/// </summary>
	public class UpdateRequest1 : UpdateRequest
	{
		/// <summary>
		/// Publicly settable and untouched by ResetValues. WriteBody writes it first in every body,
		/// so a body with no setting flagged still carries the time.
		/// </summary>
		public DateTime Time { get; set; }

		protected override byte Version
		{
			get { return 1; }
		}

		/// <summary>
		/// Only this flag decides whether id 1 is written. The two values below stay readable after
		/// ExcludeNormalTimings, and a later Include overwrites them.
		/// </summary>
		public bool UpdateNormalTimings { get; private set; }
		public double NormalTimeBetweenReports { get; private set; }
		public ushort NormalTimeToKeepTrying { get; private set; }

		/// <summary>
		/// Example: IncludeNormalTimings(7.5, 30) makes WriteBody write id 1, then 450 whole
		/// seconds in the 4-byte minutes field, then 30 through WriteUInt16.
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

		public bool UpdateNormalCallable { get; private set; }
		public bool NormalCallable { get; private set; }

		public void IncludeNormalCallable(bool normalCallable)
		{
			NormalCallable = normalCallable;
			UpdateNormalCallable = true;
		}

		public void ExcludeNormalCallable()
		{
			UpdateNormalCallable = false;
		}

		public bool UpdateTestCallable { get; private set; }
		public bool TestCallable { get; private set; }

		public void IncludeTestCallable(bool testCallable)
		{
			TestCallable = testCallable;
			UpdateTestCallable = true;
		}

		public void ExcludeTestCallable()
		{
			UpdateTestCallable = false;
		}

		public bool UpdateEmergencyCallable { get; private set; }
		public bool EmergencyCallable { get; private set; }

		public void IncludeEmergencyCallable(bool emergencyCallable)
		{
			EmergencyCallable = emergencyCallable;
			UpdateEmergencyCallable = true;
		}

		public void ExcludeEmergencyCallable()
		{
			UpdateEmergencyCallable = false;
		}

		public bool UpdateMotionSensorAwakes { get; private set; }
		public bool NormalMotionSensorAwakes { get; private set; }
		public bool TestMotionSensorAwakes { get; private set; }
		public bool EmergencyMotionSensorAwakes { get; private set; }

		/// <summary>
		/// The three modes share one id, so they can only be sent together. WriteBody writes them
		/// in normal, test, emergency order, matching the parameters here.
		/// </summary>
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

		public bool UpdateBlockInvalidGpsReports { get; private set; }
		public UpdateRequest1BlockInvalidGpsReportsValue BlockInvalidGpsReports { get; private set; }

		public void IncludeBlockInvalidGpsReports(UpdateRequest1BlockInvalidGpsReportsValue blockInvalidGpsReports)
		{
			BlockInvalidGpsReports = blockInvalidGpsReports;
			UpdateBlockInvalidGpsReports = true;
		}

		public void ExcludeBlockInvalidGpsReports()
		{
			UpdateBlockInvalidGpsReports = false;
		}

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
		/// Clears the flags only. The next WriteBody writes the time alone until something is
		/// included again, and the old values are not zeroed.
		/// </summary>
		public override void ResetValues()
		{
			UpdateNormalTimings = false;
			UpdateTestTimings = false;
			UpdateEmergencyTimings = false;
			UpdateNormalCallable = false;
			UpdateTestCallable = false;
			UpdateEmergencyCallable = false;
			UpdateMotionSensorAwakes = false;
			UpdateDeliveryShortCode = false;
			UpdateBlockInvalidGpsReports = false;
			UpdateEmergencyReportFlood = false;
			UpdateOutputPinStates = false;
		}

		/// <summary>
		/// No length is written for a setting, so the size of each value is fixed by its id alone.
		/// Adding a field to an existing setting, or writing a block under a different id, changes
		/// what every following byte means.
		/// </summary>
		protected override void WriteBody(List<byte> data)
		{
			WriteTime(data, Time);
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
			// Callable is a plain boolean per mode in this class; UpdateRequest2 sends an
			// UpdateRequest2CallableValue enum instead.
			if (UpdateNormalCallable)
			{
				data.Add(4);
				WriteBoolean(data, NormalCallable);
			}
			if (UpdateTestCallable)
			{
				data.Add(5);
				WriteBoolean(data, TestCallable);
			}
			if (UpdateEmergencyCallable)
			{
				data.Add(6);
				WriteBoolean(data, EmergencyCallable);
			}
			if (UpdateMotionSensorAwakes)
			{
				data.Add(7);
				WriteBoolean(data, NormalMotionSensorAwakes);
				WriteBoolean(data, TestMotionSensorAwakes);
				WriteBoolean(data, EmergencyMotionSensorAwakes);
			}
			if (UpdateDeliveryShortCode)
			{
				data.Add(8);
				data.Add(DeliveryShortCode);
			}
			// The enum goes through WriteEnum, while the flood count and pin states below are
			// added as raw single bytes with no conversion.
			if (UpdateBlockInvalidGpsReports)
			{
				data.Add(9);
				WriteEnum(data, BlockInvalidGpsReports);
			}
			if (UpdateEmergencyReportFlood)
			{
				data.Add(10);
				data.Add(EmergencyReportFlood);
			}
			// OutputPinStates is one byte covering all pins here, unlike the eight separate
			// boolean bytes of the OutputPinStates item in UpdateRequest3.
			if (UpdateOutputPinStates)
			{
				data.Add(11);
				data.Add(OutputPinStates);
			}
		}
	}
}
