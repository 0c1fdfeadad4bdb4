/*
 * Key handler for forms: Enter or Down moves focus forward as Tab does, Up or Left moves it back
 * as Shift+Tab does, and Escape closes the form passed in.
 */
using System;
using System.Windows.Forms;

namespace TelviRo
{
    public class fwindow
    {
        public static void KeyDown(object sender, KeyEventArgs e, Form ecran)
        {
            
            try
            {
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Down)
                {
                    SendKeys.Send("{TAB}");
                }

                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Left)
                {
                    SendKeys.Send("+{TAB}");
                }

                if (e.KeyCode == Keys.Escape)
                {
                    ecran.Close();
                }
            }
            catch (Exception) { throw; }
        }
    }
}
