/*
 * Edits a bool as a labelled pair of radio buttons, captioned True and False unless other captions
 * are given. The constructor checks one button from the value, and Value reads the result back
 * from the true button.
 */
using System.Windows.Forms;

namespace Ixretec.RemoteUpdateEditor.Editors
{
    public partial class BooleanEditor : Editor
    {
        public BooleanEditor(string label, bool value)
            : this(label, value, "True", "False")
        {
        }

        public BooleanEditor(string label, bool value, string trueString, string falseString)
        {
            InitializeComponent();
            this.label.Text = label;
            trueRadioButton.Text = trueString;
            falseRadioButton.Text = falseString;

            if (value)
            {
                trueRadioButton.Checked = true;
            }
            else
            {
                falseRadioButton.Checked = true;
            }
        }

        public override object ValueObject
        {
            get { return Value; }
        }

        /// <summary>
        /// Reads only the true button. The constructor always checks one of the pair, so false
        /// means the false button is checked.
        /// </summary>
        public bool Value
        {
            get { return trueRadioButton.Checked; }
        }
    }
}
