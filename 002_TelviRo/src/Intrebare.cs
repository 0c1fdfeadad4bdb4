/*
 * Shows a borderless yes/no question dialog. The text passed to the constructor is copied into the
 * label on Load, and either button stores the answer in PasVal and closes the form, so PasVal
 * holds the answer once the form closes.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TelviRo
{
	public class Intrebare : Form
	{
		private bool daornu;

		private string _TextIntrebare;

		private Button ButonDa;

		private Button ButonNu;

		private Label AfisareIntrebare;

		public bool PasVal
		{
			get
			{
				return daornu;
			}
			set
			{
				daornu = value;
			}
		}

		private System.ComponentModel.IContainer components = null;

		public Intrebare(string TextIntrebare)
		{
			InitializeComponent();
			_TextIntrebare = TextIntrebare;
		}

		private void ButonDa_Click(object sender, EventArgs e)
		{
			daornu = true;
			Close();
		}

		/// <summary>
		/// Escape also ends up here, because ButonNu is the form's CancelButton.
		/// </summary>
		private void ButonNu_Click(object sender, EventArgs e)
		{
			daornu = false;
			Close();
		}

		/// <summary>
		/// Runs after the constructor has stored the text, replacing the designer placeholder.
		/// </summary>
		private void Intreb_Load(object sender, EventArgs e)
		{
			AfisareIntrebare.Text = _TextIntrebare;
		}

		private void Intrebare_Paint(object sender, PaintEventArgs e)
		{
			Trasez.Chenar(this, 4, System.Drawing.Color.FromArgb(150, 150, 150), 0);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			AfisareIntrebare = new System.Windows.Forms.Label();
			ButonNu = new System.Windows.Forms.Button();
			ButonDa = new System.Windows.Forms.Button();
			SuspendLayout();
			AfisareIntrebare.BackColor = System.Drawing.Color.White;
			AfisareIntrebare.Font = new System.Drawing.Font("Segoe UI", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			AfisareIntrebare.ForeColor = System.Drawing.Color.Black;
			AfisareIntrebare.Location = new System.Drawing.Point(12, 9);
			AfisareIntrebare.Name = "AfisareIntrebare";
			AfisareIntrebare.Size = new System.Drawing.Size(556, 204);
			AfisareIntrebare.TabIndex = 3;
			AfisareIntrebare.Text = "Curiozitate";
			AfisareIntrebare.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			ButonNu.AutoSize = true;
			ButonNu.BackColor = System.Drawing.Color.Transparent;
			ButonNu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			ButonNu.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			ButonNu.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			ButonNu.Font = new System.Drawing.Font("Segoe UI Semibold", 18f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
			ButonNu.ForeColor = System.Drawing.Color.Maroon;
			ButonNu.Location = new System.Drawing.Point(305, 227);
			ButonNu.Margin = new System.Windows.Forms.Padding(0);
			ButonNu.Name = "ButonNu";
			ButonNu.Size = new System.Drawing.Size(107, 57);
			ButonNu.TabIndex = 1;
			ButonNu.Text = "Nu";
			ButonNu.UseVisualStyleBackColor = false;
			ButonNu.Click += new System.EventHandler(ButonNu_Click);
			ButonDa.BackColor = System.Drawing.Color.Transparent;
			ButonDa.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			ButonDa.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			ButonDa.Font = new System.Drawing.Font("Segoe UI Semibold", 18f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
			ButonDa.ForeColor = System.Drawing.Color.Black;
			ButonDa.Location = new System.Drawing.Point(168, 227);
			ButonDa.Margin = new System.Windows.Forms.Padding(0);
			ButonDa.Name = "ButonDa";
			ButonDa.Size = new System.Drawing.Size(106, 57);
			ButonDa.TabIndex = 0;
			ButonDa.Text = "Da";
			ButonDa.UseVisualStyleBackColor = false;
			ButonDa.Click += new System.EventHandler(ButonDa_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			BackColor = System.Drawing.SystemColors.Control;
			base.CancelButton = ButonNu;
			base.ClientSize = new System.Drawing.Size(580, 297);
			base.ControlBox = false;
			base.Controls.Add(AfisareIntrebare);
			base.Controls.Add(ButonNu);
			base.Controls.Add(ButonDa);
			ForeColor = System.Drawing.Color.White;
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			base.Name = "Intrebare";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Load += new System.EventHandler(Intreb_Load);
			base.Paint += new System.Windows.Forms.PaintEventHandler(Intrebare_Paint);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
