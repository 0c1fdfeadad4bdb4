/*
 * Shows a small progress window with a caption, a progress bar and a text readout. Callers
 * construct it with a caption and step size, then update it either by percent (UpdateProgressBar)
 * or by value and maximum (UpdateProgres), and finish with Opresc, which fills the bar and closes
 * the form. Each update calls Refresh, so the window repaints at once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using Label = System.Windows.Forms.Label;
using Form = System.Windows.Forms.Form;
using ProgressBar = System.Windows.Forms.ProgressBar;
using AutoScaleMode = System.Windows.Forms.AutoScaleMode;
using FormBorderStyle = System.Windows.Forms.FormBorderStyle;
using FormStartPosition = System.Windows.Forms.FormStartPosition;

namespace TelviRo
{
    public class Wprogres : Form
    {
        private IContainer components = null;
        /// <summary>
        /// Caption from the constructor. Wprogres_Load writes it into lb, replacing the designer's
        /// default text.
        /// </summary>
        private string txtInfo;
        private Label lb;
        private Label pr;
        private ProgressBar progressBar;

        public void UpdateProgressBar(int ProcentProgres)
        {
            // For example, an input of 45 shows "45%" while the bar steps up toward 45.
            pr.Text = ProcentProgres.ToString() + "%";
            // PerformStep stops at Maximum, so the loop stops there too. Step must be positive,
            // or the loop would never end.
            while (progressBar.Value < Math.Min(ProcentProgres, progressBar.Maximum))
            {
                progressBar.PerformStep();
            }
            Refresh();
        }

        public void UpdateProgres(int Valoare, int ValMax = 100)
        {
            progressBar.Maximum = ValMax;
            // Maximum is set first so that a Value above the old Maximum fits. A Value outside the
            // bar's range throws ArgumentOutOfRangeException. For example, UpdateProgres(30, 40)
            // shows "30/40".
            progressBar.Value = Valoare;
            pr.Text = Valoare.ToString() + "/" + ValMax.ToString();
            progressBar.Update();
            Refresh();

        }

        public void RestartProgressBar(string informatie, int step)
        {
            progressBar.Step = step;
            // Resets the bar so the next UpdateProgressBar steps up again from zero.
            progressBar.Value = 0;
            pr.Text = progressBar.Value.ToString() + "%";
            lb.Text = informatie;
            Refresh();
        }
        public void RestartInfo(string informatie)
        {
            lb.Text = informatie;
            Refresh();
        }
        public void Opresc()
        {
            // A step of 1 lands exactly on 100, or on a lower Maximum that UpdateProgres set.
            progressBar.Step = 1;
            while (progressBar.Value < Math.Min(100, progressBar.Maximum))
                progressBar.PerformStep();
            // Keeps the filled bar on screen for half a second before the form closes.
            Thread.Sleep(500);
            Close();
        }
        public Wprogres(string informatie, int step = 1)
        {
            InitializeComponent();
            txtInfo = informatie;
            progressBar.Step = step;
        }

        private void Wprogres_Load(object sender, EventArgs e)
        {
            lb.Text = txtInfo;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.pr = new Label();
            this.progressBar = new ProgressBar();
            this.lb = new Label();
            this.SuspendLayout();
            // 
            // pr
            // 
            this.pr.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.pr.Location = new Point(442, 9);
            this.pr.Name = "pr";
            this.pr.Size = new Size(91, 24);
            this.pr.TabIndex = 6;
            this.pr.Text = "0%";
            this.pr.TextAlign = ContentAlignment.MiddleRight;
            // 
            // progressBar
            // 
            this.progressBar.Location = new Point(12, 44);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(521, 10);
            this.progressBar.Step = 1;
            this.progressBar.TabIndex = 5;
            // 
            // lb
            // 
            this.lb.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lb.Location = new Point(12, 9);
            this.lb.Name = "lb";
            this.lb.Size = new Size(447, 24);
            this.lb.TabIndex = 7;
            this.lb.Text = "Se descarcă fişierul...";
            this.lb.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Wprogres
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(545, 67);
            this.ControlBox = false;
            this.Controls.Add(this.lb);
            this.Controls.Add(this.pr);
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "Wprogres";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Progresul procesului";
            this.Load += new EventHandler(this.Wprogres_Load);
            this.ResumeLayout(false);
        }
    }
}
