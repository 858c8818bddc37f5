/*
 * Edits an optional date and time. Checking the Null box means there is no value and disables the
 * picker; otherwise Value returns the picker's time marked as UTC. EditOption sets the display
 * format, and for Time only the time of day is kept.
 */
using System;

namespace Ixretec.RemoteUpdateEditor.Editors
{
	public partial class NullableDateTimeEditor : Editor
	{
		public enum EditOption
		{
			Date,
			Time,
			DateAndTime
		}

		public NullableDateTimeEditor( string label, string nullLabel, DateTime? dateTime, EditOption editOption )
		{
			InitializeComponent();

			this.label.Text = label;
			this.nullCheckBox.Text = nullLabel;
			if( !dateTime.HasValue )
			{
				// Setting Checked to true fires the handler wired in InitializeComponent, which
				// disables the picker. The picker still gets the current time, so it shows a
				// usable value if the box is unchecked later.
				nullCheckBox.Checked = true;
				dateTimePicker.Value = DateTime.UtcNow;
			}
			else
			{
				switch( editOption )
				{
					case EditOption.Date:
						dateTimePicker.Value = dateTime.Value;
						break;
					case EditOption.Time:
						// Puts the time of day onto the picker's earliest date, so the date that
						// was passed in is dropped.
						dateTimePicker.Value = dateTimePicker.MinDate.Add( dateTime.Value.TimeOfDay );
						break;
					case EditOption.DateAndTime:
						dateTimePicker.Value = dateTime.Value;
						break;
				}
			}

			switch( editOption )
			{
				case EditOption.Date:
					dateTimePicker.CustomFormat = "MMM d, yyyy";
					break;
				case EditOption.Time:
					dateTimePicker.CustomFormat = "HH:mm:ss";
					dateTimePicker.ShowUpDown = true;
					break;
				case EditOption.DateAndTime:
					dateTimePicker.CustomFormat = "MMM d, yyyy HH:mm:ss";
					break;
			}
		}

		public override object ValueObject
		{
			get { return Value; }
		}

		public DateTime? Value
		{
			get { return nullCheckBox.Checked ? null : new DateTime?( DateTime.SpecifyKind( dateTimePicker.Value, DateTimeKind.Utc ) ); }
		}

		private void OnNullCheckBoxCheckedChanged( object sender, EventArgs e )
		{
			dateTimePicker.Enabled = !nullCheckBox.Checked;
		}
	}
}
