/*
 * Builds a certificate picker from the current user's personal store. GetCertificateList reads
 * that store, drops unwanted or unusable entries and tags each remaining one as hardware-backed or
 * not. GetCertificate either returns the first hardware certificate directly or shows this form
 * modally. Inside the form, RefreshCertificateList fills dtCertificate, which backs the grid
 * through its DefaultView, so the search box's RowFilter narrows what is visible. The "Selecteaza"
 * handler stores the chosen serial number in CertificateSettings.LastUsedCertificate, which the
 * next refresh uses to preselect that row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;

namespace AdToken
{
    public partial class Form_GetCertificate : Form
    {
        #region Prop
        /// <summary>
        /// Certificates behind the current grid rows; SelectedCertificate maps the current row back
        /// to an entry here by serial number.
        /// </summary>
        private List<X509Certificate2Ex> _certificates;
        /// <summary>
        /// Its "certificat" column name must match Column1's DataPropertyName and the search filter
        /// expression; "serial_number" is what SelectedCertificate looks up.
        /// </summary>
        private DataTable dtCertificate;

        /// <summary>
        /// Keys are lowercase fragments matched against the lowercased issuer name. A value, when
        /// not empty, is text searched for in the Certificate Policies extension, and a hit marks
        /// the certificate as not hardware; an empty value skips that check.
        /// </summary>
        private static Dictionary<string, string> digitalCertficatesIssuers = new Dictionary<string, string>()
        {
            { "certsign", "" },
            { "digisign", "" },
            { "alfasign", "" },
            { "trans sped", "" },
            { "certdigital", "" }
        };
        #endregion

        #region Constructors
        public Form_GetCertificate(List<X509Certificate2Ex> certificates)
        {
            // Must run first so the grid, checkbox and help provider exist before they are
            // configured below.
            InitializeComponent();

            // Columns are added before the first refresh because RefreshCertificateList adds rows
            // positionally in this column order.
            dtCertificate = new DataTable();
            dtCertificate.Columns.Add("serial_number");
            dtCertificate.Columns.Add("certificat");
            dtCertificate.Columns.Add("valid", typeof(Boolean));
            dtCertificate.Columns.Add("isHardware", typeof(Boolean));
            dtCertificate.Columns.Add("isUnidentified", typeof(Boolean));

            // Restores the persisted checkbox state; GetCertificateList reads the same setting to
            // decide whether software certificates are listed.
            chk_ShowSoftwareCertificates.Checked = CertificateSettings.ShowSoftwareCertificates;

            helpProvider.HelpNamespace = Functions.GetHelpNamespace();

            // The caller's list is shown as given; it is only reloaded from the store when the
            // user presses refresh or clicks the checkbox.
            RefreshCertificateList(certificates);
        }

        //Always reference this rountine when changing/updating certificate list.
        private void RefreshCertificateList(List<X509Certificate2Ex> certificates, X509Certificate2Ex initialCertificate = null)
        {
            // Replaces the list and clears the rows together so grid rows and _certificates
            // describe the same certificates.
            _certificates = certificates;
            dtCertificate.Rows.Clear();

            // selected_row_no stays 0 when no certificate matches the last used serial, so the
            // first row becomes current.
            int row_no = 0, selected_row_no = 0;
            try
            {
                foreach (X509Certificate2Ex cert in _certificates)
                {
                    string certTextInfo = "Name: " + (cert.SelectedCertificate.FriendlyName).Trim() + Environment.NewLine +
                                        "Issuer: " + (cert.SelectedCertificate.Issuer).Trim() + Environment.NewLine +
                                        "Valid between: " + cert.SelectedCertificate.NotBefore.ToString("dd.MM.yyyy HH:mm") + " - " + cert.SelectedCertificate.NotAfter.ToString("dd.MM.yyyy HH:mm");
                    // Non-hardware entries get an extra line so the user can tell them apart in
                    // the single visible column.
                    if (!cert.IsHardwareDevice) certTextInfo += Environment.NewLine + "certificat fara token fizic";

                    dtCertificate.Rows.Add(
                          cert.SelectedCertificate?.SerialNumber
                        , certTextInfo
                        , Functions.IsValid(cert.SelectedCertificate)
                        , cert.IsHardwareDevice
                        , cert.IsUnidentified
                        );
                    // Example: if the third certificate's serial equals the saved one, row_no is 2
                    // here and that row is made current below.
                    if (CertificateSettings.LastUsedCertificate == cert.SelectedCertificate?.SerialNumber) selected_row_no = row_no;
                    row_no++;
                }
            }
            catch (Exception ex)
            {
                // An exception stops the loop, but rows already added stay and the grid is still
                // bound below.
                MessageBox.Show(ex.Message, "RefreshCertificateList");
            }

            //Update the dataTable
            extendedDataGridView_Certificate.AutoGenerateColumns = false;
            // With AutoGenerateColumns off only the designer columns show; valid, isHardware and
            // isUnidentified stay as hidden data. Binding the table exposes its DefaultView, which
            // is why the search RowFilter changes the grid.
            extendedDataGridView_Certificate.DataSource = new BindingSource(dtCertificate, "");
            // The last used certificate is the current row.
            if (selected_row_no < extendedDataGridView_Certificate.Rows.Count)
                extendedDataGridView_Certificate.CurrentCell = extendedDataGridView_Certificate.Rows[selected_row_no].Cells[0];

            //set control visibility and enablig/disablig options
            btn_SelectCertificate.Enabled = dtCertificate.Rows.Count > 0;
        }
        #endregion


        /// <summary>
        /// The certificate of the current row, or null when no certificate row is current.
        /// </summary>
        public X509Certificate2Ex SelectedCertificate
        {
            get
            {
                // No row is current when the search matches no certificate.
                DataRowView row = extendedDataGridView_Certificate.CurrentRow?.DataBoundItem as DataRowView;
                // Null when nothing is current, for example after the search filter hides every
                // row.
                if (row == null)
                    return null;
                // If two certificates share a serial number, the first in the list is returned.
                return _certificates.FirstOrDefault(c => c.SelectedCertificate.SerialNumber == row["serial_number"].ToString());
            }
        }


        public static X509Certificate2Ex GetCertificate(bool forceShowWindow, ref bool showPasswordDialog)
        {
            // Always set to true on every call, before any return.
            showPasswordDialog = true;

            List<X509Certificate2Ex> certificates = GetCertificateList();
            X509Certificate2Ex cert = null;

            try
            {
                var certsCount = certificates.Where(c => c.IsHardwareDevice).Count();
                // With no hardware certificate the method returns null even when forceShowWindow
                // is set, so software certificates alone never open the window.
                if (certsCount == 0)
                {
                    MessageBox.Show("Nu am detectat nici un certificat!");
                    return null;
                }

                //gets the first hardware certificate
                cert = certificates.Where(c => c.IsHardwareDevice).FirstOrDefault();

                // forceShowWindow lets the user choose in the window; Renunt gives null.
                if (forceShowWindow)
                    using (Form_GetCertificate form = new Form_GetCertificate(certificates))
                        cert = form.ShowDialog() == DialogResult.OK ? form.SelectedCertificate : null;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "GetCertificate");
            }

            // Null when nothing qualified, the window was cancelled or an exception was caught above.
            return cert;
        }


        /// <summary>
        /// Returns whatever was collected; if opening or enumerating the store throws, the message
        /// is shown and the partial list is returned.
        /// </summary>
        public static List<X509Certificate2Ex> GetCertificateList()
        {
            List<X509Certificate2Ex> certificates = new List<X509Certificate2Ex>();
            X509Store store = null;
            try
            {
                store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
                // OpenExistingOnly means the store is not created when absent; the resulting
                // exception is caught below.
                store.Open(OpenFlags.OpenExistingOnly);
                var certificateCount = 0;
                RSACryptoServiceProvider rsaCSP = null;
                // Shared across iterations, but every path that sets added also sets it, so no
                // value leaks from the previous certificate into an added entry.
                bool IsHardware = true;
                foreach (X509Certificate2 cert in store.Certificates)
                {
                    bool isUnidentified = false;
                    // Skips certificates whose issuer is exactly "cn=localhost" or "cn=me" in any
                    // case, or contains "DO_NOT_TRUST" or "Code Signing" with that exact casing.
                    if (
                             !(cert.Issuer.ToLower() == "cn=localhost")
                            && !(cert.Issuer.ToLower() == "cn=me")
                            && !cert.Issuer.Contains("DO_NOT_TRUST")
                            && !cert.Issuer.Contains("Code Signing")
                       )
                    {
                        bool added = false;
                        // Only certificates with a private key that Functions.IsValid accepts
                        // reach the classification below; all others are dropped silently.
                        if (cert.HasPrivateKey)
                        {
                            //only certificates validated this date time interval are added to the dropdownlist
                            if (Functions.IsValid(cert))
                            {
                                // paragraph 3.2. from https://static.anaf.ro/static/DUKIntegrator/Prezentare_Tehnica_D112_XML_v6.0+(1).pdf
                                try
                                {
                                    //verificare dupa campul certificate_issuing_digital_st (Name).
                                    string issuer = digitalCertficatesIssuers.Where(a => cert.IssuerName.Name.ToLower().Contains(a.Key)).FirstOrDefault().Key;
                                    // When no key matches, FirstOrDefault yields a default pair
                                    // whose Key is null, so this test routes the certificate to
                                    // the key-container check. Example: an issuer name containing
                                    // "CertSign" lowercases to contain "certsign" and is accepted
                                    // as hardware.
                                    if (!string.IsNullOrEmpty(issuer))
                                    {
                                        //verificare dupa campul certificate_issuing_digital_st (UserId)
                                        //dar numai daca certificatul a fost emis de unul:
                                        //verifica existenta unui certificat descris la Certificate Policies
                                        added = true;
                                        IsHardware = true;
                                        if (!string.IsNullOrEmpty(digitalCertficatesIssuers[issuer]))
                                        {
                                            foreach (X509Extension extension in cert.Extensions)
                                            {
                                                if (!string.IsNullOrEmpty(extension.Oid.ToString()) && !string.IsNullOrEmpty(extension.Oid.FriendlyName) && 
                                                    extension.Oid.FriendlyName.Equals("Certificate Policies") && extension.Format(false).Contains(digitalCertficatesIssuers[issuer]))
                                                {
                                                    IsHardware = false;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        rsaCSP = null;
                                        try
                                        {
                                            // The cast throws when the private key is not an
                                            // RSACryptoServiceProvider or cannot be read; the
                                            // failure is logged and rsaCSP stays null, so the
                                            // certificate falls to the software branch.
                                            rsaCSP = (RSACryptoServiceProvider)cert.PrivateKey;
                                        }
                                        catch (Exception ex1)
                                        {
                                            Functions.AddToLogAsync("ControlLibrary2015.log", "Eroare citire certificat " + cert.FriendlyName + Environment.NewLine + ex1.Message);
                                        }
                                        // Hardware status comes from the key container's
                                        // HardwareDevice flag.
                                        if (rsaCSP != null && rsaCSP.CspKeyContainerInfo.HardwareDevice)
                                        {
                                            added = true;
                                            IsHardware = true;
                                        }
                                        else if (CertificateSettings.ShowSoftwareCertificates)
                                        {
                                            // Listed only while the "show more" setting is on, and
                                            // flagged as unidentified since neither the issuer
                                            // list nor the key container confirmed a hardware
                                            // device.
                                            isUnidentified = true;
                                            added = true;
                                            IsHardware = false;
                                        }
                                    }

                                    if (added)
                                        certificates.Add(
                                            new X509Certificate2Ex
                                            {
                                                SelectedCertificate = cert,
                                                IsHardwareDevice = IsHardware,
                                                IsUnidentified = isUnidentified
                                            }) ;
                                }
                                catch (Exception ex)
                                {
                                    // A failure while classifying one certificate is logged and
                                    // that certificate is skipped; the loop continues with the
                                    // next one.
                                    Functions.AddToLogAsync("ControlLibrary2015.log", "Eroare citire certificat " + cert.FriendlyName + Environment.NewLine + Functions.GetFullErrorMessage(ex, true));
                                }
                                certificateCount++;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "GetCertificateList");
            }
            finally
            {
                // Closes the store even when an exception was caught; store is null only if the
                // constructor itself threw.
                store?.Close();
            }

            return certificates;
        }

        /// <summary>
        /// Also wired to the checkbox Click, so toggling it saves the setting and reloads from the
        /// store in one step.
        /// </summary>
        private void btn_Refresh_Click(object sender, EventArgs e)
        {
            // Must be saved before GetCertificateList runs, because that method reads this setting
            // to decide whether software certificates are included.
            CertificateSettings.ShowSoftwareCertificates = chk_ShowSoftwareCertificates.Checked;
            RefreshCertificateList(GetCertificateList());
        }

        private void txt_CautaCertificat_KeyUp(object sender, KeyEventArgs e)
        {
            // The empty test uses the untrimmed text, so text of only spaces trims to nothing and
            // builds "like '%%'", which shows every row. Example: typing a'b produces certificat
            // like '%a''b%'.
            if (txt_CautaCertificat.Text == string.Empty)
                dtCertificate.DefaultView.RowFilter = "";
            else
                dtCertificate.DefaultView.RowFilter = "certificat like '%" + EscapeFilterValue(txt_CautaCertificat.Text.Trim()) + "%'";
        }

        /// <summary>
        /// Prepares user text for a DataColumn LIKE expression: the wildcards and brackets are
        /// wrapped in brackets so they match literally, and a single quote is doubled so it cannot
        /// end the string literal. Example: 50% becomes 50[%].
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char ch in value)
            {
                if (ch == '[' || ch == ']' || ch == '*' || ch == '%')
                    sb.Append('[').Append(ch).Append(']');
                else if (ch == '\'')
                    sb.Append("''");
                else
                    sb.Append(ch);
            }
            return sb.ToString();
        }

        private void extendedDataGridView_Certificate_RequestCustomColor(CustomColorEventArgs e)
        {
        }

        private void extendedDataGridView_Certificate_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
        }

        /// <summary>
        /// Case-insensitive and trims whitespace: "True", " 1 " and "DA" give true; null or any
        /// other text gives false.
        /// </summary>
        public static bool ParseBoolObject(object obj)
        {
            return obj != null &&
                (obj.ToString().Trim().ToLower() == "true" ||
                obj.ToString().Trim() == "1" ||
                obj.ToString().Trim().ToLower() == "da");
        }

        private void btn_SelectCertificate_Click(object sender, EventArgs e)
        {
            X509Certificate2Ex cert = SelectedCertificate;
            // With no current row the click does nothing and the dialog stays open.
            if (cert == null)
                return;
            // Saved so the next RefreshCertificateList makes this certificate the current row.
            CertificateSettings.LastUsedCertificate = cert.SelectedCertificate.SerialNumber;
            // Setting DialogResult closes the modal dialog, and GetCertificate then reads
            // SelectedCertificate from the form before disposing it.
            DialogResult = DialogResult.OK;
        }
    }
}
