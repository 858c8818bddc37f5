/*
 * Edits a value of type T by choosing among named values in a drop-down list that accepts no free
 * text. The constructor fills the list and preselects the entry whose Value equals the given
 * value, and Value unwraps the selected entry.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Ixretec.RemoteUpdateEditor.Editors
{
    public partial class DropDownEditor<T> : Editor
    {
        public DropDownEditor(string label, T value, IEnumerable<NamedValue<T>> values)
        {
            InitializeComponent();
            this.label.Text = label;

            foreach (var namedValue in values)
            {
                valueComboBox.Items.Add(namedValue);
                // Each match moves the selection, so with duplicate values the last one wins; with
                // no match nothing is selected.
                if (namedValue.Value.Equals(value))
                {
                    valueComboBox.SelectedIndex = valueComboBox.Items.Count - 1;
                }
            }
        }

        public override object ValueObject
        {
            get { return Value; }
        }

        public T Value
        {
            get { return ((NamedValue<T>) valueComboBox.SelectedItem).Value; }
        }
    }
}
