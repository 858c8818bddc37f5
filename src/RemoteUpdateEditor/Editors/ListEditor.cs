using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Ixretec.RemoteUpdateEditor.Editors
{
    /// <summary>
    /// Editor for a fixed list of entries, one sub-editor per entry, stacked with entry 0 on top.
    /// The range maximum gives the number of entries.
    /// </summary>
    public class ListEditor : Editor
    {
        private Range range;
        private List<Editor> editors;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel editorsPanel;
        private System.Windows.Forms.ToolTip toolTip;

        public ListEditor(string label, Func<int, UpdateRequest3FieldInfo> getFieldInfo, IList value, Range range)
        {
            InitializeComponent();

            this.label.Text = label;
            this.range = range;
            this.editors = new List<Editor>();
            int count = (int)this.range.Max();
            for (int i = 0; i < count; i++)
            {
                UpdateRequest3FieldInfo info = getFieldInfo(i);
                // Entries past the end of the value, and null entries, start excluded.
                string entryValue = (value != null && i < value.Count) ? value[i] as string : null;
                // Only NullableString entries exist in the catalogue.
                Editor editor = new NullableStringEditor(info.Name, info.EditorOptions.NullLabel, entryValue, info.Range);
                editor.Dock = DockStyle.Top;
                // Set here because the reverse adding below would otherwise number the tab stops
                // from the bottom.
                editor.TabIndex = i;
                this.editors.Add(editor);
            }

            // Top-docked controls stack from the last one added, so adding in reverse puts entry 0
            // on top.
            int height = 0;
            for (int i = this.editors.Count - 1; i >= 0; i--)
            {
                this.editorsPanel.Controls.Add(this.editors[i]);
                height += this.editors[i].Height;
            }
            this.Height = height;

            this.toolTip.SetToolTip(this.label, this.range.ToString());
        }

        /// <summary>
        /// A List&lt;object&gt; with each entry's value in order, null for an excluded entry.
        /// </summary>
        public override object ValueObject
        {
            get
            {
                List<object> values = new List<object>();
                foreach (Editor editor in this.editors)
                {
                    values.Add(editor.ValueObject);
                }
                return values;
            }
        }

        public override List<string> DoValidation()
        {
            List<string> errors = new List<string>();

            foreach (Editor editor in this.editors)
            {
                errors.AddRange(editor.DoValidation());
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
            this.editorsPanel = new System.Windows.Forms.Panel();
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
            // editorsPanel
            // 
            this.editorsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editorsPanel.Location = new System.Drawing.Point(42, 0);
            this.editorsPanel.Name = "editorsPanel";
            this.editorsPanel.Size = new System.Drawing.Size(239, 28);
            this.editorsPanel.TabIndex = 0;
            // 
            // ListEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.Controls.Add(this.editorsPanel);
            this.Name = "ListEditor";
            this.Size = new System.Drawing.Size(281, 28);
            this.Controls.SetChildIndex(this.label, 0);
            this.Controls.SetChildIndex(this.editorsPanel, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
