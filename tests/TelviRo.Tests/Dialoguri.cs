using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace TelviRo.Tests
{
    /// <summary>
    /// Runs a job while a timer handles the modal dialogs it opens, so that no test blocks on one.
    /// </summary>
    static class Dialoguri
    {
        // The repository root (it holds stubs/ and tests/), found upwards from the test folder.
        public static readonly string Radacina = Urca(Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory));

        private static string Urca(string d) =>
            File.Exists(Path.Combine(d, "Programe.slnx")) ? d : Urca(Path.GetDirectoryName(d.TrimEnd('/', '\\')));

        // raspuns answers the dialogs it knows (true); the others are closed and their texts
        // returned.
        public static List<string> Rulez(Action job, Func<Form, bool> raspuns = null)
        {
            var texte = new List<string>();
            var ceas = new Timer { Interval = 100 };
            ceas.Tick += (s, e) =>
            {
                foreach (Form d in Application.OpenForms.Cast<Form>().Where(x => x.Modal).ToList())
                {
                    if (raspuns != null && raspuns(d)) continue;
                    texte.Add(Text(d));
                    d.Close();
                }
            };
            ceas.Start();
            try { job(); Application.DoEvents(); }
            finally { ceas.Stop(); ceas.Dispose(); }
            return texte;
        }

        public static string Text(Control c)
        {
            // Mono's MessageBox draws its text from a private field rather than a Label.
            var campuri = c.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                           .Where(x => c is Form && x.FieldType == typeof(string) && c.GetType().Name.Contains("MessageBox"))
                           .Select(x => (string)x.GetValue(c));
            return string.Join("\n", new[] { c.Text }.Concat(campuri).Concat(c.Controls.Cast<Control>().Select(Text)));
        }
    }
}
