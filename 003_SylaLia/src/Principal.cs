/*
 * Main window that converts a declaration XML file of type 100, 112 or 394 into an export file,
 * then passes a matching PDF name to a download dialog. On Load it checks the regional settings
 * and reads AdresaXML.TXT: line one carries the type between asterisks and line two the XML path.
 * It then hands control to AdContinut. AdContinut validates the file, reads it into dsXML and
 * calls the exporter for its type to write a .XDP file beside it. It then picks a PDF by the
 * period taken from the file name, runs DescNet and opens the export through explorer. A timer
 * then blinks the export path label.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;

namespace SylaLia
{
    public partial class Principal : Form
    {

        /// <summary>
        /// Blink timer for lbExport with 500 ms ticks; it is started after a successful export and
        /// stopped by Flash_Tick after five ticks.
        /// </summary>
        private readonly Timer flash;
        private string fisExport = "";
        /// <summary>
        /// A relative name, so it is looked up in the process's current directory.
        /// </summary>
        readonly string adresaXML = "AdresaXML.TXT";
        /// <summary>
        /// Placeholder kept until line two of AdresaXML.TXT replaces it; with a one-line file, the
        /// existence check in AdContinut fails on this text.
        /// </summary>
        string FisierXML = "Selectati fisierul XML!";
        readonly DataSet dsXML = new DataSet();
        /// <summary>
        /// Counts Flash_Tick calls and is never reset, so the blink runs once per process.
        /// </summary>
        int nrflash = 0;
        /// <summary>
        /// Declaration type taken from line one; it stays empty when no marker matches, and
        /// AdContinut then refuses to go on.
        /// </summary>
        string directie = "";
        
        public Principal()
        {
            InitializeComponent();
            lbExport.Text = "";
            flash = new Timer { Interval = 500 };
            // The handler is wired here, before any Start call in AdContinut.
            flash.Tick += new EventHandler(this.Flash_Tick);
        }

        private void Principal_Load(object sender, EventArgs e)
        {
            // When fsys.SetariRegionale returns false, the application restarts, so Load runs
            // again in a fresh process.
            if (!fsys.SetariRegionale())
            {
                Application.Restart();
                return;
            }

            if (!File.Exists(adresaXML))
            {
                MessageBoxHelper.Afirm("Nu s-a creat fisierul [AdresaXML.TXT]!");
                Application.Exit();
                return;
            }
            try
            {
                int nr = 0;
                // Only the first two lines are used; any later lines are read and ignored.
                foreach (string readText in File.ReadLines(adresaXML))
                {
                    nr++;

                    if (nr == 1)
                    {
                        // The three checks run without else, so a line holding several markers
                        // keeps the last match; for example, "*100**394*" gives 394.
                        if (readText.Contains("*100*"))
                        {
                            directie = "100";
                        }
                        if (readText.Contains("*112*"))
                        {
                            directie = "112";
                        }
                        if (readText.Contains("*394*"))
                        {
                            directie = "394";
                        }
                    }
                    if (nr == 2)
                    {
                        FisierXML = readText.Trim();
                    }
                }
                // AdContinut returns false even after a successful export, so every path through
                // Load ends in Application.Exit.
                if (AdContinut(directie) == false)
                {
                    Application.Exit();
                }
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
                Application.Exit();
                return;
            }
        }

        private bool AdContinut(string tipDecl)
        {

            if (string.IsNullOrEmpty(tipDecl))
            {
                MessageBox.Show("Fisierul [AdresaXML.txt] nu contine tipul declaratiei!");
                return false;
            }
            lbTipDecl.Text = tipDecl;

            System.Text.RegularExpressions.Regex fwp =
             new System.Text.RegularExpressions.Regex("^(([a-zA-Z]:)|(\\))(\\{1}|((\\{1})[^\\]([^/:*?<>\"|]*))+)$");
            if (fwp.IsMatch(FisierXML))
            {
                MessageBox.Show("Fisierul [AdresaXML.txt] contine o adresa invalida!" + Environment.NewLine + FisierXML);
                return false;
            }

            if (!File.Exists(FisierXML))
            {
                MessageBox.Show("Fisierul [" + FisierXML + "] nu exista!");
                return false;
            }

            // The type code may appear anywhere in the path, including folder names; for example,
            // any path containing "394" passes for type 394.
            if (!FisierXML.Contains(tipDecl))
            {
                MessageBoxHelper.Afirm("Fisierul [" + FisierXML + "] tb sa contina [" + tipDecl + "] in denumire!");
                return false;
            }

            try
            {
                // The file is loaded only to prove it is well-formed XML; the document is
                // discarded.
                XDocument.Load(FisierXML);
            }
            catch
            {

                MessageBox.Show("Fisierul [" + FisierXML + "] este invalid!");
                return false;
            }

            bool gasit = false;
            // Scans line by line for the namespace text of the chosen type; KeyAn is rebuilt on
            // each line but depends only on tipDecl.
            foreach (string readText in File.ReadLines(FisierXML))
            {
                string KeyAn = "";
                switch (tipDecl)
                {
                    case "100":
                        KeyAn = "d100";
                        break;
                    case "112":
                        KeyAn = "declaratie_unica";
                        break;
                    case "394":
                        KeyAn = "d394";
                        break;
                }
                if (readText.Contains("mfp:anaf:dgti:" + KeyAn + ":declaratie"))
                {
                    gasit = true;
                    break;
                }
            }

            if (!gasit)
            {
                MessageBoxHelper.Afirm("Continutul fisierului [" + FisierXML + "] nu este potrivit pt o declaratie " + tipDecl + "!");
                return false;
            }

            lbAdresaXml.Text = FisierXML;

            // Clear drops rows from an earlier read, and ReadXml infers the tables from the file;
            // a result with no tables means nothing can be exported.
            dsXML.Clear();
            dsXML.ReadXml(FisierXML);
            if (dsXML.Tables.Count == 0)
            {
                MessageBox.Show("Nu a reusit exportul!");
                return false;
            }

            try
            {
                string Penum = "_Soft_A";
                lbExport.Text = "";
                // ToLower runs on the whole path before the replace, so only the new extension
                // stays upper case; for example, C:\Decl\D112_2023_11.xml becomes
                // c:\decl\d112_2023_11.XDP.
                fisExport = FisierXML.ToLower().Replace(".xml", ".XDP");
                //default, dar Perioada modifica
                string urlDescarca = "https://static.anaf.ro/static/10/Anaf/Declaratii_R/AplicatiiDec/";

                string numeFisiser = Path.GetFileName(FisierXML.ToLower()).Replace(".xml", "");
                string AnLuna;
                switch (directie)
                {
                    case "100":
                        // For type 100, the period must come from the second and third
                        // underscore-separated parts; the parsed year and month are discarded.
                        if (TryParseYearMonth(numeFisiser, out int _, out int _, out string resultareAnLuna))
                        {
                            AnLuna = resultareAnLuna;
                        }
                        else
                        {
                            MessageBox.Show("Nume fișier xml 100 - invalid!");
                            return false;
                        }
                        int AnLuna100 = Convert.ToInt32(AnLuna);
                        // The export runs before the PDF name is chosen; a failed export returns
                        // here, before any download.
                        if (!fxml100.mkXMLexportSoftA(dsXML, fisExport, Penum))
                            return false;

                        string numelePdf100 = "D100_710_XML_0124_170724.pdf";
                        // The tests run from the newest threshold down, and each passing test
                        // overwrites the name, so the last passing test wins; for example, 202312
                        // passes the 202407 and 202401 tests but not 202311.
                        if (AnLuna100 < 202407)
                        {
                            numelePdf100 = "D100_710_XML_1221_250124.pdf";
                        }
                        if (AnLuna100 < 202401)
                        {
                            numelePdf100 = "D100_710_XML_1221_211123.pdf";
                        }
                        if (AnLuna100 < 202311)
                        { numelePdf100 = "D100_710_XML_1221_160223.pdf"; }

                        urlDescarca += numelePdf100;
                        break;
                    case "112":

                        // The period is the last seven characters with the underscore removed; for
                        // example, "d112_x_2024_05" gives "2024_05" and then 202405. A name
                        // shorter than seven characters throws and lands in the catch below.
                        AnLuna = numeFisiser.Substring(numeFisiser.Length - 7).Replace("_", "");

                        int CuPerioada = Convert.ToInt32(AnLuna);

                        // Only the 112 exporter also receives the period.
                        if (!fxml112.mkXMLexportSoftA(dsXML, fisExport, Penum, CuPerioada))
                            return false;

                        string numelePdf112 = "D112_XML_2026_0726_170826.pdf";
                        // Same overwrite chain as for type 100: 202405 passes every test down to
                        // the 202406 test but fails at 202401, so the name set under 202406 is
                        // kept, and any period below 201804 gets the last name.
                        if (CuPerioada < 202607)
                        {
                            numelePdf112 = "D112_XML_2026_0126_250526.pdf";
                        }
                        if (CuPerioada < 202605)
                        {
                            numelePdf112 = "D112_XML_2026_0126_030326.pdf";
                        }
                        if (CuPerioada < 202601)
                        {
                            numelePdf112 = "D112_XML_2025_0825_040925.pdf";
                        }
                        if (CuPerioada < 202508)
                        {
                            numelePdf112 = "D112_XML_2025_0125_210325.pdf";
                        }
                        if (CuPerioada < 202502)
                        {
                            numelePdf112 = "D112_XML_2025_0125_170225.pdf";
                        }
                        if (CuPerioada < 202501)
                        {
                            numelePdf112 = "D112_XML_2024_0924_181024.pdf";
                        }
                        if (CuPerioada < 202408)
                        {
                            numelePdf112 = "D112_XML_2024_0724_080824.pdf";
                        }
                        if (CuPerioada < 202407)
                        {
                            numelePdf112 = "D112_XML_2024_0424_220724.pdf";
                        }
                        if (CuPerioada < 202406)
                        {
                            numelePdf112 = "D112_XML_2024_0124_120624.pdf";
                        }
                        if (CuPerioada < 202401)
                        {
                            numelePdf112 = "D112_XML_2023_1123_250124.pdf";
                        }
                        if (CuPerioada < 202311)
                        {
                            numelePdf112 = "D112_XML_2023_1023_141123.pdf";
                        }
                        if (CuPerioada < 202301)
                        {
                            numelePdf112 = "D112_XML_2022_0822_151222.pdf";
                        }
                        if (CuPerioada < 202212)
                        {
                            numelePdf112 = "D112_XML_2022_0822_300922.pdf";
                        }
                        if (CuPerioada < 202208)
                        {
                            numelePdf112 = "D112_XML_2022_0622M_230822.pdf";
                        }
                        if (CuPerioada < 202206)
                        {
                            numelePdf112 = "D112_XML_2022_0122_240622.pdf";
                        }
                        if (CuPerioada < 202205)
                        {
                            numelePdf112 = "D112_XML_2022_0122_180222.pdf";
                        }
                        if (CuPerioada < 202201)
                        {
                            numelePdf112 = "D112_XML_2021_0121_050122.pdf";
                        }
                        if (CuPerioada < 202101)
                        {
                            numelePdf112 = "D112_XML_2020_1020_180121.pdf";
                        }
                        if (CuPerioada < 202010)
                        {
                            numelePdf112 = "D112_XML_2020_0420_180121.pdf";
                        }
                        if (CuPerioada < 202004)
                        {
                            numelePdf112 = "D112_XML_2020_0120_081020.pdf";
                        }
                        if (CuPerioada < 202001)
                        {
                            numelePdf112 = "D112_XML_2019_07_12022020.pdf";
                        }
                        if (CuPerioada < 201907)
                        {
                            numelePdf112 = "D112_XML_2019_04_10082020.pdf";
                        }
                        if (CuPerioada < 201904)
                        {
                            numelePdf112 = "D112_XML_2019_01_10082020.pdf";
                        }
                        if (CuPerioada < 201901)
                        {
                            numelePdf112 = "D112_XML_2018_200120.pdf";
                        }
                        if (CuPerioada < 201812)
                        {
                            numelePdf112 = "D112_13062018.pdf";
                        }
                        if (CuPerioada < 201806)
                        {
                            numelePdf112 = "D112_030518.pdf";
                        }
                        if (CuPerioada < 201804)
                        {
                            numelePdf112 = "D112_081117.pdf";
                        }
                        urlDescarca += numelePdf112;

                        break;
                    case "394":
                        if (TryParseYearMonth(numeFisiser, out int _, out int _, out string resultareAnLuna394))
                        {
                            AnLuna = resultareAnLuna394;
                        }
                        else
                        {
                            // A name without a numeric year and month falls back to GetAnLuna,
                            // which reads a quarterly name; an empty result stops here.
                            AnLuna = GetAnLuna(numeFisiser);

                            if (string.IsNullOrEmpty(AnLuna))
                            {
                                MessageBox.Show("Nume fișier xml 394 - invalid! [" + numeFisiser + "]");
                                return false;
                            }
                        }
                        // GetAnLuna can return a year followed by "00", or just two month digits;
                        // both still convert and are compared below.
                        int AnLuna394 = Convert.ToInt32(AnLuna);

                        // The 394 exporter also receives the source XML path.
                        if (!Fxml394.MkXMLexportSoftA(dsXML, fisExport, FisierXML, Penum))
                            return false;

                        string numelePdf394 = "D394_15092025.pdf";
                        if (AnLuna394 < 202508)
                        {
                            numelePdf394 = "D394_XML_10052022.pdf";
                        }
                        urlDescarca += numelePdf394;
                        break;
                }

                // The labels change only after the exporter has returned true.
                lbCreat.Text = "Export reusit!";
                lbCreat.Visible = lbExport.Visible = true;
                lbExport.Text = fisExport;

                flash.Start();

                // The PDF path replaces ".xdp" with the suffix plus ".pdf"; for example, d394.XDP
                // becomes d394_Soft_A.pdf.
                string fisPdf = fisExport.ToLower().Replace(".xdp", Penum + ".pdf");

                // Both flags start false and are read after the modal dialog closes; if either is
                // set, the download counts as failed.
                DescNet wb = new DescNet(urlDescarca, fisPdf) { PassNuiNet = false, PassDEsuat = false };
                wb.ShowDialog();

                if (wb.PassNuiNet || wb.PassDEsuat)
                {
                    MessageBox.Show("Nu a reusit descarcare Soft A!");
                    return false;
                }

                // The installation check is skipped whenever ftest.LaMine returns true.
                if (!ftest.LaMine())
                    if (!CheckInstalled.AdobeInstalat())
                        return false;

                System.Diagnostics.Process.Start("explorer.exe", fisExport);

                // This path also returns false, so Principal_Load exits the application after
                // explorer has been started.
                return false;
            }
            catch (Exception Ex)
            {
                // Any exception above, including a failed period conversion or a short file name,
                // shows its message and reports failure.
                MessageBox.Show(Ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Reads the year from the second and the month from the third part split on '_'. For
        /// example, "d100_2024_3_x" gives 2024, 3 and "202403"; a non-number or a month outside 1
        /// to 12 fails.
        /// </summary>
        private static bool TryParseYearMonth(string filePath, out int year, out int month, out string yearMonth)
        {
            year = 0;
            month = 0;
            yearMonth = string.Empty;

            // Any text after the last dot is dropped before the split.
            string fileName = Path.GetFileNameWithoutExtension(filePath);
            string[] parts = fileName.Split('_');

            if (parts.Length < 3)
                return false;

            const int yearIndex = 1;
            const int monthIndex = 2;

            if (int.TryParse(parts[yearIndex], out year) &&
                int.TryParse(parts[monthIndex], out month) &&
                month >= 1 && month <= 12)
            {
                // D2 pads single-digit months, so 3 becomes "03"; the year is written exactly as
                // parsed.
                yearMonth = $"{year}{month:D2}";
                return true;
            }

            return false;
        }
        static string GetAnLuna(string text)
        {

            // Names that do not start with "t", in any case, give an empty string, which the
            // caller treats as invalid.
            if (!text.StartsWith("t", StringComparison.OrdinalIgnoreCase))
                return "";

            System.Text.RegularExpressions.Match matchAn =
                System.Text.RegularExpressions.Regex.Match(text, @"_(\d{4})_");
            string an = matchAn.Success ? matchAn.Groups[1].Value : "";

            System.Text.RegularExpressions.Match matchSuf =
                System.Text.RegularExpressions.Regex.Match(text, @"_t([1-4])_");
            // The quarter maps to its last month; for example, "t_2024_t3_a" gives 2024 and
            // quarter 3, so "202409". A missing quarter gives month "00", and a missing year
            // leaves only the two month digits.
            int numTrim = matchSuf.Success ? int.Parse(matchSuf.Groups[1].Value) : 0;
            int numMon;
            switch (numTrim)
            {
                case 1:
                    numMon = 3;
                    break;
                case 2:
                    numMon = 6;
                    break;
                case 3:
                    numMon = 9;
                    break;
                case 4:
                    numMon = 12;
                    break;
                default:
                    numMon = 0;
                    break;
            }
            string luna = numMon.ToString().PadLeft(2, '0');
            return an + luna;
        }
        /// <summary>
        /// Each tick toggles lbExport between Maroon and the light system colour and repaints at
        /// once. After the fifth tick the timer stops and the label is left Maroon, so the blink
        /// lasts about 2.5 seconds.
        /// </summary>
        private void Flash_Tick(object sender, EventArgs e)
        {

            // The bold font is made once, on the first tick.
            if (!lbExport.Font.Bold)
                lbExport.Font = new System.Drawing.Font(lbExport.Font, System.Drawing.FontStyle.Bold);

            nrflash += 1;
            if (lbExport.ForeColor == System.Drawing.Color.Maroon)
            {
                lbExport.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            }
            else
            {
                lbExport.ForeColor = System.Drawing.Color.Maroon;
            }
            lbExport.Refresh();
            if (nrflash >= 5)
            {
                flash.Stop();
                lbExport.ForeColor = System.Drawing.Color.Maroon;
            }
        }
    }
}
