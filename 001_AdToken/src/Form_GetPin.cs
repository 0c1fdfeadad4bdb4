using System;
using System.Windows.Forms;

namespace AdToken
{
    /// <summary>
    /// Form in care se primeste PIN-ul
    /// </summary>
    public partial class Form_GetPin : Form
    {
        /// <summary>
        /// Creez o noua fereastra pentru introducerea PIN-ului
        /// </summary>
        /// <param name="certificat">certificatul a carui PIN este introdus de user</param>
        public Form_GetPin(X509Certificate2Ex certificat, bool showSmartCardTypeOptions = true)
        {
            // Controls are created here, so every assignment below depends on this call coming
            // first.
            InitializeComponent();
            helpProvider.HelpNamespace = Functions.GetHelpNamespace();

            //Completez datele certificatului
            lbl_Name.Text = certificat.SelectedCertificate.FriendlyName;
            lbl_Issuer.Text = certificat.SelectedCertificate.Issuer;
            lbl_Valid.Text = certificat.SelectedCertificate.NotBefore.ToString("dd.MM.yyyy HH:mm:ss") + " - "
                            + certificat.SelectedCertificate.NotAfter.ToString("dd.MM.yyyy HH:mm:ss");
            txt_PIN.Text = certificat.Pin;
            // If the stored type is not one of the list entries, the selection stays null. The
            // fallback is index 1, the first concrete type, because index 0 ("*autodetect") is
            // refused on Accept.
            comboBox_CertificateType.SelectedItem = certificat.CertificateType;
            if (comboBox_CertificateType.SelectedItem == null)
                comboBox_CertificateType.SelectedIndex = 1;
            // The text must match one of the items "0".."5"; any other index leaves the selection
            // empty.
            comboBox_CertificateIndex.SelectedItem = certificat.CertificateIndex.ToString();
            // retinem initial size
            initialFloatLayoutPanelHeight = tableLayoutPanel1.Height;
            // The panel height is recorded before AutoSize is enabled. With the options shown, the
            // Shown handler subtracts zero.
            if (showSmartCardTypeOptions)
                return;
            // hide and resize controls
            tableLayoutPanel1.AutoSize = true;
            comboBox_CertificateType.Visible = false;
            lbl_CertificateType.Visible = false;
            comboBox_CertificateIndex.Visible = false;
            lbl_CertificateIndex.Visible = false;
            lbl_InfoCertificateIndex.Visible = false;
        }
        private float initialFloatLayoutPanelHeight;
        /// <summary>
        /// Runs after layout, once the hidden rows have collapsed. For example, if the panel starts
        /// at 229 and shrinks to 150, the window becomes 79 pixels shorter.
        /// </summary>
        private void Form_GetPin_Shown(object sender, EventArgs e)
        {
            //Activez focusul pe campul pentru PIN
            txt_PIN.Focus();

            // reduc height window
            this.Height -= (int)(initialFloatLayoutPanelHeight - tableLayoutPanel1.Height);
        }

        /// <summary>
        /// PIN-ul introdus de user
        /// </summary>
        public string PIN
        { get { return txt_PIN.Text; } }
        /// <summary>
        /// tip smartcard
        /// </summary>
        public string SmartCardType
        { get { return comboBox_CertificateType.SelectedItem.ToString(); } }

        /// <summary>
        /// Index certificat
        /// </summary>
        public int CertificateIndex
        {
            get { return int.Parse(comboBox_CertificateIndex.SelectedItem.ToString()); }
        }
        /// <summary>
        /// Captez butonul "Accept" pentru preluarea PIN-ului
        /// </summary>
        private void vistaButton_Accept_Click(object sender, EventArgs e)
        {
            // Index 0 is "*autodetect". Accept rejects it and opens the list, and the dialog stays
            // open because DialogResult is not set.
            if (comboBox_CertificateType.SelectedIndex == 0)
            {
                MessageBox.Show("Alegeti tipul certificatului.", Functions.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                comboBox_CertificateType.DroppedDown = true;
                comboBox_CertificateType.Focus();
            }
            else
            {
                // Setting DialogResult closes the modal dialog. Cancel needs no handler because it
                // is the form's CancelButton.
                DialogResult = DialogResult.OK;
            }
        }

        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
