using System.Data;
using System.Linq;
using TelviRo;
using Xunit;

namespace TelviRo.Tests
{
    public class CalculTests
    {
        // "rand:formula:value;..." -> a form table with the columns the F10/F20 builders give.
        private static DataTable Tabel(string randuri)
        {
            var t = new DataTable();
            t.Columns.Add("den_element", typeof(string));
            t.Columns.Add("rand", typeof(string));
            t.Columns.Add("sold_ini", typeof(int));
            t.Columns.Add("sold_fin", typeof(int));
            t.Columns.Add("expresie_formula", typeof(string));
            foreach (string r in randuri.Split(';'))
            {
                string[] p = r.Split(':');
                t.Rows.Add("", p[0], int.Parse(p[2]), int.Parse(p[2]) * 2, p[1]);
            }
            return t;
        }

        private static int Val(DataTable t, string rand, string col = "sold_ini")
        {
            return System.Convert.ToInt32(t.Select("rand = '" + rand + "'")[0][col]);
        }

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
            SituatiiBilant.SumareRanduri(t);
            SituatiiBilant.SumareRanduri(t);
            Assert.Equal(asteptat, Val(t, rand));
            Assert.Equal(asteptat * 2, Val(t, rand, "sold_fin"));
        }

        [Fact]
        public void SumareRanduri_AccountRowsKeepTheirValues()
        {
            DataTable t = Tabel("1:(401, c):7;2:r1:0;3::5");
            SituatiiBilant.SumareRanduri(t);
            Assert.Equal(new[] { 7, 7, 5 }, t.Rows.Cast<DataRow>().Select(r => (int)r["sold_ini"]));
        }

        [Fact]
        public void RanduriF30_2_SumsEachColumn()
        {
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
            foreach (DataTable t in new[] { VPB.tbBilant40_1, VPB.tbBilant40_2, VPB.tbBilant40_3 })
                foreach (DataRow r in t.Rows)
                    if (r["rand"].ToString() != "")
                        for (int c = 2; c < t.Columns.Count - 2; c++)
                            r[c] = 1;
            SituatiiBilant.RanduriF40();
            // 20 = 7 (6 rows) + 18 (10 rows) + 19; 35 = 26 (5) + 34 (7); 53 = 40 (4) + 51 (10) + 52
            Assert.Equal(17, Val(VPB.tbBilant40_1, "20", "dezm_casari"));
            Assert.Equal(12, Val(VPB.tbBilant40_2, "35", "amort_imob"));
            Assert.Equal(15, Val(VPB.tbBilant40_3, "53", "sold_fin"));
        }
    }
}
