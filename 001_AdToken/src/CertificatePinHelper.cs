/*
 * Hands a smart-card PIN to a certificate's private key before the key is used.
 * SetPinForPrivateKey checks its inputs and then takes one of two paths. For a CNG RSA key it
 * writes the PIN as the SmartCardPin key property. Otherwise it opens the key's CAPI container
 * through advapi32, sets the PIN on that provider handle and attaches the handle to the
 * certificate context through crypt32. The outcome, or the text of any caught exception, comes
 * back in a TaskResult.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace AdToken
{
    internal sealed class CertificatePinHelper
    {
        #region advapi32
        internal enum CryptContextFlags : int
        {
            None = 0x0,
            /// <summary>
            /// Silent asks the provider not to show any UI while the context is acquired.
            /// </summary>
            Silent = 0x40,
        }
        internal enum CryptParameter : int
        {
            None = 0x0,
            PP_KEYEXCHANGE_PIN = 32,
            PP_SIGNATURE_PIN = 33,
        }
        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        static extern bool CryptAcquireContext(ref IntPtr hProv, string containerName, string providerName, int providerType, CryptContextFlags flags);
        [DllImport("advapi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        static extern bool CryptSetProvParam(IntPtr hProv, CryptParameter dwParam, [In] byte[] pbData, uint dwFlags);

        #endregion advapi32

        #region crypt32
        internal enum CertificateProperty
        {
            None = 0x0,
            /// <summary>
            /// Property id 1 lets a certificate context hold an already acquired CSP handle.
            /// </summary>
            CryptoProviderHandle = 1
        }

        [DllImport("CRYPT32.DLL", SetLastError = true)]
        internal static extern bool CertSetCertificateContextProperty(
        IntPtr pCertContext,
        CertificateProperty propertyId,
        UInt32 dwFlags,
        IntPtr pvData);
        #endregion crypt32
        /// <summary>
        /// Returns Success false with a message for an empty PIN, a null certificate or a
        /// certificate without a private key; the PIN check runs before the try block.
        /// </summary>
        public static TaskResult SetPinForPrivateKey(X509Certificate2 certificate, string pin)
        {
            TaskResult result = new TaskResult();
            if (string.IsNullOrEmpty(pin))
            {
                result.Success = false;
                result.Message = "Nu ati transmis PIN-ul certificatului.";
                return result;
            }
            try
            {
                if (certificate == null)
                {
                    result.Success = false;
                    result.Message = "Certificate is null. Cannot set pin.";
                    return result;
                }
                bool success = false;
                if (!certificate.HasPrivateKey)
                {
                    result.Success = false;
                    result.Message = "No private key.";
                    return result;
                }

                IntPtr ptrProv = IntPtr.Zero;
                // ASCII encoding turns any non-ASCII character into '?'. CryptSetProvParam takes
                // the PIN as a zero-terminated string, hence the trailing '\0'.
                var bytePin = Encoding.ASCII.GetBytes(pin + "\0");
                using (var key = certificate.GetRSAPrivateKey())
                {
                    if (key is RSACng)
                    {
                        using (var keyCng = (RSACng)key)
                        {
                            byte[] bytePinCng;
                            // A PIN that already ends in a NUL character is encoded as is.
                            // Otherwise the buffer gets two extra zero bytes as the UTF-16
                            // terminator, so "1234" becomes 8 bytes of text plus 2 zero bytes, 10
                            // in all.
                            if (pin[pin.Length - 1] == 0)
                            {
                                bytePinCng = Encoding.Unicode.GetBytes(pin);
                            }
                            else
                            {
                                bytePinCng = new byte[Encoding.Unicode.GetByteCount(pin) + 2];
                                Encoding.Unicode.GetBytes(pin, 0, pin.Length, bytePinCng, 0);
                            }
                            var prop = new CngProperty(
                                "SmartCardPin",
                                bytePinCng,
                                CngPropertyOptions.None);
                            keyCng.Key.SetProperty(prop);
                            success = true;
                        }
                    }
                    else
                    {
                        // Reached for any RSA key that is not RSACng; an exception here, for
                        // instance from the cast, is caught below and reported in Message.
                        var rsa = (RSACryptoServiceProvider)certificate.PrivateKey;
                        CryptAcquireContext(
                            ref ptrProv,
                            rsa.CspKeyContainerInfo.KeyContainerName,
                            rsa.CspKeyContainerInfo.ProviderName,
                            rsa.CspKeyContainerInfo.ProviderType,
                            CryptContextFlags.Silent);
                        // Success on this path is only the return value of CryptSetProvParam.
                        success = CryptSetProvParam(
                            ptrProv,
                            CryptParameter.PP_KEYEXCHANGE_PIN,
                            bytePin,
                            0);
                        // Attaching the handle to the certificate context lets later operations on
                        // this certificate reuse the provider handle that already holds the PIN.
                        CertSetCertificateContextProperty(certificate.Handle, CertificateProperty.CryptoProviderHandle, 0, ptrProv);
                    }
                }
                result.Success = success;
            }
            catch (Exception ex)
            {
                // The stack trace is appended after the full message, which may already contain
                // one, depending on GetFullErrorMessage's rules.
                result.Message = ex.GetFullErrorMessage() + Environment.NewLine + ex.StackTrace;
                result.Success = false;
            }

            return result;
        }
    }
}
