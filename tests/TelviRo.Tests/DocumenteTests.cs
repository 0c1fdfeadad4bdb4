/*
 * Tests the form's document jobs: the XML export, the art. 30 declaration, the inactivity
 * declaration, the shareholders' documents, and the download and wait dialogs. Fereastra builds
 * the form without showing it, so Load never runs; it fills the VPB statics, one private field and
 * freshly built Fbilant tables by hand. Click handlers are called by reflection with the form as
 * sender. CuDialoguri collects the texts of the dialogs these handlers raise. A local HttpListener
 * stands in for the download address and counts its requests. The explorer stub put first on PATH
 * writes each opened path to a per-test log, which Deschis reads back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Reporting.WinForms;
using TelviRo;
using TelviRo.Tests;
using Xunit;

/// <summary>
/// The document jobs of SituatiiBilant, through the form's own handlers, with the VPB
/// state set as a loaded company. Downloads go to 127.0.0.1:47613 (AdresaDescarcare in this
/// project's App.config); explorer.exe is the stand-in in stubs/explorer.
/// </summary>
[Collection("SituatiiBilant")]
public class DocumenteTests : IDisposable
{
    /// <summary>
    /// HttpListener prefixes must end in '/'; this one must match the download address the
    /// application is configured with.
    /// </summary>
    private const string Adresa = "http://127.0.0.1:47613/";
    private readonly string dir = Path.Combine(Path.GetTempPath(), "telviro-docs-" + Guid.NewGuid().ToString("N"));
    private readonly string cwd = Directory.GetCurrentDirectory();
    private readonly string explorerLog;

    public DocumenteTests()
    {
        Directory.CreateDirectory(dir + "/src");
        Directory.CreateDirectory(dir + "/out");
        Directory.CreateDirectory(dir + "/baza");
        Directory.CreateDirectory(dir + "/cwd");
        explorerLog = dir + "/explorer.log";
        string path = Environment.GetEnvironmentVariable("PATH");
        string explorer = Path.Combine(Dialoguri.Radacina, "stubs", "explorer");
        // PATH is process-wide and outlives each test instance, so the stub folder is added only
        // once instead of once per test.
        if (!path.Split(Path.PathSeparator).Contains(explorer))
            Environment.SetEnvironmentVariable("PATH", explorer + Path.PathSeparator + path);
        // A new log per test: its absence proves explorer was never run, and Deschis sees only
        // this test's openings.
        Environment.SetEnvironmentVariable("EXPLORER_LOG", explorerLog);
    }

    public void Dispose()
    {
        Directory.SetCurrentDirectory(cwd);
        try { Directory.Delete(dir, true); } catch (IOException) { }
    }

    // ---- the window with a loaded, calculated company ----

    private SituatiiBilant Fereastra(int entitate)
    {
        // The constructor makes its base folder under the current one (cwd\TelviRo\).
        Directory.SetCurrentDirectory(dir + "/cwd");
        // The form is never shown, so Load does not run and every value Load would set is assigned
        // below.
        var f = new SituatiiBilant("RO123456", "CAT", dir + "/src", dir + "/out/", "12", "2025", entitate.ToString(), "35");
        VPB.adresaBaza = dir + "/baza/";
        VPB.adresaPDF = dir + "/out/";
        VPB.codFiscal = "RO123456";
        VPB.numeFirma = "ALFA CONSTRUCT SRL";
        VPB.judetFirma = "Cluj";
        VPB.locaFirma = "Cluj-Napoca";
        VPB.stradaFirma = "Memorandumului";
        VPB.nrFirma = "7";
        VPB.blocFirma = "B2";
        VPB.telefon = "0722000111";
        VPB.nrRegCom = "J12/345/2010";
        VPB.Caen = "4120";
        VPB.denumireProp = "Societati comerciale cu capital privat";
        VPB.Administrator = "Pop Ana";
        // The private field cui gets the same code as VPB.codFiscal; the export file names below
        // are built from that code.
        typeof(SituatiiBilant).GetField("cui", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f, "RO123456");
        // Fills the preparer's quality combo, which the export reads; with nothing else set, the
        // export writes 11.
        Metoda(f, "CalitateIntocmit");

        VPB.tbBilant10_BL = Fbilant.F10_BL();
        VPB.tbBilant10_BS = Fbilant.F10_BS();
        VPB.tbBilant20 = Fbilant.F20();
        VPB.tbBilant20_micro = Fbilant.F20_micro();
        for (int i = 1; i <= 19; i++)
        {
            MethodInfo builder = typeof(Fbilant).GetMethod("F30_" + i);
            // Builders without parameters are called as they are; the ones taking a parameter,
            // such as F30_9, get the entity type. Both the builders and the tbBilant30_n fields
            // are static, so the target is null.
            typeof(VPB).GetField("tbBilant30_" + i).SetValue(null, builder.Invoke(null, builder.GetParameters().Length == 0 ? null : new object[] { entitate }));
        }
        VPB.tbBilant40_1 = Fbilant.F40_1();
        VPB.tbBilant40_2 = Fbilant.F40_2();
        VPB.tbBilant40_3 = Fbilant.F40_3();
        return f;
    }

    private static void Metoda(object f, string nume, params object[] args)
    {
        try
        {
            typeof(SituatiiBilant).GetMethod(nume, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, args);
        }
        catch (TargetInvocationException ex)
        {
            // The test then fails on the handler's own exception instead of the reflection
            // wrapper.
            throw ex.InnerException;
        }
    }

    private static void Apas(SituatiiBilant f, string handler) => Metoda(f, handler, f, EventArgs.Empty);

    /// <summary>
    /// Reads the control from its private field, which works on a form whose Load never ran.
    /// </summary>
    private static T Control<T>(SituatiiBilant f, string nume) =>
        (T)typeof(SituatiiBilant).GetField(nume, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);

    private static DataRow Rand(DataTable t, string rand) => t.Select("rand = '" + rand + "'")[0];

    // The download dialog closes itself: it is left alone for 30 s.
    private static List<string> CuDialoguri(Action job)
    {
        var start = Stopwatch.StartNew();
        // The stopwatch starts once per call. A DescNet dialog is left running for the first 30 s;
        // after that it is closed like any other dialog and its text recorded.
        return Dialoguri.Rulez(job, d => d is DescNet && start.Elapsed.TotalSeconds < 30);
    }

    private string Deschis()
    {
        var ceas = Stopwatch.StartNew();
        // The stub runs as another process, so its log may appear a little after the handler
        // returns. Polling stops at 10 s, and ReadAllLines then throws if the file is still
        // missing.
        while (!File.Exists(explorerLog) && ceas.Elapsed.TotalSeconds < 10)
            Thread.Sleep(100);
        // The last line is the most recent opening.
        return File.ReadAllLines(explorerLog).Last();
    }

    /// <summary>Serves a blank PDF (or 404) on the download address and counts the requests.</summary>
    private sealed class Server : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        /// <summary>
        /// Incremented on the listener thread with Interlocked, and read by the test after the
        /// requests are done.
        /// </summary>
        public int Cereri;

        public Server(int status)
        {
            listener.Prefixes.Add(Adresa);
            listener.Start();
            // A background thread, so it never keeps the test process alive.
            new Thread(() =>
            {
                try
                {
                    // GetContext blocks until a request arrives. Dispose closes the listener,
                    // which makes it throw, and the catch ends the loop.
                    while (true)
                    {
                        var ctx = listener.GetContext();
                        Interlocked.Increment(ref Cereri);
                        ctx.Response.StatusCode = status;
                        byte[] pdf = System.Text.Encoding.ASCII.GetBytes("%PDF-1.4\n%%EOF\n");
                        // A 404 is sent with an empty body.
                        if (status == 200)
                            ctx.Response.OutputStream.Write(pdf, 0, pdf.Length);
                        ctx.Response.Close();
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
        }

        public void Dispose() => listener.Close();
    }

    // ---- export file ----

    [Theory]
    [InlineData(1, "F10_BL", "F20", "_MM")]
    [InlineData(2, "F10_BS", "F20", "_MM")]
    [InlineData(3, "F10_BS", "F20_micro", "_micro")]
    public void Export_WritesTheFormsOfTheEntity(int entitate, string f10, string f20, string tipF30)
    {
        var f = Fereastra(entitate);
        // Entity 1 uses the F10_BL balance sheet and entities 2 and 3 use F10_BS; only entity 3
        // uses the micro F20.
        DataTable t10 = entitate == 1 ? VPB.tbBilant10_BL : VPB.tbBilant10_BS;
        DataTable t20 = entitate == 3 ? VPB.tbBilant20_micro : VPB.tbBilant20;
        Rand(t10, "1")["sold_fin"] = 1111;
        Rand(t20, "1")["sold_ini"] = 2222;
        Rand(VPB.tbBilant30_1, "1")["nr_unitati"] = 3;
        // Takes the first F40_1 row with a non-empty rand, since rows with a blank rand cannot be
        // picked by number.
        Rand(VPB.tbBilant40_1, VPB.tbBilant40_1.Rows.Cast<DataRow>().First(r => r["rand"].ToString() != "")["rand"].ToString())["cresteri"] = 4444;
        Control<TextBox>(f, "NumeAdmin").Text = "Pop Ana";
        Control<TextBox>(f, "NumeIntoc").Text = "Ionescu Dan";
        Control<TextBox>(f, "NrInregistrare").Text = "R-77";

        var mesaje = CuDialoguri(() => Apas(f, "BtCreareFisierXML_Click"));

        string fisier = dir + "/out/Bilant_RO123456_2025_12.xml";
        // The one message raised is the success notice naming the written file.
        Assert.Contains(fisier, Assert.Single(mesaje));
        var bilant = XDocument.Load(fisier).Root;
        var id = bilant.Element("date_identificare");
        Assert.Equal(new[] { "ALFA CONSTRUCT SRL", "RO123456", "2025", "35", entitate.ToString() },
                     new[] { "numeFirma", "codFiscal", "An", "formaProp", "Entitate" }.Select(x => id.Element(x).Value));
        var intocmit = bilant.Element("intocmit");
        Assert.Equal(new[] { "Pop Ana", "Ionescu Dan", "11", "R-77" },
                     new[] { "Administrator", "Intocmit", "Calitatea", "NrInreg" }.Select(x => intocmit.Element(x).Value));

        var formulare = new[] { f10, f20 }.Concat(Enumerable.Range(1, 19).Select(i => "F30_" + i + tipF30)).Concat(new[] { "F40_1", "F40_2", "F40_3" });
        // The first two elements are date_identificare and intocmit. They are followed by 24 forms
        // in this order: F10, F20, the 19 annexes with the entity's suffix, then F40_1 to F40_3.
        Assert.Equal(formulare, bilant.Elements().Skip(2).Select(x => x.Name.LocalName));
        // Rows whose rand is blank or only spaces are not exported.
        Assert.Equal(t10.Rows.Cast<DataRow>().Count(r => r["rand"].ToString().Trim() != ""), bilant.Element(f10).Elements("rand").Count());
        string Valoare(string formular, string rand, string col) =>
            bilant.Element(formular).Elements("rand").Single(r => (string)r.Attribute("nr") == rand).Attribute(col).Value;
        Assert.Equal("1111", Valoare(f10, "1", "sold_fin"));
        Assert.Equal("2222", Valoare(f20, "1", "sold_ini"));
        Assert.Equal("3", Valoare("F30_1" + tipF30, "1", "nr_unitati"));
        Assert.Contains(bilant.Element("F40_1").Elements("rand"), r => (string)r.Attribute("cresteri") == "4444");
        // The formula column stays out of the file.
        Assert.Null(bilant.Element(f10).Element("rand").Attribute("expresie_formula"));
    }

    /// <summary>
    /// Three refusals: a blank administrator, a preparer name of only spaces, and quality 21
    /// without a CECCAR number.
    /// </summary>
    [Theory]
    [InlineData("", "Ionescu Dan", 11, "", "numele administratorului")]
    [InlineData("Pop Ana", " ", 11, "", "intocmit")]
    [InlineData("Pop Ana", "Ionescu Dan", 21, "", "CECCAR")]
    public void Export_RefusesWhenTheDataItNeedsIsMissing(string admin, string intocmit, int calitate, string ceccar, string mesaj)
    {
        var f = Fereastra(1);
        Control<TextBox>(f, "NumeAdmin").Text = admin;
        Control<TextBox>(f, "NumeIntoc").Text = intocmit;
        Control<TextBox>(f, "Ceccar").Text = ceccar;
        Control<ComboBox>(f, "cbCalitateIntocmit").SelectedValue = calitate;

        var mesaje = CuDialoguri(() => Apas(f, "BtCreareFisierXML_Click"));

        Assert.Contains(mesaj, Assert.Single(mesaje));
        // A refused export writes nothing.
        Assert.Empty(Directory.GetFiles(dir + "/out"));
    }

    // ---- art. 30 declaration ----

    [Fact]
    public void Declaratie_WritesTheXfdfAndShowsTheReport()
    {
        var f = Fereastra(2);

        var dialoguri = CuDialoguri(() => Apas(f, "BtDeclaratie_Click"));

        XNamespace ns = "http://ns.adobe.com/xfdf/";
        var xfdf = XDocument.Load(dir + "/out/Declaratie_Bilant_RO123456_2025_12.xfdf");
        var campuri = xfdf.Root.Element(ns + "fields").Elements(ns + "field").ToDictionary(x => (string)x.Attribute("name"), x => x.Value);
        Assert.Equal("Pop Ana", campuri["Administrator"]);
        string date = campuri["date_identificare"];
        Assert.StartsWith("Entitate: ALFA CONSTRUCT SRL", date);
        // Splitting on the phone number and skipping the first piece leaves one piece per
        // occurrence, so the number appears exactly once.
        Assert.Single(date.Split(new[] { "0722000111" }, StringSplitOptions.None).Skip(1));
        Assert.Contains("Cod de identificare fiscala: RO123456", date);
        Assert.NotNull(xfdf.Root.Element(ns + "ids"));

        // The report viewer is the one dialog; its collected text includes the rendered report, so
        // the values are searched there.
        string raport = Assert.Single(dialoguri);
        foreach (string valoare in new[] { "DECLARATIE", "ALFA CONSTRUCT SRL", "Judetul: Cluj", "bl. B2", "J12/345/2010", "4120", "RO123456",
                                           "S-au intocmit situatiile financiare la 31.12.2025", "Subsemnatul, Pop Ana" })
            Assert.Contains(valoare, raport);
    }

    [Fact]
    public void Raport_ReportsAParameterTheRdlcDoesNotDeclare()
    {
        var parametri = new[] { new ReportParameter("numeFirma", "ALFA"), new ReportParameter("nedeclarat", "x") };

        var dialoguri = CuDialoguri(() => new EcranRaportGeneral("DeclaratieBilant.rdlc", parametri, false).ShowDialog());

        // A parameter the report definition lacks must surface as a message that names it.
        Assert.Contains(dialoguri, d => d.Contains("'nedeclarat'"));
    }

    // ---- inactivity declaration and the download dialog ----

    [Fact]
    public void DeclaratieInactivitate_DownloadsTheTemplateOnceAndOpensTheXdp()
    {
        var f = Fereastra(3);
        using (var server = new Server(200))
        {
            // Two clicks but one request: the second click uses the template the first one stored
            // in the base folder.
            var dialoguri = CuDialoguri(() => { Apas(f, "DeclaratieInactivitate_Click"); Apas(f, "DeclaratieInactivitate_Click"); });

            Assert.Empty(dialoguri);
            Assert.Equal(1, server.Cereri);
        }
        Assert.True(File.Exists(dir + "/baza/DI_S1046_XML_inactivitate_050324.pdf"));
        Assert.StartsWith("%PDF", File.ReadAllText(dir + "/out/DI_RO123456_2025_12.pdf"));
        string xdp = dir + "/out/DI_RO123456_2025_12.xdp";
        var date = XDocument.Load(xdp).Descendants("date_identificare").Single();
        Assert.Equal("RO123456", date.Element("cif").Value);
        Assert.Equal("ALFA CONSTRUCT SRL", date.Element("DENI").Value);
        // The explorer stub was asked to open the .xdp that was just written.
        Assert.Equal(xdp, Deschis());
    }

    [Fact]
    public void DeclaratieInactivitate_ServerDown_ShowsTheFailureAndWritesNothing()
    {
        var f = Fereastra(3);

        // No Server is started, so nothing answers on the download address.
        var dialoguri = CuDialoguri(() => Apas(f, "DeclaratieInactivitate_Click"));

        Assert.Contains("Nu a reusit descarcarea fisierului PDF", Assert.Single(dialoguri));
        Assert.Empty(Directory.GetFiles(dir + "/baza"));
        Assert.Empty(Directory.GetFiles(dir + "/out"));
        Assert.False(File.Exists(explorerLog));
    }

    [Theory]
    [InlineData(false, true, false)]
    [InlineData(true, false, true)]
    public void DescNet_SetsItsFailureFlagAndLeavesNoPartialFile(bool serverUp, bool nuiNet, bool esuat)
    {
        string fisier = dir + "/baza/formular.pdf";
        // Both flags start false, so a true value after the dialog was set by DescNet itself.
        var descarcare = new DescNet("https://forms.invalid/x/formular.pdf", fisier) { PassNuiNet = false, PassDEsuat = false };
        // A null resource is allowed in using; the no-server case simply disposes nothing.
        using (serverUp ? new Server(404) : null)
            CuDialoguri(() => descarcare.ShowDialog());

        Assert.Equal(nuiNet, descarcare.PassNuiNet);
        Assert.Equal(esuat, descarcare.PassDEsuat);
        // A failed download, whether there is no connection or a 404, leaves no partial file
        // behind.
        Assert.Empty(Directory.GetFiles(dir + "/baza"));
    }

    // ---- shareholders' documents ----

    [Theory]
    [InlineData("DistribDividende_Click", 1, "PropunereDistribuireDividende_123456_31.12.2025", "un profit net de 1 500 lei")]
    [InlineData("HotarareAGA_Click", 3, "HotarareAGA_123456_2025", "pierderea înregistrata de societate pe anul 2025, în suma de 700 lei")]
    public void ShareholdersDocuments_UseTheResultOfF20(string handler, int entitate, string nume, string text)
    {
        var f = Fereastra(entitate);
        // Unlike the other tests, the base folder is the TelviRo folder beside the test binaries,
        // not the empty temp one.
        VPB.adresaBaza = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TelviRo") + "/";
        // The F20 result row is rand 9 in the micro form and rand 69 in the full form; the text
        // checked below shows the amount grouped with a space, as 1 500.
        if (entitate == 3)
            Rand(VPB.tbBilant20_micro, "9")["sold_fin"] = 700;
        else
            Rand(VPB.tbBilant20, "69")["sold_fin"] = 1500;

        Assert.Empty(CuDialoguri(() => Apas(f, handler)));

        Assert.StartsWith("%PDF", File.ReadAllText(dir + "/out/" + nume + ".pdf"));
        string xdp = dir + "/out/" + nume + ".xdp";
        Assert.Contains(text, XDocument.Load(xdp).Descendants("B").Single().Value);
        Assert.Equal(xdp, Deschis());
    }

    // ---- wait dialog ----

    [Fact]
    public void Asteptare_ClosesItselfAfterTheTime()
    {
        var ceas = Stopwatch.StartNew();
        var dialog = new Asteptare(300);
        // A 10 s safety timer closes the dialog so a failing Asteptare cannot hang the test run.
        var plasa = new System.Windows.Forms.Timer { Interval = 10000 };
        plasa.Tick += (s, e) => { plasa.Stop(); dialog.Close(); };
        plasa.Start();

        dialog.ShowDialog();
        plasa.Dispose();

        // The 300 ms given to Asteptare must elapse, with room for a slow timer, but well short of
        // the 10 s safety close.
        Assert.InRange(ceas.Elapsed.TotalMilliseconds, 250, 5000);
    }
}
