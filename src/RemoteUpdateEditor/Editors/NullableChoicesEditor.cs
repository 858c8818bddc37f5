/*
 * Edits an integer bitmask that may be null, using a label, a null check box and one check box per
 * named bit. While the null box is checked, the bit boxes are disabled and Value returns null.
 * Otherwise each box sets or clears its bits on top of the initial value, as in the non-nullable
 * editor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Ixretec.RemoteUpdateEditor.Editors {
	/// <summary>
	/// An editor that controls a bitmask that may be null.
	/// </summary>
	public class NullableChoicesEditor : Editor {
		private IContainer components = null;
		private CheckBox nullCheckBox;
		private Panel checkBoxesPanel;
		private int? value;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.nullCheckBox = new System.Windows.Forms.CheckBox();
			this.checkBoxesPanel = new System.Windows.Forms.Panel();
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
			this.nullCheckBox.Size = new System.Drawing.Size(48, 93);
			this.nullCheckBox.TabIndex = 1;
			this.nullCheckBox.Text = "Null";
			this.nullCheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.nullCheckBox.UseVisualStyleBackColor = true;
			this.nullCheckBox.CheckedChanged += new System.EventHandler(this.OnNullCheckBoxCheckedChanged);
			// 
			// checkBoxesPanel
			// 
			this.checkBoxesPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.checkBoxesPanel.Location = new System.Drawing.Point(90, 0);
			this.checkBoxesPanel.Name = "checkBoxesPanel";
			this.checkBoxesPanel.Size = new System.Drawing.Size(122, 93);
			this.checkBoxesPanel.TabIndex = 2;
			// 
			// NullableChoicesEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.Controls.Add(this.checkBoxesPanel);
			this.Controls.Add(this.nullCheckBox);
			this.Name = "NullableChoicesEditor";
			this.Size = new System.Drawing.Size(212, 98);
			this.Controls.SetChildIndex(this.label, 0);
			this.Controls.SetChildIndex(this.nullCheckBox, 0);
			this.Controls.SetChildIndex(this.checkBoxesPanel, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="label">The editor label.</param>
		/// <param name="nullLabel">The label of the null check box.</param>
		/// <param name="value">The initial bitmask value.</param>
		/// <param name="values">The named value bits.</param>
		/// <param name="range">The valid value range.</param>
		public NullableChoicesEditor(string label, string nullLabel, int? value, IEnumerable<NamedValue<int>> values, Range range) {
			InitializeComponent();

			this.label.Text = label;
			this.nullCheckBox.Text = nullLabel;
			this.value = value;
			foreach (NamedValue<int> namedValue in values) {
				CheckBox checkBox = new CheckBox();
				checkBox.Dock = DockStyle.Bottom;
				checkBox.Text = namedValue.ToString();
				checkBox.Tag = namedValue.Value;
				// When the initial value is null, the lifted & and == give false, so every bit box
				// starts unchecked.
				checkBox.Checked = ((this.value & namedValue.Value) == namedValue.Value);
				this.checkBoxesPanel.Controls.Add(checkBox);
			}

			// Checking the null box only after the bit boxes are added lets the CheckedChanged
			// handler disable them. If it ran earlier, the handler would find an empty panel.
			if (!value.HasValue) {
				nullCheckBox.Checked = true;
			}

			Height = checkBoxesPanel.Top + values.Count() * checkBoxesPanel.Controls[0].Height + Padding.Bottom;
		}

		/// <summary>
		/// Gets the bitmask value.
		/// </summary>
		public override object ValueObject {
			get {
				return Value;
			}
		}

		/// <summary>
		/// Gets the bitmask value.
		/// </summary>
		public int? Value {
			get {
				if (nullCheckBox.Checked) {
					return null;
				}
				else {
					// A null initial value starts from 0, so clearing Null and checking only bit 4
					// returns 4. Otherwise, bits that no box covers are kept.
					int tempValue = value.GetValueOrDefault();
					foreach (CheckBox checkBox in this.checkBoxesPanel.Controls) {
						if (checkBox.Checked) {
							tempValue |= (int)checkBox.Tag;
						}
						else {
							tempValue &= ~(int)checkBox.Tag;
						}
					}
					return tempValue;
				}
			}
		}

		/// <summary>
		/// Runs on every toggle of the null box and enables the bit boxes only while it is
		/// unchecked.
		/// </summary>
		private void OnNullCheckBoxCheckedChanged(object sender, EventArgs e) {
			foreach (CheckBox checkBox in this.checkBoxesPanel.Controls) {
				checkBox.Enabled = !nullCheckBox.Checked;
			}
		}
	}
}
