using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace TelviRo
{
    public partial class SituatiiBilant
    {
        /// <summary>
        /// The trial balances this window has read, by name, for the callers that pass
        /// recitesc = false.
        /// </summary>
        private readonly Dictionary<string, DataTable> balanteCitite = new Dictionary<string, DataTable>();

        /// <summary>
        /// Returns a trial balance from the source folder: "ultima" the current one, "veche" the
        /// previous year's, each the DBF table balanta_&lt;ceBalanta&gt; (balanta_ultima.dbf,
        /// balanta_veche.dbf) with the columns SumaBilant reads. Returns null when the table is
        /// not there, and the callers then skip. With recitesc the table is read again; without,
        /// the copy this window read before is given when there is one (the previous year's
        /// balance does not change while the window is open).
        /// </summary>
        public DataTable TipBalanta(string ceBalanta, bool recitesc)
        {
            string numeTabel = "balanta_" + ceBalanta;
            if (!recitesc && balanteCitite.TryGetValue(numeTabel, out DataTable citita))
            {
                return citita;
            }
            if (!File.Exists(VPB.adresaCalleLio + numeTabel + ".dbf"))
            {
                return null;
            }
            DataTable balanta = ImportDBF.Import(VPB.adresaCalleLio, "SELECT * FROM " + numeTabel);
            if (balanta != null)
            {
                balanteCitite[numeTabel] = balanta;
            }
            return balanta;
        }

        /// <summary>
        /// Fills the total rows of a form table, those whose formula is made of row terms
        /// ("r1+r2-r3", "max(r16-r42)" clamped at 0), in sold_ini and sold_fin.
        /// </summary>
        public static void SumareRanduri(DataTable tabel)
        {
            SumezTotaluri(tabel, FormuleRanduri(tabel), "sold_ini", "sold_fin");
        }

        /// <summary>
        /// The totals of F30_2 (rows 4, 5 and 9), in each of its amount columns.
        /// </summary>
        public static void RanduriF30_2()
        {
            SumezTotaluri(VPB.tbBilant30_2, FormuleRanduri(VPB.tbBilant30_2), "total", "act_cur", "act_inv");
        }

        /// <summary>
        /// The total rows of F40_1..3 (the ones their RowPrePaint handlers set in bold), over all
        /// their amount columns. These rows carry no formula, so theirs are written here. The
        /// grand totals add the section totals (7, 18; 26, 34; 40, 51), which the labels quote by
        /// the row numbers of the printed form.
        /// </summary>
        public static void RanduriF40()
        {
            SumezTotaluri(VPB.tbBilant40_1, new Dictionary<string, string>
            {
                { "7", "r1+r2+r3+r4+r5+r6" },
                { "18", "r8+r9+r10+r11+r12+r13+r14+r15+r16+r17" },
                { "20", "r7+r18+r19" }
            }, ColoaneSume(VPB.tbBilant40_1));
            SumezTotaluri(VPB.tbBilant40_2, new Dictionary<string, string>
            {
                { "26", "r21+r22+r23+r24+r25" },
                { "34", "r27+r28+r29+r30+r31+r32+r33" },
                { "35", "r26+r34" }
            }, ColoaneSume(VPB.tbBilant40_2));
            SumezTotaluri(VPB.tbBilant40_3, new Dictionary<string, string>
            {
                { "40", "r36+r37+r38+r39" },
                { "51", "r41+r42+r43+r44+r45+r46+r47+r48+r49+r50" },
                { "53", "r40+r51+r52" }
            }, ColoaneSume(VPB.tbBilant40_3));
        }

        private static readonly Regex formulaRanduri = new Regex(@"^(max\()?([+-]?r\d+)+\)?$");

        /// <summary>
        /// The row-term formulas of a table, by rand (of the first row of each rand). Account
        /// formulas are SumaBilant's.
        /// </summary>
        private static Dictionary<string, string> FormuleRanduri(DataTable tabel)
        {
            var formule = new Dictionary<string, string>();
            var vazute = new HashSet<string>();
            foreach (DataRow row in tabel.Rows)
            {
                string rand = row["rand"].ToString().Trim();
                string formula = Regex.Replace(row["expresie_formula"].ToString(), @"\s", "").ToLower();
                if (rand != "" && vazute.Add(rand) && formulaRanduri.IsMatch(formula))
                {
                    formule.Add(rand, formula);
                }
            }
            return formule;
        }

        private static string[] ColoaneSume(DataTable tabel)
        {
            return tabel.Columns.Cast<DataColumn>().Where(c => c.DataType != typeof(string)).Select(c => c.ColumnName).ToArray();
        }

        /// <summary>
        /// Writes each total row (formule: rand to row terms) in each column. A term finds its row
        /// by rand, wherever it stands (the first row of that rand); a missing row counts 0. A term
        /// that is itself a total is worked out first, so totals of totals and references further
        /// down both hold. A term naming the row being worked out (the row itself, or a loop of
        /// totals) counts 0, so a run never loops and a second run gives the same sums.
        /// </summary>
        private static void SumezTotaluri(DataTable tabel, Dictionary<string, string> formule, params string[] coloane)
        {
            var randuri = new Dictionary<string, DataRow>();
            foreach (DataRow row in tabel.Rows)
            {
                string rand = row["rand"].ToString().Trim();
                if (rand != "" && !randuri.ContainsKey(rand))
                {
                    randuri.Add(rand, row);
                }
            }
            foreach (string coloana in coloane)
            {
                var calculate = new Dictionary<string, decimal>();
                var inLucru = new HashSet<string>();
                Func<string, decimal> valoare = null;
                valoare = rand =>
                {
                    if (calculate.TryGetValue(rand, out decimal suma)) return suma;
                    if (!randuri.TryGetValue(rand, out DataRow row)) return 0;
                    if (!formule.TryGetValue(rand, out string formula))
                        return row[coloana] == DBNull.Value ? 0 : Convert.ToDecimal(row[coloana]);
                    if (!inLucru.Add(rand)) return 0;
                    foreach (Match termen in Regex.Matches(formula, @"([+-]?)r(\d+)"))
                    {
                        decimal v = valoare(termen.Groups[2].Value);
                        suma += termen.Groups[1].Value == "-" ? -v : v;
                    }
                    if (formula.StartsWith("max"))
                        suma = Math.Max(suma, 0);
                    inLucru.Remove(rand);
                    calculate[rand] = suma;
                    return suma;
                };
                foreach (string rand in formule.Keys)
                {
                    if (randuri.TryGetValue(rand, out DataRow row))
                    {
                        row[coloana] = valoare(rand);
                    }
                }
            }
        }
    }
}
