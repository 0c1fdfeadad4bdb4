/*
 * Helpers for WinForms input controls: case conversion of TextBox text gated by the Caps Lock
 * state, KeyPress filters that keep only digit-like keys, focus highlighting, and select-all on
 * focus. The case helpers rewrite Text and then restore SelectionStart.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Drawing;
using System.Globalization;

namespace TelviRo
{
    public class ftxt
    {
        /// <summary>
        /// Does nothing while Caps Lock is on. Otherwise it uppercases only the first character and
        /// leaves the rest as typed.
        /// </summary>
        public static void PrimaMajuscula(TextBox obprimit)
        {
            // Pune litera majuscula pentru prima litera din obprimit.Text (textbox)
            try
            {
                if (Control.IsKeyLocked(Keys.CapsLock))
                {
                    return;
                }
                int selstart = obprimit.SelectionStart;
                string sir = obprimit.Text;
                if (!fsir.vid(sir))
                {
                    sir = char.ToUpper(sir[0]) + sir.Substring(1);
                }
                // Assigning Text resets the caret, so the saved position is put back and typing
                // continues where it was.
                obprimit.Text = sir;
                obprimit.SelectionStart = selstart;
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Lowercases first because ToTitleCase leaves all-uppercase words unchanged; "STRADA MARE"
        /// becomes "Strada Mare". Skipped while Caps Lock is on.
        /// </summary>
        public static void Propriu(TextBox obprimit, EventArgs ev)
        {
            // Pune litera majuscula la prima litera din fiecare cuvânt din sir
         
            try
            {
                if (Control.IsKeyLocked(Keys.CapsLock))
                {
                    return;
                }
                int selstart = obprimit.SelectionStart;
                string sir = obprimit.Text;
                if (!fsir.vid(sir))
                {
                    sir = new CultureInfo("ro").TextInfo.ToTitleCase(sir.ToLower());
                }
                obprimit.Text = sir;
                obprimit.SelectionStart = selstart;
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Uppercases the whole text with the Romanian casing rules, and is skipped while Caps Lock
        /// is on.
        /// </summary>
        public static void Majuscule(TextBox obprimit, EventArgs ev)
        {
            // Pune peste tot litere majuscule
            
            try
            {
                if (Control.IsKeyLocked(Keys.CapsLock))
                {
                    return;
                }
                int selstart = obprimit.SelectionStart;
                string sir = obprimit.Text;
                if (!fsir.vid(sir))
                {
                    sir = new CultureInfo("ro").TextInfo.ToUpper(sir.ToLower());
                }
                obprimit.Text = sir;
                obprimit.SelectionStart = selstart;
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Uses the reverse gate: it acts only while Caps Lock is on and lowercases the whole text,
        /// so text typed with Caps Lock ends up in lower case.
        /// </summary>
        public static void Minuscule(TextBox obprimit, EventArgs ev)
        {
            // Pune peste tot litere minuscule
            
            try
            {
                if (!Control.IsKeyLocked(Keys.CapsLock))
                {
                    return;
                }
                int selstart = obprimit.SelectionStart;
                string sir = obprimit.Text;
                if (!fsir.vid(sir))
                {
                    sir = new CultureInfo("ro").TextInfo.ToLower(sir.ToLower());
                }
                obprimit.Text = sir;
                obprimit.SelectionStart = selstart;
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Setting Handled drops the key. Only control keys such as Backspace, digits, '.' and
        /// space pass, and a second '.' is dropped when the text already has one.
        /// </summary>
        public static void DoarCifre(TextBox charprimit, KeyPressEventArgs e)
        {
            try
            {
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != ' ')
                {
                    e.Handled = true;
                }

                // only allow one decimal point
                if (e.KeyChar == '.' && charprimit.Text.IndexOf('.') > -1)
                {
                    e.Handled = true;
                }
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Applies the same filter to a grid, except that space is also dropped and any number of
        /// '.' is allowed, since the grid text is not checked.
        /// </summary>
        public static void DoarCifreDg(DataGridView dg, KeyPressEventArgs e)
        {
            // Doar cifre pentru un GridView ... (GridView nu are proprietatiile comune la DrawTextBox)
            
            try
            {
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != ' ')
                {
                    e.Handled = true;
                }

                // no spaces allowed
                if (e.KeyChar == ' ')
                {
                    e.Handled = true;
                }
            }
            catch (Exception) { throw; } 
        }

        /// <summary>
        /// '?' always passes, and every other key goes through the DoarCifre rules.
        /// </summary>
        public static void IntrebCifre(TextBox charprimit, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar != '?')
                {
                    if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != ' ')
                    {
                        e.Handled = true;
                    }

                    // only allow one decimal point
                    if (e.KeyChar == '.' && charprimit.Text.IndexOf('.') > -1)
                    {
                        e.Handled = true;
                    }
                }
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Only sets the highlight colour; nothing here restores it when the box loses focus.
        /// </summary>
        public static void Focus(TextBox casuta)
        {
            // Augmenteaza unteresul pentru casuta in momentul functionarii
            // pentru a fi observata mai usor
            
            try
            {
                casuta.Focus();
                casuta.BackColor = Color.LightGoldenrodYellow;
            }
            catch (Exception) { throw; }

        }

        public static void Focus(MaskedTextBox casuta)
        {
            // Augmenteaza unteresul pentru casuta in momentul functionarii
            // pentru a fi observata mai usor

            try
            {
                casuta.Focus();
                casuta.BackColor = Color.LightGoldenrodYellow;
            }
            catch (Exception) { throw; }

        }

        public static void Focus(Label casuta)
        {
            // Augmenteaza unteresul pentru casuta in momentul functionarii
            // pentru a fi observata mai usor

            try
            {
                casuta.Focus();
                casuta.BackColor = Color.LightGoldenrodYellow;
            }
            catch (Exception) { throw; }

        }



        /// <summary>
        /// Hooks only TextBoxes placed directly on the form, not those inside panels or group
        /// boxes, and each call adds another handler. The lambda captures the foreach variable,
        /// which C# creates fresh on each iteration, so each handler selects its own box.
        /// </summary>
        public static void Selectat(Form ecran)
        {
            try
            {
                foreach (TextBox casuta in ecran.Controls.OfType<TextBox>())
                {
                    casuta.GotFocus += new EventHandler((c, e) =>
                    {
                        casuta.SelectAll();
                    });
                }
            }
            catch (Exception) { throw; }
        }

        
        
    }
}
