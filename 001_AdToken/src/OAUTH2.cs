using System;
using System.IO;
using System.Net;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace AdToken
{
    /// <summary>
    /// OAuth 2 authorization-code exchange; the sign-in server authenticates the user by the
    /// certificate on the hardware token.
    /// </summary>
    public static class OAUTH2
    {
        [DataContract]
        public class Token
        {
            [DataMember(Name = "access_token")]
            public string AccessToken { get; set; }
        }

        /// <summary>
        /// Asks for the certificate and its PIN, gets a code from authorizeUrl and exchanges it at
        /// tokenUrl. Returns an empty token when the user cancels a dialog; a server refusal is
        /// thrown as the WebException of the request. All work is done before the task is
        /// returned, so Principal.RefreshToken can wait for it on the window's thread.
        /// </summary>
        public static async Task<Token> GetAccesToken(string clientId, string clientSecret, string redirectUrl, string authorizeUrl, string tokenUrl)
        {
            bool showPasswordDialog = false;
            X509Certificate2Ex cert = Form_GetCertificate.GetCertificate(true, ref showPasswordDialog);
            if (cert == null)
                return new Token();
            if (showPasswordDialog)
            {
                using (Form_GetPin form = new Form_GetPin(cert))
                {
                    if (form.ShowDialog() != DialogResult.OK)
                        return new Token();
                    cert.Pin = form.PIN;
                    cert.CertificateType = form.SmartCardType;
                    cert.CertificateIndex = form.CertificateIndex;
                }
                TaskResult pinResult = CertificatePinHelper.SetPinForPrivateKey(cert.SelectedCertificate, cert.Pin);
                // Not fatal: a key whose PIN was not set asks for it itself when the request uses it.
                if (!pinResult.Success)
                    Functions.AddToLogAsync("ControlLibrary2015.log", "Eroare PIN certificat " + cert.SelectedCertificate.Subject + Environment.NewLine + pinResult.Message);
            }

            // The authorize URL answers with a redirect to redirectUrl carrying the code.
            HttpWebRequest authorize = (HttpWebRequest)WebRequest.Create(authorizeUrl + (authorizeUrl.Contains("?") ? "&" : "?")
                + "response_type=code&client_id=" + Uri.EscapeDataString(clientId) + "&redirect_uri=" + Uri.EscapeDataString(redirectUrl));
            authorize.AllowAutoRedirect = false;
            authorize.ClientCertificates.Add(cert.SelectedCertificate);
            string location;
            using (WebResponse response = authorize.GetResponse())
                location = response.Headers["Location"] ?? "";
            string code = QueryValue(location, "code");
            if (string.IsNullOrEmpty(code))
                throw new Exception("Serverul de autorizare nu a trimis codul: " + location);

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(tokenUrl);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            request.ClientCertificates.Add(cert.SelectedCertificate);
            byte[] body = Encoding.UTF8.GetBytes("grant_type=authorization_code&code=" + Uri.EscapeDataString(code)
                + "&client_id=" + Uri.EscapeDataString(clientId) + "&client_secret=" + Uri.EscapeDataString(clientSecret)
                + "&redirect_uri=" + Uri.EscapeDataString(redirectUrl));
            using (Stream stream = request.GetRequestStream())
                stream.Write(body, 0, body.Length);
            using (WebResponse response = request.GetResponse())
            using (Stream stream = response.GetResponseStream())
                return (Token)new DataContractJsonSerializer(typeof(Token)).ReadObject(stream);
        }

        private static string QueryValue(string url, string name)
        {
            foreach (string pair in url.Substring(url.IndexOf('?') + 1).Split('&'))
                if (pair.StartsWith(name + "="))
                    return Uri.UnescapeDataString(pair.Substring(name.Length + 1));
            return null;
        }
    }
}
