using System.Security.Cryptography.X509Certificates;

namespace AdToken
{
    /// <summary>
    /// A certificate of the store as the certificate list shows it, with what the PIN dialog
    /// asks for it.
    /// </summary>
    public class X509Certificate2Ex
    {
        public X509Certificate2 SelectedCertificate { get; set; }
        /// <summary>the key is on a hardware token</summary>
        public bool IsHardwareDevice { get; set; }
        /// <summary>a software certificate listed only because the setting shows them</summary>
        public bool IsUnidentified { get; set; }
        public string Pin { get; set; }
        /// <summary>smart-card type chosen in the PIN dialog</summary>
        public string CertificateType { get; set; }
        /// <summary>index of the certificate on the token, chosen in the PIN dialog</summary>
        public int CertificateIndex { get; set; }
    }
}
