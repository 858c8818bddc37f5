using System;
using System.Collections.Generic;

namespace Ixretec.RemoteUpdate
{
	/// <summary>
	/// A version 0 update, edited by UpdateRequest0WrapperFor9601Dgs (9601-DGS 1.0.0 - 3.0.1).
	/// <para>
	/// Body: Time as unsigned 32-bit seconds since 1970-01-01 UTC, then each included setting as
	/// [setting id, 1 byte][value], in the order below, numbered from 1 in that order (1 Timings, 2
	/// Callable, 3 DeliveryShortCode). Values are written as <see cref="UpdateRequest"/> describes;
	/// time between reports is ushort minutes (2 bytes).
	/// </para>
	/// </summary>
	public class UpdateRequest0 : UpdateRequest
	{
		public DateTime Time { get; set; }

		protected override byte Version
		{
			get { return 0; }
		}

		public bool UpdateTimings { get; private set; }
		public ushort TimeBetweenReports { get; private set; }
		public ushort TimeToKeepTrying { get; private set; }

		public void IncludeTimings(ushort timeBetweenReports, ushort timeToKeepTrying)
		{
			TimeBetweenReports = timeBetweenReports;
			TimeToKeepTrying = timeToKeepTrying;
			UpdateTimings = true;
		}

		public void ExcludeTimings()
		{
			UpdateTimings = false;
		}

		public bool UpdateCallable { get; private set; }
		public bool Callable { get; private set; }

		public void IncludeCallable(bool callable)
		{
			Callable = callable;
			UpdateCallable = true;
		}

		public void ExcludeCallable()
		{
			UpdateCallable = false;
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

		public override void ResetValues()
		{
			UpdateTimings = false;
			UpdateCallable = false;
			UpdateDeliveryShortCode = false;
		}

		protected override void WriteBody(List<byte> data)
		{
			WriteTime(data, Time);
			if (UpdateTimings)
			{
				data.Add(1);
				WriteUInt16(data, TimeBetweenReports);
				WriteUInt16(data, TimeToKeepTrying);
			}
			if (UpdateCallable)
			{
				data.Add(2);
				WriteBoolean(data, Callable);
			}
			if (UpdateDeliveryShortCode)
			{
				data.Add(3);
				data.Add(DeliveryShortCode);
			}
		}
	}
}
