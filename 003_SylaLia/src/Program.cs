/*
 * Entry point: sets the text rendering default and runs Principal as the main window.
 */
using System;
using System.Windows.Forms;

namespace SylaLia
{
    static class Program
    {
        
        [STAThread]
        static void Main()
        {
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Principal());
        }
    }
}
