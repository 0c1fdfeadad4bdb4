/*
 * Starts the Windows Forms program on a single-threaded apartment thread and runs the token window
 * until it closes.
 */
using System;
using System.Windows.Forms;

namespace AdToken
{
    internal static class Program
    {
        /// <summary>
        /// Opens the token window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Principal());
        }
    }
}
