/*
 * Shows a label and one check box per named bit value, and turns the box states back into an
 * integer bitmask. The constructor builds the boxes from the initial value and sizes the control.
 * The Value getter then merges the box states into that initial value, so any bits that no box
 * covers are kept.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Ixretec.RemoteUpdateEditor.Editors {
	/// <summary>
	/// An editor that controls a bitmask.
	/// </summary>
	public class ChoicesEditor : Editor {
		private IContainer components = null;
		private Panel checkBoxesPanel;
		private int value;
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.checkBoxesPanel = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// label
			// 
			this.label.Dock = System.Windows.Forms.DockStyle.Left;
			this.label.Location = new System.Drawing.Point(0, 0);
			this.label.Padding = new System.Windows.Forms.Padding(0, 0, 8, 0);
			this.label.Size = new System.Drawing.Size(43, 15);
			// 
			// checkBoxesPanel
			// 
			this.checkBoxesPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.checkBoxesPanel.Location = new System.Drawing.Point(43, 0);
			this.checkBoxesPanel.Name = "checkBoxesPanel";
			this.checkBoxesPanel.Size = new System.Drawing.Size(169, 156);
			this.checkBoxesPanel.TabIndex = 9;
			// 
			// ChoicesEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.checkBoxesPanel);
			this.Name = "ChoicesEditor";
			this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 6);
			this.Size = new System.Drawing.Size(212, 162);
			this.Controls.SetChildIndex(this.label, 0);
			this.Controls.SetChildIndex(this.checkBoxesPanel, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="label">The editor label.</param>
		/// <param name="value">The initial bitmask value.</param>
		/// <param name="values">Named values that each represent a bit in a bitmask.</param>
		/// <param name="range">The valid value range.</param>
		public ChoicesEditor(string label, int value, IEnumerable<NamedValue<int>> values, Range range) {
			InitializeComponent();

			this.label.Text = label;
			this.value = value;
			foreach (NamedValue<int> namedValue in values) {
				CheckBox checkBox = new CheckBox();
				checkBox.Dock = DockStyle.Bottom;
				checkBox.Text = namedValue.ToString();
				checkBox.Tag = namedValue.Value;
				// A box starts checked only when every bit of its value is set, so a named value
				// of 0 always starts checked.
				checkBox.Checked = ((this.value & namedValue.Value) == namedValue.Value);
				this.checkBoxesPanel.Controls.Add(checkBox);
			}

			// The height fits one box row per value, measured from the first box, so values must
			// not be empty.
			this.Height = checkBoxesPanel.Top + values.Count() * checkBoxesPanel.Controls[0].Height + Padding.Bottom;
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
		public object Value {
			get {
				// For example, an initial value of 10 with box 2 unchecked and box 4 checked gives
				// 10 | 4 = 14, then 14 & ~2 = 12.
				int tempValue = value;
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
}
