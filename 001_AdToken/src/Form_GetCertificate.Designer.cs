namespace AdToken
{
    partial class Form_GetCertificate
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.DataGridView extendedDataGridView_Certificate;
        private System.Windows.Forms.Label lbl_Info;
        private System.Windows.Forms.HelpProvider helpProvider;
        private System.Windows.Forms.RichTextBox txt_CautaCertificat;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Button btn_Refresh;
        private System.Windows.Forms.Button btn_SelectCertificate;
        private System.Windows.Forms.CheckBox chk_ShowSoftwareCertificates;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private DataGridViewScrollBarHelperColumn dataGridViewScrollBarHelperColumn1;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.extendedDataGridView_Certificate = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewScrollBarHelperColumn1 = new DataGridViewScrollBarHelperColumn();
            this.lbl_Info = new System.Windows.Forms.Label();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.txt_CautaCertificat = new System.Windows.Forms.RichTextBox();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_SelectCertificate = new System.Windows.Forms.Button();
            this.btn_Refresh = new System.Windows.Forms.Button();
            this.chk_ShowSoftwareCertificates = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.extendedDataGridView_Certificate)).BeginInit();
            this.SuspendLayout();
            // 
            // extendedDataGridView_Certificate
            // 
            this.extendedDataGridView_Certificate.AllowUserToAddRows = false;
            this.extendedDataGridView_Certificate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.extendedDataGridView_Certificate.ColumnHeadersHeight = 4;
            this.extendedDataGridView_Certificate.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.extendedDataGridView_Certificate.ColumnHeadersVisible = false;
            this.extendedDataGridView_Certificate.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.dataGridViewScrollBarHelperColumn1});
            this.extendedDataGridView_Certificate.Location = new System.Drawing.Point(11, 34);
            this.extendedDataGridView_Certificate.Name = "extendedDataGridView_Certificate";
            this.extendedDataGridView_Certificate.ReadOnly = true;
            this.extendedDataGridView_Certificate.RowHeadersVisible = false;
            this.extendedDataGridView_Certificate.RowTemplate.Height = 50;
            this.extendedDataGridView_Certificate.Size = new System.Drawing.Size(334, 277);
            this.extendedDataGridView_Certificate.TabIndex = 1;
            this.extendedDataGridView_Certificate.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.extendedDataGridView_Certificate_CellFormatting);
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column1.DataPropertyName = "certificat";
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column1.HeaderText = "Certificat";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // dataGridViewScrollBarHelperColumn1
            // 
            this.dataGridViewScrollBarHelperColumn1.HeaderText = "";
            this.dataGridViewScrollBarHelperColumn1.Name = "dataGridViewScrollBarHelperColumn1";
            this.dataGridViewScrollBarHelperColumn1.ReadOnly = true;
            this.dataGridViewScrollBarHelperColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewScrollBarHelperColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewScrollBarHelperColumn1.Width = 17;
            // 
            // lbl_Info
            // 
            this.lbl_Info.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_Info.BackColor = System.Drawing.Color.White;
            this.lbl_Info.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_Info.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_Info.Location = new System.Drawing.Point(10, 10);
            this.lbl_Info.Name = "lbl_Info";
            this.lbl_Info.Size = new System.Drawing.Size(335, 301);
            this.lbl_Info.TabIndex = 2;
            this.lbl_Info.Text = "Token-ul nu a putut fi detectat.\r\nAsigurati-va ca token-ul este conectat la calculator\r\nsi apasati butonul \"Actualizeaza\".";
            this.lbl_Info.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txt_CautaCertificat
            // 
            this.txt_CautaCertificat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_CautaCertificat.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txt_CautaCertificat.Location = new System.Drawing.Point(11, 10);
            this.txt_CautaCertificat.Multiline = false;
            this.txt_CautaCertificat.Name = "txt_CautaCertificat";
            this.txt_CautaCertificat.Size = new System.Drawing.Size(334, 22);
            this.txt_CautaCertificat.TabIndex = 0;
            this.txt_CautaCertificat.Text = "";
            this.txt_CautaCertificat.WordWrap = false;
            this.txt_CautaCertificat.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_CautaCertificat_KeyUp);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Cancel.Location = new System.Drawing.Point(254, 342);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Padding = new System.Windows.Forms.Padding(4);
            this.btn_Cancel.Size = new System.Drawing.Size(90, 30);
            this.btn_Cancel.TabIndex = 5;
            this.btn_Cancel.Text = "&Renunt";
            this.btn_Cancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // btn_SelectCertificate
            // 
            this.btn_SelectCertificate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_SelectCertificate.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SelectCertificate.Location = new System.Drawing.Point(132, 342);
            this.btn_SelectCertificate.Name = "btn_SelectCertificate";
            this.btn_SelectCertificate.Padding = new System.Windows.Forms.Padding(4);
            this.btn_SelectCertificate.Size = new System.Drawing.Size(120, 30);
            this.btn_SelectCertificate.TabIndex = 4;
            this.btn_SelectCertificate.Text = "&Selecteaza";
            this.btn_SelectCertificate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_SelectCertificate.Click += new System.EventHandler(this.btn_SelectCertificate_Click);
            // 
            // btn_Refresh
            // 
            this.btn_Refresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Refresh.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Refresh.Location = new System.Drawing.Point(9, 342);
            this.btn_Refresh.Name = "btn_Refresh";
            this.btn_Refresh.Padding = new System.Windows.Forms.Padding(4);
            this.btn_Refresh.Size = new System.Drawing.Size(110, 30);
            this.btn_Refresh.TabIndex = 3;
            this.btn_Refresh.Text = "&Actualizeaza";
            this.btn_Refresh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_Refresh.Click += new System.EventHandler(this.btn_Refresh_Click);
            // 
            // chk_ShowSoftwareCertificates
            // 
            this.chk_ShowSoftwareCertificates.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chk_ShowSoftwareCertificates.AutoSize = true;
            this.chk_ShowSoftwareCertificates.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chk_ShowSoftwareCertificates.Location = new System.Drawing.Point(12, 318);
            this.chk_ShowSoftwareCertificates.Name = "chk_ShowSoftwareCertificates";
            this.chk_ShowSoftwareCertificates.Size = new System.Drawing.Size(168, 18);
            this.chk_ShowSoftwareCertificates.TabIndex = 2;
            this.chk_ShowSoftwareCertificates.Text = "Afiseaza mai multe certificate";
            this.chk_ShowSoftwareCertificates.UseVisualStyleBackColor = true;
            this.chk_ShowSoftwareCertificates.Click += new System.EventHandler(this.btn_Refresh_Click);
            // 
            // Form_GetCertificate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(359, 381);
            this.ControlBox = false;
            this.Controls.Add(this.chk_ShowSoftwareCertificates);
            this.Controls.Add(this.btn_Refresh);
            this.Controls.Add(this.btn_SelectCertificate);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.txt_CautaCertificat);
            this.Controls.Add(this.extendedDataGridView_Certificate);
            this.Controls.Add(this.lbl_Info);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider.SetHelpKeyword(this, "23");
            this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TopicId);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(375, 420);
            this.Name = "Form_GetCertificate";
            this.helpProvider.SetShowHelp(this, true);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Alege certificat";
            ((System.ComponentModel.ISupportInitialize)(this.extendedDataGridView_Certificate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
