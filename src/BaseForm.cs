namespace Ixretec
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The base of the program's windows: the font and scaling their designer code assumes.
    /// </summary>
    internal class BaseForm : Form
    {
        /// <summary>
        /// Initializes a new instance of the BaseForm class.
        /// </summary>
        public BaseForm()
        {
            this.Font = new Font("Segoe UI", 9F);
            this.AutoScaleMode = AutoScaleMode.Font;
        }
    }
}
