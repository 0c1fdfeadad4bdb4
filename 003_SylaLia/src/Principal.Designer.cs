namespace SylaLia
{
    partial class Principal
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lbAdresaXml = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbExport = new System.Windows.Forms.Label();
            this.lbCreat = new System.Windows.Forms.Label();
            this.lbTipDecl = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbAdresaXml
            // 
            this.lbAdresaXml.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAdresaXml.ForeColor = System.Drawing.Color.DarkBlue;
            this.lbAdresaXml.Location = new System.Drawing.Point(26, 108);
            this.lbAdresaXml.Name = "lbAdresaXml";
            this.lbAdresaXml.Size = new System.Drawing.Size(636, 29);
            this.lbAdresaXml.TabIndex = 3;
            this.lbAdresaXml.Text = "adresa";
            this.lbAdresaXml.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(573, 252);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(97, 18);
            this.label1.TabIndex = 5;
            this.label1.Text = "Versiunea 1.8";
            // 
            // lbExport
            // 
            this.lbExport.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbExport.ForeColor = System.Drawing.Color.Maroon;
            this.lbExport.Location = new System.Drawing.Point(26, 203);
            this.lbExport.Name = "lbExport";
            this.lbExport.Size = new System.Drawing.Size(636, 29);
            this.lbExport.TabIndex = 8;
            this.lbExport.Text = "fisier export";
            this.lbExport.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbCreat
            // 
            this.lbCreat.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCreat.ForeColor = System.Drawing.Color.Maroon;
            this.lbCreat.Location = new System.Drawing.Point(242, 165);
            this.lbCreat.Name = "lbCreat";
            this.lbCreat.Size = new System.Drawing.Size(204, 38);
            this.lbCreat.TabIndex = 9;
            this.lbCreat.Text = "S-a creat fisierul:";
            this.lbCreat.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbCreat.Visible = false;
            // 
            // lbTipDecl
            // 
            this.lbTipDecl.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTipDecl.Location = new System.Drawing.Point(265, 24);
            this.lbTipDecl.Name = "lbTipDecl";
            this.lbTipDecl.Size = new System.Drawing.Size(158, 58);
            this.lbTipDecl.TabIndex = 10;
            this.lbTipDecl.Text = "Tip \r\ndeclaratie";
            this.lbTipDecl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Principal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(689, 284);
            this.Controls.Add(this.lbTipDecl);
            this.Controls.Add(this.lbCreat);
            this.Controls.Add(this.lbExport);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbAdresaXml);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "Principal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "XML pentru soft A";
            this.Load += new System.EventHandler(this.Principal_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbAdresaXml;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbExport;
        private System.Windows.Forms.Label lbCreat;
        private System.Windows.Forms.Label lbTipDecl;
    }
}
