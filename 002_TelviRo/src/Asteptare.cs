/*
 * Works as a modal wait dialog whose timer starts only when the form is first shown and closes it
 * after the given delay. The timer is disposed when the form closes.
 */
using System;
using System.Windows.Forms;

namespace TelviRo
{
    /// <summary>
    /// A wait dialog: shown with ShowDialog, it closes itself after the given milliseconds.
    /// </summary>
    public class Asteptare : Form
    {
        private readonly Timer ceas;

        public Asteptare(int milliseconds)
        {
            Controls.Add(new Label
            {
                Text = "Vă rugăm aşteptaţi...",
                Dock = DockStyle.Fill,
                Font = new System.Drawing.Font("Segoe UI", 12F),
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter
            });
            ClientSize = new System.Drawing.Size(360, 80);
            ControlBox = false;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            Name = "Asteptare";
            Text = "Aşteptare";
            // Math.Max keeps the interval at least 1, the lowest a Timer accepts; for example, 0
            // or -5 becomes 1 ms.
            ceas = new Timer { Interval = Math.Max(1, milliseconds) };
            // The timer stops before Close, so it cannot tick again while the form is closing.
            ceas.Tick += (s, e) => { ceas.Stop(); Close(); };
            Shown += (s, e) => ceas.Start();
            FormClosed += (s, e) => ceas.Dispose();
        }
    }
}
