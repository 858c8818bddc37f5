/*
 * Edits a nullable decimal limited to a Range, with a check box for null and a numeric up-down for
 * the number. Every value written to the up-down goes through SetValue, which keeps currValue
 * equal to the shown number. SetValue also sets blockValueChanged so that its own write does not
 * re-enter the change handler. That handler turns arrow steps into the range's next or previous
 * value and snaps typed numbers to the nearest allowed one.
 */
using System;
using System.Windows.Forms;

namespace Ixretec.RemoteUpdateEditor.Editors
{
    public class NullableDecimalEditor : Editor
    {
        private Range range;
        /// <summary>
        /// Last value accepted through SetValue, and the change handler measures each new entry
        /// against it.
        /// </summary>
        private decimal currValue;
        private bool blockValueChanged;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox nullCheckBox;
        private System.Windows.Forms.NumericUpDown valueNumericUpDown;
        private System.Windows.Forms.ToolTip toolTip;

        public NullableDecimalEditor(string label, string nullLabel, decimal? value, Range range)
        {
            InitializeComponent();

            this.label.Text = label;
            this.nullCheckBox.Text = nullLabel;

            // the value can be anything, just set the limits to the extremes
            this.valueNumericUpDown.Minimum = Decimal.MinValue;
            this.valueNumericUpDown.Maximum = Decimal.MaxValue;
            // The up-down's own limits were opened to the decimal extremes just above, so only
            // this Range decides which values are allowed.
            this.range = range;

            this.toolTip.SetToolTip(this.label, this.range.ToString());
            this.toolTip.SetToolTip(this.valueNumericUpDown, this.range.ToString());

            if (!value.HasValue)
            {
                this.nullCheckBox.Checked = true;
            }
            // With a null start value the hidden number starts at 0, and it is not snapped to the
            // range.
            this.SetValue(value.HasValue ? this.range.Nearest(value.Value) : 0);
        }

        public override object ValueObject
        {
            get { return this.Value; }
        }

        public decimal? Value
        {
            get
            {
                if (!this.nullCheckBox.Checked)
                {
                    // While the box is unchecked, the number comes from currValue rather than from
                    // the control.
                    return currValue;
                }

                return null;
            }
        }
       
        private void OnNullCheckBoxCheckedChanged(object sender, EventArgs e)
        {
            this.valueNumericUpDown.Enabled = !this.nullCheckBox.Checked;
        }

        private void OnValueNumericUpDownValueChanged(object sender, EventArgs e)
        {
            if (!this.blockValueChanged)
            {
                decimal delta = this.valueNumericUpDown.Value - this.currValue;
                // A change of exactly plus or minus 0.12345 from currValue counts as an arrow
                // step, and when Next or Previous returns null the value stays put. Any other
                // change, such as typed input, is snapped with Nearest.
                if (delta == 0.12345m)
                {
                    this.SetValue(range.Next(this.currValue) ?? this.currValue);
                }
                else if (delta == -0.12345m)
                {
                    this.SetValue(range.Previous(this.currValue) ?? this.currValue);
                }
                else
                {
                    this.SetValue(range.Nearest(this.valueNumericUpDown.Value));
                }
            }
        }

        private void SetValue(decimal value)
        {
            // Set before the write so that the ValueChanged event this write raises is ignored.
            this.blockValueChanged = true;
            this.valueNumericUpDown.Value = value;
            this.currValue = value;

            // decimal value includes extraneous digits
            // set the number of decimal places by looking at the number as a string
            string valueString = this.valueNumericUpDown.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
            int index = valueString.IndexOf('.');
            // Decimal keeps its scale, so 2.50 formats as "2.50" and gets two decimal places,
            // while 7 has no point and gets 0.
            this.valueNumericUpDown.DecimalPlaces = index == -1 ? 0 : valueString.Substring(index + 1).Length;

            this.blockValueChanged = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.nullCheckBox = new System.Windows.Forms.CheckBox();
            this.valueNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.valueNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // label
            // 
            this.label.Dock = System.Windows.Forms.DockStyle.Left;
            this.label.Location = new System.Drawing.Point(0, 0);
            this.label.Padding = new System.Windows.Forms.Padding(0, 3, 7, 0);
            this.label.Size = new System.Drawing.Size(42, 18);
            // 
            // nullCheckBox
            // 
            this.nullCheckBox.AutoSize = true;
            this.nullCheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.nullCheckBox.Dock = System.Windows.Forms.DockStyle.Left;
            this.nullCheckBox.Location = new System.Drawing.Point(42, 0);
            this.nullCheckBox.Name = "nullCheckBox";
            this.nullCheckBox.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.nullCheckBox.Size = new System.Drawing.Size(48, 23);
            this.nullCheckBox.TabIndex = 1;
            this.nullCheckBox.Text = "Null";
            this.nullCheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.nullCheckBox.UseVisualStyleBackColor = true;
            this.nullCheckBox.CheckedChanged += new System.EventHandler(this.OnNullCheckBoxCheckedChanged);
            // 
            // valueNumericUpDown
            // 
            this.valueNumericUpDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.valueNumericUpDown.Increment = new decimal(new int[] { 12345, 0, 0, 327680 });
            this.valueNumericUpDown.Location = new System.Drawing.Point(90, 0);
            this.valueNumericUpDown.Name = "valueNumericUpDown";
            this.valueNumericUpDown.Size = new System.Drawing.Size(126, 23);
            this.valueNumericUpDown.TabIndex = 2;
            this.valueNumericUpDown.ValueChanged += new System.EventHandler(this.OnValueNumericUpDownValueChanged);
            // 
            // NullableDecimalEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.Controls.Add(this.valueNumericUpDown);
            this.Controls.Add(this.nullCheckBox);
            this.Name = "NullableDecimalEditor";
            this.Size = new System.Drawing.Size(216, 28);
            this.Controls.SetChildIndex(this.label, 0);
            this.Controls.SetChildIndex(this.nullCheckBox, 0);
            this.Controls.SetChildIndex(this.valueNumericUpDown, 0);
            ((System.ComponentModel.ISupportInitialize)(this.valueNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
