namespace Ixretec.RemoteUpdateEditor.Editors
{
    partial class BooleanEditor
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
            this.trueRadioButton = new System.Windows.Forms.RadioButton();
            this.falseRadioButton = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // label
            // 
            this.label.Dock = System.Windows.Forms.DockStyle.Left;
            this.label.Location = new System.Drawing.Point(0, 0);
            this.label.Padding = new System.Windows.Forms.Padding(0, 3, 7, 0);
            this.label.Size = new System.Drawing.Size(42, 18);
            // 
            // trueRadioButton
            // 
            this.trueRadioButton.AutoSize = true;
            this.trueRadioButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.trueRadioButton.Location = new System.Drawing.Point(42, 0);
            this.trueRadioButton.Name = "trueRadioButton";
            this.trueRadioButton.Size = new System.Drawing.Size(49, 21);
            this.trueRadioButton.TabIndex = 6;
            this.trueRadioButton.TabStop = true;
            this.trueRadioButton.Text = "True";
            this.trueRadioButton.UseVisualStyleBackColor = true;
            // 
            // falseRadioButton
            // 
            this.falseRadioButton.AutoSize = true;
            this.falseRadioButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.falseRadioButton.Location = new System.Drawing.Point(91, 0);
            this.falseRadioButton.Name = "falseRadioButton";
            this.falseRadioButton.Size = new System.Drawing.Size(94, 21);
            this.falseRadioButton.TabIndex = 7;
            this.falseRadioButton.TabStop = true;
            this.falseRadioButton.Text = "False";
            this.falseRadioButton.UseVisualStyleBackColor = true;
            // 
            // BooleanEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.Controls.Add(this.falseRadioButton);
            this.Controls.Add(this.trueRadioButton);
            this.Name = "BooleanEditor";
            this.Size = new System.Drawing.Size(185, 26);
            this.Controls.SetChildIndex(this.label, 0);
            this.Controls.SetChildIndex(this.trueRadioButton, 0);
            this.Controls.SetChildIndex(this.falseRadioButton, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RadioButton trueRadioButton;
        private System.Windows.Forms.RadioButton falseRadioButton;



    }
}
