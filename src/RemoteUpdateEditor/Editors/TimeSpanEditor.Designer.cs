namespace Ixretec.RemoteUpdateEditor.Editors
{
    partial class TimeSpanEditor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.secondsNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.minutesNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.minutesLabel = new System.Windows.Forms.Label();
            this.secondslabel = new System.Windows.Forms.Label();
            this.hoursLabel = new System.Windows.Forms.Label();
            this.hoursNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.daysLabel = new System.Windows.Forms.Label();
            this.daysNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.daysRadioButton = new System.Windows.Forms.RadioButton();
            this.hoursRadioButton = new System.Windows.Forms.RadioButton();
            this.minutesRadioButton = new System.Windows.Forms.RadioButton();
            this.spinnersPanel = new System.Windows.Forms.Panel();
            this.secondsPanel = new System.Windows.Forms.Panel();
            this.minutesPanel = new System.Windows.Forms.Panel();
            this.hoursPanel = new System.Windows.Forms.Panel();
            this.daysPanel = new System.Windows.Forms.Panel();
            this.unitRadioButtonsPanel = new System.Windows.Forms.Panel();
            this.secondsRadioButton = new System.Windows.Forms.RadioButton();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.secondsNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minutesNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hoursNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.daysNumericUpDown)).BeginInit();
            this.spinnersPanel.SuspendLayout();
            this.secondsPanel.SuspendLayout();
            this.minutesPanel.SuspendLayout();
            this.hoursPanel.SuspendLayout();
            this.daysPanel.SuspendLayout();
            this.unitRadioButtonsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label
            // 
            this.label.Location = new System.Drawing.Point(0, 0);
            // 
            // secondsNumericUpDown
            // 
            this.secondsNumericUpDown.AccessibleName = "ttktSeconds_CSpinEdit";
            this.secondsNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.secondsNumericUpDown.BackColor = System.Drawing.SystemColors.Window;
            this.secondsNumericUpDown.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.secondsNumericUpDown.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.secondsNumericUpDown.Location = new System.Drawing.Point(0, 0);
            this.secondsNumericUpDown.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.secondsNumericUpDown.Name = "secondsNumericUpDown";
            this.secondsNumericUpDown.Size = new System.Drawing.Size(40, 23);
            this.secondsNumericUpDown.TabIndex = 87;
            this.secondsNumericUpDown.ValueChanged += new System.EventHandler(this.OnSecondsNumericUpDownValueChanged);
            // 
            // minutesNumericUpDown
            // 
            this.minutesNumericUpDown.AccessibleName = "ttktMinutes_CSpinEdit";
            this.minutesNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.minutesNumericUpDown.BackColor = System.Drawing.SystemColors.Window;
            this.minutesNumericUpDown.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.minutesNumericUpDown.Location = new System.Drawing.Point(0, 0);
            this.minutesNumericUpDown.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.minutesNumericUpDown.Name = "minutesNumericUpDown";
            this.minutesNumericUpDown.Size = new System.Drawing.Size(40, 23);
            this.minutesNumericUpDown.TabIndex = 85;
            this.minutesNumericUpDown.ValueChanged += new System.EventHandler(this.OnMinutesNumericUpDownValueChanged);
            // 
            // minutesLabel
            // 
            this.minutesLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.minutesLabel.AutoSize = true;
            this.minutesLabel.Location = new System.Drawing.Point(42, 2);
            this.minutesLabel.Name = "minutesLabel";
            this.minutesLabel.Size = new System.Drawing.Size(33, 15);
            this.minutesLabel.TabIndex = 93;
            this.minutesLabel.Text = "Mins";
            // 
            // secondslabel
            // 
            this.secondslabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.secondslabel.AutoSize = true;
            this.secondslabel.Location = new System.Drawing.Point(42, 2);
            this.secondslabel.Name = "secondslabel";
            this.secondslabel.Size = new System.Drawing.Size(30, 15);
            this.secondslabel.TabIndex = 94;
            this.secondslabel.Text = "Secs";
            // 
            // hoursLabel
            // 
            this.hoursLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.hoursLabel.AutoSize = true;
            this.hoursLabel.Location = new System.Drawing.Point(42, 2);
            this.hoursLabel.Name = "hoursLabel";
            this.hoursLabel.Size = new System.Drawing.Size(25, 15);
            this.hoursLabel.TabIndex = 96;
            this.hoursLabel.Text = "Hrs";
            // 
            // hoursNumericUpDown
            // 
            this.hoursNumericUpDown.AccessibleName = "ttktMinutes_CSpinEdit";
            this.hoursNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hoursNumericUpDown.BackColor = System.Drawing.SystemColors.Window;
            this.hoursNumericUpDown.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.hoursNumericUpDown.Location = new System.Drawing.Point(0, 0);
            this.hoursNumericUpDown.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.hoursNumericUpDown.Name = "hoursNumericUpDown";
            this.hoursNumericUpDown.Size = new System.Drawing.Size(40, 23);
            this.hoursNumericUpDown.TabIndex = 95;
            this.hoursNumericUpDown.ValueChanged += new System.EventHandler(this.OnHoursNumericUpDownValueChanged);
            // 
            // daysLabel
            // 
            this.daysLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.daysLabel.AutoSize = true;
            this.daysLabel.Location = new System.Drawing.Point(42, 2);
            this.daysLabel.Name = "daysLabel";
            this.daysLabel.Size = new System.Drawing.Size(32, 15);
            this.daysLabel.TabIndex = 98;
            this.daysLabel.Text = "Days";
            // 
            // daysNumericUpDown
            // 
            this.daysNumericUpDown.AccessibleName = "ttktMinutes_CSpinEdit";
            this.daysNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.daysNumericUpDown.BackColor = System.Drawing.SystemColors.Window;
            this.daysNumericUpDown.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.daysNumericUpDown.Location = new System.Drawing.Point(0, 0);
            this.daysNumericUpDown.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.daysNumericUpDown.Name = "daysNumericUpDown";
            this.daysNumericUpDown.Size = new System.Drawing.Size(40, 23);
            this.daysNumericUpDown.TabIndex = 97;
            this.daysNumericUpDown.ValueChanged += new System.EventHandler(this.OnDaysNumericUpDownValueChanged);
            // 
            // daysRadioButton
            // 
            this.daysRadioButton.AutoSize = true;
            this.daysRadioButton.Location = new System.Drawing.Point(0, 0);
            this.daysRadioButton.Name = "daysRadioButton";
            this.daysRadioButton.Size = new System.Drawing.Size(50, 19);
            this.daysRadioButton.TabIndex = 99;
            this.daysRadioButton.TabStop = true;
            this.daysRadioButton.Text = "Days";
            this.daysRadioButton.UseVisualStyleBackColor = true;
            this.daysRadioButton.CheckedChanged += new System.EventHandler(this.OnRadioButtonCheckedChanged);
            // 
            // hoursRadioButton
            // 
            this.hoursRadioButton.AutoSize = true;
            this.hoursRadioButton.Location = new System.Drawing.Point(56, 0);
            this.hoursRadioButton.Name = "hoursRadioButton";
            this.hoursRadioButton.Size = new System.Drawing.Size(57, 19);
            this.hoursRadioButton.TabIndex = 100;
            this.hoursRadioButton.TabStop = true;
            this.hoursRadioButton.Text = "Hours";
            this.hoursRadioButton.UseVisualStyleBackColor = true;
            this.hoursRadioButton.CheckedChanged += new System.EventHandler(this.OnRadioButtonCheckedChanged);
            // 
            // minutesRadioButton
            // 
            this.minutesRadioButton.AutoSize = true;
            this.minutesRadioButton.Location = new System.Drawing.Point(119, 0);
            this.minutesRadioButton.Name = "minutesRadioButton";
            this.minutesRadioButton.Size = new System.Drawing.Size(68, 19);
            this.minutesRadioButton.TabIndex = 101;
            this.minutesRadioButton.TabStop = true;
            this.minutesRadioButton.Text = "Minutes";
            this.minutesRadioButton.UseVisualStyleBackColor = true;
            this.minutesRadioButton.CheckedChanged += new System.EventHandler(this.OnRadioButtonCheckedChanged);
            // 
            // spinnersPanel
            // 
            this.spinnersPanel.Controls.Add(this.secondsPanel);
            this.spinnersPanel.Controls.Add(this.minutesPanel);
            this.spinnersPanel.Controls.Add(this.hoursPanel);
            this.spinnersPanel.Controls.Add(this.daysPanel);
            this.spinnersPanel.Location = new System.Drawing.Point(3, 18);
            this.spinnersPanel.Name = "spinnersPanel";
            this.spinnersPanel.Size = new System.Drawing.Size(330, 23);
            this.spinnersPanel.TabIndex = 102;
            // 
            // secondsPanel
            // 
            this.secondsPanel.Controls.Add(this.secondsNumericUpDown);
            this.secondsPanel.Controls.Add(this.secondslabel);
            this.secondsPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.secondsPanel.Location = new System.Drawing.Point(246, 0);
            this.secondsPanel.Name = "secondsPanel";
            this.secondsPanel.Size = new System.Drawing.Size(81, 23);
            this.secondsPanel.TabIndex = 102;
            // 
            // minutesPanel
            // 
            this.minutesPanel.Controls.Add(this.minutesNumericUpDown);
            this.minutesPanel.Controls.Add(this.minutesLabel);
            this.minutesPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.minutesPanel.Location = new System.Drawing.Point(161, 0);
            this.minutesPanel.Name = "minutesPanel";
            this.minutesPanel.Size = new System.Drawing.Size(85, 23);
            this.minutesPanel.TabIndex = 101;
            // 
            // hoursPanel
            // 
            this.hoursPanel.Controls.Add(this.hoursNumericUpDown);
            this.hoursPanel.Controls.Add(this.hoursLabel);
            this.hoursPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.hoursPanel.Location = new System.Drawing.Point(84, 0);
            this.hoursPanel.Name = "hoursPanel";
            this.hoursPanel.Size = new System.Drawing.Size(77, 23);
            this.hoursPanel.TabIndex = 100;
            // 
            // daysPanel
            // 
            this.daysPanel.Controls.Add(this.daysNumericUpDown);
            this.daysPanel.Controls.Add(this.daysLabel);
            this.daysPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.daysPanel.Location = new System.Drawing.Point(0, 0);
            this.daysPanel.Name = "daysPanel";
            this.daysPanel.Size = new System.Drawing.Size(84, 23);
            this.daysPanel.TabIndex = 99;
            // 
            // unitRadioButtonsPanel
            // 
            this.unitRadioButtonsPanel.Controls.Add(this.secondsRadioButton);
            this.unitRadioButtonsPanel.Controls.Add(this.minutesRadioButton);
            this.unitRadioButtonsPanel.Controls.Add(this.hoursRadioButton);
            this.unitRadioButtonsPanel.Controls.Add(this.daysRadioButton);
            this.unitRadioButtonsPanel.Location = new System.Drawing.Point(3, 47);
            this.unitRadioButtonsPanel.Name = "unitRadioButtonsPanel";
            this.unitRadioButtonsPanel.Size = new System.Drawing.Size(271, 22);
            this.unitRadioButtonsPanel.TabIndex = 103;
            // 
            // secondsRadioButton
            // 
            this.secondsRadioButton.AutoSize = true;
            this.secondsRadioButton.Location = new System.Drawing.Point(193, 0);
            this.secondsRadioButton.Name = "secondsRadioButton";
            this.secondsRadioButton.Size = new System.Drawing.Size(69, 19);
            this.secondsRadioButton.TabIndex = 102;
            this.secondsRadioButton.TabStop = true;
            this.secondsRadioButton.Text = "Seconds";
            this.secondsRadioButton.UseVisualStyleBackColor = true;
            this.secondsRadioButton.CheckedChanged += new System.EventHandler(this.OnRadioButtonCheckedChanged);
            // 
            // TimeSpanEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.unitRadioButtonsPanel);
            this.Controls.Add(this.spinnersPanel);
            this.Name = "TimeSpanEditor";
            this.Size = new System.Drawing.Size(338, 71);
            this.Controls.SetChildIndex(this.spinnersPanel, 0);
            this.Controls.SetChildIndex(this.unitRadioButtonsPanel, 0);
            this.Controls.SetChildIndex(this.label, 0);
            ((System.ComponentModel.ISupportInitialize)(this.secondsNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minutesNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hoursNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.daysNumericUpDown)).EndInit();
            this.spinnersPanel.ResumeLayout(false);
            this.secondsPanel.ResumeLayout(false);
            this.secondsPanel.PerformLayout();
            this.minutesPanel.ResumeLayout(false);
            this.minutesPanel.PerformLayout();
            this.hoursPanel.ResumeLayout(false);
            this.hoursPanel.PerformLayout();
            this.daysPanel.ResumeLayout(false);
            this.daysPanel.PerformLayout();
            this.unitRadioButtonsPanel.ResumeLayout(false);
            this.unitRadioButtonsPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label minutesLabel;
        private System.Windows.Forms.Label secondslabel;
        private System.Windows.Forms.NumericUpDown minutesNumericUpDown;
        private System.Windows.Forms.NumericUpDown secondsNumericUpDown;
        private System.Windows.Forms.Label hoursLabel;
        private System.Windows.Forms.NumericUpDown hoursNumericUpDown;
        private System.Windows.Forms.Label daysLabel;
        private System.Windows.Forms.NumericUpDown daysNumericUpDown;
        private System.Windows.Forms.RadioButton daysRadioButton;
        private System.Windows.Forms.RadioButton hoursRadioButton;
        private System.Windows.Forms.RadioButton minutesRadioButton;
        private System.Windows.Forms.Panel spinnersPanel;
        private System.Windows.Forms.Panel daysPanel;
        private System.Windows.Forms.Panel secondsPanel;
        private System.Windows.Forms.Panel minutesPanel;
        private System.Windows.Forms.Panel hoursPanel;
        private System.Windows.Forms.Panel unitRadioButtonsPanel;
        private System.Windows.Forms.RadioButton secondsRadioButton;
        private System.Windows.Forms.ToolTip toolTip;

        private int origHoursW;
        private int origMinsW;
        private int origSecsW;



    }
}
