/*
 * Edits a single DateTime in a labelled picker, and the constructor picks a date-only, time-only
 * or date-and-time display format. The constructor must call InitializeComponent first, because
 * that is where the picker it configures is created. Value reads the picker back and marks the
 * result as UTC.
 */
using System;
using System.Windows.Forms;

namespace Ixretec.RemoteUpdateEditor.Editors
{
    public class DateTimeEditor : Editor
    {
        public enum EditOption { Date, Time, DateAndTime }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DateTimePicker dateTimePicker;

        public DateTimeEditor(string label, DateTime dateTime, EditOption editOption)
        {
            InitializeComponent();

            this.label.Text = label;

            switch (editOption)
            {
                case EditOption.Date:
                    this.dateTimePicker.CustomFormat = "MMM d, yyyy";
                    this.dateTimePicker.Value = dateTime;
                    break;
                case EditOption.Time:
                    this.dateTimePicker.CustomFormat = "HH:mm:ss";
                    this.dateTimePicker.ShowUpDown = true;
                    // In time mode only the time of day is kept, added to the picker's MinDate, so
                    // a Value read back carries that minimum date rather than the date passed in.
                    this.dateTimePicker.Value = this.dateTimePicker.MinDate.Add(dateTime.TimeOfDay);
                    break;
                case EditOption.DateAndTime:
                    this.dateTimePicker.CustomFormat = "MMM d, yyyy HH:mm:ss";
                    this.dateTimePicker.Value = dateTime;
                    break;
            }
        }

        public override object ValueObject
        {
            get { return this.Value; }
        }

        public DateTime Value
        {
            // SpecifyKind changes only the Kind flag, so the clock value shown in the picker is
            // returned without any shift.
            get { return DateTime.SpecifyKind(this.dateTimePicker.Value, DateTimeKind.Utc); }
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
            this.dateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.SuspendLayout();
            // 
            // label
            // 
            this.label.Dock = System.Windows.Forms.DockStyle.Left;
            this.label.Location = new System.Drawing.Point(0, 0);
            this.label.Padding = new System.Windows.Forms.Padding(0, 3, 7, 0);
            this.label.Size = new System.Drawing.Size(42, 18);
            // 
            // dateTimePicker
            // 
            this.dateTimePicker.CustomFormat = "MMM d, yyyy HH:mm:ss";
            this.dateTimePicker.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker.Location = new System.Drawing.Point(42, 0);
            this.dateTimePicker.Name = "dateTimePicker";
            this.dateTimePicker.Size = new System.Drawing.Size(180, 23);
            this.dateTimePicker.TabIndex = 0;
            this.dateTimePicker.TabStop = false;
            this.dateTimePicker.Value = new System.DateTime(2011, 4, 5, 11, 56, 35, 0);
            // 
            // DateTimeEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.Controls.Add(this.dateTimePicker);
            this.Name = "DateTimeEditor";
            this.Size = new System.Drawing.Size(222, 25);
            this.Controls.SetChildIndex(this.label, 0);
            this.Controls.SetChildIndex(this.dateTimePicker, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
