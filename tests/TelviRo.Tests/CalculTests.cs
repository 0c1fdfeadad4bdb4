/*
 * Tests the balance-sheet calculation of SituatiiBilant. Fereastra copies the company record and
 * trial balances into a temp source folder, then builds and shows the window so Load fills the
 * static VPB form tables. The tests then invoke private handlers by reflection through Apas and
 * read those tables, expecting Dialoguri.Rulez to report nothing. All results live in static VPB
 * tables, so the class is in a named xUnit collection, whose tests do not run in parallel, and
 * Fereastra clears the F10 tables before each load. The last tests call the static SumareRanduri,
 * RanduriF30_2 and RanduriF40 directly on tables built by hand or by Fbilant.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TelviRo;
using Xunit;

namespace TelviRo.Tests
{
    /// <summary>
    /// The calculation of SituatiiBilant: the window opened on a source folder made from
    /// Balante/ (company record and the two trial balances, see make_balante.py), then its own
    /// handlers; and SumareRanduri's rules on small tables.
    /// </summary>
    [Collection("SituatiiBilant")]
    public class CalculTests : IDisposable
    {
        /// <summary>
        /// A new folder per test instance; src holds the input tables, cwd becomes the working
        /// folder, and pdf is passed to the constructor.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "telviro-calc-" + Guid.NewGuid().ToString("N"));
        private readonly string cwd = Directory.GetCurrentDirectory();
        private SituatiiBilant f;

        public void Dispose()
        {
            // f stays null when a test never opened the window.
            f?.Dispose();
            Directory.SetCurrentDirectory(cwd);
            // An IOException from the delete is ignored so cleanup cannot fail the test.
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }

        // The window of a company of the given type, loaded (Load runs on Show) from a source
        // folder holding the company record, the current balance (Balante/<ultima>.dbf) and, if
        // asked, last year's.
        private SituatiiBilant Fereastra(int entitate, bool veche = true, string ultima = "balanta_ultima")
        {
            string date = Path.Combine(Dialoguri.Radacina, "tests", "TelviRo.Tests", "Balante");
            Directory.CreateDirectory(dir + "/src");
            Directory.CreateDirectory(dir + "/cwd");
            // Both F10 tables are cleared so the Assert.Null checks see only what this load
            // creates.
            VPB.tbBilant10_BL = VPB.tbBilant10_BS = null;
            // Without veche the previous-year balance is left out; ultima picks which file is
            // copied under the name balanta_ultima.dbf.
            foreach (string tabel in veche ? new[] { "firma", "balanta_ultima", "balanta_veche" } : new[] { "firma", "balanta_ultima" })
                File.Copy(Path.Combine(date, (tabel == "balanta_ultima" ? ultima : tabel) + ".dbf"), dir + "/src/" + tabel + ".dbf");
            // The constructor puts the SQLite folder under the current one (cwd\TelviRo\).
            Directory.SetCurrentDirectory(dir + "/cwd");
            // entitate goes in as a string; the other arguments are fixed for every test.
            f = new SituatiiBilant("12345678", "CAT", dir + "/src/", dir + "/pdf/", "12", "2025", entitate.ToString(), "35");
            // Load runs on Show, and DoEvents lets messages queued during it run before the tables
            // are read.
            Assert.Empty(Dialoguri.Rulez(() => { f.Show(); Application.DoEvents(); }));
            return f;
        }

        /// <summary>
        /// With no arguments a handler gets (f, EventArgs.Empty) as for a click; otherwise the
        /// given arguments are passed as they are. Unwrapping TargetInvocationException lets
        /// asserts and xUnit see the handler's own exception.
        /// </summary>
        private void Apas(string handler, params object[] args)
        {
            try
            {
                typeof(SituatiiBilant).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(f, args.Length == 0 ? new object[] { f, EventArgs.Empty } : args);
            }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
        }

        /// <summary>
        /// Reads a private instance field of the window, such as Tab or a grid.
        /// </summary>
        private T Camp<T>(string nume) =>
            (T)typeof(SituatiiBilant).GetField(nume, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);

        /// <summary>
        /// Takes the first row whose rand matches; Select yields an empty array when none does, so
        /// indexing throws.
        /// </summary>
        private static DataRow R(DataTable t, string rand) => t.Select("rand = '" + rand + "'")[0];

        /// <summary>
        /// Converts each named column of that row to int, in the order given.
        /// </summary>
        private static int[] Sume(DataTable t, string rand, params string[] coloane) =>
            coloane.Select(c => Convert.ToInt32(R(t, rand)[c])).ToArray();

        private static int[] Sold(DataTable t, string rand) => Sume(t, rand, "sold_ini", "sold_fin");

        /// <summary>
        /// True when every row has both balances 0, and also for a table with no rows.
        /// </summary>
        private static bool Zero(DataTable t) =>
            t.Rows.Cast<DataRow>().All(r => Convert.ToInt32(r["sold_ini"]) == 0 && Convert.ToInt32(r["sold_fin"]) == 0);

        [Theory]
        [InlineData(1)]
        [InlineData(2)]
        [InlineData(3)]
        public void CalculBilant_FillsTheFormsOfTheEntityType(int entitate)
        {
            // Types 1 to 3 choose which F10 and F20 forms are filled and which row numbers F30
            // uses.
            Fereastra(entitate);
            // Rows 159 to 161 at 2 each give row 158 = 6; row 164 at 700 gives 162 = 700 and 157 =
            // 706 for types 1 and 2.
            foreach (string rand in new[] { "159", "160", "161" })
                R(VPB.tbBilant30_14, rand)["sold_fin"] = 2;
            // Sets every row numbered 164, however many there are.
            foreach (DataRow r in VPB.tbBilant30_14.Select("rand = '164'"))
                r["sold_fin"] = 700;
            Assert.Empty(Dialoguri.Rulez(() => Apas("BtCalculBilant_Click")));

            if (entitate == 1)
            {
                // 5121 opening 1000, closing 1500; 2131 - 2813 gives row 9, totalled in 17 and 25
                Assert.Equal(new[] { 1000, 1500 }, Sold(VPB.tbBilant10_BL, "40"));
                // Opening 800 - 100 = 700, closing 900 - 150 = 750, the same figures checked in
                // F40 below.
                Assert.Equal(new[] { 700, 750 }, Sold(VPB.tbBilant10_BL, "25"));
                Assert.Null(VPB.tbBilant10_BS);
            }
            else
            {
                Assert.Equal(new[] { 1000, 1500 }, Sold(VPB.tbBilant10_BS, "8"));
                Assert.Equal(new[] { 700, 750 }, Sold(VPB.tbBilant10_BS, "4"));
                Assert.Null(VPB.tbBilant10_BL);
            }
            // 707 + 7017 - 607: last year 4000 - 4500, a loss of 500; this year 5600 - 3000, a profit of 2600
            if (entitate == 3)
            {
                Assert.Equal(new[] { 0, 2600 }, Sold(VPB.tbBilant20_micro, "8"));
                Assert.Equal(new[] { 500, 0 }, Sold(VPB.tbBilant20_micro, "9"));
                Assert.True(Zero(VPB.tbBilant20));
            }
            else
            {
                // Turnover: last year 4000, this year 5000 + 600 = 5600.
                Assert.Equal(new[] { 4000, 5600 }, Sold(VPB.tbBilant20, "1"));
                Assert.Equal(new[] { 0, 2600 }, Sold(VPB.tbBilant20, "69"));
                Assert.Equal(new[] { 500, 0 }, Sold(VPB.tbBilant20, "70"));
                Assert.True(Zero(VPB.tbBilant20_micro));
            }
            // F30_1 takes this run's profit; F30_8 its own numbering per type (bank accounts
            // total); F30_14 sums its totals; F30_18 reads 7017 (debit)
            Assert.Equal(new[] { 1, 2600 }, Sume(VPB.tbBilant30_1, "1", "nr_unitati", "sume"));
            Assert.Equal(new[] { 1000, 1500 }, Sold(VPB.tbBilant30_8, entitate == 3 ? "85" : "87"));
            Assert.Equal(6, Sold(VPB.tbBilant30_14, "158")[1]);
            if (entitate != 3)
            {
                // types 1 and 2: 162 sums its own details (163-165), 157 both parts
                Assert.Equal(700, Sold(VPB.tbBilant30_14, "162")[1]);
                Assert.Equal(706, Sold(VPB.tbBilant30_14, "157")[1]);
            }
            // The 600 read from 7017 shows only in the current-year column.
            Assert.Equal(new[] { 0, 600 }, Sold(VPB.tbBilant30_18, entitate == 3 ? "166" : "170"));
            // F40: 2131 800 + 200 - 100; 2813 100 + 50
            Assert.Equal(new[] { 800, 200, 100, 900 }, Sume(VPB.tbBilant40_1, "20", "sold_ini", "cresteri", "reduceri", "sold_fin"));
            Assert.Equal(new[] { 100, 50, 0, 150 }, Sume(VPB.tbBilant40_2, "35", "sold_ini", "amort_curs_an", "amort_imob", "sold_fin"));
        }

        [Theory]
        [InlineData(1)]
        [InlineData(2)]
        public void CalculBilant_ReadsEachAccountOnItsSideAndEachTotalFromItsDetails(int entitate)
        {
            // balanta_conturi is copied as the current balance, so the accounts checked below come
            // from that file.
            Fereastra(entitate, ultima: "balanta_conturi");
            Assert.Empty(Dialoguri.Rulez(() => Apas("BtCalculBilant_Click")));
            if (entitate == 1)
            {
                // loans to associates 2673 300 less their impairment 2965 100 (credit)
                Assert.Equal(new[] { 300, 200 }, Sold(VPB.tbBilant10_BL, "21"));
                // production in progress 331 400 less its impairment 393 40
                Assert.Equal(new[] { 0, 360 }, Sold(VPB.tbBilant10_BL, "27"));
                // bonds 161 1000 and their accrued interest 1681 50 (credit)
                Assert.Equal(new[] { 1000, 1050 }, Sold(VPB.tbBilant10_BL, "45"));
                // own shares 1091 60 (debit)
                Assert.Equal(new[] { 60, 60 }, Sold(VPB.tbBilant10_BL, "92"));
            }
            else
            {
                // own shares: (109, d) takes in 1091 once
                Assert.Equal(new[] { 60, 60 }, Sold(VPB.tbBilant10_BS, "38"));
            }
            // profit 2600 less the group profit tax 694 100
            Assert.Equal(new[] { 0, 2500 }, Sold(VPB.tbBilant20, "69"));
            // F30_8 debts: 96 = 97 + 98 (5193 70), 99 = 100 + 101 (1623 80), 122 = 123 to 127
            // (462 25); 95 adds them to 108 (401 300) and 119 (455 15)
            Assert.Equal(new[] { 70, 80, 25, 490 }, new[] { "96", "99", "122", "95" }.Select(r => Sold(VPB.tbBilant30_8, r)[1]));
        }

        [Fact]
        public void CalculBilant_WithoutLastYearsBalance_LeavesThePreviousYearColumn()
        {
            // Only the current balance is copied.
            Fereastra(1, veche: false);
            // Every previous-year value is set to 7 so the check after the calculation shows that
            // column was left alone.
            foreach (DataRow r in VPB.tbBilant20.Rows)
                r["sold_ini"] = 7;
            Assert.Empty(Dialoguri.Rulez(() => Apas("BtCalculBilant_Click")));
            Assert.All(VPB.tbBilant20.Rows.Cast<DataRow>(), r => Assert.Equal(7, Convert.ToInt32(r["sold_ini"])));
            // The current-year figures are still computed from the one balance that is there.
            Assert.Equal(new[] { 1000, 1500 }, Sold(VPB.tbBilant10_BL, "40"));
            Assert.Equal(900, Sume(VPB.tbBilant40_1, "20", "sold_fin")[0]);
        }

        [Fact]
        public void Calcul_OnOneTab_SumsOnlyThatTab()
        {
            Fereastra(1);
            // Row 20 on F20 and row 9 on F10 are set before only the F20 tab is selected.
            R(VPB.tbBilant20, "20")["sold_fin"] = 1000;
            R(VPB.tbBilant10_BL, "9")["sold_fin"] = 5;
            TabControl tab = Camp<TabControl>("Tab");
            tab.SelectedTab = tab.TabPages["Formular20"];
            Assert.Empty(Dialoguri.Rulez(() => Apas("BtCalcul_Click")));
            // Row 42 takes the 1000 from row 20, while F10 row 17 stays 0 although row 9 is 5,
            // since that tab was not summed.
            Assert.Equal(1000, Sold(VPB.tbBilant20, "42")[1]);
            Assert.Equal(0, Sold(VPB.tbBilant10_BL, "17")[1]);
        }

        [Theory]
        // F10 of a small entity is F10_BS; row 8 is in total 9
        [InlineData(2, "Formular10", "dgF10", "soldfinal10", "8", "9", 250)]
        // F20: row 20 is in the operating expenses 42, which makes the loss 44
        [InlineData(1, "Formular20", "dgF20", "soldfinal20", "20", "44", 250)]
        public void EditingAnAmount_SumsTheTotalsAtOnce(int entitate, string pagina, string grila, string coloana, string rand, string total, int asteptat)
        {
            // The row after rand must exist, since moving the current cell to it is what ends the
            // edit.
            Fereastra(entitate);
            TabControl tab = Camp<TabControl>("Tab");
            tab.SelectedTab = tab.TabPages[pagina];
            DataGridView dg = Camp<DataGridView>(grila);
            DataTable t = (DataTable)dg.DataSource;
            int i = t.Rows.IndexOf(R(t, rand));
            Assert.Empty(Dialoguri.Rulez(() =>
            {
                // Typing 250 and moving to the next row commits the edit; DoEvents then lets the
                // grid's handlers run before the total is read.
                dg.CurrentCell = dg.Rows[i].Cells[coloana];
                dg.BeginEdit(true);
                dg.EditingControl.Text = "250";
                dg.CurrentCell = dg.Rows[i + 1].Cells[coloana];
                Application.DoEvents();
            }));
            // The total must show 250 straight after the edit, without a calculation button.
            Assert.Equal(asteptat, Sold(t, total)[1]);
        }

        [Theory]
        // F20 row 3: 707 credit + 607 debit of each year
        [InlineData(true, "dgF20", "F20", "3", "(707, c) + (607, d)", 8500, 8000)]
        [InlineData(false, "dgF20", "F20", "3", "(707, c) + (607, d)", 0, 0)]
        // F10 of a large entity (F10_BL) row 8: the 2131 debit balances
        [InlineData(true, "dgF10", "F10_BL", "8", "(2131, d)", 800, 900)]
        // F30_9 row 136 naming a row (F30_9 has no row 101): no account is read, not 1012 by prefix
        [InlineData(true, "dgF30_9", "F30_9_MM", "136", "r101", 0, 0)]
        public void FormulaDialog_StoresTheFormulaAndRecalculates(bool ok, string grila, string tabel, string rand, string noua, int ini, int fin)
        {
            // The clicked cell is the grid's single button column on the row of rand.
            Fereastra(1);
            DataGridView dg = Camp<DataGridView>(grila);
            DataTable t = (DataTable)dg.DataSource;
            string veche = R(t, rand)["expresie_formula"].ToString().Trim();
            string aratata = null;
            var clic = new DataGridViewCellEventArgs(dg.Columns.OfType<DataGridViewButtonColumn>().Single().Index, t.Rows.IndexOf(R(t, rand)));
            Assert.Empty(Dialoguri.Rulez(() => Apas("DgFormular_CellClick", dg, clic),
                d =>
                {
                    // Other dialogs get false and are left to Rulez; the Formula dialog records
                    // the formula it first showed, gets the new one, and is closed with OK or
                    // Renunt.
                    if (!(d is Formula formula)) return false;
                    aratata = aratata ?? formula.FormCalc;
                    formula.FormCalc = noua;
                    formula.Controls.OfType<Button>().First(b => b.Text == (ok ? "OK" : "Renunt")).PerformClick();
                    return true;
                }));
            Assert.Equal(veche, aratata);
            // The formula is read back from the SQLite table itself, not from the grid.
            string stocata = Ftblite.MkDataTable("SELECT expresie_formula FROM " + tabel + " WHERE rand = '" + rand + "'", VPB.ConexiuneLite).Rows[0][0].ToString();
            // OK stores the new formula; Renunt must keep the old one.
            Assert.Equal(ok ? noua : veche, stocata.Trim());
            Assert.Equal(new[] { ini, fin }, Sold(t, rand));
        }

        // "rand:formula:value;..." -> a form table with the columns the F10/F20 builders give.
        private static DataTable Tabel(string randuri)
        {
            // Plain rows have an empty formula; Split(':') means a formula here cannot contain a
            // colon.
            var t = new DataTable();
            t.Columns.Add("den_element", typeof(string));
            t.Columns.Add("rand", typeof(string));
            t.Columns.Add("sold_ini", typeof(int));
            t.Columns.Add("sold_fin", typeof(int));
            t.Columns.Add("expresie_formula", typeof(string));
            foreach (string r in randuri.Split(';'))
            {
                string[] p = r.Split(':');
                // sold_fin is twice sold_ini, so each rule is checked on both columns with one
                // value.
                t.Rows.Add("", p[0], int.Parse(p[2]), int.Parse(p[2]) * 2, p[1]);
            }
            return t;
        }

        private static int Val(DataTable t, string rand, string col = "sold_ini")
        {
            return System.Convert.ToInt32(t.Select("rand = '" + rand + "'")[0][col]);
        }

        /// <summary>
        /// E.g. the first case: r2+r3+r5 = 10 + 5 + 0 = 15 opening and 30 closing; the second: 9 =
        /// (3 + 4) + 5 = 12.
        /// </summary>
        [Theory]
        // forward reference, and a row that is not there counts 0
        [InlineData("1:r2+r3+r5:0;2::10;3::5", "1", 15)]
        // total of totals: 9 comes before the totals it adds, 7 before its details
        [InlineData("9:r7 + r8:0;7:r1+r2:0;1::3;2::4;8::5", "9", 12)]
        // max clamp on each side
        [InlineData("43:max(r16-r42):99;44:max(r42-r16):99;16::500;42::800", "43", 0)]
        [InlineData("43:max(r16-r42):99;44:max(r42-r16):99;16::500;42::800", "44", 300)]
        // a total naming itself: its own term counts 0, a second run gives the same
        [InlineData("96:r95+r96:77;95::10", "96", 10)]
        // a loop of totals (F30_8: 95 names 96, 96 names 95) ends
        [InlineData("95:r96+r99:0;96:r95+r96:0;99::4", "95", 4)]
        public void SumareRanduri_Reguli(string randuri, string rand, int asteptat)
        {
            DataTable t = Tabel(randuri);
            // Running the sums twice checks that a second run gives the same values as the first.
            SituatiiBilant.SumareRanduri(t);
            SituatiiBilant.SumareRanduri(t);
            Assert.Equal(asteptat, Val(t, rand));
            Assert.Equal(asteptat * 2, Val(t, rand, "sold_fin"));
        }

        [Fact]
        public void SumareRanduri_AccountRowsKeepTheirValues()
        {
            // An account expression such as (401, c) is not a sum of rows, so row 1 keeps its 7
            // and row 2, naming it, also becomes 7.
            DataTable t = Tabel("1:(401, c):7;2:r1:0;3::5");
            SituatiiBilant.SumareRanduri(t);
            Assert.Equal(new[] { 7, 7, 5 }, t.Rows.Cast<DataRow>().Select(r => (int)r["sold_ini"]));
        }

        [Fact]
        public void RanduriF30_2_SumsEachColumn()
        {
            // Every detail row (a row number and no formula) gets 1, 2 and 3, so a total equals
            // the number of detail rows under it times those values.
            VPB.tbBilant30_2 = Fbilant.F30_2();
            foreach (DataRow r in VPB.tbBilant30_2.Rows)
            {
                if (r["expresie_formula"].ToString() == "" && r["rand"].ToString() != "")
                {
                    r["act_cur"] = 1;
                    r["act_inv"] = 2;
                    r["total"] = 3;
                }
            }
            // Row 4 covers 3 + 5 + 1 + 1 + 1 + 1 = 12 detail rows: 12, 24 and 36.
            SituatiiBilant.RanduriF30_2();
            // row 4 = 5 (3 rows) + 9 (5 rows) + 15 + 16 + 17 + 18
            Assert.Equal(12, Val(VPB.tbBilant30_2, "4", "act_cur"));
            Assert.Equal(24, Val(VPB.tbBilant30_2, "4", "act_inv"));
            Assert.Equal(36, Val(VPB.tbBilant30_2, "4", "total"));
        }

        [Fact]
        public void RanduriF40_SumsTheTotalRows()
        {
            VPB.tbBilant40_1 = Fbilant.F40_1();
            VPB.tbBilant40_2 = Fbilant.F40_2();
            VPB.tbBilant40_3 = Fbilant.F40_3();
            // Columns from index 2 up to the third from last are set to 1 on every numbered row;
            // the first two and last two columns are left as built.
            foreach (DataTable t in new[] { VPB.tbBilant40_1, VPB.tbBilant40_2, VPB.tbBilant40_3 })
                foreach (DataRow r in t.Rows)
                    if (r["rand"].ToString() != "")
                        for (int c = 2; c < t.Columns.Count - 2; c++)
                            r[c] = 1;
            // 20 = 6 + 10 + 1 = 17; 35 = 5 + 7 = 12; 53 = 4 + 10 + 1 = 15.
            SituatiiBilant.RanduriF40();
            // 20 = 7 (6 rows) + 18 (10 rows) + 19; 35 = 26 (5) + 34 (7); 53 = 40 (4) + 51 (10) + 52
            Assert.Equal(17, Val(VPB.tbBilant40_1, "20", "dezm_casari"));
            Assert.Equal(12, Val(VPB.tbBilant40_2, "35", "amort_imob"));
            Assert.Equal(15, Val(VPB.tbBilant40_3, "53", "sold_fin"));
        }
    }
}
