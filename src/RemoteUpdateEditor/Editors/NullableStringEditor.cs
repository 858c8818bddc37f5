/*
 * Edits a string that may be null, with a check box meaning null and a text box whose length is
 * checked against a Range. The text box is capped at the range's maximum, and both the label and
 * the text box show the range as a tooltip. Value and DoValidation both ignore the text while the
 * box is checked, so a null value never fails validation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Ixretec.RemoteUpdateEditor.Editors
{
    public class NullableStringEditor : Editor
    {
        private Range range;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox nullCheckBox;
        private System.Windows.Forms.TextBox valueTextBox;
        private System.Windows.Forms.ToolTip toolTip;

        public NullableStringEditor(string label, string nullLabel, string value, Range range)
        {
            InitializeComponent();

            this.label.Text = label;
            this.nullCheckBox.Text = nullLabel;
            if (value == null)
            {
                // Checking the box here raises OnNullCheckBoxCheckedChanged, which disables the
                // text box.
                this.nullCheckBox.Checked = true;
            }
            else
            {
                this.valueTextBox.Text = value;
            }
            // The cap stops typing past the maximum, but text shorter than the range's lower bound
            // is caught only by DoValidation.
            this.valueTextBox.MaxLength = (int)range.Max();
            this.range = range;

            this.toolTip.SetToolTip(this.label, this.range.ToString());
            this.toolTip.SetToolTip(this.valueTextBox, this.range.ToString());
        }

        public override object ValueObject
        {
            get { return this.Value; }
        }

        public string Value
        {
            get
            {
                if (!this.nullCheckBox.Checked)
                {
                    return this.valueTextBox.Text;
                }

                return null;
            }
        }

        public override List<string> DoValidation()
        {
            List<string> errors = new List<string>();

            // An empty text box gives length 0, which fails whenever the range excludes 0.
            if (!this.nullCheckBox.Checked && !this.range.Contains(this.valueTextBox.Text.Length))
            {
                errors.Add(String.Format("{0}: Invalid length. Range {1}.", this.label.Text, this.range.ToString()));
            }

            return errors;
        }

        private void OnNullCheckBoxCheckedChanged(object sender, EventArgs e)
        {
            // The text box is disabled rather than cleared, so its text comes back when null is
            // unchecked.
            this.valueTextBox.Enabled = !this.nullCheckBox.Checked;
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
            this.valueTextBox = new System.Windows.Forms.TextBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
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
            this.nullCheckBox.Dock = System.Windows.Forms.DockStyle.Left;
            this.nullCheckBox.Location = new System.Drawing.Point(42, 0);
            this.nullCheckBox.Name = "nullCheckBox";
            this.nullCheckBox.Size = new System.Drawing.Size(48, 23);
            this.nullCheckBox.TabIndex = 1;
            this.nullCheckBox.Text = "Null";
            this.nullCheckBox.UseVisualStyleBackColor = true;
            this.nullCheckBox.CheckedChanged += new System.EventHandler(this.OnNullCheckBoxCheckedChanged);
            // 
            // valueTextBox
            // 
            this.valueTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.valueTextBox.Location = new System.Drawing.Point(90, 0);
            this.valueTextBox.Name = "valueTextBox";
            this.valueTextBox.Size = new System.Drawing.Size(173, 23);
            this.valueTextBox.TabIndex = 2;
            // 
            // NullableStringEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.Controls.Add(this.valueTextBox);
            this.Controls.Add(this.nullCheckBox);
            this.Name = "NullableStringEditor";
            this.Size = new System.Drawing.Size(263, 28);
            this.Controls.SetChildIndex(this.label, 0);
            this.Controls.SetChildIndex(this.nullCheckBox, 0);
            this.Controls.SetChildIndex(this.valueTextBox, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
