/*
 * Tests the SituatiiBilant window end to end, as a user would open, edit, save and reset it. Each
 * test writes a one-record dBASE company table into a fresh temp folder and makes that folder's
 * cwd the process working directory. It then opens the form through its constructor and Show
 * inside Dialoguri.Rulez, so modal dialogs are closed or answered instead of blocking. Controls
 * are found by name, and data is read from the static VPB tables the form binds. Dispose closes
 * every opened form, resets the user settings, restores the working directory and deletes the
 * folder, so one test's state does not leak into the next.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TelviRo;
using Xunit;

namespace TelviRo.Tests
{
    /// <summary>
    /// Opening, saving and resetting the statements window, through the form's own
    /// constructor, Load and buttons, on a source folder holding a company table made here. The
    /// SQLite database goes under the test's temp folder (the constructor puts it in cwd\TelviRo\).
    /// </summary>
    [Collection("SituatiiBilant")]
    public class DeschidereTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "telviro-open-" + Guid.NewGuid().ToString("N"));
        private readonly string cwd = Directory.GetCurrentDirectory();
        private readonly List<Form> ferestre = new List<Form>();

        public DeschidereTests()
        {
            Directory.CreateDirectory(dir + "/src");
            Directory.CreateDirectory(dir + "/cwd");
            // The working directory is process-wide, so restoring it in Dispose is what keeps
            // later tests from writing their database here.
            Directory.SetCurrentDirectory(dir + "/cwd");
            ScriuFirma(dir + "/src/firma.dbf");
        }

        public void Dispose()
        {
            // Forms are disposed before the folder is deleted, so none still holds the SQLite file
            // open.
            foreach (Form f in ferestre) f.Dispose();
            // The preparer's settings go to the user's config: put the defaults back (Mono resets
            // only the values an instance has read).
            var setari = (System.Configuration.ApplicationSettingsBase)Activator.CreateInstance(
                typeof(SituatiiBilant).Assembly.GetType("TelviRo.Properties.Settings"), true);
            _ = setari["NumeIntocmit"];
            setari.Reset();
            // The working directory must leave the temp folder before the folder can be deleted.
            Directory.SetCurrentDirectory(cwd);
            // A file still in use must not fail an otherwise passed test; the folder is just left
            // behind.
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }

        // The company record as the caller leaves it: a dBASE III table, one record.
        private static void ScriuFirma(string cale)
        {
            // There are 18 fields, so the header is 33 + 32 × 18 = 609 bytes and a record is 1 +
            // 300 = 301 bytes.
            var campuri = new (string nume, char tip, int lung, string val)[]
            {
                ("denfir", 'C', 40, "ALFA TEST SRL"), ("judet", 'C', 20, "Cluj"), ("codjud", 'C', 2, "12"),
                ("loca", 'C', 30, "Cluj-Napoca"), ("strada", 'C', 30, "Memorandumului"), ("nr", 'C', 6, "28"),
                ("bloc", 'C', 6, "A2"), ("sc", 'C', 4, "1"), ("et", 'C', 4, "3"), ("ap", 'C', 4, "14"),
                ("sector", 'C', 2, ""), ("cp", 'C', 6, "400114"), ("telefon", 'C', 15, "0264123456"),
                ("nrregcom", 'C', 15, "J12/345/2015"), ("caen", 'C', 4, "6201"), ("denprop", 'C', 40, "Societati private"),
                ("activitate", 'C', 60, "Realizarea soft-ului la comanda"), ("capsoc", 'N', 12, "200")
            };
            using (var w = new BinaryWriter(File.Create(cale)))
            {
                w.Write(new byte[] { 3, 125, 1, 1 });
                // The record count, written as a 4-byte int.
                w.Write(1);
                // The header is 32 bytes, plus one 32-byte descriptor per field, plus the 0x0D
                // terminator byte.
                w.Write((short)(33 + 32 * campuri.Length));
                // The extra byte is the deletion flag that starts each record, written as ' '
                // below.
                w.Write((short)(1 + campuri.Sum(c => c.lung)));
                w.Write(new byte[20]);
                foreach (var c in campuri)
                {
                    // Names are zero-padded to 11 bytes; a name of 11 or more characters would
                    // overflow this buffer.
                    var nume = new byte[11];
                    Encoding.ASCII.GetBytes(c.nume).CopyTo(nume, 0);
                    w.Write(nume);
                    w.Write((byte)c.tip);
                    w.Write(new byte[4]);
                    w.Write((byte)c.lung);
                    w.Write(new byte[15]);
                }
                w.Write((byte)0x0D);
                w.Write((byte)' ');
                foreach (var c in campuri)
                    w.Write(Encoding.ASCII.GetBytes(c.tip == 'N' ? c.val.PadLeft(c.lung) : c.val.PadRight(c.lung)));
                w.Write((byte)0x1A);
            }
        }

        // The window as Program.Main starts it, shown (Load runs).
        private SituatiiBilant Deschid(int entitate, string sursa = null, List<string> dialoguri = null)
        {
            SituatiiBilant f = null;
            var texte = Dialoguri.Rulez(() =>
            {
                f = new SituatiiBilant("12345678", "CAT", sursa ?? dir + "/src/", dir + "/pdf/", "12", "2025", entitate.ToString(), "35");
                ferestre.Add(f);
                f.Show();
            });
            // Without a list from the caller, opening must raise no dialog at all; with one, the
            // texts are handed back for the test to check.
            if (dialoguri != null) dialoguri.AddRange(texte); else Assert.Empty(texte);
            return f;
        }

        /// <summary>
        /// Searches the whole control tree; Single throws unless exactly one control has that name.
        /// </summary>
        private static T C<T>(Form f, string nume) where T : Control => (T)f.Controls.Find(nume, true).Single();

        private static void Apas(Form f, string buton, bool da = true) =>
            Dialoguri.Rulez(() => C<Button>(f, buton).PerformClick(), d =>
            {
                // Dialogs without a "Da"/"Nu" button return false, so Rulez closes them and
                // records their text.
                Button raspuns = d.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Trim() == (da ? "Da" : "Nu"));
                raspuns?.PerformClick();
                return raspuns != null;
            });

        /// <summary>
        /// Throws when no row has that rand value.
        /// </summary>
        private static DataRow R(DataTable t, string rand) => t.Select("rand = '" + rand + "'")[0];

        /// <summary>
        /// The file name is built from the company name read from the dBASE table, under the folder
        /// the constructor makes in the working directory.
        /// </summary>
        private string Baza => dir + "/cwd/TelviRo/bilant_ALFA TEST SRL.sqlite";

        [Theory]
        [InlineData(1, "F10_BL", "136")]
        [InlineData(2, "F10_BS", "136")]
        [InlineData(3, "F10_BS", "132")]
        public void Open_LoadsTheCompanyAndTheSeededFormsOfTheEntityType(int entitate, string f10, string randF30_9)
        {
            SituatiiBilant f = Deschid(entitate);

            Assert.True(File.Exists(Baza));
            Assert.Equal("InformatiiGenerale", C<TabControl>(f, "Tab").SelectedTab.Name);
            Assert.False(C<Button>(f, "btCalcul").Visible);
            Assert.Equal("ALFA TEST SRL", C<Label>(f, "NumeFirma").Text);
            Assert.Equal(VPB.numeEntitate, C<Label>(f, "afiEntitate").Text);
            Assert.Equal("35 - Societati private", C<Label>(f, "afiFormaProp").Text);
            Assert.Equal("Cluj-Napoca", VPB.locaFirma);
            Assert.Equal("J12/345/2015", VPB.nrRegCom);
            Assert.Equal("12345678", VPB.codFiscal);
            // With the settings reset by the previous Dispose, the combo starts at 11.
            Assert.Equal(11, Convert.ToInt32(C<ComboBox>(f, "cbCalitateIntocmit").SelectedValue));

            DataGridView dgF10 = C<DataGridView>(f, "dgF10");
            DataTable t10 = (DataTable)dgF10.DataSource;
            // Same, not Equal: the grid is bound to the VPB table object itself, so grid edits
            // land in the shared table.
            Assert.Same(f10 == "F10_BL" ? VPB.tbBilant10_BL : VPB.tbBilant10_BS, t10);
            Assert.Equal((f10 == "F10_BL" ? Fbilant.F10_BL() : Fbilant.F10_BS()).Rows.Count, t10.Rows.Count);
            Assert.Equal(Fbilant.F30_9(entitate).Rows.Count, VPB.tbBilant30_9.Rows.Count);
            Assert.Equal(randF30_9, VPB.tbBilant30_9.Rows[1]["rand"]);
            Assert.Equal(Fbilant.F40_3().Rows.Count, ((DataTable)C<DataGridView>(f, "dgF40_3").DataSource).Rows.Count);

            // Every grid is bound; once its page is shown, the formula columns stay hidden.
            C<TabControl>(f, "Tab").SelectedTab = C<TabPage>(f, "Formular10");
            // Lets the tab change and the grid layout run before the visible columns are read.
            Application.DoEvents();
            Assert.Equal(new[] { "den_element10", "rand10", "soldini10", "soldfinal10", "bt_formula10" },
                dgF10.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.Name));
            Assert.True(C<Button>(f, "btCalcul").Visible);
            // Checks 24 grids in all: the two F20 grids, the 19 annex grids and the three F40
            // grids.
            foreach (DataGridView dg in new[] { "dgF20", "dgF20_micro" }.Concat(Enumerable.Range(1, 19).Select(i => "dgF30_" + i))
                                            .Concat(new[] { "dgF40_1", "dgF40_2", "dgF40_3" }).Select(n => C<DataGridView>(f, n)))
                Assert.NotEmpty(((DataTable)dg.DataSource).Rows);
        }

        [Fact]
        public void Salvare_KeepsTheEditsAndTheSettingsAcrossARestart()
        {
            SituatiiBilant f = Deschid(1);
            C<TabControl>(f, "Tab").SelectedTab = C<TabPage>(f, "Formular30");
            C<TabControl>(f, "tabControl1").SelectedTab = C<TabPage>(f, "Page3");
            Application.DoEvents();
            DataGridView dg = C<DataGridView>(f, "dgF30_3");
            // Grid row 1 is the row that the check after reopening finds by rand "19".
            dg.CurrentCell = dg.Rows[1].Cells["sold_fin_3"];
            // Editing through the editing control and EndEdit commits the value to the bound row,
            // as a typed entry would.
            dg.BeginEdit(true);
            dg.EditingControl.Text = "7";
            Assert.True(dg.EndEdit());
            C<TextBox>(f, "NumeAdmin").Text = "Pop Ion";
            C<TextBox>(f, "NumeIntoc").Text = "Ana Ionescu";
            C<TextBox>(f, "NrInregistrare").Text = "123/2024";
            C<ComboBox>(f, "cbCalitateIntocmit").SelectedValue = 21;
            Apas(f, "btSalvare");
            // The second Deschid builds a new form, so the values checked below can only come from
            // the SQLite file and the user settings.
            f.Close();

            SituatiiBilant g = Deschid(1);
            Assert.Equal(7, Convert.ToInt32(R(VPB.tbBilant30_3, "19")["sold_fin"]));
            Assert.Equal("Pop Ion", C<TextBox>(g, "NumeAdmin").Text);
            Assert.Equal("Pop Ion", VPB.Administrator);
            Assert.Equal("Ana Ionescu", C<TextBox>(g, "NumeIntoc").Text);
            Assert.Equal("123/2024", C<TextBox>(g, "NrInregistrare").Text);
            Assert.Equal(21, Convert.ToInt32(C<ComboBox>(g, "cbCalitateIntocmit").SelectedValue));
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void ResetFormule_BringsBackTheSeededFormulasWhenConfirmed(bool da)
        {
            SituatiiBilant f = Deschid(2);
            R(VPB.tbBilant10_BS, "1")["expresie_formula"] = "(999, d)";
            R(VPB.tbBilant30_8, "46")["expresie_formula"] = "(998, d)";
            // This annex has no formulas; the reset must leave the saved value alone.
            R(VPB.tbBilant30_3, "20")["sold_fin"] = 5;
            C<TextBox>(f, "NumeAdmin").Text = "Pop Ion";
            // Saving first puts the edited formulas in the database, so the reset has something to
            // overwrite.
            Apas(f, "btSalvare");

            Apas(f, "btResetFormule", da);

            // Confirmed: row 1 gets back the formula of a freshly built F10_BS. Declined: the
            // edited formula stays.
            Assert.Equal(da ? R(Fbilant.F10_BS(), "1")["expresie_formula"] : "(999, d)", R(VPB.tbBilant10_BS, "1")["expresie_formula"]);
            Assert.Equal(da ? "(4094, d)" : "(998, d)", R(VPB.tbBilant30_8, "46")["expresie_formula"]);
            Assert.Same(VPB.tbBilant10_BS, C<DataGridView>(f, "dgF10").DataSource);
            // The annex without formulas and the administrator keep what was saved.
            Assert.Equal(5, Convert.ToInt32(R(VPB.tbBilant30_3, "20")["sold_fin"]));
            Assert.Equal("Pop Ion", C<TextBox>(f, "NumeAdmin").Text);
            f.Close();
            // The reopened window shows whatever the reset or the refusal left in the database.
            Deschid(2);
            Assert.Equal(da ? "(4094, d)" : "(998, d)", R(VPB.tbBilant30_8, "46")["expresie_formula"]);
        }

        [Fact]
        public void Open_MissingSourceFolder_ShowsTheMessageAndAnEmptyWindow()
        {
            var dialoguri = new List<string>();
            SituatiiBilant f = Deschid(1, dir + "/nu-exista/", dialoguri);

            // Exactly one dialog is raised, and it names the missing path.
            Assert.Contains("Adresa CalleLio [" + dir + "/nu-exista/] nu există !", Assert.Single(dialoguri));
            Assert.True(f.Visible);
            Assert.Null(C<DataGridView>(f, "dgF10").DataSource);
            Assert.Empty(Dialoguri.Rulez(() => C<Button>(f, "btIesire").PerformClick()));
            // Passes when the folder is absent or empty, i.e. no database was created for a source
            // that does not exist.
            Assert.False(Directory.Exists(dir + "/cwd/TelviRo") && Directory.GetFiles(dir + "/cwd/TelviRo").Any());
        }
    }
}
