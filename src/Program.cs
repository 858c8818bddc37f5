namespace Ixretec
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// The program's start.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Runs the main window.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
