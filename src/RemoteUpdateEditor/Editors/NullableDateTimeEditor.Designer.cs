using System.ComponentModel;
using System.Windows.Forms;

namespace Ixretec.RemoteUpdateEditor.Editors
{
	partial class NullableDateTimeEditor
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private IContainer components;

		private DateTimePicker dateTimePicker;
		private CheckBox nullCheckBox;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.dateTimePicker = new DateTimePicker();
			this.nullCheckBox = new CheckBox();
			this.SuspendLayout();
			// 
			// label
			// 
			this.label.Dock = DockStyle.Left;
			this.label.Location = new System.Drawing.Point(0, 0);
			this.label.Padding = new Padding(0, 3, 7, 0);
			this.label.Size = new System.Drawing.Size(42, 18);
			// 
			// dateTimePicker
			// 
			this.dateTimePicker.CustomFormat = "MMM d, yyyy HH:mm:ss";
			this.dateTimePicker.Dock = DockStyle.Fill;
			this.dateTimePicker.Format = DateTimePickerFormat.Custom;
			this.dateTimePicker.Location = new System.Drawing.Point(90, 0);
			this.dateTimePicker.Name = "dateTimePicker";
			this.dateTimePicker.Size = new System.Drawing.Size(182, 23);
			this.dateTimePicker.TabIndex = 2;
			this.dateTimePicker.TabStop = false;
			this.dateTimePicker.Value = new System.DateTime(2011, 4, 5, 11, 56, 35, 0);
			// 
			// nullCheckBox
			// 
			this.nullCheckBox.AutoSize = true;
			this.nullCheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.nullCheckBox.Dock = DockStyle.Left;
			this.nullCheckBox.Location = new System.Drawing.Point(42, 0);
			this.nullCheckBox.Name = "nullCheckBox";
			this.nullCheckBox.Padding = new Padding(0, 2, 0, 0);
			this.nullCheckBox.Size = new System.Drawing.Size(48, 23);
			this.nullCheckBox.TabIndex = 1;
			this.nullCheckBox.Text = "Null";
			this.nullCheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.nullCheckBox.UseVisualStyleBackColor = true;
			this.nullCheckBox.CheckedChanged += new System.EventHandler(this.OnNullCheckBoxCheckedChanged);
			// 
			// NullableDateTimeEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.Controls.Add(this.dateTimePicker);
			this.Controls.Add(this.nullCheckBox);
			this.Name = "NullableDateTimeEditor";
			this.Size = new System.Drawing.Size(272, 28);
			this.Controls.SetChildIndex(this.label, 0);
			this.Controls.SetChildIndex(this.nullCheckBox, 0);
			this.Controls.SetChildIndex(this.dateTimePicker, 0);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
