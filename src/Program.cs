/*
 * Starts the updator: runs the main window on the UI thread.
 */
namespace UpdatorGUI3
{
    using System;
    using System.Windows.Forms;

    internal static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.Run(new UpdatorWindow());
        }
    }
}
