/*
 * A fixed dialog with a multiline box for a formula. OK and Cancel set DialogResult, so ShowDialog
 * returns one of them and Enter or Esc presses them.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TelviRo
{
    /// <summary>
    /// Edits the formula of one row: FormCalc is shown on opening and, after OK, holds the text
    /// as the user left it. Cancel leaves the caller's formula as it was.
    /// </summary>
    public class Formula : Form
    {
        private Label lbFormula;
        private TextBox txFormula;
        private Button btOK;
        private Button btRenunt;

        public string FormCalc
        {
            // Trims only on read, so spaces and line breaks around the formula are dropped from
            // what the caller gets.
            get { return txFormula.Text.Trim(); }
            set { txFormula.Text = value; }
        }

        public Formula()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lbFormula = new Label();
            this.txFormula = new TextBox();
            this.btOK = new Button();
            this.btRenunt = new Button();
            this.SuspendLayout();
            // 
            // lbFormula
            // 
            this.lbFormula.Location = new Point(12, 9);
            this.lbFormula.Name = "lbFormula";
            this.lbFormula.Size = new Size(560, 20);
            this.lbFormula.Text = "Formula de calcul: (cont, d/c) +/- ... sau r1+r2-r3, max(r1-r2)";
            // 
            // txFormula
            // 
            this.txFormula.Location = new Point(12, 32);
            this.txFormula.Multiline = true;
            this.txFormula.Name = "txFormula";
            this.txFormula.Size = new Size(560, 80);
            this.txFormula.TabIndex = 0;
            // 
            // btOK
            // 
            this.btOK.DialogResult = DialogResult.OK;
            this.btOK.Location = new Point(416, 122);
            this.btOK.Name = "btOK";
            this.btOK.Size = new Size(75, 26);
            this.btOK.TabIndex = 1;
            this.btOK.Text = "OK";
            // 
            // btRenunt
            // 
            this.btRenunt.DialogResult = DialogResult.Cancel;
            this.btRenunt.Location = new Point(497, 122);
            this.btRenunt.Name = "btRenunt";
            this.btRenunt.Size = new Size(75, 26);
            this.btRenunt.TabIndex = 2;
            this.btRenunt.Text = "Renunt";
            // 
            // Formula
            // 
            this.AcceptButton = this.btOK;
            this.CancelButton = this.btRenunt;
            this.ClientSize = new Size(584, 160);
            this.Controls.Add(this.lbFormula);
            this.Controls.Add(this.txFormula);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btRenunt);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Formula";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Formula";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
