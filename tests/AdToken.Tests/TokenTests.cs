/*
 * Runs xUnit tests of the AdToken forms and token code under Mono, against a local OAuth server
 * and a certificate store of their own. TokenFixture is built once for the class: it starts the
 * Python server, reads the server's port from the first line it prints, and points XDG_CONFIG_HOME
 * and the current directory at a temp folder that its Dispose deletes. Each test instance first
 * deletes the two settings files, but certificates added by AddCertificate stay in the shared
 * store. Tests that need a particular certificate therefore find it by serial number or store it
 * as LastUsedCertificate. Modal dialogs opened by the code under test are answered by Dialogs from
 * a WinForms timer, which also records message box texts for the asserts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using AdToken;
using Xunit;

namespace AdToken.Tests
{
    /// <summary>
    /// The local OAuth stand-in (stubs/oauth-server/server.py) on a free port of 127.0.0.1, and a
    /// certificate store of its own (XDG_CONFIG_HOME in a temp folder) for the whole class.
    /// </summary>
    public sealed class TokenFixture : IDisposable
    {
        /// <summary>
        /// GUID format "N" gives 32 hex digits without hyphens, so each fixture gets a folder name
        /// no other run shares.
        /// </summary>
        public readonly string Temp = Path.Combine(Path.GetTempPath(), "adtoken-tests-" + Guid.NewGuid().ToString("N"));
        public readonly string Url;
        readonly Process server;

        public TokenFixture()
        {
            Directory.CreateDirectory(Temp);
            // Mono keeps the current user's certificate store under $XDG_CONFIG_HOME/.mono/certs.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Temp);
            // With the current directory set to Temp, any relative path written during the tests
            // lands inside Temp and is removed with it in Dispose.
            Environment.CurrentDirectory = Temp;
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test binaries' folder until one holds
            // stubs/oauth-server/server.py. TrimEnd('/') is needed because BaseDirectory ends with
            // a separator, and GetDirectoryName of "a/b/" gives "a/b" rather than "a". If no
            // ancestor has the script, the walk reaches the root and ends in an exception.
            while (!File.Exists(Path.Combine(dir, "stubs", "oauth-server", "server.py")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            // Port 0 and the credentials client/secret go to the server; WriteTokenSettings writes
            // the same pair, and RefreshToken_WrongSecret passes "wrong" to get a refusal. Output
            // is redirected so the port line can be read below.
            server = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(dir, "stubs", "oauth-server", "server.py") + "\" 0 client secret")
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            Url = "http://127.0.0.1:" + server.StandardOutput.ReadLine().Split(' ').Last() + "/";
        }

        public void Dispose()
        {
            // WaitForExit after Kill makes sure the process has ended before its temp folder is
            // deleted.
            server.Kill();
            server.WaitForExit();
            Directory.Delete(Temp, true);
        }
    }

    /// <summary>
    /// Answers the modal dialogs the code under test opens: records and closes each message box,
    /// hands every other dialog once to the test's answer.
    /// </summary>
    sealed class Dialogs : IDisposable
    {
        /// <summary>
        /// Message box texts in the order the boxes were answered; tests compare the whole list, so
        /// an extra or missing box fails them.
        /// </summary>
        public readonly List<string> Messages = new List<string>();
        /// <summary>
        /// A System.Windows.Forms timer ticks on the UI thread through the message loop, so it only
        /// fires while the code under test pumps messages, for example inside a ShowDialog.
        /// </summary>
        readonly Timer timer = new Timer { Interval = 50 };
        /// <summary>
        /// A form stays in OpenForms until its close is processed, so without this set a later tick
        /// could answer the same dialog twice.
        /// </summary>
        readonly HashSet<Form> answered = new HashSet<Form>();

        public Dialogs(Action<Form> answer)
        {
            timer.Tick += (s, e) =>
            {
                // LastOrDefault takes the most recently opened modal form not yet answered, so a
                // dialog opened over another one, such as the PIN dialog over the certificate
                // list, is answered first.
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && !answered.Contains(f));
                if (form == null)
                    return;
                answered.Add(form);
                // Under Mono a MessageBox appears as a form of this type, and its text is read by
                // reflection from the non-public field msgbox_text. Any other form goes to the
                // test's answer.
                if (form.GetType().Name == "MessageBoxForm")
                {
                    Messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                    form.Close();
                }
                else
                    answer(form);
            };
            timer.Start();
        }

        public void Dispose()
        {
            // Stops further answers; dialogs still open at this point are left to the code that
            // opened them.
            timer.Dispose();
        }
    }

    /// <summary>
    /// xUnit makes a new TokenTests for each test but shares one TokenFixture, so all tests talk to
    /// one server and one certificate store.
    /// </summary>
    public class TokenTests : IClassFixture<TokenFixture>
    {
        readonly TokenFixture fx;

        public TokenTests(TokenFixture fx)
        {
            this.fx = fx;
            // Runs before every test so each starts without stored token or certificate settings.
            // File.Delete does nothing when the file does not exist.
            foreach (string file in new[] { "token_settings.xml", "certificate_settings.xml" })
                File.Delete(Path.Combine(Functions.GetSettingsFolder(), file));
        }

        static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all nested controls; Single throws when no control, or more than one, has
            // that name.
            return (T)parent.Controls.Find(name, true).Single();
        }

        // The key of every certificate AddCertificate makes. With a new random key each time, about
        // one key in a hundred (those seen had D or InverseQ starting with a zero byte) came back
        // from Mono's store without its private key, so a test expecting the certificate listed
        // failed now and then; this key is kept by the store.
        const string KeyXml =
            "<RSAKeyValue><Modulus>hFjzwEeNJqIB+77IaGzjWEO7LsB0J8esWxsHl2cm8OI+d5bW/qmc8E70TqhQSrIE8jUt7J3GyDCgY8ag3F0HAgHgeCwOaSTtAWaqyw9Uh2ZDMJj8EJRiJpqv25y8ByrQnyAMGOQM4QKsTGH6JOt3U27fVMEv3EsYU+EBVzb7Sos=</Modulus>" +
            "<Exponent>AQAB</Exponent>" +
            "<P>voC4DABt9mSf6qcecYQK5D2cvZjlll+KlwwbXRfVg3sKMHeQ/sNaG+267qoV4gJbAbNYj1nd3uZL80gxJjwmKw==</P>" +
            "<Q>sdmjIEWdyTo88GUTezfPoygVoAJmWzSKwvzRBE+L6+Wb39JFCLedfekje7ZBtafl3uvzmyOiFv26p3CVanadIQ==</Q>" +
            "<DP>PhtM5WzGbMvFbwTo4e1Ad8S2cwGD6BBh6Hij+yeoDmNwoPh6JvSdTfmlNeXxmGtYLCfCOYn80YyXOktQ6rw1XQ==</DP>" +
            "<DQ>C8s88BTtw7xi8iYhxpgK4uzzkirWktHHKesOCVUlGD2fupX9EfjrLsBZJAkQDnXV3pSTEQSp6RBmYlgq8GZxQQ==</DQ>" +
            "<InverseQ>BrEeHExsf17XT270kJYk26172zPCeacJzCIvCTjf+GGiIMjJQ41wZdfrTIuVsd7xgX/5E8UF2YSMNTfrKaB2yQ==</InverseQ>" +
            "<D>EsQ+RByhQkIkv9rMtioCjsiD6Vw23FEu+ng5ullRJ0UdkH2eHNxWOakocWLih8T4eJPb4Dp7LnXeuGc49iZm0MjR2JjYg43S59G4eoRyW8j6ZWTsEtX3HHEreq7SEPIkLY/zfuGh+xP3d7FtaLUiVig/ojgkMH2QfgiiT4iUrkE=</D></RSAKeyValue>";

        /// <summary>Adds a certificate to the current user's store (with its key when withKey) and
        /// returns it as the store gives it.</summary>
        static X509Certificate2 AddCertificate(string subject, string issuer, int fromDays = -1, int toDays = 30, bool withKey = true)
        {
            // Every call loads the same key, so all test certificates share one public key and
            // differ only in serial number, names and dates.
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
            rsa.FromXmlString(KeyXml);
            // The serial number is the 16 bytes of a new GUID, so each certificate gets its own
            // serial. Each certificate is signed with its own key, whatever issuer name it
            // carries.
            Mono.Security.X509.X509CertificateBuilder builder = new Mono.Security.X509.X509CertificateBuilder(3)
            {
                SerialNumber = Guid.NewGuid().ToByteArray(),
                SubjectName = subject,
                IssuerName = issuer,
                NotBefore = DateTime.Now.AddDays(fromDays),
                NotAfter = DateTime.Now.AddDays(toDays),
                SubjectPublicKey = rsa
            };
            Mono.Security.X509.X509Certificate cert = new Mono.Security.X509.X509Certificate(builder.Sign(rsa));
            // With withKey false the certificate is imported without a private key; the list and
            // PIN tests use this for their "no key" cases.
            if (withKey)
                cert.RSA = rsa;
            Mono.Security.X509.X509StoreManager.CurrentUser.Personal.Import(cert);
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            // Looks the certificate up by its raw bytes in the store that the code under test
            // reads. The copy returned is the store's own, with whatever key association the store
            // gives it.
            X509Certificate2 added = store.Certificates.Cast<X509Certificate2>().Single(c => c.RawData.SequenceEqual(cert.RawData));
            store.Close();
            return added;
        }

        /// <summary>
        /// Writes a complete token settings file: the client id and secret go to the fixture's
        /// server, and the authorize and token URLs point at it.
        /// </summary>
        void WriteTokenSettings(string cToken, string secret)
        {
            XmlSettings s = new XmlSettings("token_settings.xml", "settings");
            s.PutSetting("cToken", cToken);
            s.PutSetting("client_id", "client");
            s.PutSetting("client_secret", secret);
            s.PutSetting("redirect_url", "http://127.0.0.1/callback");
            s.PutSetting("authorizationUrl", fx.Url + "authorize");
            s.PutSetting("token_url", fx.Url + "token");
        }

        /// <summary>Chooses the current row of the certificate dialog and gives the PIN.</summary>
        static void ChooseAndGivePin(Form form)
        {
            // On the certificate list the current row is accepted as it stands; on the PIN dialog
            // "1234" is typed and accepted. Any other dialog is left unanswered.
            if (form is Form_GetCertificate)
                Find<Button>(form, "btn_SelectCertificate").PerformClick();
            else if (form is Form_GetPin)
            {
                Find<TextBox>(form, "txt_PIN").Text = "1234";
                Find<Button>(form, "vistaButton_Accept").PerformClick();
            }
        }

        [Fact]
        public void Window_CreatesSettingsFile_ThenShowsStoredToken()
        {
            // The first window is expected to create the settings file with empty entries; the
            // second expects a stored cToken to show in txtCurrentToken.
            using (Principal window = new Principal())
            {
                window.Show();
                string file = File.ReadAllText(Path.Combine(Functions.GetSettingsFolder(), "token_settings.xml"));
                Assert.Contains("<token_url>", file);
                Assert.Contains("<client_secret>", file);
            }
            new XmlSettings("token_settings.xml", "settings").PutSetting("cToken", "tok-stored");
            using (Principal window = new Principal())
            {
                window.Show();
                Assert.Equal("tok-stored", Find<TextBox>(window, "txtCurrentToken").Text);
            }
        }

        [Fact]
        public void GetToken_ShowsNewToken_MemorareStoresIt_RestartShowsIt()
        {
            X509Certificate2 cert = AddCertificate("CN=Ion Popescu", "CN=certSIGN Test CA");
            // Storing the new certificate's serial as LastUsedCertificate makes the list dialog
            // start on it, so ChooseAndGivePin accepts this certificate and not one left by
            // another test.
            new XmlSettings("certificate_settings.xml", "settings").PutSetting("LastUsedCertificate", cert.SerialNumber);
            WriteTokenSettings("tok-old", "secret");
            using (Principal window = new Principal())
            using (Dialogs dialogs = new Dialogs(ChooseAndGivePin))
            {
                window.Show();
                // The handler is called directly and returns only after its modal dialogs are
                // closed, which Dialogs does from its timer while they run, so the asserts below
                // see the result.
                window.btGetToken_Click(null, EventArgs.Empty);
                string token = Find<TextBox>(window, "txtCurrentToken").Text;
                Assert.StartsWith("tok-", token);
                Assert.NotEqual("tok-old", token);
                // The only message box is expected to show the new token itself.
                Assert.Equal(new[] { token }, dialogs.Messages);
                // After the token is stored, a second window must show it, and the previous token
                // "tok-old" must have moved to the oToken setting.
                Find<Button>(window, "btMemoToken").PerformClick();
                using (Principal restarted = new Principal())
                {
                    restarted.Show();
                    Assert.Equal(token, Find<TextBox>(restarted, "txtCurrentToken").Text);
                    Assert.Equal("tok-old", new XmlSettings("token_settings.xml", "settings").GetSetting("oToken", ""));
                }
            }
        }

        [Fact]
        public void RefreshToken_WrongSecret_ShowsRefusal()
        {
            AddCertificate("CN=Ion Refuz", "CN=certSIGN Test CA");
            OAuthConfig.cToken = "tok-kept";
            using (Dialogs dialogs = new Dialogs(ChooseAndGivePin))
            {
                // With the wrong secret the server refuses. The call must return "", show one
                // refusal message and leave the cToken set before it unchanged.
                string token = Principal.RefreshToken("client", "wrong", "http://127.0.0.1/callback", fx.Url + "authorize", fx.Url + "token");
                Assert.Equal("", token);
                Assert.Equal(new[] { "Nu sunteti autorizat pentru aceasta operatiune. Ati actualizat codul token?" }, dialogs.Messages);
                Assert.Equal("tok-kept", OAuthConfig.cToken);
            }
        }

        [Theory]
        [InlineData("Form_GetCertificate")]
        [InlineData("Form_GetPin")]
        public void GetToken_CancelledDialog_KeepsToken(string cancelIn)
        {
            AddCertificate("CN=Ion Renunta", "CN=certSIGN Test CA");
            WriteTokenSettings("tok-old", "secret");
            using (Principal window = new Principal())
            using (Dialogs dialogs = new Dialogs(f =>
            {
                // The named dialog is closed through its CancelButton while the other one is
                // answered normally. The old token must stay and no message box may appear.
                if (f.GetType().Name == cancelIn)
                    ((Button)f.CancelButton).PerformClick();
                else
                    ChooseAndGivePin(f);
            }))
            {
                window.Show();
                window.btGetToken_Click(null, EventArgs.Empty);
                Assert.Equal("tok-old", Find<TextBox>(window, "txtCurrentToken").Text);
                Assert.Empty(dialogs.Messages);
            }
        }

        // A certificate is listed when it has a key, is valid today and its issuer is neither
        // CN=me/CN=localhost nor a test one; a listed issuer counts as hardware, another one only
        // shows when ShowSoftwareCertificates is set, as an unidentified software certificate.
        [Theory]
        [InlineData("CN=certSIGN Test CA", -1, 30, true, false, "hardware")]
        [InlineData("CN=DigiSign Test CA", -1, 30, true, true, "hardware")]
        [InlineData("CN=Other CA", -1, 30, true, false, "")]
        [InlineData("CN=Other CA", -1, 30, true, true, "software")]
        [InlineData("CN=me", -1, 30, true, true, "")]
        [InlineData("CN=DO_NOT_TRUST CA", -1, 30, true, true, "")]
        [InlineData("CN=certSIGN Test CA", -30, -1, true, true, "")]
        [InlineData("CN=certSIGN Test CA", 1, 30, true, true, "")]
        [InlineData("CN=certSIGN Test CA", -1, 30, false, true, "")]
        public void CertificateList_Rules(string issuer, int fromDays, int toDays, bool withKey, bool showSoftware, string listedAs)
        {
            // bool.ToString stores "True" or "False".
            new XmlSettings("certificate_settings.xml", "settings").PutSetting("ShowSoftwareCertificates", showSoftware.ToString());
            // A random subject keeps each run's certificate apart. fromDays/toDays of -30, -1 give
            // a certificate that expired yesterday, and 1, 30 one that is valid only from
            // tomorrow.
            X509Certificate2 cert = AddCertificate("CN=Titular " + Guid.NewGuid().ToString("N"), issuer, fromDays, toDays, withKey);
            // SingleOrDefault by serial number ignores the certificates other tests left in the
            // store.
            X509Certificate2Ex listed = Form_GetCertificate.GetCertificateList().SingleOrDefault(c => c.SelectedCertificate.SerialNumber == cert.SerialNumber);
            string actual = listed == null ? "" : listed.IsHardwareDevice ? "hardware" : "software";
            Assert.Equal(listedAs, actual);
            // A listed certificate must be flagged unidentified exactly when it is not a hardware
            // one.
            if (listed != null)
                Assert.Equal(!listed.IsHardwareDevice, listed.IsUnidentified);
        }

        [Fact]
        public void CertificateDialog_StartsOnLastUsed_SelecteazaReturnsAndRemembersChosenRow()
        {
            X509Certificate2 first = AddCertificate("CN=Ana Primul", "CN=certSIGN Test CA");
            X509Certificate2 second = AddCertificate("CN=Ana AlDoilea", "CN=certSIGN Test CA");
            new XmlSettings("certificate_settings.xml", "settings").PutSetting("LastUsedCertificate", second.SerialNumber);
            bool showPin = false;
            X509Certificate2Ex chosen;
            using (new Dialogs(ChooseAndGivePin))
                chosen = Form_GetCertificate.GetCertificate(true, ref showPin);
            Assert.Equal(second.SerialNumber, chosen.SelectedCertificate.SerialNumber);
            Assert.True(showPin);

            using (new Dialogs(f =>
            {
                DataGridView grid = Find<DataGridView>(f, "extendedDataGridView_Certificate");
                // The second round moves the current cell to the row of first before accepting.
                // DataBoundItem is null on a row with no data behind it; the ?. then makes the
                // whole comparison false instead of throwing.
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>()
                    .First(r => ((DataRowView)r.DataBoundItem)?["serial_number"].ToString() == first.SerialNumber).Cells[0];
                ChooseAndGivePin(f);
            }))
                chosen = Form_GetCertificate.GetCertificate(true, ref showPin);
            Assert.Equal(first.SerialNumber, chosen.SelectedCertificate.SerialNumber);
            // The chosen serial must also replace LastUsedCertificate.
            Assert.Equal(first.SerialNumber, new XmlSettings("certificate_settings.xml", "settings").GetSetting("LastUsedCertificate", ""));
        }

        // Typing in the search box filters the list as each key is released; the text is matched
        // literally (wildcards, brackets and quotes escaped), and an empty box shows every row.
        [Fact]
        public void CertificateDialog_SearchAsTyped()
        {
            // The names hold %, ' and *, which are special in filter expressions. Typing "50%"
            // must show only "Firma 50% SRL", whereas a % taken as a wildcard would also match
            // "Firma 500 SRL".
            string[] names = { "Firma 50% SRL", "Firma 500 SRL", "Dan O'Neil", "Star * SA" };
            List<X509Certificate2Ex> list = new List<X509Certificate2Ex>();
            foreach (string name in names)
            {
                // These certificates are only handed to the form and never stored, so a small key
                // is enough; the name under test goes into the issuer.
                RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(512);
                Mono.Security.X509.X509CertificateBuilder builder = new Mono.Security.X509.X509CertificateBuilder(3)
                {
                    SerialNumber = Guid.NewGuid().ToByteArray(), SubjectName = "CN=x", IssuerName = "CN=" + name,
                    NotBefore = DateTime.Now.AddDays(-1), NotAfter = DateTime.Now.AddDays(1), SubjectPublicKey = rsa
                };
                list.Add(new X509Certificate2Ex { SelectedCertificate = new X509Certificate2(builder.Sign(rsa)), IsHardwareDevice = true });
            }
            using (Form_GetCertificate form = new Form_GetCertificate(list))
            {
                form.Show();
                RichTextBox search = Find<RichTextBox>(form, "txt_CautaCertificat");
                DataGridView grid = Find<DataGridView>(form, "extendedDataGridView_Certificate");
                // In each step the first element is typed and the rest are the issuer names
                // expected in the grid, in order. A single space shows all four rows, and each of
                // those names contains a space.
                foreach (string[] step in new[] { new[] { "50%", "Firma 50% SRL" }, new[] { "zz" }, new[] { "", "Firma 50% SRL", "Firma 500 SRL", "Dan O'Neil", "Star * SA" },
                                                  new[] { "*", "Star * SA" }, new[] { " ", "Firma 50% SRL", "Firma 500 SRL", "Dan O'Neil", "Star * SA" }, new[] { "O'Neil", "Dan O'Neil" } })
                {
                    search.Text = step[0];
                    // OnKeyUp is protected, so it is invoked by reflection to raise KeyUp after
                    // the text is set, as if a key had been released.
                    typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(search, new object[] { new KeyEventArgs(Keys.L) });
                    // DoEvents lets the grid process the filter change before its rows are read.
                    Application.DoEvents();
                    string[] shown = grid.Rows.Cast<DataGridViewRow>()
                        .Select(r => (r.DataBoundItem as DataRowView)?["certificat"].ToString().Split('\n')[1].Substring("Issuer: CN=".Length)).ToArray();
                    Assert.Equal(step.Skip(1), shown);
                }
                // After the last step only "Dan O'Neil" is shown, so that row, list[2], is
                // expected to be the selected certificate.
                Assert.Equal(list[2], form.SelectedCertificate);
            }
        }

        // SetPinForPrivateKey refuses an empty PIN, a missing certificate or key; under Mono the
        // Windows smart-card API is missing, which it reports rather than throws.
        [Theory]
        [InlineData("", "key", "Nu ati transmis PIN-ul certificatului.")]
        [InlineData(null, "key", "Nu ati transmis PIN-ul certificatului.")]
        [InlineData("1234", "none", "Certificate is null. Cannot set pin.")]
        [InlineData("1234", "nokey", "No private key.")]
        [InlineData("1234", "key", "advapi32")]
        public void SetPinForPrivateKey_Rules(string pin, string certificate, string message)
        {
            // "none" passes a null certificate and "nokey" one stored without its private key.
            // Every case must fail, and the message must contain the expected text.
            X509Certificate2 cert = certificate == "none" ? null : AddCertificate("CN=Ion Pin", "CN=certSIGN Test CA", withKey: certificate == "key");
            // The helper type is looked up by name and its static method invoked by reflection,
            // with null as the target.
            Type helper = typeof(Principal).Assembly.GetType("AdToken.CertificatePinHelper");
            TaskResult result = (TaskResult)helper.GetMethod("SetPinForPrivateKey").Invoke(null, new object[] { cert, pin });
            Assert.False(result.Success);
            Assert.Contains(message, result.Message);
        }

        [Fact]
        public void PinDialog_ShowsCertificateValues_AcceptNeedsCertificateType()
        {
            X509Certificate2 cert = AddCertificate("CN=Ion Pin", "CN=certSIGN Test CA");
            // The form is expected to show the PIN, card type and index it is given.
            using (Form_GetPin form = new Form_GetPin(new X509Certificate2Ex { SelectedCertificate = cert, Pin = "12", CertificateType = "gemalto", CertificateIndex = 2 }))
            {
                Assert.Equal("12", form.PIN);
                Assert.Equal("gemalto", form.SmartCardType);
                Assert.Equal(2, form.CertificateIndex);
            }
            using (Form_GetPin form = new Form_GetPin(new X509Certificate2Ex { SelectedCertificate = cert }))
            {
                // Without a type the form starts on "aladdin"; index 0 is then picked before
                // Accept is clicked.
                Assert.Equal("aladdin", form.SmartCardType);
                Find<ComboBox>(form, "comboBox_CertificateType").SelectedIndex = 0;
                // A no-op answer still records message boxes, so only the refusal is captured.
                using (Dialogs dialogs = new Dialogs(f => { }))
                {
                    form.Show();
                    Find<Button>(form, "vistaButton_Accept").PerformClick();
                    Assert.Equal(new[] { "Alegeti tipul certificatului." }, dialogs.Messages);
                    // DialogResult None means Accept refused to close the dialog.
                    Assert.Equal(DialogResult.None, form.DialogResult);
                }
            }
        }
    }
}
