/*
 * Keeps a decimal on the grid of a Range. The NumericUpDown accepts any decimal, and each change
 * is snapped through the range before it becomes the stored value. The change handler is muted
 * while SetValue writes the result back.
 */
using System;
using System.Windows.Forms;

namespace Ixretec.RemoteUpdateEditor.Editors
{
    /// <summary>
    /// Editor for Decimal values.
    /// </summary>
    public partial class DecimalEditor : Editor
    {
        private Range range;
        private decimal currValue;
        private bool blockValueChanged;

        /// <summary>
        /// Constructor with a label, a decimal value and a range of allowed values.
        /// </summary>
        public DecimalEditor(string label, decimal value, Range range)
        {
            InitializeComponent();
            
            this.label.Text = label;
            // Setting the control's limits to the full decimal range leaves all clamping to the
            // Range.
            valueNumericUpDown.Minimum = decimal.MinValue;
            valueNumericUpDown.Maximum = decimal.MaxValue;
            
            this.range = range;
            toolTip.SetToolTip(this.label, this.range.ToString());
            toolTip.SetToolTip(valueNumericUpDown, this.range.ToString());
            
            SetValue(this.range.Nearest(value));
        }

        public override object ValueObject
        {
            get { return Value; }
        }


        /// <summary>
        /// Returns the decimal value.
        /// </summary>
        public decimal Value
        {
            get { return currValue; }
        }

        private void OnValueNumericUpDownValueChanged(object sender, EventArgs e)
        {
            if (blockValueChanged) return;
            decimal step = valueNumericUpDown.Value - currValue;
            // A change of exactly one Increment up or down counts as an arrow press and moves one
            // range step. Any other edit snaps to the nearest allowed value.
            decimal? value = (step == valueNumericUpDown.Increment) ? range.Next(currValue)
                           : (step == -valueNumericUpDown.Increment) ? range.Previous(currValue)
                           : range.Nearest(valueNumericUpDown.Value);
            // Next and Previous return null past the ends of the range, so the current value is
            // kept.
            SetValue(value ?? currValue);
        }

        private void SetValue(decimal value)
        {
            // Assigning Value below raises ValueChanged again, and this flag stops that re-entry.
            blockValueChanged = true;
            valueNumericUpDown.Value = value;
            currValue = value;
            string valueString = valueNumericUpDown.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
            int index = valueString.IndexOf('.');
            // Display precision follows the digits after the point. For example, a value written
            // as 2.50 shows two places, and 5 shows none.
            valueNumericUpDown.DecimalPlaces = (index == -1) ? 0 : valueString.Substring(index + 1).Length;
            blockValueChanged = false;
        }
    }
}
