namespace Ixretec.RemoteUpdateEditor.Editors
{
    partial class DropDownEditor<T>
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
            this.valueComboBox = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // label
            // 
            this.label.Dock = System.Windows.Forms.DockStyle.Left;
            this.label.Location = new System.Drawing.Point(0, 0);
            this.label.Padding = new System.Windows.Forms.Padding(0, 3, 7, 0);
            this.label.Size = new System.Drawing.Size(42, 18);
            // 
            // valueComboBox
            // 
            this.valueComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.valueComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.valueComboBox.FormattingEnabled = true;
            this.valueComboBox.Location = new System.Drawing.Point(42, 0);
            this.valueComboBox.Name = "valueComboBox";
            this.valueComboBox.Size = new System.Drawing.Size(239, 23);
            this.valueComboBox.TabIndex = 2;
            // 
            // DropDownEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.Controls.Add(this.valueComboBox);
            this.Name = "DropDownEditor";
            this.Size = new System.Drawing.Size(281, 28);
            this.Controls.SetChildIndex(this.label, 0);
            this.Controls.SetChildIndex(this.valueComboBox, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ComboBox valueComboBox;


    }
}
