namespace B1Client
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Entry point of B1Client.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Opens the main window.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new MainForm());
        }
    }
}
