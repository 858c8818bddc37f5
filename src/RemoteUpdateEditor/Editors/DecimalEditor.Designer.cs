namespace Ixretec.RemoteUpdateEditor.Editors
{
    partial class DecimalEditor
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
            // valueNumericUpDown
            // 
            this.valueNumericUpDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.valueNumericUpDown.Increment = new decimal(new int[] {
            12345,
            0,
            0,
            327680});
            this.valueNumericUpDown.Location = new System.Drawing.Point(42, 0);
            this.valueNumericUpDown.Name = "valueNumericUpDown";
            this.valueNumericUpDown.Size = new System.Drawing.Size(239, 23);
            this.valueNumericUpDown.TabIndex = 2;
            this.valueNumericUpDown.ValueChanged += new System.EventHandler(this.OnValueNumericUpDownValueChanged);
            // 
            // DecimalEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.Controls.Add(this.valueNumericUpDown);
            this.Name = "DecimalEditor";
            this.Size = new System.Drawing.Size(281, 28);
            this.Controls.SetChildIndex(this.label, 0);
            this.Controls.SetChildIndex(this.valueNumericUpDown, 0);
            ((System.ComponentModel.ISupportInitialize)(this.valueNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.NumericUpDown valueNumericUpDown;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
