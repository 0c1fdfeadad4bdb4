namespace AdToken
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class Principal
    {
        /// <summary>
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btGetToken;
        private System.Windows.Forms.TextBox txtCurrentToken;
        private System.Windows.Forms.Button btRenunt;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btMemoToken;

        /// <summary>
        /// Disposes resources used by the form.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.btGetToken = new System.Windows.Forms.Button();
            this.txtCurrentToken = new System.Windows.Forms.TextBox();
            this.btRenunt = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btMemoToken = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btGetToken
            // 
            this.btGetToken.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btGetToken.Location = new System.Drawing.Point(63, 342);
            this.btGetToken.Name = "btGetToken";
            this.btGetToken.Size = new System.Drawing.Size(191, 42);
            this.btGetToken.TabIndex = 0;
            this.btGetToken.Text = "Obtinere Token SPV nou";
            this.btGetToken.UseVisualStyleBackColor = true;
            this.btGetToken.Click += new System.EventHandler(this.btGetToken_Click);
            // 
            // txtCurrentToken
            // 
            this.txtCurrentToken.Location = new System.Drawing.Point(63, 42);
            this.txtCurrentToken.Multiline = true;
            this.txtCurrentToken.Name = "txtCurrentToken";
            this.txtCurrentToken.Size = new System.Drawing.Size(515, 294);
            this.txtCurrentToken.TabIndex = 1;
            // 
            // btRenunt
            // 
            this.btRenunt.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btRenunt.Location = new System.Drawing.Point(480, 342);
            this.btRenunt.Name = "btRenunt";
            this.btRenunt.Size = new System.Drawing.Size(99, 42);
            this.btRenunt.TabIndex = 2;
            this.btRenunt.Text = "Renunt";
            this.btRenunt.UseVisualStyleBackColor = true;
            this.btRenunt.Click += new System.EventHandler(this.btRenunt_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(63, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 18);
            this.label1.TabIndex = 3;
            this.label1.Text = "Token";
            // 
            // btMemoToken
            // 
            this.btMemoToken.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btMemoToken.Location = new System.Drawing.Point(281, 342);
            this.btMemoToken.Name = "btMemoToken";
            this.btMemoToken.Size = new System.Drawing.Size(170, 42);
            this.btMemoToken.TabIndex = 6;
            this.btMemoToken.Text = "Memorare Token nou";
            this.btMemoToken.UseVisualStyleBackColor = true;
            this.btMemoToken.Click += new System.EventHandler(this.btMemoToken_Click);
            // 
            // Principal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(664, 400);
            this.Controls.Add(this.btMemoToken);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btRenunt);
            this.Controls.Add(this.txtCurrentToken);
            this.Controls.Add(this.btGetToken);
            this.Name = "Principal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Token SPV";
            this.Load += new System.EventHandler(Principal_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
