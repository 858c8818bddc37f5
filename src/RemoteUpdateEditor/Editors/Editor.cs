using System.Collections.Generic;
using System.Windows.Forms;

namespace Ixretec.RemoteUpdateEditor.Editors
{
    /// <summary>
    /// Base of every field editor: a control with a label, already in Controls, that each editor's
    /// InitializeComponent lays out.
    /// </summary>
    public abstract class Editor : UserControl
    {
        protected Label label;

        protected Editor()
        {
            this.label = new Label();
            this.label.Name = "label";
            this.Controls.Add(this.label);
        }

        /// <summary>
        /// The edited value, boxed.
        /// </summary>
        public abstract object ValueObject { get; }

        /// <summary>
        /// Returns the errors in the edited value; none by default.
        /// </summary>
        public virtual List<string> DoValidation()
        {
            return new List<string>();
        }
    }
}
