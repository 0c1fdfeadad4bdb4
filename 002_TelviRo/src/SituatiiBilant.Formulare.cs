/*
 * Fills the balance-sheet form tables kept on VPB from trial-balance data, keeps their totals
 * current while the user edits the grids, and produces a prefilled inactivity declaration. Each
 * CalculF* method loads balance tables through TipBalanta and evaluates every row's
 * expresie_formula with Fbilant.SumaBilant into value columns. It then leaves the total rows to
 * SumareRanduri, RanduriF30_2 or RanduriF40. CalculF20 or CalculF20_micro stores profit and loss
 * in memo_Profit and memo_Pierdere, and CalculF30 reads those values back, so the order of calls
 * matters. The CellValidated handlers defer the same summing routines until after the edit, and
 * the RowPrePaint handlers hand each grid a comma-separated list of row numbers for Bolduiesc.
 * CreezBaza creates the SQLite store, and CitescSetari and CalitateIntocmit fill in the preparer's
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;

namespace TelviRo
{
    public partial class SituatiiBilant : Form
    {
        /// <summary>
        /// Fills sold_ini and sold_fin of the F10 table for the current entity from the latest
        /// balance, then recomputes its total rows. When TipBalanta returns null, the table is left
        /// unchanged.
        /// </summary>
        private void CalculF10()
        {
            Wprogres wprogres1 = new Wprogres("Calculez bilant F10..", 0);
            try
            {
                DataTable tipBalanta = this.TipBalanta("ultima", true);
                if (tipBalanta != null)
                {
                    int nrRand = 0;
                    string col_rand = "";
                    string col_expresie = "";
                    // Entity 1 works on the BL table, and every other entity value works on the BS
                    // table. The same choice is made in DgF10_CellValidated, so both paths always
                    // sum the table that is shown.
                    DataTable dataTable = VPB.Entitate == 1 ? VPB.tbBilant10_BL : VPB.tbBilant10_BS;
                    foreach (DataRow row in dataTable.Rows)
                    {
                        ++nrRand;
                        // The counter runs from 1 to Rows.Count, so the progress bar reaches its
                        // total on the last row.
                        wprogres1.UpdateProgres(nrRand, dataTable.Rows.Count);
                        wprogres1.Show();
                        col_rand = row["rand"].ToString().Trim();
                        col_expresie = row["expresie_formula"].ToString().Trim();
                        // Only the letters of the formula are kept before the test, so "rr12+rr15"
                        // becomes "rrrr" and is skipped. "r1+r2" also becomes "rr" and is skipped.
                        // Skipped rows keep their current values, and SumareRanduri handles the
                        // whole table after the loop.
                        if (!new string(col_expresie.Where(char.IsLetter).ToArray()).Contains("rr"))
                        {
                            // Both columns come from the same latest balance. Only the mode passed
                            // to SumaBilant differs: "I" for the opening value and "FIN" for the
                            // final value.
                            row["sold_ini"] = Fbilant.SumaBilant("I", tipBalanta, col_expresie);
                            row["sold_fin"] = Fbilant.SumaBilant("FIN", tipBalanta, col_expresie);
                        }
                    }

                    if (VPB.Entitate == 1)
                    {
                        // dataTable already refers to this same VPB table, so the assignment
                        // changes nothing. The sums run on the rows that were just filled.
                        VPB.tbBilant10_BL = dataTable;
                        SumareRanduri(VPB.tbBilant10_BL);
                    }
                    else
                    {
                        VPB.tbBilant10_BS = dataTable;
                        SumareRanduri(VPB.tbBilant10_BS);
                    }
                    wprogres1.Close();
                }
            }
            catch (Exception ex)
            {
                // The progress window is closed before the error is reported, so it does not stay
                // on screen over the error message.
                wprogres1.Close();
                Erori.FErr(ex, true);
            }
        }

        /// <summary>
        /// Fills the F20 table, taking sold_ini from the older balance and sold_fin from the latest
        /// one. It sums the totals and then captures profit and loss for CalculF30.
        /// </summary>
        private void CalculF20()
        {
            Wprogres wprogres1 = new Wprogres("Calculez bilant formular 20..", 0);
            try
            {
                DataTable tipBalanta = this.TipBalanta("ultima", true);
                // Both balances are required. If either one is null, nothing is written, and
                // memo_Profit and memo_Pierdere keep whatever values they held before.
                DataTable tipBalanta_veche = this.TipBalanta("veche", true);
                if (tipBalanta != null && tipBalanta_veche != null)
                {
                    int nrRand = 0;
                    string col_rand = "";
                    string col_expresie = "";
                    foreach (DataRow row in VPB.tbBilant20.Rows)
                    {
                        ++nrRand;
                        wprogres1.UpdateProgres(nrRand, VPB.tbBilant20.Rows.Count);
                        wprogres1.Show();
                        col_rand = row["rand"].ToString().Trim();
                        col_expresie = row["expresie_formula"].ToString().Trim();
                        if (!new string(col_expresie.Where(char.IsLetter).ToArray()).Contains("rr"))
                        {
                            // Unlike F10, both columns use mode "T". The table passed in decides
                            // the period: "veche" gives the opening column and "ultima" gives the
                            // final column.
                            row["sold_ini"] = Fbilant.SumaBilant("T", tipBalanta_veche, col_expresie);
                            row["sold_fin"] = Fbilant.SumaBilant("T", tipBalanta, col_expresie);
                        }
                    }

                    SumareRanduri(VPB.tbBilant20);
                    foreach (DataRow row in VPB.tbBilant20.Rows)
                    {
                        col_rand = row["rand"].ToString().Trim();
                        // Rows 69 and 70 hold profit and loss. They are kept in memo_Profit and
                        // memo_Pierdere for CalculF30, so F20 must be computed before F30. The
                        // value is read after SumareRanduri has summed these total rows.
                        if (col_rand == "69")
                        {
                            // Convert.ToDecimal throws on a DBNull cell. The exception goes to the
                            // catch below, and memo_Pierdere is not read in that case.
                            memo_Profit = Convert.ToDecimal(row["sold_fin"]);
                        }
                        if (col_rand == "70")
                        {
                            memo_Pierdere = Convert.ToDecimal(row["sold_fin"]);
                        }
                    }
                    wprogres1.Close();
                }
            }
            catch (Exception ex)
            {
                wprogres1.Close();
                Erori.FErr(ex, true);
            }
        }

        /// <summary>
        /// Same flow as CalculF20 for the micro layout, but here rows 8 and 9 supply profit and
        /// loss, and the older balance is requested with false instead of true. Both methods write
        /// the same memo fields, so whichever ran last decides what CalculF30 sees.
        /// </summary>
        private void CalculF20_micro()
        {
            Wprogres wprogres1 = new Wprogres("Calculez bilant formular 20_micro..", 0);
            try
            {
                DataTable tipBalanta = this.TipBalanta("ultima", true);
                DataTable tipBalanta_veche = this.TipBalanta("veche", false);
                if (tipBalanta != null && tipBalanta_veche != null)
                {
                    int nrRand = 0;
                    string col_rand = "";
                    string col_expresie = "";
                    foreach (DataRow row in VPB.tbBilant20_micro.Rows)
                    {
                        ++nrRand;
                        wprogres1.UpdateProgres(nrRand, VPB.tbBilant20_micro.Rows.Count);
                        wprogres1.Show();
                        col_rand = row["rand"].ToString().Trim();
                        col_expresie = row["expresie_formula"].ToString().Trim();
                        if (!new string(col_expresie.Where(char.IsLetter).ToArray()).Contains("rr"))
                        {
                            row["sold_ini"] = Fbilant.SumaBilant("T", tipBalanta_veche, col_expresie);
                            row["sold_fin"] = Fbilant.SumaBilant("T", tipBalanta, col_expresie);
                        }
                    }

                    SumareRanduri(VPB.tbBilant20_micro);
                    foreach (DataRow row in VPB.tbBilant20_micro.Rows)
                    {
                        col_rand = row["rand"].ToString().Trim();
                        if (col_rand == "8")
                        {
                            memo_Profit = Convert.ToDecimal(row["sold_fin"]);
                        }
                        if (col_rand == "9")
                        {
                            memo_Pierdere = Convert.ToDecimal(row["sold_fin"]);
                        }
                    }
                    wprogres1.Close();
                }
            }
            catch (Exception ex)
            {
                wprogres1.Close();
                Erori.FErr(ex, true);
            }
        }

        /// <summary>
        /// Fills the F30 sections from the balances and from the memo_Profit and memo_Pierdere
        /// values left by a prior F20 calculation. It then recomputes the totals of selected
        /// sections.
        /// </summary>
        private void CalculF30()
        {
            Wprogres wprogres1 = new Wprogres("Calculez bilant formular 30..", 0);
            try
            {
                DataTable tipBalanta = this.TipBalanta("ultima", true);
                DataTable tipBalanta_veche = this.TipBalanta("veche", false);
                if (tipBalanta != null && tipBalanta_veche != null)
                {
                    int nrRand = 0;
                    string col_rand = "";
                    string col_expresie = "";

                    //formular 30_1 - randurile 1-3 - complicate
                    foreach (DataRow row in VPB.tbBilant30_1.Rows)
                    {
                        col_rand = row["rand"].ToString().Trim();
                        // Example: with profit 5000 and loss 0, only row 1 gets nr_unitati 1 and
                        // sume 5000. With both values above zero, rows 1 and 2 are both filled.
                        // Rows not matched keep their previous contents and are not cleared.
                        if (memo_Profit > 0.0M)
                        {
                            if (col_rand == "1")
                            {
                                row["nr_unitati"] = 1;
                                row["sume"] = memo_Profit;
                            }
                        }
                        if (memo_Pierdere > 0.0M)
                        {
                            if (col_rand == "2")
                            {
                                row["nr_unitati"] = 1;
                                row["sume"] = memo_Pierdere;
                            }
                        }
                        // Row 3 is filled only when both values are exactly zero. A negative
                        // profit or loss falls into none of the three branches.
                        if (memo_Profit == 0.0M && memo_Pierdere == 0.0M)
                        {
                            if (col_rand == "3")
                            {
                                row["nr_unitati"] = 1;
                                row["sume"] = 0;
                            }
                        }
                    }

                    //formular 30_5* - dividende
                    foreach (DataRow row in VPB.tbBilant30_5.Rows)
                    {
                        // nrRand is not reset before this loop. The 30_8 section below resets it so
                        // its progress restarts at zero.
                        ++nrRand;
                        // The section total is used as the bar maximum while nrRand keeps counting
                        // from the 30_1 loop. That loop adds nothing, so here the count still
                        // starts at 1.
                        wprogres1.UpdateProgres(nrRand, VPB.tbBilant30_5.Rows.Count);
                        wprogres1.Show();

                        col_rand = row["rand"].ToString().Trim();
                        col_expresie = row["expresie_formula"].ToString().Trim();
                        if (!new string(col_expresie.Where(char.IsLetter).ToArray()).Contains("rr"))
                        {
                            // This section writes a single "sume" column, and only from the latest
                            // balance. The older balance is not used here.
                            row["sume"] = Fbilant.SumaBilant("T", tipBalanta, col_expresie);
                        }
                    }

                    //formular 30_8* - capital propriu
                    nrRand = 0;
                    foreach (DataRow row in VPB.tbBilant30_8.Rows)
                    {
                        ++nrRand;
                        wprogres1.UpdateProgres(nrRand, VPB.tbBilant30_8.Rows.Count);
                        wprogres1.Show();

                        col_rand = row["rand"].ToString().Trim();
                        col_expresie = row["expresie_formula"].ToString().Trim();
                        if (!new string(col_expresie.Where(char.IsLetter).ToArray()).Contains("rr"))
                        {
                            // Capital rows use mode "FIN" on both balances, where most other
                            // sections use "T".
                            row["sold_ini"] = Fbilant.SumaBilant("FIN", tipBalanta_veche, col_expresie);
                            row["sold_fin"] = Fbilant.SumaBilant("FIN", tipBalanta, col_expresie);
                        }
                    }

                    //formular 30_9*-venit net
                    foreach (DataRow row in VPB.tbBilant30_9.Rows)
                    {
                        // From this section on, the loops do not update the progress window. Only
                        // 30_5 and 30_8 report progress.
                        col_expresie = row["expresie_formula"].ToString().Trim();
                        if (!new string(col_expresie.Where(char.IsLetter).ToArray()).Contains("rr"))
                        {
                            row["sold_ini"] = Fbilant.SumaBilant("T", tipBalanta_veche, col_expresie);
                            row["sold_fin"] = Fbilant.SumaBilant("T", tipBalanta, col_expresie);
                        }
                    }

                    //formular 30_12* - rezerve
                    foreach (DataRow row in VPB.tbBilant30_12.Rows)
                    {
                        col_expresie = row["expresie_formula"].ToString().Trim();
                        if (!new string(col_expresie.Where(char.IsLetter).ToArray()).Contains("rr"))
                        {
                            row["sold_ini"] = Fbilant.SumaBilant("T", tipBalanta_veche, col_expresie);
                            row["sold_fin"] = Fbilant.SumaBilant("T", tipBalanta, col_expresie);
                        }
                    }

                    //formular 30_15* - rezultatul reportat
                    foreach (DataRow row in VPB.tbBilant30_15.Rows)
                    {
                        col_expresie = row["expresie_formula"].ToString().Trim();
                        if (!new string(col_expresie.Where(char.IsLetter).ToArray()).Contains("rr"))
                        {
                            row["sold_ini"] = Fbilant.SumaBilant("T", tipBalanta_veche, col_expresie);
                            row["sold_fin"] = Fbilant.SumaBilant("T", tipBalanta, col_expresie);
                        }
                    }

                    //formular 30_16* - rezultatul reportat provenit din adoptarea pentru prima data
                    foreach (DataRow row in VPB.tbBilant30_16.Rows)
                    {
                        col_expresie = row["expresie_formula"].ToString().Trim();
                        if (!new string(col_expresie.Where(char.IsLetter).ToArray()).Contains("rr"))
                        {
                            // This section passes the mode in lower case, "fin". SumaBilant
                            // receives it exactly as written.
                            row["sold_ini"] = Fbilant.SumaBilant("fin", tipBalanta_veche, col_expresie);
                            row["sold_fin"] = Fbilant.SumaBilant("fin", tipBalanta, col_expresie);
                        }
                    }

                    //formular 30_18* - venituri din activitati agricole
                    foreach (DataRow row in VPB.tbBilant30_18.Rows)
                    {
                        col_expresie = row["expresie_formula"].ToString().Trim();
                        if (!new string(col_expresie.Where(char.IsLetter).ToArray()).Contains("rr"))
                        {
                            row["sold_ini"] = Fbilant.SumaBilant("T", tipBalanta_veche, col_expresie);
                            row["sold_fin"] = Fbilant.SumaBilant("T", tipBalanta, col_expresie);
                        }
                    }

                    //formular 30_19* - Rezultatul exercitiului financiar
                    foreach (DataRow row in VPB.tbBilant30_19.Rows)
                    {
                        col_expresie = row["expresie_formula"].ToString().Trim();
                        if (!new string(col_expresie.Where(char.IsLetter).ToArray()).Contains("rr"))
                        {
                            row["sold_ini"] = Fbilant.SumaBilant("T", tipBalanta_veche, col_expresie);
                            row["sold_fin"] = Fbilant.SumaBilant("T", tipBalanta, col_expresie);
                        }
                    }

                    // Totals are recomputed only for 30_2, 30_6, 30_8, 30_12, 30_14 and 30_19.
                    // Every other F30 section keeps its values as written above.
                    RanduriF30_2();
                    SumareRanduri(VPB.tbBilant30_6);
                    SumareRanduri(VPB.tbBilant30_8);
                    SumareRanduri(VPB.tbBilant30_12);
                    SumareRanduri(VPB.tbBilant30_14);
                    SumareRanduri(VPB.tbBilant30_19);
                    wprogres1.Close();
                }
            }
            catch (Exception ex)
            {
                wprogres1.Close();
                Erori.FErr(ex, true);
            }
        }

        /// <summary>
        /// Fills the three F40 tables from the latest balance only. Each row gets an opening value,
        /// an increase and a decrease, and the closing value is derived from them.
        /// </summary>
        private void CalculF40()
        {
            Wprogres wprogres1 = new Wprogres("Calculez bilant formular 40..", 0);
            try
            {
                DataTable tipBalanta = this.TipBalanta("ultima", true);
                if (tipBalanta != null)
                {
                    int nrRand = 0;
                    string col_rand = "";
                    string col_expresie = "";
                    string col_expresie_2 = "";

                    foreach (DataRow row in VPB.tbBilant40_1.Rows)
                    {
                        ++nrRand;
                        wprogres1.UpdateProgres(nrRand, VPB.tbBilant40_1.Rows.Count);
                        wprogres1.Show();
                        col_rand = row["rand"].ToString().Trim();
                        col_expresie = row["expresie_formula"].ToString().Trim();
                        col_expresie_2 = row["expresie_formula_2"].ToString().Trim();
                        // F40 has no "rr" filter, so every row, totals included, is evaluated from
                        // its two formulas before RanduriF40 runs.
                        row["sold_ini"]  = Fbilant.SumaBilant("I", tipBalanta, col_expresie);
                        row["cresteri"]  = Fbilant.SumaBilant("AN", tipBalanta, col_expresie);
                        row["reduceri"]  = Fbilant.SumaBilant("AN", tipBalanta, col_expresie_2);
                        // Example: opening 1000, increases 300 and decreases 200 give sold_fin
                        // 1100. Convert.ToInt32 rounds non-integer values to the nearest even
                        // integer and throws OverflowException outside the int range; the catch
                        // below reports that exception.
                        row["sold_fin"]  = Convert.ToInt32(row["sold_ini"]) + Convert.ToInt32(row["cresteri"]) - Convert.ToInt32(row["reduceri"]);
                    }

                    // The counter restarts for each table, so every section's progress runs from 1
                    // to its own row count.
                    nrRand = 0;
                    foreach (DataRow row in VPB.tbBilant40_2.Rows)
                    {
                        ++nrRand;
                        wprogres1.UpdateProgres(nrRand, VPB.tbBilant40_2.Rows.Count);
                        wprogres1.Show();
                        col_rand = row["rand"].ToString().Trim();
                        col_expresie = row["expresie_formula"].ToString().Trim();
                        col_expresie_2 = row["expresie_formula_2"].ToString().Trim();
                        row["sold_ini"]          = Fbilant.SumaBilant("I", tipBalanta, col_expresie);
                        row["amort_curs_an"]     = Fbilant.SumaBilant("AN", tipBalanta, col_expresie);
                        row["amort_imob"]        = Fbilant.SumaBilant("AN", tipBalanta, col_expresie_2);
                        row["sold_fin"]          = Convert.ToInt32(row["sold_ini"]) + Convert.ToInt32(row["amort_curs_an"]) - Convert.ToInt32(row["amort_imob"]);
                    }

                    nrRand = 0;
                    foreach (DataRow row in VPB.tbBilant40_3.Rows)
                    {
                        ++nrRand;
                        wprogres1.UpdateProgres(nrRand, VPB.tbBilant40_3.Rows.Count);
                        wprogres1.Show();
                        col_rand = row["rand"].ToString().Trim();
                        col_expresie = row["expresie_formula"].ToString().Trim();
                        col_expresie_2 = row["expresie_formula_2"].ToString().Trim();
                        row["sold_ini"]          = Fbilant.SumaBilant("I", tipBalanta, col_expresie);
                        row["ajust_curs_an"]     = Fbilant.SumaBilant("AN", tipBalanta, col_expresie);
                        row["ajust_reluate"]     = Fbilant.SumaBilant("AN", tipBalanta, col_expresie_2);
                        row["sold_fin"]          = Convert.ToInt32(row["sold_ini"]) + Convert.ToInt32(row["ajust_curs_an"]) - Convert.ToInt32(row["ajust_reluate"]);
                    }
                    
                    // The per-row sold_fin values are computed first and the row totals
                    // afterwards. DgF40_*_CellValidated keeps the same order through ColoaneF40
                    // and RanduriF40.
                    RanduriF40();
                    wprogres1.Close();
                }
            }
            catch (Exception ex)
            {
                wprogres1.Close();
                Erori.FErr(ex, true);
            }
        }

        /// <summary>
        /// Binds the preparer-role combo box to a fixed two-column table, showing "nume" and
        /// returning the integer "cod" as SelectedValue.
        /// </summary>
        private void CalitateIntocmit()
        {
            try
            {
                cbCalitateIntocmit.DisplayMember = "nume";
                cbCalitateIntocmit.ValueMember = "cod";
                var dtCalit = new DataTable();
                dtCalit.Columns.Add("cod", typeof(int));
                dtCalit.Columns.Add("nume", typeof(string));
                dtCalit.Rows.Add(11, "11--DIRECTOR ECONOMIC");
                dtCalit.Rows.Add(12, "12--CONTABIL SEF");
                dtCalit.Rows.Add(13, "13--ALTA PERSOANA IMPUTERNICITA, POTRIVIT LEGII");
                dtCalit.Rows.Add(21, "21--PERSOANE FIZICE AUTORIZATE, MEMBRE CECCAR");
                dtCalit.Rows.Add(22, "22--PERSOANE JURIDICE AUTORIZATE, MEMBRE CECCAR");
                cbCalitateIntocmit.DataSource = dtCalit;
                // Row 0 holds code 11, so the first entry is selected until CitescSetari replaces
                // it with the saved value.
                cbCalitateIntocmit.SelectedValue = dtCalit.Rows[0]["cod"];
            }
            catch  
            {
                // The bare throw rethrows the exception with its original stack trace, so the
                // caller sees the failure as if no catch were there.
                throw;
            }
        }

        /// <summary>
        /// Copies the saved preparer details from the application settings into the form's fields.
        /// </summary>
        public void CitescSetari()
        {
            var s = new TelviRo.Properties.Settings();
            NumeIntoc.Text = s.NumeIntocmit;
            Functie.Text = s.Functia;
            // Setting SelectedValue needs ValueMember, which CalitateIntocmit sets, so that method
            // must run first. If the saved value matches no "cod", the combo box has no item
            // selected.
            cbCalitateIntocmit.SelectedValue = s.CalitateIntocmit;
            NrInregistrare.Text = s.NrInregistrare;
            Ceccar.Text = s.Ceccar;
        }

        /// <summary>
        /// Recomputes only sold_fin in every F40 row, using the same
        /// opening-plus-increase-minus-decrease rule as CalculF40 and the values now in the grid.
        /// It does not read the balance again.
        /// </summary>
        private void ColoaneF40()
        {
            //f40_1
            foreach (DataRow rowF401 in VPB.tbBilant40_1.Rows)
            {
                rowF401["sold_fin"] = Convert.ToInt32(rowF401["sold_ini"]) + Convert.ToInt32(rowF401["cresteri"]) - Convert.ToInt32(rowF401["reduceri"]);
            }
            //f40_2
            foreach (DataRow rowF402 in VPB.tbBilant40_2.Rows)
            {
                rowF402["sold_fin"] = Convert.ToInt32(rowF402["sold_ini"]) + Convert.ToInt32(rowF402["amort_curs_an"]) - Convert.ToInt32(rowF402["amort_imob"]);
            }
            //f40_3
            foreach (DataRow rowF403 in VPB.tbBilant40_3.Rows)
            {
                rowF403["sold_fin"] = Convert.ToInt32(rowF403["sold_ini"]) + Convert.ToInt32(rowF403["ajust_curs_an"]) - Convert.ToInt32(rowF403["ajust_reluate"]);
            }
        }

        /// <summary>
        /// Names the SQLite file after the company, creates the database and its form tables, and
        /// seeds the company data the first time.
        /// </summary>
        private void CreezBaza()
        {
            try
            {
                string denFirma = VPB.Firma.Rows[0]["denfir"].ToString().Trim();
                // The name comes from the trimmed denfir of the first company row. For example, "
                // ALFA " gives "bilant_ALFA.sqlite". VPB.Firma must hold at least one row, or
                // Rows[0] throws.
                VPB.bazaSQLite = "bilant_" + denFirma + ".sqlite";
                Fsqlite.CreezBazaSQlite();
                // The table names go to CreezTabele as a single comma-separated string, one entry
                // for each form section in its large-company (MM) and micro variants.
                Fsqlite.CreezTabele("datefirma,F10_BL,F10_BS,F20,F20_micro,F30_1_MM,F30_2_MM,F30_3_MM,F30_4_MM,F30_5_MM,F30_6_MM,F30_7_MM,F30_8_MM,F30_9_MM,F30_10_MM,F30_11_MM,F30_12_MM,F30_13_MM,F30_14_MM,F30_15_MM,F30_16_MM,F30_17_MM,F30_18_MM,F30_19_MM,F30_1_micro,F30_2_micro,F30_3_micro,F30_4_micro,F30_5_micro,F30_6_micro,F30_7_micro,F30_8_micro,F30_9_micro,F30_10_micro,F30_11_micro,F30_12_micro,F30_13_micro,F30_14_micro,F30_15_micro,F30_16_micro,F30_17_micro,F30_18_micro,F30_19_micro,F40_1,F40_2,F40_3", VPB.ConexiuneLite);


                // PregatescBazaDate(true) runs only while datefirma is empty. When an existing
                // database is opened again, the data it already holds is kept.
                if (Ftblite.MkDataTable("SELECT * FROM datefirma", VPB.ConexiuneLite).Rows.Count == 0)
                {
                    this.PregatescBazaDate(true);
                }
            }
            catch  
            {
                throw;
            }
        }

        /// <summary>
        /// Builds a prefilled inactivity declaration. It downloads the blank PDF form once, copies
        /// it under a name with the tax code and year, writes an XDP data file that points to that
        /// copy, and opens the XDP.
        /// </summary>
        private void DeclaratieInactivitate_Click(object sender, EventArgs e)
        {
            string locPdf = "DI_S1046_XML_inactivitate_050324.pdf";
            string p1 = VPB.adresaBaza + locPdf;
            // The output name has the shape DI_<cui>_<An>_12.pdf in VPB.adresaPDF. The .xdp file
            // has the same name and folder.
            string p2 = VPB.adresaPDF + "DI_" + cui + "_" + VPB.An + "_12.pdf";
            string p3 = p2.Replace(".pdf", ".xdp");
            // The template is downloaded only when it is missing from VPB.adresaBaza. Later runs
            // reuse the local copy.
            if (!File.Exists(p1))
            {
                var fDi = new DescNet("https://static.anaf.ro/static/10/Anaf/Declaratii_R/AplicatiiDec/" + locPdf, p1);
                // Both failure flags are reset before the dialog opens, so after it closes they
                // reflect only this download. If either one is set, the method stops before it
                // writes any file.
                fDi.PassNuiNet = false;
                fDi.PassDEsuat = false;
                fDi.ShowDialog();
                if (fDi.PassNuiNet || fDi.PassDEsuat)
                {
                    MessageBox.Show("Nu a reusit descarcarea fisierului PDF (Soft A)!");
                    return;
                }
            }

            XName name = "form1";
            // The second slot is left null and filled just below, so that form1 holds codF1
            // followed by date_identificare in that order.
            object[] element1 = new object[] {
            new XElement("codF1", new XElement("d_rec", "0"), new XElement("luna_r", "12"), new XElement("TipBIL", "DI")),
            null
            };
            // Each null company field becomes an empty element instead of being left out, so every
            // tag the form expects is present. data_S is a fixed day-and-month prefix followed by
            // VPB.An.
            XElement xelement = new XElement("date_identificare", new XElement("DENI", (VPB.numeFirma == null ? "" : VPB.numeFirma)), new XElement("AP_LOCALITATE", (VPB.locaFirma == null ? "" : VPB.locaFirma)), new XElement("AP_BLOC", (VPB.blocFirma == null ? "" : VPB.blocFirma)), new XElement("AP_APART", (VPB.apFirma == null ? "" : VPB.apFirma)), new XElement("TELEFON", (VPB.telefon == null ? "" : VPB.telefon)), new XElement("AP_SCARA", (VPB.scFirma == null ? "" : VPB.scFirma)), new XElement("AP_NR", (VPB.nrFirma == null ? "" : VPB.nrFirma)), new XElement("AP_STRADA", (VPB.stradaFirma == null ? "" : VPB.stradaFirma)), new XElement("AP_SECTOR", (VPB.sectorFirma == null ? "" : VPB.sectorFirma)), new XElement("AP_JUDET", (VPB.judetFirma == null ? "" : VPB.judetFirma)), new XElement("REG_COM", (VPB.nrRegCom == null ? "" : VPB.nrRegCom)), new XElement("cif", (cui == null ? "" : cui)), new XElement("capital", string.Format("{0}", capsocFirma)), new XElement("NUME1", (VPB.Administrator == null ? "" : VPB.Administrator)), new XElement("Tip_soc", "1"), new XElement("an_r", (VPB.An == null ? "" : VPB.An)), new XElement("data_S", ("31.12." + VPB.An)));
            element1[1] = xelement;
            XElement xmlDate = new XElement(name, element1);
            XmlDocument xmlDocument = new XmlDocument();
            // The form data sits inside an XDP envelope. The pdf href holds only the file name,
            // which works because the PDF copy and the XDP file sit in the same folder.
            string loadXml = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + "<?xfa generator=\"XFA2_4\" APIVersion=\"3.3.10270.0\"?>" + "<xdp:xdp xmlns:xdp=\"http://ns.adobe.com/xdp/\" timeStamp=\"2011-01-26T15:02:10Z\" uuid=\"3f9747ce-1b0e-4b12-b56f-200c584a07bf\">" + "<xfa:datasets xmlns:xfa=\"http://www.xfa.org/schema/xfa-data/1.0/\"><xfa:data>" + System.Environment.NewLine + (xmlDate.ToString()) + System.Environment.NewLine + "</xfa:data></xfa:datasets>" + "<pdf href=\"" + Path.GetFileName(p2) + "\" xmlns = \"http://ns.adobe.com/xdp/pdf/\"/>" + "</xdp:xdp>";
            // Any earlier PDF with the same name is overwritten by a fresh copy of the template.
            File.Copy(p1, p2, true);
            if (File.Exists(p3))
            {
                // Deleting the old XDP first means Save below writes a new file instead of
                // updating the earlier one.
                File.Delete(p3);
            }

            // The text is parsed before it is saved. If parsing fails, the method throws after the
            // PDF has already been copied and the old XDP deleted.
            xmlDocument.LoadXml(loadXml);
            xmlDocument.Save(p3);
            LansezPDF(p3);
        }

        /// <summary>
        /// While a value cell is being edited, its row shows numbers with the "##" format, without
        /// the space grouping used for display.
        /// </summary>
        private void Dg_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            string columnName = dgv.Columns[e.ColumnIndex].Name;
            // The test selects value columns: names that neither contain "den_element" nor start
            // with "rand", plus any "bt_formula" column. A name that does not contain
            // "den_element" is passed to Substring(0, 4), so it must have at least four characters
            // or an ArgumentOutOfRangeException is thrown.
            if ((!columnName.Contains("den_element") && columnName.Substring(0, 4) != "rand") || columnName.Contains("bt_formula"))
            {
                dgv.Rows[e.RowIndex].DefaultCellStyle.Format = "##";
            }
        }

        /// <summary>
        /// For the same value columns, rejects an empty entry and then puts back the grouped
        /// display format.
        /// </summary>
        private void Dg_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            string columnName = dgv.Columns[e.ColumnIndex].Name;
            if ((!columnName.Contains("den_element") && columnName.Substring(0, 4) != "rand") || columnName.Contains("bt_formula"))
            {
                if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                {
                    MessageBox.Show("Tastati un numar sau 0 pentru a iesi din camp");
                    // Cancelling keeps the focus in the cell, so the user has to type a number, or
                    // 0, before leaving it.
                    e.Cancel = true;
                }
                // The grouped format, which separates groups of three digits with spaces, is
                // restored even when the edit was just cancelled.
                dgv.Rows[e.RowIndex].DefaultCellStyle.Format = "### ### ###";
            }
        }

        private void DgBilant_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
        }

        /// <summary>
        /// Only edits to the opening or final columns trigger a new sum. Entity 1 sums the BL
        /// table, and every other entity sums the BS table. The sums of every CellValidated
        /// handler run once the event is over (BeginInvoke): Mono raises CellValidated before the
        /// grid writes the edited value into the row.
        /// </summary>
        private void DgF10_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dataGridView = sender as DataGridView;
            if (dataGridView.Columns[e.ColumnIndex].Name == "soldini10" || dataGridView.Columns[e.ColumnIndex].Name == "soldfinal10")
            {
                if (VPB.Entitate == 1)
                {
                    BeginInvoke((Action)(() => SumareRanduri(VPB.tbBilant10_BL)));
                }
                else
                {
                    BeginInvoke((Action)(() => SumareRanduri(VPB.tbBilant10_BS)));
                }

            }
        }

        private void DgF10_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            Console.WriteLine(sender.ToString());
        }

        /// <summary>
        /// Chooses which F10 rows to pass to Bolduiesc for the current entity. Entities 2 and 3
        /// share one list, and any other entity passes an empty string.
        /// </summary>
        private void DgF10_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            DataGridView dataGridView = (DataGridView)sender;
            string render = "";
            switch (VPB.Entitate)
            {
                case 1:
                    render = "7,17,24,25,30,36,39,41,42,53,54,55,64,68,69,72,75,79,85,91,95,96,97,98,100,103";
                    break;
                case 2:
                case 3: //SC individuale
                    render = "4,6,9,10,14,15,18,22,25,29,46,49";
                    break;
            }
            // The call runs for every row as it is painted, with the whole list each time.
            Bolduiesc(dataGridView, render);
        }

        /// <summary>
        /// Unlike the F10 handler, this one sums after an edit to any column of the F20 grid.
        /// </summary>
        private void DgF20_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            BeginInvoke((Action)(() => SumareRanduri(VPB.tbBilant20)));
        }

        private void DgF20_micro_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            BeginInvoke((Action)(() => SumareRanduri(VPB.tbBilant20_micro)));
        }

        private void DgF20_micro_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            this.Bolduiesc((DataGridView)sender, "8,9");
        }

        private void DgF20_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Row numbers given to Bolduiesc for F20, including 69 and 70, the rows CalculF20
            // reads into memo_Profit and memo_Pierdere.
            this.Bolduiesc((DataGridView)sender, "1,16,22,25,28,31,39,42,43,44,52,53,59,60,61,62,63,64,65,69,70");
        }

        private void DgF30_1_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Every F30 grid without its own list passes an empty string to Bolduiesc.
            this.Bolduiesc((DataGridView)sender, "");
        }

        private void DgF30_10_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            this.Bolduiesc((DataGridView)sender, "");
        }

        private void DgF30_11_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            this.Bolduiesc((DataGridView)sender, "");
        }

        private void DgF30_12_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            BeginInvoke((Action)(() => SumareRanduri(VPB.tbBilant30_12)));
        }

        private void DgF30_12_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            this.Bolduiesc((DataGridView)sender, "137,138,141");
        }

        private void DgF30_13_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            this.Bolduiesc((DataGridView)sender, "");
        }

        private void DgF30_14_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            this.Bolduiesc((DataGridView)sender, "154,158,162");
        }

        private void DgF30_15_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            this.Bolduiesc((DataGridView)sender, "");
        }

        private void DgF30_16_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            this.Bolduiesc((DataGridView)sender, "");
        }

        private void DgF30_17_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            this.Bolduiesc((DataGridView)sender, "");
        }

        private void DgF30_18_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            this.Bolduiesc((DataGridView)sender, "");
        }

        private void DgF30_19_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            BeginInvoke((Action)(() => SumareRanduri(VPB.tbBilant30_19)));
        }

        /// <summary>
        /// Entities 1 and 2 share one list for F30_19, entity 3 has its own list, and any other
        /// entity passes an empty string.
        /// </summary>
        private void DgF30_19_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            DataGridView dataGridView = (DataGridView)sender;
            string render = "";
            switch (VPB.Entitate) 
            {
                case 1:
                case 2:
                    render = "48,49,54,61,82,85,92,95,96,99,103,111";
                    break;
                case 3:
                    render = "167,182,188,191,194,197,205,208,209,210,218,219,225,226,227,228,229,230,231,235,236";
                    break;
            }
            Bolduiesc(dataGridView, render);
        }

        private void DgF30_2_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // The method group is cast to Action so that RanduriF30_2 runs through BeginInvoke,
            // after the edited value has been stored.
            BeginInvoke((Action)RanduriF30_2);
        }

        private void DgF30_2_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            Bolduiesc((DataGridView)sender, "");
        }

        private void DgF30_3_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            this.Bolduiesc((DataGridView)sender, "");
        }

        private void DgF30_4_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            this.Bolduiesc((DataGridView)sender, "");
        }

        private void DgF30_5_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            this.Bolduiesc((DataGridView)sender, "");
        }

        private void DgF30_6_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            BeginInvoke((Action)(() => SumareRanduri(VPB.tbBilant30_6)));
        }

        private void DgF30_6_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            this.Bolduiesc((DataGridView)sender, "38,39,42");
        }

        private void DgF30_7_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            this.Bolduiesc((DataGridView)sender, "");
        }

        private void DgF30_8_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            BeginInvoke((Action)(() => SumareRanduri(VPB.tbBilant30_8)));
        }

        /// <summary>
        /// Entities 1 and 2 share one list for F30_8, and entity 3 uses a separate string.
        /// </summary>
        private void DgF30_8_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            DataGridView dataGridView = (DataGridView)sender;
            string render = "";
            switch (VPB.Entitate)
            {
                case 1:
                case 2:
                    render = "48,49,54,61,71,84,87,92,95,96,99,103,111,122,141,142,145,157,158,162";
                    break;
                case 3:
                    render = "\"\",48,49,54,61,69,82,85,90,93,94,97,101,109,";
                    break;
            }
            Bolduiesc(dataGridView, render);
        }

        private void DgF30_9_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            this.Bolduiesc((DataGridView)sender, "");
        }

        private void DgF40_1_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // ColoaneF40 runs before RanduriF40, so each row's sold_fin reflects the edit before
            // the totals are recomputed. The same pair runs for each of the three F40 grids.
            BeginInvoke((Action)(() => { ColoaneF40(); RanduriF40(); }));
        }

        private void DgF40_1_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            this.Bolduiesc((DataGridView)sender, "7,18,20");
        }

        private void DgF40_2_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            BeginInvoke((Action)(() => { ColoaneF40(); RanduriF40(); }));
        }

        private void DgF40_2_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            this.Bolduiesc((DataGridView)sender, "26,34,35");
        }

        private void DgF40_3_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Same deferred recalculation as for 40_1 and 40_2. An edit in any F40 grid recomputes
            // all three tables.
            BeginInvoke((Action)(() => { ColoaneF40(); RanduriF40(); }));
        }
    }
}
