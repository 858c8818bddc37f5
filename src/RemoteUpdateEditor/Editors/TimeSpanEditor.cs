/*
 * Edits a duration held as whole seconds in currValue, shown through day, hour, minute and second
 * spinners; radio buttons pick the largest unit shown. Spinner changes go through
 * HandleNumericUpDownValueChanged, which updates currValue against the Range, and UpdateGui then
 * writes currValue back into every spinner. A unit button is enabled only when some span of the
 * range reaches that unit. Switching units resizes and hides panels, then redisplays the same
 * value.
 */
using System;
using System.Windows.Forms;

namespace Ixretec.RemoteUpdateEditor.Editors
{
    public partial class TimeSpanEditor : Editor
    {
        private int currValue;
        private Range range;
        /// <summary>
        /// True while UpdateGui writes the spinners, so the ValueChanged events those writes raise
        /// are ignored instead of recomputing currValue from half-written spinners.
        /// </summary>
        private bool updating;

        public TimeSpanEditor(string label, int seconds, int min, int max, int increment)
            : this(label, new TimeSpan(0, 0, seconds), min, max, increment)
        {
        }

        public TimeSpanEditor(string label, TimeSpan value, int min, int max, int increment)
            : this(label, value, new Range(new RangeSpan(min, max, increment)))
        {
        }

        public TimeSpanEditor(string label, TimeSpan value, Range range)
        {
            InitializeComponent();
            this.label.Text = label;
            // The int cast drops fractional seconds, e.g. 90.7 s becomes 90.
            currValue = (int) value.TotalSeconds;
            this.range = range;
            
            // OnRadioButtonCheckedChanged widens one panel by 30 and resets to these widths first;
            // without them the widening would pile up on each unit switch.
            origHoursW = hoursPanel.Width;
            origMinsW = minutesPanel.Width;
            origSecsW = secondsPanel.Width;

            toolTip.SetToolTip(this.label, this.range.ToString() + " seconds");

            // Each spinner's Maximum is the range's largest value in seconds, which the seconds
            // spinner needs when it holds the whole value in seconds mode.
            int max = (int)this.range.Max();
            daysNumericUpDown.Maximum = max;
            hoursNumericUpDown.Maximum = max;
            minutesNumericUpDown.Maximum = max;
            secondsNumericUpDown.Maximum = max;

            daysRadioButton.Enabled = false;
            hoursRadioButton.Enabled = false;
            minutesRadioButton.Enabled = false;
            secondsRadioButton.Enabled = true;

            // A unit becomes selectable once any span's Max reaches one of it. E.g. a span up to
            // 5000 enables minutes and hours but not days, and seconds stay enabled.
            foreach (var span in this.range.Spans)
            {
                if (span.Max >= 60)
                {
                    minutesRadioButton.Enabled = true;

                    if (span.Max >= 60*60)
                    {
                        hoursRadioButton.Enabled = true;

                        if (span.Max >= 60*60*24)
                        {
                            daysRadioButton.Enabled = true;
                        }
                    }
                }
            }

            // Checking a button raises OnRadioButtonCheckedChanged, which fills the spinners from
            // currValue for the first time, so the value's size picks the largest unit it reaches.
            if (
                (daysRadioButton.Enabled && currValue >= 24 * 60 * 60) 
                || (daysRadioButton.Enabled && !hoursRadioButton.Enabled)
                )
            {
                daysRadioButton.Checked = true;
            }
            else if (
                (hoursRadioButton.Enabled && currValue >= 60 * 60)
                || (hoursRadioButton.Enabled && !minutesRadioButton.Enabled)
                )
            {
                // E.g. with days enabled and currValue 7200, the days test fails because 7200 <
                // 86400, and hours is chosen because 7200 >= 3600.
                hoursRadioButton.Checked = true;
            }
            else if (
                (minutesRadioButton.Enabled && currValue >= 60)
                || (minutesRadioButton.Enabled && !secondsRadioButton.Enabled)
                )
            {
                minutesRadioButton.Checked = true;
            }
            else
            {
                secondsRadioButton.Checked = true;
            }
        }

        public override object ValueObject
        {
            get { return Value; }
        }

        public TimeSpan Value
        {
            get { return new TimeSpan(0, 0, currValue); }
        }

        private void OnDaysNumericUpDownValueChanged(object sender, EventArgs e)
        {
            // Each handler passes its spinner's fractional part and the unit's size in seconds,
            // 86400 here.
            HandleNumericUpDownValueChanged(daysNumericUpDown.Value % 1, 24 * 60 * 60);
        }

        private void OnHoursNumericUpDownValueChanged(object sender, EventArgs e)
        {
            HandleNumericUpDownValueChanged(hoursNumericUpDown.Value % 1, 60 * 60);
        }

        private void OnMinutesNumericUpDownValueChanged(object sender, EventArgs e)
        {
            HandleNumericUpDownValueChanged(minutesNumericUpDown.Value % 1, 60);
        }

        private void OnSecondsNumericUpDownValueChanged(object sender, EventArgs e)
        {
            HandleNumericUpDownValueChanged(secondsNumericUpDown.Value % 1, 1);
        }

        private void HandleNumericUpDownValueChanged(decimal remainder, int delta)
        {
            if (updating) return;

            // A whole-number value means the user typed it. All spinners are summed to seconds and
            // snapped to the range's nearest value, e.g. 1 h 2 min 5 s gives 3725.
            if (remainder == 0)
            {
                var val = daysNumericUpDown.Value * 24 * 60 * 60 + hoursNumericUpDown.Value * 60 * 60 +
                          minutesNumericUpDown.Value * 60 + secondsNumericUpDown.Value;
                currValue = (int) range.Nearest((int) val);
            }
            else if (remainder == 0.25M)
            {
                // A .25 fraction counts as one step up by the unit. E.g. in minutes 300 becomes
                // 360; if 360 is outside the range it moves to Next(360), or to Max() when Next
                // gives null.
                currValue += delta;
                if (!range.Contains(currValue))
                {
                    currValue = (int) (range.Next(currValue) ?? range.Max());
                }
            }
            else // 0.75
            {
                // Any other non-zero fraction counts as a step down, falling back to Previous and
                // then Min().
                currValue -= delta;
                if (!range.Contains(currValue))
                {
                    currValue = (int)(range.Previous(currValue) ?? range.Min());
                }
            }

            // Rewrites the spinners as whole numbers, clearing the fraction that marked the step.
            UpdateGui();
        }

        private void OnRadioButtonCheckedChanged(object sender, EventArgs e)
        {
            // Widths are restored first so only the newly chosen unit's panel is widened.
            hoursPanel.Width = origHoursW;
            minutesPanel.Width = origMinsW;
            secondsPanel.Width = origSecsW;

            // Panels for units larger than the checked one are hidden; the other panels show only
            // if their unit is enabled.
            if (daysRadioButton.Checked)
            {
                secondsPanel.Visible = secondsRadioButton.Enabled;
                minutesPanel.Visible = minutesRadioButton.Enabled;
                hoursPanel.Visible = hoursRadioButton.Enabled;
                daysPanel.Visible = daysRadioButton.Enabled;
            }
            else if (hoursRadioButton.Checked)
            {
                // The largest shown unit carries the whole remainder, e.g. 125 in the hours
                // spinner for 125 hours, so its panel gets 30 more pixels.
                hoursPanel.Width += 30;
                secondsPanel.Visible = secondsRadioButton.Enabled;
                minutesPanel.Visible = minutesRadioButton.Enabled;
                hoursPanel.Visible = hoursRadioButton.Enabled;
                daysPanel.Visible = false;
            }
            else if (minutesRadioButton.Checked)
            {
                minutesPanel.Width += 30;
                secondsPanel.Visible = secondsRadioButton.Enabled;
                minutesPanel.Visible = minutesRadioButton.Enabled;
                hoursPanel.Visible = false;
                daysPanel.Visible = false;
            }
            else if (secondsRadioButton.Checked)
            {
                secondsPanel.Width += 30;
                secondsPanel.Visible = secondsRadioButton.Enabled;
                minutesPanel.Visible = false;
                hoursPanel.Visible = false;
                daysPanel.Visible = false;
            }

            UpdateGui();
        }

        private void UpdateGui()
        {
            // Set before any spinner write because each write can raise ValueChanged.
            updating = true;

            if (daysRadioButton.Checked)
            {
                // Splits currValue into all four units, e.g. 90000 gives 1 day, 1 hour, 0 minutes
                // and 0 seconds.
                daysNumericUpDown.Value = currValue / (24 * 60 * 60);
                hoursNumericUpDown.Value = (currValue % (24 * 60 * 60)) / (60 * 60);
                minutesNumericUpDown.Value = (currValue % (60 * 60)) / 60;
                secondsNumericUpDown.Value = currValue % 60;
            }
            else if (hoursRadioButton.Checked)
            {
                daysNumericUpDown.Value = 0;
                // Hours take everything above the minutes, e.g. 3725 gives 1 hour, 2 minutes and 5
                // seconds. Days stay 0, so the handler's sum still equals currValue.
                hoursNumericUpDown.Value = currValue / (60 * 60);
                minutesNumericUpDown.Value = (currValue % (60 * 60)) / 60;
                secondsNumericUpDown.Value = currValue % 60;
            }
            else if (minutesRadioButton.Checked)
            {
                daysNumericUpDown.Value = 0;
                hoursNumericUpDown.Value = 0;
                minutesNumericUpDown.Value = currValue / 60;
                secondsNumericUpDown.Value = currValue % 60;
            }
            else
            {
                daysNumericUpDown.Value = 0;
                hoursNumericUpDown.Value = 0;
                minutesNumericUpDown.Value = 0;
                secondsNumericUpDown.Value = currValue;
            }

            updating = false;
        }
    }
}
