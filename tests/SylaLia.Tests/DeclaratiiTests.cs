/*
 * Runs the declaration program end to end inside the test process. Each test writes AdresaXML.TXT
 * into a fresh temp working folder and shows Principal, so its Load does the whole run, while a
 * WinForms timer closes every modal dialog and keeps its text. The constructor sets the working
 * folder and a ro-RO culture with fixed patterns. Dispose replays the restabilire actions (saved
 * registry keys, environment variables), then restores the culture and folder and deletes the temp
 * folder. The main theory also serves the form download from a local HttpListener and points the
 * AcroRd32 App Paths key at the explorer.exe under stubs, then checks the XDP written and the path
 * logged as opened.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace SylaLia.Tests
{
    /// <summary>
    /// 003_SylaLia as its caller starts it: AdresaXML.TXT in the working folder, Principal's Load
    /// does the run. Dialogs are closed by a timer, which keeps their text.
    /// </summary>
    public class DeclaratiiTests : IDisposable
    {
        const string International = @"HKEY_CURRENT_USER\Control Panel\International";
        const string AcroRd32 = @"Software\Microsoft\Windows\CurrentVersion\App Paths\AcroRd32.exe";
        /// <summary>
        /// Urca finds the repository root by walking up from the test binaries until a folder holds
        /// stubs/explorer/explorer.exe.
        /// </summary>
        static readonly string Radacina = Urca(AppDomain.CurrentDomain.BaseDirectory);
        static readonly string Date = Path.Combine(Radacina, "tests", "SylaLia.Tests", "Date");

        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own folder under the
        /// temp path.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "sylalia-" + Guid.NewGuid().ToString("N"));
        readonly string cwd = Directory.GetCurrentDirectory();
        /// <summary>
        /// Field initializers run before the constructor body, so this captures the culture before
        /// it is replaced and Dispose can put it back.
        /// </summary>
        readonly CultureInfo cultura = Thread.CurrentThread.CurrentCulture;
        /// <summary>
        /// Texts of the modal dialogs the timer closed, in the order met; the tests compare this
        /// list exactly.
        /// </summary>
        readonly List<string> mesaje = new List<string>();
        /// <summary>
        /// Undo actions added during a test, run by Dispose in the order added.
        /// </summary>
        readonly List<Action> restabilire = new List<Action>();

        public DeclaratiiTests()
        {
            Directory.CreateDirectory(dir);
            // Not a folder with "debug" in its name, so ftest.LaMine() keeps the Adobe check on.
            Directory.SetCurrentDirectory(dir);
            // Pins the date, time and separator formats so the run formats and parses the same
            // whatever culture data the machine has; the regional test expects the same dd.MM.yyyy
            // and "." values.
            var ro = new CultureInfo("ro-RO");
            ro.DateTimeFormat.ShortDatePattern = "dd.MM.yyyy";
            ro.DateTimeFormat.ShortTimePattern = "HH:mm";
            ro.NumberFormat.NumberDecimalSeparator = ".";
            ro.NumberFormat.NumberGroupSeparator = ",";
            ro.TextInfo.ListSeparator = ",";
            Thread.CurrentThread.CurrentCulture = ro;
        }

        public void Dispose()
        {
            // The undo actions run first, and the working folder is moved back before the delete,
            // because the temp folder is the current one until then.
            restabilire.ForEach(a => a());
            Thread.CurrentThread.CurrentCulture = cultura;
            Directory.SetCurrentDirectory(cwd);
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// TrimEnd drops the trailing separator of BaseDirectory so GetDirectoryName returns the
        /// parent instead of the same folder.
        /// </summary>
        static string Urca(string d) =>
            File.Exists(Path.Combine(d, "stubs", "explorer", "explorer.exe")) ? d : Urca(Path.GetDirectoryName(d.TrimEnd('/', '\\')));

        // Saves a registry key's values and puts them back when the test ends.
        void PastreazaCheia(RegistryKey hive, string cale)
        {
            // When the key is absent, k and valori are null, and the undo only deletes whatever
            // the test created there.
            using (var k = hive.OpenSubKey(cale))
            {
                var valori = k?.GetValueNames().ToDictionary(n => n, n => k.GetValue(n));
                restabilire.Add(() =>
                {
                    // Only top-level values are saved; the undo removes the whole tree the test
                    // left, then recreates the key with those values.
                    hive.DeleteSubKeyTree(cale, false);
                    if (valori != null)
                        using (var n = hive.CreateSubKey(cale))
                            foreach (var v in valori) n.SetValue(v.Key, v.Value);
                });
            }
        }

        // Runs the action while a timer closes each modal dialog but DescNet, keeping its text.
        // cuDa clicks an Intrebare's "Da" instead.
        T CuDialoguri<T>(Func<T> actiune, bool cuDa = false)
        {
            // A WinForms timer ticks through the message loop of this thread, so it fires while a
            // modal dialog's loop or DoEvents pumps messages during the action.
            using (var timer = new System.Windows.Forms.Timer { Interval = 150 })
            {
                timer.Tick += (s, e) =>
                {
                    // ToList copies the forms first, because closing one changes OpenForms during
                    // the loop; DescNet dialogs are left open.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !(f is DescNet)).ToList())
                    {
                        // Reads the private msgbox_text field when the dialog type has one,
                        // otherwise joins the texts of its labels.
                        var text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f) as string;
                        mesaje.Add(text ?? string.Join("", f.Controls.OfType<Label>().Select(c => c.Text)));
                        var da = f.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Da");
                        // Without cuDa, or when no "Da" button exists, the dialog is closed, which
                        // ends its ShowDialog.
                        if (cuDa && da != null) da.PerformClick(); else f.Close();
                    }
                };
                timer.Start();
                // The timer stays running only until the action returns and the using block
                // disposes it.
                return actiune();
            }
        }

        /// <summary>
        /// Writes one argument per line of AdresaXML.TXT, in order: the declaration type, the XML
        /// path, then any extra lines.
        /// </summary>
        void Porneste(params string[] adresaXml)
        {
            File.WriteAllLines(Path.Combine(dir, "AdresaXML.TXT"), adresaXml);
            // Show raises Load, which does the run; disposing the form afterwards closes it.
            CuDialoguri(() => { using (var p = new Principal()) p.Show(); return 0; });
            // Load ends with Application.Exit, whose quit message would end the next dialog at once.
            Application.DoEvents();
        }

        /// <summary>
        /// formular is the only path expected to be requested from the server; asteptat lists
        /// fragments that must appear in the XDP once its line breaks are removed.
        /// </summary>
        [Theory]
        [InlineData("*100*", "d100_2024_05.xml", "d100_2024_05.xml", "/D100_710_XML_1221_250124.pdf",
            new[] { "<cif>12345678</cif>", "<cifS>87654321</cifS>", "<DENUMIRE>Brutăria Ștefan &amp; Fiii SRL</DENUMIRE>", "<COD_IMP>605--", "<SUMA1>1500</SUMA1>" })]
        [InlineData("*112*", "d112_2024_05.xml", "d112_2018_05.xml", "/D112_030518.pdf",
            new[] { "<cnp_d>1800101123456</cnp_d>", "<cnp_b>2850202123457</cnp_b>", "<tRisc>0.15</tRisc>", "<Data_ang>15.01.2020</Data_ang>",
                "<tichete_A>12</tichete_A>", "<tichete1_A>12</tichete1_A>", "<tichete3_A>12</tichete3_A>", "<tichete3_A>3</tichete3_A>", "<cnpSot>1890303123453</cnpSot>" })]
        [InlineData("*112*", "d112_2022_05.xml", "d112_2022_05.xml", "/D112_XML_2022_0122_240622.pdf",
            new[] { "<cifAf01>23456789</cifAf01>", "<VB_A>3000</VB_A>", "<den>Constructii Unu &amp; Doi SRL</den>",
                "<rbA>1</rbA><rbB>0</rbB><rbC>0</rbC></rbl2></sfmButoane>", "<cif_detasat>RO222</cif_detasat>", "<tfNrCrt>5</tfNrCrt>", "<VB_B>5000</VB_B>" })]
        [InlineData("*394*", "d394_2024_05.xml", "d394_2024_05.xml", "/D394_XML_10052022.pdf",
            new[] { "<cif>12345678</cif>", "<denP>Magazin Doi &amp; Fiii SRL</denP>", "<strada>Piața Sfatului &amp; Mureșenilor</strada>", "<codPR>1905</codPR>", "<op1_Id>2</op1_Id>", "<fact_emise>50</fact_emise>",
                "<date51><deduc24></deduc24><deduc20></deduc20><deduc19>570</deduc19>", "<date52><deduc24></deduc24><deduc20></deduc20><deduc19>500</deduc19>",
                "<date53><deduc24></deduc24><deduc20></deduc20><deduc19>100</deduc19>" })]
        public void Declaratia_devine_XDP_formularul_se_descarca_si_XDP_se_deschide(string tip, string sursa, string nume, string formular, string[] asteptat)
        {
            // The copy takes the name nume, which can differ from sursa; the 112 cases expect
            // different forms from the 2018 and 2022 names.
            string xml = Path.Combine(dir, nume), xdp = Path.Combine(dir, Path.GetFileNameWithoutExtension(nume) + ".XDP");
            File.Copy(Path.Combine(Date, sursa), xml);
            // D394 writes the tva lines of AdresaXML.TXT when tva45.dbf is in the working folder.
            File.Copy(Path.Combine(Date, "tva45.dbf"), Path.Combine(dir, "tva45.dbf"));
            // The assert makes sure the configured download address targets the listener this test
            // starts.
            string adresa = ConfigurationManager.AppSettings["AdresaDescarcare"];
            Assert.StartsWith("http://127.0.0.1:", adresa);
            PastreazaCheia(Registry.CurrentUser, AcroRd32);
            // The key's default value names the executable the program opens; here it is the
            // explorer.exe under stubs.
            Registry.CurrentUser.CreateSubKey(AcroRd32).SetValue("", Path.Combine(Radacina, "stubs", "explorer", "explorer.exe"));
            string jurnal = Path.Combine(dir, "explorer.log"), path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("EXPLORER_LOG", jurnal);
            // Prepending its folder to PATH lets the same executable also be found by name.
            Environment.SetEnvironmentVariable("PATH", Path.Combine(Radacina, "stubs", "explorer") + Path.PathSeparator + path);
            restabilire.Add(() => { Environment.SetEnvironmentVariable("PATH", path); Environment.SetEnvironmentVariable("EXPLORER_LOG", null); });
            var cereri = new List<string>();
            using (var server = new HttpListener())
            {
                server.Prefixes.Add(adresa);
                server.Start();
                // Serves each request with the same minimal PDF bytes; the loop ends with an
                // exception from GetContext once the using block closes the listener.
                Task.Run(() =>
                {
                    byte[] pdf = Encoding.ASCII.GetBytes("%PDF-1.4\n%%EOF\n");
                    for (HttpListenerContext c; (c = server.GetContext()) != null; c.Response.Close())
                    {
                        // The list is written on a pool thread and read by the test thread, so
                        // each access is locked.
                        lock (cereri) cereri.Add(c.Request.Url.AbsolutePath);
                        c.Response.OutputStream.Write(pdf, 0, pdf.Length);
                    }
                });
                Porneste(tip, xml, "tvaded19;500", "tvadedai19;100", "tvacol19;570");
            }

            // The success path must show no dialog at all.
            Assert.Empty(mesaje);
            Assert.Equal(new[] { formular }, cereri);
            // The downloaded form is saved as the XML name plus _Soft_A.pdf.
            Assert.True(File.Exists(Path.Combine(dir, Path.GetFileNameWithoutExtension(nume) + "_Soft_A.pdf")));
            // Line breaks are removed so fragments that span lines, such as the rbA to sfmButoane
            // run, still match.
            string scris = File.ReadAllText(xdp).Replace("\r", "").Replace("\n", "");
            foreach (string a in asteptat)
                Assert.Contains(a, scris);
            // Waits up to 50 × 100 ms = 5 s for the log, which the opened process writes on its
            // own schedule.
            for (int i = 0; i < 50 && !File.Exists(jurnal); i++) Thread.Sleep(100);
            // The log must hold exactly the XDP path the program asked to open.
            Assert.Equal(xdp, File.ReadAllText(jurnal).Trim());
        }

        /// <summary>
        /// Each message may contain {0}, which is replaced by the full XML path before comparison.
        /// </summary>
        [Theory]
        [InlineData("", "d100_2024_05.xml", "Fisierul [AdresaXML.txt] nu contine tipul declaratiei!")]
        [InlineData("*100*", "lipsa_2024_05.xml", "Fisierul [{0}] nu exista!")]
        [InlineData("*112*", "d394_2024_05.xml", "Continutul fisierului [{0}] nu este potrivit pt o declaratie 112!")]
        public void AdresaXML_nepotrivita_arata_mesajul_si_opreste(string tip, string nume, string mesaj)
        {
            // In the 112 case the 394 content is saved as d394_112.xml, the path the expected
            // message is formatted with.
            string xml = Path.Combine(dir, tip == "*112*" ? "d394_112.xml" : nume);
            // lipsa_2024_05.xml has no source file, so nothing is copied and the missing-file
            // message is expected.
            if (File.Exists(Path.Combine(Date, nume)))
                File.Copy(Path.Combine(Date, nume), xml);
            Porneste(tip, xml);
            Assert.Equal(new[] { string.Format(mesaj, xml) }, mesaje);
            // None of these runs may write an XDP.
            Assert.Empty(Directory.GetFiles(dir, "*.XDP"));
        }

        [Fact]
        public void Alte_setari_regionale_cer_repornirea_o_data()
        {
            // Saving, then deleting, the International key together with an en-US culture gives
            // SetariRegionale settings that differ from what it expects.
            PastreazaCheia(Registry.CurrentUser, @"Control Panel\International");
            Registry.CurrentUser.DeleteSubKeyTree(@"Control Panel\International", false);
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            // SetariRegionale must return false and show exactly one message.
            Assert.False(CuDialoguri(fsys.SetariRegionale));
            Assert.Equal(new[] { "Programul repornește automat pt. setări regionale noi!" }, mesaje);
            // The restarted program, a new process started at once, reads the new values.
            string citeste = Path.Combine(dir, "citeste.cs");
            // Each value is followed by a space, hence the trailing space in the expected output.
            File.WriteAllText(citeste, "foreach (var n in new[] { \"LocaleName\", \"sShortDate\", \"sDecimal\" }) " +
                "Console.Write(Microsoft.Win32.Registry.GetValue(@\"" + International + "\", n, null) + \" \");");
            // A separate process reads the key as stored, so the values written to the registry
            // are checked rather than this process's culture.
            using (var p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("csharp", citeste) { UseShellExecute = false, RedirectStandardOutput = true }))
                Assert.Equal("ro-RO dd.MM.yyyy . ", p.StandardOutput.ReadToEnd());
        }

        [Fact]
        public void Fara_Adobe_inregistrat_utilizatorul_afla()
        {
            PastreazaCheia(Registry.CurrentUser, AcroRd32);
            Registry.CurrentUser.DeleteSubKeyTree(AcroRd32, false);
            // With the App Paths key deleted, AdobeInstalat must return false after one message.
            Assert.False(CuDialoguri(CheckInstalled.AdobeInstalat));
            Assert.Equal(new[] { "Nu este instalat Adobe Reader sau Adobe Acrobat!" }, mesaje);
        }

        [Fact]
        public void Intrebarea_se_deschide_si_Da_intoarce_true()
        {
            // cuDa makes the timer click "Da", so Intreb returns true and its question is recorded
            // once.
            Assert.True(CuDialoguri(() => MessageBoxHelper.Intreb("Continuati?"), cuDa: true));
            Assert.Equal(new[] { "Continuati?" }, mesaje);
        }
    }
}
