/*
 * Makes sure the Windows regional settings are Romanian, with fixed date, time, decimal, grouping
 * and list separator formats. SetariRegionale calls TestSetari first. If the test fails, it writes
 * the expected values to the current user's registry and tests again. TestSetari rebuilds the
 * shared eroriSetariRegionale buffer on each call.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Globalization;


namespace SylaLia {
    public class fsys {
        private static StringBuilder eroriSetariRegionale = new StringBuilder();

        /// <summary>
        /// Returns true only when the settings already match. Otherwise the caller gets false after
        /// the restart message.
        /// </summary>
        public static bool SetariRegionale() {
            if (!TestSetari()) {

                // These are the values TestSetari expects: date "dd.MM.yyyy", time "HH:mm", "."
                // for decimals, and "," for thousands and lists.
                string cheieInternational = "HKEY_CURRENT_USER\\Control Panel\\International";
                Registry.SetValue(cheieInternational, "LocaleName", "ro-RO");
                Registry.SetValue(cheieInternational, "sCountry", "Romania");
                Registry.SetValue(cheieInternational, "sShortDate", "dd.MM.yyyy");
                Registry.SetValue(cheieInternational, "sShortTime", "HH:mm");
                Registry.SetValue(cheieInternational, "sDecimal", ".");
                Registry.SetValue(cheieInternational, "sThousand", ",");
                Registry.SetValue(cheieInternational, "sList", ",");
                // On disk before the restart, which starts a new process at once.
                Registry.CurrentUser.OpenSubKey("Control Panel\\International").Flush();
            }
            // Reads the culture this thread already holds, so values just written to the registry
            // normally do not show up before a new start. The loop exits on its first pass.
            while (!TestSetari()) {
                MessageBoxHelper.Afirm("Programul repornește automat pt. setări regionale noi!");
                return false;
            }
            return true;
        }
        private static bool TestSetari() {
            string CurrentCulture = Thread.CurrentThread.CurrentCulture.ToString();
            string ListSeparator = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
            string ShortDatePattern = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
            string ShortTimePattern = CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;
            string NumberDecimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            string NumberGroupSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator;
            // Adds one message line for each setting that does not match. An empty buffer means
            // every setting matches.
            eroriSetariRegionale = new StringBuilder();
            if (CurrentCulture != "ro-RO") {
                eroriSetariRegionale.AppendLine("Trebuie setată 'Romania' !");
            }

            if (ShortDatePattern != "dd.MM.yyyy") {
                eroriSetariRegionale.AppendLine("Format data = 'dd.MM.yyyy' !");
            }

            if (ShortTimePattern != "HH:mm") {
                eroriSetariRegionale.AppendLine("Format ora = 'HH:mm' !");
            }

            if (NumberDecimalSeparator != ".") {
                eroriSetariRegionale.AppendLine("Decimal separator = '.' (punctul)!");
            }

            if (NumberGroupSeparator != ",") {
                eroriSetariRegionale.AppendLine("Grup separator = ',' (virgula)!");
            }

            if (ListSeparator != ",") {
                eroriSetariRegionale.AppendLine("List separator = ',' (virgula)!");
            }
            
            return eroriSetariRegionale.Length <= 0;
        }

    }
}
