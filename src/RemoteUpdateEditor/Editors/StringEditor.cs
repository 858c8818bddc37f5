/*
 * Edits a non-nullable string whose length must fall within a Range, in a labelled text box that
 * shows the range as a tooltip. DoValidation returns an empty list when the length fits and a
 * single message otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Ixretec.RemoteUpdateEditor.Editors
{
    public class StringEditor : Editor
    {
        private Range range;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox valueTextBox;
        private System.Windows.Forms.ToolTip toolTip;

        public StringEditor(string label, string value, Range range)
        {
            InitializeComponent();

            this.label.Text = label;
            this.valueTextBox.Text = value;
            // Range.Max() is cast to int for MaxLength, so typing stops at the upper bound and the
            // lower bound is left to DoValidation.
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
            get { return this.valueTextBox.Text; }
        }

        public override List<string> DoValidation()
        {
            List<string> errors = new List<string>();

            // An empty box is checked too, as length 0.
            if (!this.range.Contains(this.valueTextBox.Text.Length))
            {
                errors.Add(String.Format("{0}: Invalid length. Range {1}.", this.label.Text, this.range.ToString()));
            }

            return errors;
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
            this.label.TabIndex = 1;
            // 
            // valueTextBox
            // 
            this.valueTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.valueTextBox.Location = new System.Drawing.Point(42, 0);
            this.valueTextBox.Name = "valueTextBox";
            this.valueTextBox.Size = new System.Drawing.Size(239, 23);
            this.valueTextBox.TabIndex = 0;
            // 
            // StringEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.Controls.Add(this.valueTextBox);
            this.Name = "StringEditor";
            this.Size = new System.Drawing.Size(281, 28);
            this.Controls.SetChildIndex(this.label, 0);
            this.Controls.SetChildIndex(this.valueTextBox, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
