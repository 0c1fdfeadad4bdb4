using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;
using System.Xml;


namespace AdToken
{
    public static class Functions
    {
        internal const int SRC = 13369376;
        /// <summary>
        /// Appends one UTF-16 line with a local timestamp. FileMode.Append creates the file if it
        /// is missing, and FileShare.ReadWrite lets other handles keep it open during the write.
        /// </summary>
        public static async System.Threading.Tasks.Task AddToLogAsync(string logFile, string logStatus)
        {
            var toWrite = System.Text.Encoding.Unicode.GetBytes(DateTime.Now.ToString("dd.MM.yyyy HH.mm.ss: ") + logStatus + Environment.NewLine);
            using (FileStream sourceStream = new FileStream(logFile,
                FileMode.Append, FileAccess.Write, FileShare.ReadWrite,
                bufferSize: 4096, useAsync: true))
            {
                await sourceStream.WriteAsync(toWrite, 0, toWrite.Length);
            }
        }

        /// <summary>
        /// Inverse of EncodeString when called with the same secret. An empty or null input gives
        /// "".
        /// </summary>
        public static string DecodeString(string encodedString, string secret)
        {
            if (String.IsNullOrEmpty(encodedString))
                return "";
            // Repeats the secret until it covers the input, so a 3-char secret for 7 chars is used
            // as secret+secret+secret.
            while (secret.Length < encodedString.Length)
                secret += secret;
            List<char> password = encodedString.ToList();
            for (int i = 0; i < encodedString.Length; i++)
                password[i] -= secret[i];
            return string.Join("", password);
        }
        public static string EncodeString(string plainText, string secret)
        {
            if (string.IsNullOrEmpty(plainText))
                return "";
            while (secret.Length < plainText.Length)
                secret += secret;
            // Each char is shifted up by the matching secret char, for example 'a'(97) + 'b'(98) =
            // 195.
            List<char> password = plainText.ToList();
            for (int i = 0; i < plainText.Length; i++)
                password[i] += secret[i];
            return string.Join("", password);
        }

        /// <summary>
        /// creeaza daca nu exista un folder cu numele settings in locatia programului
        /// </summary>
        /// <returns></returns>
        ///
        public static string GetSettingsFolder()
        {
            //verific daca programul ruleaza din folderul de debug sau din folderul de instalare
            var name = GetExeName();
            // Any other process name resolves Settings one level above the exe folder. Either way
            // the folder is created if absent.
            if (name == "AdToken")
                return GetFolder(System.IO.Path.Combine(GetExePath(), "Settings"));
            else
                return GetFolder(System.IO.Path.Combine(GetExePath(), System.IO.Path.Combine("..", "Settings")));
        }

        /// <summary>
        /// denumirea programului
        /// </summary>
        /// <returns></returns>
        public static string GetExeName()
        {
            return Process.GetCurrentProcess().ProcessName;
        }

        /// <summary>
        /// returneaza numele folderul si daca, nu exista ii creaza
        /// </summary>
        /// <returns></returns>
        public static string GetFolder(string directoryName)
        {
            // GetFullPath resolves ".." segments, so callers always get an absolute path.
            // CreateDirectory also creates missing parent folders.
            if (Directory.Exists(directoryName))
                return Path.GetFullPath(directoryName);
            Directory.CreateDirectory(directoryName);
            return Path.GetFullPath(directoryName);
        }

        /// <summary>returneaza calea catre locatia exe-ului curent </summary>
        /// <returns>string</returns>
        public static string GetExePath()
        {
            return System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
        }

        internal static string helpNamespace = null;
        internal static string GetHelpNamespace()
        {
            // Computed once and cached. The result is the startup folder plus the exe name with a
            // .chm extension.
            if (helpNamespace == null)
                helpNamespace = Path.GetFullPath(Application.StartupPath + "\\" + Path.GetFileNameWithoutExtension(Application.ExecutablePath) + ".chm");
            return helpNamespace;
        }

        /// <summary>
        /// Gets the complete error message for a thrown exception.
        /// </summary>
        public static string GetFullErrorMessage(this Exception ex, bool includeStack = true)
        {
            // An AggregateException contributes only the messages of its inner exceptions, not its
            // own.
            if (ex is AggregateException)
            { return (ex as AggregateException).InnerExceptions.GetFullErrorMessage(includeStack); }
            var messages = new List<string>();
            messages.Add(ex.Message);
            // Stack traces are never added when the runtime major version is not 4. Otherwise they
            // are added if requested or if RunFromVisualStudio is set.
            var includeStackTrace = !IsNetCore() && (includeStack || RunFromVisualStudio);
            if (!string.IsNullOrEmpty(ex.StackTrace) && includeStackTrace)
            { messages.Add("STACK TRACE" + System.Environment.NewLine + ex.StackTrace); }
            var cex = ex.InnerException;
            // Walks the whole inner-exception chain, adding each message followed by its stack
            // trace.
            while (cex != null)
            {
                messages.Add(cex.Message);
                if (messages.Any() && !string.IsNullOrEmpty(cex.StackTrace) && includeStackTrace)
                { messages.Add("STACK TRACE" + System.Environment.NewLine + cex.StackTrace); }
                cex = cex.InnerException;
            }
            return string.Join(Environment.NewLine, messages);
        }

        /// <summary>
        /// aduce toate erorile dintr-o colectie de tip exceptions...colectia poate aparea datorita apelurilor asincrone
        /// </summary>
        /// <param name="ex"></param>
        /// <returns></returns>
        public static string GetFullErrorMessage(this ICollection<Exception> lEx, bool includeStack = true)
        {
            List<string> msg = new List<string>();
            foreach (Exception ex in lEx)
            {
                msg.Add(ex.GetFullErrorMessage(includeStack));
            }
            return String.Join(Environment.NewLine, msg);
        }

       

        /// <summary>
        /// for .NET Core returns a bool if the Version is different than .NET having the previous major Version number of 4
        /// </summary>
        /// <returns></returns>
        public static bool IsNetCore()
        {
            // Any major version other than 4 is reported as .NET Core.
            if (Environment.Version.Major == 4)
                return false;
            else
                return true;
        }

       


        //-----------------------------------------------------------------------------------
        // Name        : Copule filters
        // Description : Unit for concatenation of 2 filters
        //               - to properly set the format of the filter
        //-----------------------------------------------------------------------------------
        #region Compune filtru
        /// <summary>
        /// Copulează 2 filtre construite intr-un mod specific.<br/>
        /// Se presupune ca filtrele au fost construite astfel:<br/>
        /// -orice elemnt de forma: "Coloana=valoare" va fi de forma "coloana='valoare'". Daca valoare este vida atunci important este ''(string.Empty nu este ok)<br/>
        /// ma refer aici la comparatia '=' si '<>' care in filtru sunt specificate '<' si '>' ;in rest la fel.vezi cerinta
        /// </summary>
        /// <param name="filtru1">primul element</param>
        /// <param name="filtru2">al doilea element...ordinea conteaza daca ambele au operatorii diferiti de 'or' sau 'and' in ele</param>
        /// <param name="operatorConcatenare">and sau or...implicit este and...daca alta valoare decat or se seteaza and,insensitive or/and</param>
        /// <returns></returns>
        public static string CompuneFiltru(string filtru1, string filtru2, string operatorConcatenare)
        {
            string result = filtru1;
            // A null or empty operator defaults to AND. Any other text except OR is inserted
            // exactly as passed.
            if (operatorConcatenare == null || operatorConcatenare == String.Empty) operatorConcatenare = "AND";
            // If the first filter is empty, the second is returned unchanged, even if it is null
            // or empty.
            if (filtru1 == String.Empty || filtru1 == null)
                result = filtru2;
            else if (filtru2 != String.Empty && filtru2 != null)
            {
                // With OR, both sides are parenthesised. Example: "a='1'" OR "b='2'" gives
                // "(a='1') OR (b='2')".
                if (operatorConcatenare.ToLower() == "or")//in acest caz cand operatorul este or se isoleaza fiecare element
                {
                    filtru1 = '(' + filtru1 + ')';
                    filtru2 = '(' + filtru2 + ')';
                }
                else
                {
                    // With AND, a side is wrapped only if splitting on "or" yields two or more
                    // parts. Example: "a='1'" AND "b='2' OR c='3'" gives "a='1' AND (b='2' OR
                    // c='3')".
                    if (filtru1.Split(new string[] { "OR", "or", "Or", "oR" }, StringSplitOptions.RemoveEmptyEntries).Length >= 2) filtru1 = '(' + filtru1 + ')';
                    if (filtru2.Split(new string[] { "OR", "or", "Or", "oR" }, StringSplitOptions.RemoveEmptyEntries).Length >= 2) filtru2 = '(' + filtru2 + ')';
                }
                result = filtru1 + " " + operatorConcatenare + " " + filtru2;
            }
            return result;
        }
        #endregion//compune filtru
        //-----------------------------------------------------------------------------------
        // Nume        : Formart Friendly Name
        // Description : out of a complex String (i.e. subject name of a certificate) creates a string with just relevant data
        //               - this is the name def in the CN=…., CN= we are looking for
        //-----------------------------------------------------------------------------------
        #region name form friendly name
        /// <summary>
        /// returneaza subchestia de tip commonname
        /// </summary>
        /// <param name="certificateComplexString"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        static string FriendlyName(string certificateComplexString, string defaultValue = null)
        {
            //let's get what is between the CN = …,
            foreach (string item in certificateComplexString.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // Returns the first comma-separated part containing "CN=", with "CN=" removed. For
                // "CN=Test, O=Org" the result is "Test". With no CN part, it returns defaultValue
                // or the whole input.
                if (item.Contains("CN="))
                {
                    return item.Replace("CN=", "");
                }
            }
            return defaultValue != null ? defaultValue : certificateComplexString;
        }
        #endregion//friendlyname
        public static bool IsValid(this X509Certificate2 certificate)
        {
            // Both bounds are strict and compared in local time, so a certificate is invalid at
            // the exact instant of NotBefore or NotAfter.
            DateTime dtCurrent = DateTime.Now;
            if (certificate.NotBefore < dtCurrent && certificate.NotAfter > dtCurrent)
                return true;
            else
                return false;
        }

        //-----------------------------------------------------------------------------------
        // Nume        : ProgramName
        // Description : program name,from assembly properties
        //-----------------------------------------------------------------------------------
        #region proprietati program
        internal static string ProgramName
        {
            // Read from the product name in the main module's version resource on every access.
            get { return Process.GetCurrentProcess().MainModule.FileVersionInfo.ProductName; }
        }
        #endregion//program name
        public static void SetChildNodeValue(this XmlNode xmlNode, string childNode, string childNodeValue)
        {
            // A null node is ignored. A child that is absent or whitespace-only gets a new element
            // appended through InnerXml, with the value XML-escaped.
            if (xmlNode.IsNullOrEmpty())
                return;
            if (xmlNode[childNode].IsNullOrEmpty())
                xmlNode.InnerXml += Environment.NewLine + "<" + childNode + ">" + System.Security.SecurityElement.Escape(childNodeValue) + "</" + childNode + ">";
            else
                xmlNode[childNode].InnerText = childNodeValue ?? "";
        }

        public static bool IsNullOrEmpty(this object value)
        {
            // True for null, DBNull, or any value whose ToString is blank after trimming.
            return IsNullOrDBNull(value) || value.ToString().Trim() == string.Empty;
        }

        public static bool IsNullOrDBNull(this object value)
        {
            return value == null || value == DBNull.Value;
        }

        /// <summary>
        /// Gets the friendly part of the subject name of the certificate. The subject name is a complex one, CN=....., so it will result the name only.
        /// </summary>
        /// <param name="certificate"></param>
        /// <returns></returns>
        public static string CertificateFriendlyName(this X509Certificate2 certificate)
        {
            return FriendlyName(certificate.Subject);
        }

        /// <summary>
        /// When set, stack traces are included in GetFullErrorMessage even if includeStack is
        /// false.
        /// </summary>
        public static bool RunFromVisualStudio { get; set; } = false;

        #region SoftKeyboard
        /// <summary>
        /// Retains the last focus control alive even after focus changes.
        /// </summary>
        public static Control _lastFocusControl = null;
        private static bool _keyboardPresent = false;
        private static bool _searchedForKeyboard = false;
        #endregion//SoftKeyboard

        /// <summary>
        /// Index i holds the word for digit i.
        /// </summary>
        internal static string[] digits = new string[] { "zero", "unu", "doi", "trei", "patru", "cinci", "sase", "sapte", "opt", "noua" };
    }
}
