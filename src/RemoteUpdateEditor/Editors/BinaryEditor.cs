using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace Ixretec.RemoteUpdateEditor.Editors
{
    /// <summary>
    /// Editor for a block of bytes, typed as two hex digits per byte. The range limits the byte
    /// count, not the number of digits.
    /// </summary>
    public class BinaryEditor : Editor
    {
        private Range range;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox valueTextBox;
        private System.Windows.Forms.ToolTip toolTip;

        public BinaryEditor(string label, bool labelOnTop, IEnumerable<byte> value, Range range)
        {
            InitializeComponent();

            this.label.Text = label;
            if (labelOnTop)
            {
                // The label gets a row of its own, so a long value such as a 32-byte key has the
                // full width of the editor.
                this.label.Dock = DockStyle.Top;
                this.Height = this.label.Height + this.Height;
            }

            // A null value becomes an empty text box.
            StringBuilder text = new StringBuilder();
            if (value != null)
            {
                foreach (byte b in value)
                {
                    text.Append(b.ToString("X2"));
                }
            }
            this.valueTextBox.Text = text.ToString();
            this.range = range;

            this.toolTip.SetToolTip(this.label, this.range.ToString());
            this.toolTip.SetToolTip(this.valueTextBox, this.range.ToString());
        }

        /// <summary>
        /// The bytes in the text box as a List&lt;byte&gt;, or null when the text is not whole hex
        /// bytes. Read it only after DoValidation has passed.
        /// </summary>
        public override object ValueObject
        {
            get { return ParseHex(this.valueTextBox.Text); }
        }

        public override List<string> DoValidation()
        {
            List<string> errors = new List<string>();

            List<byte> bytes = ParseHex(this.valueTextBox.Text);
            if (bytes == null)
            {
                errors.Add(String.Format("{0}: Invalid hex value. Enter two hex digits per byte.", this.label.Text));
            }
            else if (!this.range.Contains(bytes.Count))
            {
                errors.Add(String.Format("{0}: Invalid length. Range {1} bytes.", this.label.Text, this.range.ToString()));
            }

            return errors;
        }

        /// <summary>
        /// Reads two hex digits per byte, in either case. Whitespace is skipped, so "0A 1B" and
        /// "0A1B" give the same bytes. Returns null for an odd digit count or a non-hex character.
        /// </summary>
        private static List<byte> ParseHex(string text)
        {
            StringBuilder digits = new StringBuilder();
            foreach (char c in text)
            {
                if (Char.IsWhiteSpace(c))
                {
                    continue;
                }
                if (!Uri.IsHexDigit(c))
                {
                    return null;
                }
                digits.Append(c);
            }
            if (digits.Length % 2 != 0)
            {
                return null;
            }

            List<byte> bytes = new List<byte>(digits.Length / 2);
            for (int i = 0; i < digits.Length; i += 2)
            {
                bytes.Add(Byte.Parse(digits.ToString(i, 2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture));
            }
            return bytes;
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
            // BinaryEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.Controls.Add(this.valueTextBox);
            this.Name = "BinaryEditor";
            this.Size = new System.Drawing.Size(281, 28);
            this.Controls.SetChildIndex(this.label, 0);
            this.Controls.SetChildIndex(this.valueTextBox, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
