/*
 * Adapts an UpdateRequest1 to the wrapper's model of a list of editable items. Each Setting value
 * stands for one optional group of fields in the request, and items holds at most one entry per
 * setting. The constructors either start from an empty request or rebuild items from the request's
 * Update flags. AddItem, UpdateItem and RemoveItem change the request and items together. Display
 * strings are always recomputed from the request, not from editor values. GetItemEditors and
 * UpdateItem must agree on the order and types of the editors for each setting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixretec.RemoteUpdate;
using Ixretec.RemoteUpdateEditor.Editors;

namespace Ixretec.RemoteUpdateEditor
{
	public class UpdateRequest1WrapperFor9601DgsLP100 : UpdateRequestWrapper
	{
		/// <summary>
		/// Each item's NamedEnum stores one of these values, and every switch below casts it back
		/// with (Setting). A member with no case in a switch gets an empty display string, no
		/// editors and no include or exclude call.
		/// </summary>
		private enum Setting
		{
			BlockInvalidGpsReports,
			DeliveryShortCode,
			EmergencyCallable,
			EmergencyReportFlood,
			EmergencyTimings,
			MotionSensorAwakes,
			NormalCallable,
			NormalTimings,
			OutputPinStates,
			TestCallable,
			TestTimings,
		}

		/// <summary>
		/// The request being edited. Each entry in items mirrors a group included in it.
		/// </summary>
		private UpdateRequest1 request;
		
		/// <summary>
		/// Starts with a new, empty request and no items, so groups are only added through AddItem.
		/// </summary>
		public UpdateRequest1WrapperFor9601DgsLP100()
		{
			request = new UpdateRequest1();
		}

		/// <summary>
		/// Wraps an existing request and creates one item per group whose Update flag is set. The
		/// items follow the fixed order checked below, not the enum's order, and their display
		/// strings come from the request's current values.
		/// </summary>
		public UpdateRequest1WrapperFor9601DgsLP100( UpdateRequest1 request )
		{
			this.request = request;

			List<Setting> settings = new List<Setting>();
			if( this.request.UpdateNormalTimings )
				settings.Add( Setting.NormalTimings );
			if( this.request.UpdateTestTimings )
				settings.Add( Setting.TestTimings );
			if( this.request.UpdateEmergencyTimings )
				settings.Add( Setting.EmergencyTimings );
			if( this.request.UpdateNormalCallable )
				settings.Add( Setting.NormalCallable );
			if( this.request.UpdateTestCallable )
				settings.Add( Setting.TestCallable );
			if( this.request.UpdateEmergencyCallable )
				settings.Add( Setting.EmergencyCallable );
			if( this.request.UpdateMotionSensorAwakes )
				settings.Add( Setting.MotionSensorAwakes );
			if( this.request.UpdateDeliveryShortCode )
				settings.Add( Setting.DeliveryShortCode );
			if( this.request.UpdateBlockInvalidGpsReports )
				settings.Add( Setting.BlockInvalidGpsReports );
			if( this.request.UpdateEmergencyReportFlood )
				settings.Add( Setting.EmergencyReportFlood );
			if( this.request.UpdateOutputPinStates )
				settings.Add( Setting.OutputPinStates );

			foreach( var setting in settings )
				items.Add( new UpdateRequestWrapperItem( new NamedEnum( setting ), GetDisplayString( setting ) ) );
		}

		protected override UpdateRequest Request
		{
			get { return request; }
		}

		/// <summary>
		/// Offers every Setting with its description, whatever profileType is and whether or not an
		/// item of that type already exists. AddItem is what rejects duplicates.
		/// </summary>
		public override List<NamedEnum> GetItemTypes( NamedEnum profileType )
		{
			List<NamedEnum> namedEnums = new List<NamedEnum>();
			foreach( var item in Enum.GetValues( typeof(Setting) ) )
				namedEnums.Add( new NamedEnum( (Enum) item, ((Enum) item).GetDescription() ) );
			return namedEnums;
		}

		/// <summary>
		/// Only the three timing settings get this text; all others fall back to the base help. The
		/// help gives Time Between Reports in minutes, while GetItemEditors hands its editor
		/// seconds.
		/// </summary>
		public override string GetItemHelpString( int index )
		{
			const string tpl =
				"The timings for {0} state.\n\nTime Between Reports\nRange: 0 to 10080 or 64801 minutes in 30 second increments.\nThe frequency at which to send reports. 0 minutes means send continuously.\n\nTime to Keep Trying\nRange: 0 or 60 to 1275 seconds in 5 second increments.\nThe time to try to send a report before giving up. 0 seconds means try once. 1275 seconds means try until next report.";

			switch( (Setting) items[index].Type.Value )
			{
				case Setting.NormalTimings:
					return string.Format( tpl, "normal" );
				case Setting.TestTimings:
					return string.Format( tpl, "test" );
				case Setting.EmergencyTimings:
					return string.Format( tpl, "emergency" );
				default:
					return base.GetItemHelpString( index );
			}
		}

		public override int AddItem( NamedEnum profileType, byte profileNum, NamedEnum type )
		{
			// If an item for the same setting already exists, the method returns -1 without
			// touching the request, so each setting appears at most once.
			Setting setting = (Setting) type.Value;

			foreach( var item in items )
				if( (Setting) item.Type.Value == setting )
					return -1;

			// Defaults: 5 minutes between reports and 1275 seconds to keep trying, callable set to
			// true, motion wake-up off in all three states, and zero for each byte value.
			switch( setting )
			{
				case Setting.NormalTimings:
					request.IncludeNormalTimings( 5, 1275 );
					break;
				case Setting.TestTimings:
					request.IncludeTestTimings( 5, 1275 );
					break;
				case Setting.EmergencyTimings:
					request.IncludeEmergencyTimings( 5, 1275 );
					break;
				case Setting.NormalCallable:
					request.IncludeNormalCallable( true );
					break;
				case Setting.TestCallable:
					request.IncludeTestCallable( true );
					break;
				case Setting.EmergencyCallable:
					request.IncludeEmergencyCallable( true );
					break;
				case Setting.MotionSensorAwakes:
					request.IncludeMotionSensorAwakes( false, false, false );
					break;
				case Setting.DeliveryShortCode:
					request.IncludeDeliveryShortCode( 0 );
					break;
				case Setting.BlockInvalidGpsReports:
					request.IncludeBlockInvalidGpsReports( UpdateRequest1BlockInvalidGpsReportsValue.AllReportsRegardless );
					break;
				case Setting.EmergencyReportFlood:
					request.IncludeEmergencyReportFlood( 0 );
					break;
				case Setting.OutputPinStates:
					request.IncludeOutputPinStates( 0 );
					break;
			}

			// The new item is appended last, so its index is items.Count - 1.
			items.Add( new UpdateRequestWrapperItem( type, GetDisplayString( setting ) ) );
			return items.Count - 1;
		}

		/// <summary>
		/// Reads only from the request, so after an edit it must run once the request has been
		/// updated.
		/// </summary>
		private string GetDisplayString( Setting setting )
		{
			var displayString = string.Empty;
			switch( setting )
			{
				case Setting.NormalTimings:
					displayString = FormatTimings( request.NormalTimeBetweenReports, request.NormalTimeToKeepTrying );
					break;
				case Setting.TestTimings:
					displayString = FormatTimings( request.TestTimeBetweenReports, request.TestTimeToKeepTrying );
					break;
				case Setting.EmergencyTimings:
					displayString = FormatTimings( request.EmergencyTimeBetweenReports, request.EmergencyTimeToKeepTrying );
					break;
				case Setting.NormalCallable:
					displayString = request.NormalCallable.ToString();
					break;
				case Setting.TestCallable:
					displayString = request.TestCallable.ToString();
					break;
				case Setting.EmergencyCallable:
					displayString = request.EmergencyCallable.ToString();
					break;
				case Setting.MotionSensorAwakes:
					// The three flags appear in the same normal, test, emergency order as the
					// editors built in GetItemEditors.
					displayString = string.Format( "N: {0}, T: {1}, E: {2}", request.NormalMotionSensorAwakes, request.TestMotionSensorAwakes, request.EmergencyMotionSensorAwakes );
					break;
				case Setting.DeliveryShortCode:
					displayString = request.DeliveryShortCode.ToString();
					break;
				case Setting.BlockInvalidGpsReports:
					displayString = request.BlockInvalidGpsReports.GetDescription();
					break;
				case Setting.EmergencyReportFlood:
					displayString = request.EmergencyReportFlood.ToString();
					break;
				case Setting.OutputPinStates:
					// Shows bits 0 to 5 of the pin byte as 0 or 1. For example, 0x05 gives "0: 1,
					// 1: 0, 2: 1, 3: 0, 4: 0, 5: 0". Bits 6 and 7 are not shown.
					displayString = string.Format( "0: {0}, 1: {1}, 2: {2}, 3: {3}, 4: {4}, 5: {5}",
					                               (request.OutputPinStates & 0x01) == 0 ? 0 : 1,
					                               (request.OutputPinStates & 0x02) == 0 ? 0 : 1,
					                               (request.OutputPinStates & 0x04) == 0 ? 0 : 1,
					                               (request.OutputPinStates & 0x08) == 0 ? 0 : 1,
					                               (request.OutputPinStates & 0x10) == 0 ? 0 : 1,
					                               (request.OutputPinStates & 0x20) == 0 ? 0 : 1 );
					break;
			}
			return displayString;
		}

		/// <summary>
		/// In each case the editors are added in the same order that UpdateItem reads them back by
		/// index.
		/// </summary>
		public override List<Editor> GetItemEditors( int index )
		{
			var editors = new List<Editor>();
			switch( (Setting) items[index].Type.Value )
			{
				case Setting.NormalTimings:
					// Time Between Reports is stored in the request as minutes, possibly
					// fractional, but is edited in seconds: 2.5 minutes becomes 150. The editor
					// allows 0 to 64801 minutes in 30 second steps. Time to Keep Trying is already
					// in seconds, from 0 to 1275 in 5 second steps.
					editors.Add( new TimeSpanEditor( "Time Between Reports", (int) (request.NormalTimeBetweenReports * 60), 0, 64801 * 60, 30 ) );
					editors.Add( new TimeSpanEditor( "Time to Keep Trying", request.NormalTimeToKeepTrying, 0, 1275, 5 ) );
					break;
				case Setting.TestTimings:
					editors.Add( new TimeSpanEditor( "Time Between Reports", (int) (request.TestTimeBetweenReports * 60), 0, 64801 * 60, 30 ) );
					editors.Add( new TimeSpanEditor( "Time to Keep Trying", request.TestTimeToKeepTrying, 0, 1275, 5 ) );
					break;
				case Setting.EmergencyTimings:
					editors.Add( new TimeSpanEditor( "Time Between Reports", (int) (request.EmergencyTimeBetweenReports * 60), 0, 64801 * 60, 30 ) );
					editors.Add( new TimeSpanEditor( "Time to Keep Trying", request.EmergencyTimeToKeepTrying, 0, 1275, 5 ) );
					break;
				case Setting.NormalCallable:
					editors.Add( new BooleanEditor( "Callable", request.NormalCallable ) );
					break;
				case Setting.TestCallable:
					editors.Add( new BooleanEditor( "Callable", request.TestCallable ) );
					break;
				case Setting.EmergencyCallable:
					editors.Add( new BooleanEditor( "Callable", request.EmergencyCallable ) );
					break;
				case Setting.MotionSensorAwakes:
					editors.Add( new BooleanEditor( "In Normal State", request.NormalMotionSensorAwakes ) );
					editors.Add( new BooleanEditor( "In Test State", request.TestMotionSensorAwakes ) );
					editors.Add( new BooleanEditor( "In Emergency State", request.EmergencyMotionSensorAwakes ) );
					break;
				case Setting.DeliveryShortCode:
					// The 0 to 255 range keeps the value within a byte, which is what UpdateItem
					// casts it to.
					editors.Add( new DecimalEditor( "Value", request.DeliveryShortCode, new Range( 0, 255 ) ) );
					break;
				case Setting.BlockInvalidGpsReports:
					// The choices are every value of the enum, each shown with its description.
					editors.Add( new DropDownEditor<UpdateRequest1BlockInvalidGpsReportsValue>( "Value", request.BlockInvalidGpsReports, GetOptions<UpdateRequest1BlockInvalidGpsReportsValue>() ) );
					break;
				case Setting.EmergencyReportFlood:
					editors.Add( new DecimalEditor( "Value", request.EmergencyReportFlood, new Range( 0, 255 ) ) );
					break;
				case Setting.OutputPinStates:
					editors.Add( new BooleanEditor( "Pin 0", (request.OutputPinStates & 0x01) != 0 ) );
					editors.Add( new BooleanEditor( "Pin 1", (request.OutputPinStates & 0x02) != 0 ) );
					editors.Add( new BooleanEditor( "Pin 2", (request.OutputPinStates & 0x04) != 0 ) );
					editors.Add( new BooleanEditor( "Pin 3", (request.OutputPinStates & 0x08) != 0 ) );
					editors.Add( new BooleanEditor( "Pin 4", (request.OutputPinStates & 0x10) != 0 ) );
					editors.Add( new BooleanEditor( "Pin 5", (request.OutputPinStates & 0x20) != 0 ) );
					break;
			}
			return editors;
		}

		/// <summary>
		/// Expects the editors that GetItemEditors returned for the same index, in the same order
		/// and of the same types, or the casts throw. After refreshing the row text it always
		/// returns true.
		/// </summary>
		public override bool UpdateItem( int index, IList<Editor> editors )
		{
			var setting = (Setting) items[index].Type.Value;

			switch( setting )
			{
				case Setting.NormalTimings:
					// Converts back to the request's units: the interval as minutes in a double,
					// and the retry time as whole seconds in a ushort, which drops any fraction of
					// a second.
					double tbr = ((TimeSpanEditor) editors[0]).Value.TotalMinutes;
					ushort ttkt = (ushort) ((TimeSpanEditor) editors[1]).Value.TotalSeconds;
					request.IncludeNormalTimings( tbr, ttkt );
					break;
				case Setting.TestTimings:
					double testTbr = ((TimeSpanEditor) editors[0]).Value.TotalMinutes;
					ushort testTtkt = (ushort) ((TimeSpanEditor) editors[1]).Value.TotalSeconds;
					request.IncludeTestTimings( testTbr, testTtkt );
					break;
				case Setting.EmergencyTimings:
					double emergencyTbr = ((TimeSpanEditor) editors[0]).Value.TotalMinutes;
					ushort emergencyTtkt = (ushort) ((TimeSpanEditor) editors[1]).Value.TotalSeconds;
					request.IncludeEmergencyTimings( emergencyTbr, emergencyTtkt );
					break;
				case Setting.NormalCallable:
					request.IncludeNormalCallable( ((BooleanEditor) editors[0]).Value );
					break;
				case Setting.TestCallable:
					request.IncludeTestCallable( ((BooleanEditor) editors[0]).Value );
					break;
				case Setting.EmergencyCallable:
					request.IncludeEmergencyCallable( ((BooleanEditor) editors[0]).Value );
					break;
				case Setting.MotionSensorAwakes:
					bool normalMotionSensorAwakes = ((BooleanEditor) editors[0]).Value;
					bool testMotionSensorAwakes = ((BooleanEditor) editors[1]).Value;
					bool emergencyMotionSensorAwakes = ((BooleanEditor) editors[2]).Value;
					request.IncludeMotionSensorAwakes( normalMotionSensorAwakes, testMotionSensorAwakes, emergencyMotionSensorAwakes );
					break;
				case Setting.DeliveryShortCode:
					request.IncludeDeliveryShortCode( (byte) ((DecimalEditor) editors[0]).Value );
					break;
				case Setting.BlockInvalidGpsReports:
					request.IncludeBlockInvalidGpsReports( ((DropDownEditor<UpdateRequest1BlockInvalidGpsReportsValue>) editors[0]).Value );
					break;
				case Setting.EmergencyReportFlood:
					request.IncludeEmergencyReportFlood( (byte) ((DecimalEditor) editors[0]).Value );
					break;
				case Setting.OutputPinStates:
					// Builds the pin byte from zero, so bits 6 and 7 end up clear. For example,
					// pins 0 and 2 checked give 0x05.
					byte outputPinStates = 0;
					if( ((BooleanEditor) editors[0]).Value )
						outputPinStates |= 0x01;
					if( ((BooleanEditor) editors[1]).Value )
						outputPinStates |= 0x02;
					if( ((BooleanEditor) editors[2]).Value )
						outputPinStates |= 0x04;
					if( ((BooleanEditor) editors[3]).Value )
						outputPinStates |= 0x08;
					if( ((BooleanEditor) editors[4]).Value )
						outputPinStates |= 0x10;
					if( ((BooleanEditor) editors[5]).Value )
						outputPinStates |= 0x20;
					request.IncludeOutputPinStates( outputPinStates );
					break;
			}

			items[index].DisplayString = GetDisplayString( setting );
			return true;
		}

		public override void RemoveItem( int index )
		{
			// Excludes the group from the request first, while items[index] can still be read for
			// its setting, and only then removes the row.
			switch( (Setting) items[index].Type.Value )
			{
				case Setting.NormalTimings:
					request.ExcludeNormalTimings();
					break;
				case Setting.TestTimings:
					request.ExcludeTestTimings();
					break;
				case Setting.EmergencyTimings:
					request.ExcludeEmergencyTimings();
					break;
				case Setting.NormalCallable:
					request.ExcludeNormalCallable();
					break;
				case Setting.TestCallable:
					request.ExcludeTestCallable();
					break;
				case Setting.EmergencyCallable:
					request.ExcludeEmergencyCallable();
					break;
				case Setting.MotionSensorAwakes:
					request.ExcludeMotionSensorAwakes();
					break;
				case Setting.DeliveryShortCode:
					request.ExcludeDeliveryShortCode();
					break;
				case Setting.BlockInvalidGpsReports:
					request.ExcludeBlockInvalidGpsReports();
					break;
				case Setting.EmergencyReportFlood:
					request.ExcludeEmergencyReportFlood();
					break;
				case Setting.OutputPinStates:
					request.ExcludeOutputPinStates();
					break;
			}

			items.RemoveAt( index );
		}

		public override byte[] GetData()
		{
			// Stamps the request with the current UTC time just before the base class produces the
			// bytes, so each call carries a fresh time.
			request.Time = DateTime.UtcNow;
			return base.GetData();
		}

		private string FormatTimings( double tbr, ushort ttkt )
		{
			// The (int) cast applies before / and %. For example, tbr 90.5 gives 0 days, 1 hour,
			// 30 minutes and 30 seconds.
			int days = (int) tbr / 1440;
			int hours = (int) tbr % 1440 / 60;
			int minutes = (int) tbr % 60;
			int seconds = (int) (60 * (tbr % 1));

			// ttkt is split into whole minutes and leftover seconds, so 1275 becomes 21 minutes 15
			// seconds.
			return string.Format( "TBR: {0}, TTKT: {1}", new TimeSpan( days, hours, minutes, seconds ).ToDisplayString(), new TimeSpan( 0, ttkt / 60, ttkt % 60 ).ToDisplayString() );
		}

		/// <summary>
		/// Pairs each value of T, which must be an enum type, with its description, in the order
		/// Enum.GetValues returns them.
		/// </summary>
		private List<NamedValue<T>> GetOptions<T>()
		{
			return Enum.GetValues( typeof(T) ).OfType<T>()
				.Select( x => new NamedValue<T>( x, ((Enum) Convert.ChangeType( x, typeof(Enum) )).GetDescription() ) )
				.ToList();
		}
	}
}
