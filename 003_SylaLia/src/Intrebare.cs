/*
 * Modal yes/no question window: a borderless form that shows the text given to the constructor and
 * records in PasVal which button closed it. Its frame depends on desktop composition. CreateParams
 * checks composition when the window handle is created and stores the result in m_aeroEnabled,
 * which WndProc reads on every non-client paint to extend the DWM frame one pixel into the client
 * area. Without composition, the window class gets a drop shadow style instead. Every Paint draws
 * a grey outline through Trasez.Chenar, and MessageBoxHelper.Intreb shows the form and reads
 * PasVal.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SylaLia
{
    public class Intrebare : Form
    {
        #region Interop
        [System.Runtime.InteropServices.DllImport("Gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
        private static extern IntPtr CreateRoundRectRgn
        (
            int nLeftRect,
            int nTopRect,
            int nRightRect,
            int nBottomRect,
            int nWidthEllipse,
            int nHeightEllipse
        );

        [System.Runtime.InteropServices.DllImport("dwmapi.dll")]
        public static extern int DwmExtendFrameIntoClientArea(IntPtr hWnd, ref MARGINS pMarInset);

        [System.Runtime.InteropServices.DllImport("dwmapi.dll")]
        public static extern int DwmSetWindowAttribute(IntPtr hwnd, int attr, ref int attrValue, int attrSize);

        [System.Runtime.InteropServices.DllImport("dwmapi.dll")]
        public static extern int DwmIsCompositionEnabled(ref int pfEnabled);

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        #endregion

        public struct MARGINS
        {
            public int leftWidth;
            public int rightWidth;
            public int topHeight;
            public int bottomHeight;
        }

        private bool m_aeroEnabled;
        private const int CS_DROPSHADOW = 0x00020000;
        private const int WM_NCPAINT = 0x0085;
        private const int WM_ACTIVATEAPP = 0x001C;
        private const int WM_NCHITTEST = 0x0084;
        private const int HTCLIENT = 0x1;
        private const int HTCAPTION = 0x2;
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;

        /// <summary>
        /// Read when the handle is created, so m_aeroEnabled is set before any WM_NCPAINT reaches
        /// WndProc.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                m_aeroEnabled = CheckAeroEnabled();
                CreateParams cp = base.CreateParams;
                // Only without composition does the class style add the system drop shadow; with
                // composition, the frame work in WndProc runs instead.
                if (!m_aeroEnabled) cp.ClassStyle |= CS_DROPSHADOW;
                return cp;
            }
        }

        private bool CheckAeroEnabled()
        {
            // dwmapi.dll exists only on Windows from major version 6 onward, so calling it on older
            // or other systems would fail to load.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major >= 6)
            {
                // The call's return code is not checked, so a failed call leaves enabled at 0 and
                // the window counts as having no composition; only 1 counts as on.
                int enabled = 0; DwmIsCompositionEnabled(ref enabled);
                return (enabled == 1);
            }
            else return false;
        }

        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_NCPAINT:
                    // Runs on every non-client paint while composition was on at handle creation;
                    // the message still goes to base.WndProc below, so default handling follows.
                    if (m_aeroEnabled)
                    {
                        int attrValue = 2;
                        DwmSetWindowAttribute(this.Handle, 2, ref attrValue, 4);

                        // One pixel on each side extends the DWM frame into the client area only
                        // at the window edges.
                        MARGINS margins = new MARGINS()
                        {
                            bottomHeight = 1,
                            leftWidth = 1,
                            rightWidth = 1,
                            topHeight = 1,
                        };
                        DwmExtendFrameIntoClientArea(this.Handle, ref margins);
                    }
                    break;
            }

            base.WndProc(ref m);
        }

        private bool daornu;
        private string _TextIntrebare;

        /// <summary>
        /// Starts false from the field default; only the Da button sets it true, so Nu, Escape or
        /// any other way of closing reads as no.
        /// </summary>
        public bool PasVal { get => daornu; set => daornu = value; }

        public Intrebare(string TextIntrebare)
        {
            InitializeComponent();
            // The text is only stored here and copied to the label in Load, after
            // InitializeComponent has set the label's placeholder text.
            _TextIntrebare = TextIntrebare;
        }

        #region Eveniment

        private void ButonDa_Click(object sender, EventArgs e)
        {
            this.daornu = true; Close();
        }

        private void ButonNu_Click(object sender, EventArgs e)
        {
            this.daornu = false; Close();
        }

        private void Intrebare_Load(object sender, EventArgs e)
        {
            AfisareIntrebare.Text = _TextIntrebare;
        }

        private void Intrebare_Paint(object sender, PaintEventArgs e)
        {
           
            // Line thickness 4 at distance 0 puts the outline on the window edge on every repaint.
            Trasez.Chenar(this, 4, Color.FromArgb(150, 150, 150), 0);
        }
        #endregion  

        #region Designer
        private System.ComponentModel.IContainer components = null;
        private Button ButonDa;
        private Button ButonNu;
        private Label AfisareIntrebare;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ButonNu is also the CancelButton, so pressing Escape runs its click handler and records
        /// no.
        /// </summary>
        private void InitializeComponent()
        {
            this.AfisareIntrebare = new Label();
            this.ButonNu = new Button();
            this.ButonDa = new Button();
            this.SuspendLayout();
            // 
            // AfisareIntrebare
            // 
            this.AfisareIntrebare.BackColor = Color.FromArgb(247, 247, 247);
            this.AfisareIntrebare.Font = new Font("Segoe UI Semibold", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.AfisareIntrebare.ForeColor = Color.Black;
            this.AfisareIntrebare.Location = new Point(41, 28);
            this.AfisareIntrebare.Name = "AfisareIntrebare";
            this.AfisareIntrebare.Size = new Size(431, 157);
            this.AfisareIntrebare.TabIndex = 3;
            this.AfisareIntrebare.Text = "Curiozitate";
            this.AfisareIntrebare.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // ButonNu
            // 
            this.ButonNu.AutoSize = true;
            this.ButonNu.BackColor = Color.FromArgb(247, 247, 247);
            this.ButonNu.BackgroundImageLayout = ImageLayout.Stretch;
            this.ButonNu.DialogResult = DialogResult.Cancel;
            this.ButonNu.FlatAppearance.BorderColor = Color.White;
            this.ButonNu.FlatStyle = FlatStyle.Flat;
            this.ButonNu.Font = new Font("Segoe UI Semibold", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.ButonNu.ForeColor = Color.Black;
            this.ButonNu.Location = new Point(271, 214);
            this.ButonNu.Margin = new Padding(0);
            this.ButonNu.Name = "ButonNu";
            this.ButonNu.Size = new Size(107, 57);
            this.ButonNu.TabIndex = 1;
            this.ButonNu.Text = "Nu";
            this.ButonNu.UseVisualStyleBackColor = false;
            this.ButonNu.Click += new EventHandler(this.ButonNu_Click);
            // 
            // ButonDa
            // 
            this.ButonDa.BackColor = Color.FromArgb(3, 63, 109);
            this.ButonDa.BackgroundImageLayout = ImageLayout.Stretch;
            this.ButonDa.FlatAppearance.BorderColor = Color.White;
            this.ButonDa.FlatStyle = FlatStyle.Flat;
            this.ButonDa.Font = new Font("Segoe UI Semibold", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.ButonDa.Location = new Point(134, 214);
            this.ButonDa.Margin = new Padding(0);
            this.ButonDa.Name = "ButonDa";
            this.ButonDa.Size = new Size(106, 59);
            this.ButonDa.TabIndex = 0;
            this.ButonDa.Text = "Da";
            this.ButonDa.UseVisualStyleBackColor = false;
            this.ButonDa.Click += new EventHandler(this.ButonDa_Click);
            // 
            // Intrebare
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(247, 247, 247);
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.CancelButton = this.ButonNu;
            this.ClientSize = new Size(513, 297);
            this.ControlBox = false;
            this.Controls.Add(this.AfisareIntrebare);
            this.Controls.Add(this.ButonNu);
            this.Controls.Add(this.ButonDa);
            this.DoubleBuffered = true;
            this.ForeColor = Color.White;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "Intrebare";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Intreb";
            this.Load += new EventHandler(this.Intrebare_Load);
            this.Paint += new PaintEventHandler(this.Intrebare_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
