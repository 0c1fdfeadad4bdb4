/*
 * Turns a DataSet holding a D394 declaration into an XFA data document (XDP) that links to a
 * companion PDF, and returns true only when every section has been written. The single static
 * method first copies the input tables into typed tables with fixed columns, replacing gaps with
 * empty strings or zeros. It then reads the raw XML file line by line to number the op1 rows and
 * tie each op11 row to one of them. Finally it renames columns to the form's tag names and writes
 * the sections in a fixed order, also reading AdresaXML.TXT and checking for tva45.dbf. Any
 * exception is shown in a message box and yields false.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using System.Windows.Forms;

namespace SylaLia
{
    /// <summary>
    /// Holds one static method and no fields, so separate calls share nothing except the files they
    /// read and write.
    /// </summary>
    public class Fxml394
    {
        /// <summary>
        /// ds394 supplies the data, matched to the typed tables by table and column name. fisXDP is
        /// both the output path and the base of the PDF link written at the end. fisXML is read as
        /// plain lines to link op11 rows to op1 rows, so its op1 and op11 entries must come in the
        /// same order as the rows of those tables in ds394. specA is inserted before the .PDF
        /// extension of that link. False is returned after a message when the declaration table is
        /// missing, or when any step inside the try block throws.
        /// </summary>
        public static bool MkXMLexportSoftA(DataSet ds394, string fisXDP, string fisXML, string specA)
        {
            // Only the declaration table is required up front. Any other table may be absent: its
            // typed copy then stays empty, and each section below writes no blocks, zeros or empty
            // tags for it, as that section's own code decides.
            if (!ds394.Tables.Contains("declaratie394"))
            {
                MessageBoxHelper.Afirm("Continutul fisierului XML este necorespunzator !");
                return false;
            }
            // The writer opens, and so truncates, fisXDP after the check above, so an export that
            // fails later still leaves a partly written file behind. The text is written in the
            // UTF-8 that the header declares.
            using (StreamWriter streamWriter = new StreamWriter(fisXDP, false, Encoding.UTF8))
            {
                // The catch sits inside the using block, so the writer is disposed either way. On
                // failure as on success, the text already buffered is flushed to fisXDP.
                try
                {
                    // These typed tables fix which columns are exported and their types. Input
                    // columns with other names are dropped by the copy below. Values that cannot
                    // convert to the column type throw, and the catch at the end reports them.
                    DataSet dsTipizat = new DataSet();

                    // The sections that draw on this table loop over all of its rows. A second
                    // declaration row would therefore repeat the period, identification,
                    // representative, total and intocmit tags. Only sistemTVA is read from row 0
                    // alone.
                    DataTable dTablaDec = dsTipizat.Tables.Add("declaratie394");
                    dTablaDec.Columns.Add("declaratie394_Id", typeof(int));
                    dTablaDec.Columns.Add("luna", typeof(int));
                    dTablaDec.Columns.Add("an", typeof(int));
                    dTablaDec.Columns.Add("tip_D394", typeof(string));
                    dTablaDec.Columns.Add("sistemTVA", typeof(int));
                    dTablaDec.Columns.Add("op_efectuate", typeof(int));
                    dTablaDec.Columns.Add("prsAfiliat", typeof(int));
                    dTablaDec.Columns.Add("cui", typeof(string));
                    dTablaDec.Columns.Add("caen", typeof(string));
                    dTablaDec.Columns.Add("den", typeof(string));
                    dTablaDec.Columns.Add("adresa", typeof(string));
                    dTablaDec.Columns.Add("telefon", typeof(string));
                    dTablaDec.Columns.Add("fax", typeof(string));
                    dTablaDec.Columns.Add("mail", typeof(string));
                    dTablaDec.Columns.Add("totalPlata_A", typeof(int));
                    dTablaDec.Columns.Add("cifR", typeof(string));
                    dTablaDec.Columns.Add("denR", typeof(string));
                    dTablaDec.Columns.Add("functie_reprez", typeof(string));
                    dTablaDec.Columns.Add("adresaR", typeof(string));
                    dTablaDec.Columns.Add("telefonR", typeof(string));
                    dTablaDec.Columns.Add("faxR", typeof(string));
                    dTablaDec.Columns.Add("mailR", typeof(string));
                    dTablaDec.Columns.Add("tip_intocmit", typeof(int));
                    dTablaDec.Columns.Add("den_intocmit", typeof(string));
                    dTablaDec.Columns.Add("cif_intocmit", typeof(string));
                    dTablaDec.Columns.Add("calitate_intocmit", typeof(string));
                    dTablaDec.Columns.Add("functie_intocmit", typeof(string));
                    dTablaDec.Columns.Add("optiune", typeof(int));
                    dTablaDec.Columns.Add("schimb_optiune", typeof(int));

                    // tip_partener picks which rows reach the Crepet section, where only the value
                    // 1 is kept. facturiAS is the one text column here, so when it is missing it
                    // becomes an empty string and is written as empty content instead of 0.
                    DataTable dTablaRez1 = dsTipizat.Tables.Add("rezumat1");
                    dTablaRez1.Columns.Add("tip_partener", typeof(int));
                    dTablaRez1.Columns.Add("cota", typeof(int));
                    dTablaRez1.Columns.Add("facturiL", typeof(int));
                    dTablaRez1.Columns.Add("bazaL", typeof(int));
                    dTablaRez1.Columns.Add("tvaL", typeof(int));
                    dTablaRez1.Columns.Add("facturiLS", typeof(int));
                    dTablaRez1.Columns.Add("bazaLS", typeof(int));
                    dTablaRez1.Columns.Add("facturiA", typeof(int));
                    dTablaRez1.Columns.Add("bazaA", typeof(int));
                    dTablaRez1.Columns.Add("tvaA", typeof(int));
                    dTablaRez1.Columns.Add("facturiAI", typeof(int));
                    dTablaRez1.Columns.Add("bazaAI", typeof(int));
                    dTablaRez1.Columns.Add("tvaAI", typeof(int));
                    dTablaRez1.Columns.Add("facturiAS", typeof(string));
                    dTablaRez1.Columns.Add("bazaAS", typeof(int));
                    dTablaRez1.Columns.Add("facturiV", typeof(int));
                    dTablaRez1.Columns.Add("bazaV", typeof(int));
                    dTablaRez1.Columns.Add("facturiC", typeof(int));
                    dTablaRez1.Columns.Add("bazaC", typeof(int));
                    dTablaRez1.Columns.Add("tvaC", typeof(int));
                    dTablaRez1.Columns.Add("facturiN", typeof(int));
                    dTablaRez1.Columns.Add("document_N", typeof(int));
                    dTablaRez1.Columns.Add("bazaN", typeof(int));

                    DataTable dTablaDet = dsTipizat.Tables.Add("detaliu");
                    dTablaDet.Columns.Add("bun", typeof(int));
                    dTablaDet.Columns.Add("nrLivV", typeof(int));
                    dTablaDet.Columns.Add("bazaLivV", typeof(int));
                    dTablaDet.Columns.Add("nrAchizC", typeof(int));
                    dTablaDet.Columns.Add("bazaAchizC", typeof(int));
                    dTablaDet.Columns.Add("tvaAchizC", typeof(int));
                    dTablaDet.Columns.Add("nrN", typeof(int));
                    dTablaDet.Columns.Add("valN", typeof(int));

                    DataTable dTablaRez2 = dsTipizat.Tables.Add("rezumat2");
                    dTablaRez2.Columns.Add("cota", typeof(int));
                    dTablaRez2.Columns.Add("bazaFSLcod", typeof(int));
                    dTablaRez2.Columns.Add("TVAFSLcod", typeof(int));
                    dTablaRez2.Columns.Add("bazaFSL", typeof(int));
                    dTablaRez2.Columns.Add("TVAFSL", typeof(int));
                    dTablaRez2.Columns.Add("bazaFSA", typeof(int));
                    dTablaRez2.Columns.Add("TVAFSA", typeof(int));
                    dTablaRez2.Columns.Add("bazaFSAI", typeof(int));
                    dTablaRez2.Columns.Add("TVAFSAI", typeof(int));
                    dTablaRez2.Columns.Add("bazaBFAI", typeof(int));
                    dTablaRez2.Columns.Add("TVABFAI", typeof(int));
                    dTablaRez2.Columns.Add("nrFacturiL", typeof(int));
                    dTablaRez2.Columns.Add("bazaL", typeof(int));
                    dTablaRez2.Columns.Add("tvaL", typeof(int));
                    dTablaRez2.Columns.Add("nrFacturiA", typeof(int));
                    dTablaRez2.Columns.Add("bazaA", typeof(int));
                    dTablaRez2.Columns.Add("tvaA", typeof(int));
                    dTablaRez2.Columns.Add("nrFacturiAI", typeof(int));
                    dTablaRez2.Columns.Add("bazaAI", typeof(int));
                    dTablaRez2.Columns.Add("tvaAI", typeof(int));
                    dTablaRez2.Columns.Add("baza_incasari_i1", typeof(int));
                    dTablaRez2.Columns.Add("tva_incasari_i1", typeof(int));
                    dTablaRez2.Columns.Add("baza_incasari_i2", typeof(int));
                    dTablaRez2.Columns.Add("tva_incasari_i2", typeof(int));
                    dTablaRez2.Columns.Add("bazaL_PF", typeof(int));
                    dTablaRez2.Columns.Add("tvaL_PF", typeof(int));

                    // nrI and nrF are text in this table, yet the fact_emise counts below parse
                    // them as 64-bit integers. tip decides which block a range goes to: 1 gives
                    // plaja1, while 2, 3 and 4 give plaja entries under facturi2, facturi3 and
                    // facturi4. Rows with any other tip are not written.
                    DataTable dTablaPlaja = dsTipizat.Tables.Add("serieFacturi");
                    dTablaPlaja.Columns.Add("tip", typeof(int));
                    dTablaPlaja.Columns.Add("serieI", typeof(string));
                    dTablaPlaja.Columns.Add("nrI", typeof(string));
                    dTablaPlaja.Columns.Add("nrF", typeof(string));
                    dTablaPlaja.Columns.Add("den", typeof(string));
                    dTablaPlaja.Columns.Add("cui", typeof(string));

                    // The bodyG totals read only the first row of this table. The bodyC count and
                    // the date_marja section write one set of tags per row, so the expected shape
                    // is a single informatii row.
                    DataTable dTablaInfo = dsTipizat.Tables.Add("informatii");
                    dTablaInfo.Columns.Add("nrCui1", typeof(int));
                    dTablaInfo.Columns.Add("nrCui2", typeof(int));
                    dTablaInfo.Columns.Add("nrCui3", typeof(int));
                    dTablaInfo.Columns.Add("nrCui4", typeof(int));
                    dTablaInfo.Columns.Add("nr_BF_i1", typeof(int));
                    dTablaInfo.Columns.Add("incasari_i1", typeof(int));
                    dTablaInfo.Columns.Add("incasari_i2", typeof(int));
                    dTablaInfo.Columns.Add("nrFacturi_terti", typeof(int));
                    dTablaInfo.Columns.Add("nrFacturi_benef", typeof(int));
                    dTablaInfo.Columns.Add("nrFacturi", typeof(int));
                    dTablaInfo.Columns.Add("nrFacturiL_PF", typeof(int));
                    dTablaInfo.Columns.Add("nrFacturiLS_PF", typeof(int));
                    dTablaInfo.Columns.Add("val_LS_PF", typeof(int));
                    dTablaInfo.Columns.Add("tvaDed24", typeof(int));
                    dTablaInfo.Columns.Add("tvaDed21", typeof(int));
                    dTablaInfo.Columns.Add("tvaDed11", typeof(int));
                    dTablaInfo.Columns.Add("tvaDed19", typeof(int));
                    dTablaInfo.Columns.Add("tvaDed20", typeof(int));
                    dTablaInfo.Columns.Add("tvaDed9", typeof(int));
                    dTablaInfo.Columns.Add("tvaDed5", typeof(int));
                    dTablaInfo.Columns.Add("tvaDedAI24", typeof(int));
                    dTablaInfo.Columns.Add("tvaDedAI21", typeof(int));
                    dTablaInfo.Columns.Add("tvaDedAI11", typeof(int));
                    dTablaInfo.Columns.Add("tvaDedAI19", typeof(int));
                    dTablaInfo.Columns.Add("tvaDedAI20", typeof(int));
                    dTablaInfo.Columns.Add("tvaDedAI9", typeof(int));
                    dTablaInfo.Columns.Add("tvaDedAI5", typeof(int));
                    dTablaInfo.Columns.Add("tvaCol24", typeof(int));
                    dTablaInfo.Columns.Add("tvaCol21", typeof(int));
                    dTablaInfo.Columns.Add("tvaCol11", typeof(int));
                    dTablaInfo.Columns.Add("tvaCol19", typeof(int));
                    dTablaInfo.Columns.Add("tvaCol20", typeof(int));
                    dTablaInfo.Columns.Add("tvaCol9", typeof(int));
                    dTablaInfo.Columns.Add("tvaCol5", typeof(int));
                    dTablaInfo.Columns.Add("incasari_ag", typeof(int));
                    dTablaInfo.Columns.Add("costuri_ag", typeof(int));
                    dTablaInfo.Columns.Add("marja_ag", typeof(int));
                    dTablaInfo.Columns.Add("tva_ag", typeof(int));
                    dTablaInfo.Columns.Add("pret_vanzare", typeof(int));
                    dTablaInfo.Columns.Add("pret_cumparare", typeof(int));
                    dTablaInfo.Columns.Add("marja_antic", typeof(int));
                    dTablaInfo.Columns.Add("tva_antic", typeof(int));
                    dTablaInfo.Columns.Add("solicit", typeof(int));
                    dTablaInfo.Columns.Add("achizitiiPE", typeof(int));
                    dTablaInfo.Columns.Add("achizitiiCR", typeof(int));
                    dTablaInfo.Columns.Add("achizitiiCB", typeof(int));
                    dTablaInfo.Columns.Add("achizitiiCI", typeof(int));
                    dTablaInfo.Columns.Add("achizitiiA", typeof(int));
                    dTablaInfo.Columns.Add("achizitiiB24", typeof(int));
                    dTablaInfo.Columns.Add("achizitiiB20", typeof(int));
                    dTablaInfo.Columns.Add("achizitiiB19", typeof(int));
                    dTablaInfo.Columns.Add("achizitiiB9", typeof(int));
                    dTablaInfo.Columns.Add("achizitiiB5", typeof(int));
                    dTablaInfo.Columns.Add("achizitiiS24", typeof(int));
                    dTablaInfo.Columns.Add("achizitiiS20", typeof(int));
                    dTablaInfo.Columns.Add("achizitiiS21", typeof(int));
                    dTablaInfo.Columns.Add("achizitiiS11", typeof(int));
                    dTablaInfo.Columns.Add("achizitiiS19", typeof(int));
                    dTablaInfo.Columns.Add("achizitiiS9", typeof(int));
                    dTablaInfo.Columns.Add("achizitiiS5", typeof(int));
                    dTablaInfo.Columns.Add("importB", typeof(int));
                    dTablaInfo.Columns.Add("acINecorp", typeof(int));
                    dTablaInfo.Columns.Add("livrariBI", typeof(int));
                    dTablaInfo.Columns.Add("BUN24", typeof(int));
                    dTablaInfo.Columns.Add("BUN20", typeof(int));
                    dTablaInfo.Columns.Add("BUN21", typeof(int));
                    dTablaInfo.Columns.Add("BUN11", typeof(int));
                    dTablaInfo.Columns.Add("BUN19", typeof(int));
                    dTablaInfo.Columns.Add("BUN9", typeof(int));
                    dTablaInfo.Columns.Add("BUN5", typeof(int));
                    dTablaInfo.Columns.Add("valoareScutit", typeof(int));
                    dTablaInfo.Columns.Add("BunTI", typeof(int));
                    dTablaInfo.Columns.Add("Prest24", typeof(int));
                    dTablaInfo.Columns.Add("Prest20", typeof(int));
                    dTablaInfo.Columns.Add("Prest21", typeof(int));
                    dTablaInfo.Columns.Add("Prest11", typeof(int));
                    dTablaInfo.Columns.Add("Prest19", typeof(int));
                    dTablaInfo.Columns.Add("Prest9", typeof(int));
                    dTablaInfo.Columns.Add("Prest5", typeof(int));
                    dTablaInfo.Columns.Add("PrestScutit", typeof(int));
                    dTablaInfo.Columns.Add("LIntra", typeof(int));
                    dTablaInfo.Columns.Add("PrestIntra", typeof(int));
                    dTablaInfo.Columns.Add("Export", typeof(int));
                    dTablaInfo.Columns.Add("livINecorp", typeof(int));
                    dTablaInfo.Columns.Add("efectuat", typeof(int));

                    // cota must be a rate that has a deducN column here (5, 9, 11, 19, 20, 21 or
                    // 24). The loop after the renames stores tva under the column named deduc plus
                    // cota. A cota left at 0 by the null pass, or any other rate, names a missing
                    // column and throws.
                    DataTable dTablaLista = dsTipizat.Tables.Add("lista");
                    dTablaLista.Columns.Add("operat", typeof(int));
                    dTablaLista.Columns.Add("valoare", typeof(int));
                    dTablaLista.Columns.Add("caen", typeof(int));
                    dTablaLista.Columns.Add("cota", typeof(int));
                    dTablaLista.Columns.Add("tva", typeof(int));
                    dTablaLista.Columns.Add("deduc5", typeof(int));
                    dTablaLista.Columns.Add("deduc9", typeof(int));
                    dTablaLista.Columns.Add("deduc20", typeof(int));
                    dTablaLista.Columns.Add("deduc24", typeof(int));
                    dTablaLista.Columns.Add("deduc21", typeof(int));
                    dTablaLista.Columns.Add("deduc11", typeof(int));
                    dTablaLista.Columns.Add("deduc19", typeof(int));

                    // Every row of this table is written inside facturi2 as its own detaliu_fact
                    // block, whatever its tip_factura value, once that column has been renamed to
                    // tip_fact.
                    DataTable dTFactP = dsTipizat.Tables.Add("facturi");
                    dTFactP.Columns.Add("tip_factura", typeof(int));
                    dTFactP.Columns.Add("serie", typeof(string));
                    dTFactP.Columns.Add("nr", typeof(string));
                    dTFactP.Columns.Add("baza24", typeof(int));
                    dTFactP.Columns.Add("tva24", typeof(int));
                    dTFactP.Columns.Add("baza20", typeof(int));
                    dTFactP.Columns.Add("tva20", typeof(int));
                    dTFactP.Columns.Add("baza21", typeof(int));
                    dTFactP.Columns.Add("tva21", typeof(int));
                    dTFactP.Columns.Add("baza11", typeof(int));
                    dTFactP.Columns.Add("tva11", typeof(int));
                    dTFactP.Columns.Add("baza19", typeof(int));
                    dTFactP.Columns.Add("tva19", typeof(int));
                    dTFactP.Columns.Add("baza9", typeof(int));
                    dTFactP.Columns.Add("tva9", typeof(int));
                    dTFactP.Columns.Add("baza5", typeof(int));
                    dTFactP.Columns.Add("tva5", typeof(int));

                    // op1_Id has no source in the XML and is assigned by line position below.
                    DataTable dTablaOp1 = dsTipizat.Tables.Add("op1");
                    // The null pass below sets op1_Id to 0 first. Only rows reached by the line
                    // scan get a number, so op1 rows beyond the counted lines keep 0.
                    dTablaOp1.Columns.Add("op1_Id", typeof(int));
                    dTablaOp1.Columns.Add("tip", typeof(string));
                    dTablaOp1.Columns.Add("tip_partener", typeof(int));
                    dTablaOp1.Columns.Add("cota", typeof(int));
                    dTablaOp1.Columns.Add("cuiP", typeof(string));
                    dTablaOp1.Columns.Add("denP", typeof(string));
                    dTablaOp1.Columns.Add("taraP", typeof(string));
                    dTablaOp1.Columns.Add("locP", typeof(string));
                    dTablaOp1.Columns.Add("judP", typeof(string));
                    dTablaOp1.Columns.Add("strP", typeof(string));
                    dTablaOp1.Columns.Add("nrP", typeof(string));
                    dTablaOp1.Columns.Add("blP", typeof(string));
                    dTablaOp1.Columns.Add("apP", typeof(string));
                    dTablaOp1.Columns.Add("detP", typeof(string));
                    dTablaOp1.Columns.Add("tip_document", typeof(int));
                    dTablaOp1.Columns.Add("nrFact", typeof(int));
                    dTablaOp1.Columns.Add("baza", typeof(int));
                    dTablaOp1.Columns.Add("tva", typeof(int));

                    // op1_Id is the link back to an op1 row, and it is filled from line positions
                    // just like the op1 numbers. The op1 output writes an op11 row as a sub3 block
                    // only where the two op1_Id values are equal.
                    DataTable dTablaOp11 = dsTipizat.Tables.Add("op11");
                    dTablaOp11.Columns.Add("codPR", typeof(string));
                    dTablaOp11.Columns.Add("nrFactPR", typeof(int));
                    dTablaOp11.Columns.Add("bazaPR", typeof(int));
                    dTablaOp11.Columns.Add("tvaPR", typeof(int));
                    dTablaOp11.Columns.Add("op1_Id", typeof(int));

                    // Each op2 row becomes one amef block in tip2. The first I1 row and the first
                    // I2 row also supply the i1 and i2 totals in bodyG. The rate columns here are
                    // 5, 9, 11, 19, 20 and 21, the same set as the cote array used for both.
                    DataTable dTablaOp2 = dsTipizat.Tables.Add("op2");
                    dTablaOp2.Columns.Add("tip_op2", typeof(string));
                    dTablaOp2.Columns.Add("luna", typeof(int));
                    dTablaOp2.Columns.Add("nrAMEF", typeof(int));
                    dTablaOp2.Columns.Add("nrBF", typeof(int));
                    dTablaOp2.Columns.Add("total", typeof(int));
                    dTablaOp2.Columns.Add("baza20", typeof(int));
                    dTablaOp2.Columns.Add("TVA20", typeof(int));
                    dTablaOp2.Columns.Add("baza9", typeof(int));
                    dTablaOp2.Columns.Add("TVA9", typeof(int));
                    dTablaOp2.Columns.Add("baza5", typeof(int));
                    dTablaOp2.Columns.Add("TVA5", typeof(int));
                    dTablaOp2.Columns.Add("baza21", typeof(int));
                    dTablaOp2.Columns.Add("TVA21", typeof(int));
                    dTablaOp2.Columns.Add("baza11", typeof(int));
                    dTablaOp2.Columns.Add("TVA11", typeof(int));
                    dTablaOp2.Columns.Add("baza19", typeof(int));
                    dTablaOp2.Columns.Add("TVA19", typeof(int));

                    // Copies matching rows from ds394 into each typed table, then replaces every
                    // DBNull with "" for string columns or 0 for int columns. After this, later
                    // code can format the values without null checks, apart from the deducN
                    // columns that the lista loop fills in.
                    foreach (DataTable tabela in dsTipizat.Tables)
                    {
                        string numeTabela = tabela.TableName;
                        // These are the typed names before any rename, so the copy must run first.
                        // Once nrFactPR or operat have been renamed, a source column with the old
                        // name would no longer match.
                        string[] coloaneTipizate = tabela.Columns.Cast<DataColumn>().Select((DataColumn dcol) => dcol.ColumnName).ToArray();
                        // A typed table with no counterpart in ds394 skips the copy but still goes
                        // through the null pass, which then has no rows to visit.
                        if (ds394.Tables.Contains(numeTabela))
                        {
                            foreach (DataRow randSursa in ds394.Tables[numeTabela].Rows)
                            {
                                // NewRow starts with DBNull in every column, since none of the
                                // typed columns has a default value. The pass further down turns
                                // whatever is left into empty strings or zeros.
                                DataRow randNou = tabela.NewRow();
                                foreach (DataColumn coloanaSursa in ds394.Tables[numeTabela].Columns)
                                {
                                    // Only columns present in both tables are copied. Extra input
                                    // columns are ignored, and missing ones stay DBNull until the
                                    // null pass below.
                                    if (coloaneTipizate.Contains(coloanaSursa.ColumnName))
                                    {
                                        // The typed column converts the value on assignment. For
                                        // example, a source string 150 is stored as the int 150 in
                                        // an int column.
                                        randNou[coloanaSursa.ColumnName] = randSursa[coloanaSursa.ColumnName];
                                    }
                                }
                                // Rows are added in source order, and the line scan below relies
                                // on that order because it reaches op1 and op11 rows by index.
                                tabela.Rows.Add(randNou);
                            }
                        }
                        foreach (DataRow rand in tabela.Rows)
                        {
                            foreach (DataColumn coloana in tabela.Columns)
                            {
                                if (rand[coloana.ColumnName] == DBNull.Value)
                                {
                                    if (coloana.DataType == typeof(string))
                                    {
                                        rand[coloana.ColumnName] = "";
                                    }
                                    if (coloana.DataType == typeof(int) || coloana.DataType == typeof(decimal))
                                    {
                                        rand[coloana.ColumnName] = 0;
                                    }
                                }
                            }
                        }
                    }
                    // nrOp1 counts the op1 lines seen so far and nrOp11 counts the op11 lines.
                    // Each op11 line takes the current nrOp1, so it is tied to the nearest op1
                    // line above it. For lines in the order op1, op11, op11, op1, op11, the op11
                    // rows get ids 1, 1 and 2. An op11 line before any op1 line gets 0.
                    int nrOp1 = 0;
                    int nrOp11 = 0;
                    foreach (string linie in File.ReadLines(fisXML))
                    {
                        // An <op11 tag also contains <op1, so this test admits both kinds and the
                        // two checks inside tell them apart. A line counts as an op1 entry only
                        // when the text denP sits on the same line as the tag. An element whose
                        // attributes wrap onto later lines is therefore not counted, and every
                        // later number shifts.
                        if (linie.Contains("<op1"))
                        {
                            if (linie.Contains("denP"))
                            {
                                // Counting before indexing makes the ids start at 1 while the row
                                // index starts at 0, so the third op1 line sets row 2 to id 3.
                                nrOp1++;
                                // Rows[nrOp1 - 1] throws if the file holds more op1 lines than the
                                // table has rows.
                                dTablaOp1.Rows[nrOp1 - 1]["op1_Id"] = nrOp1;
                            }
                            if (linie.Contains("<op11"))
                            {
                                nrOp11++;
                                // The same bound applies here: more op11 lines than op11 rows
                                // makes this index throw, and fewer leaves the remaining op11 rows
                                // at 0.
                                dTablaOp11.Rows[nrOp11 - 1]["op1_Id"] = nrOp1;
                            }
                        }
                    }
                    // Renames columns to the tag names the form expects. This must happen after
                    // the copy above, which matches on the input names, and before the writes
                    // below, which use the new names.
                    dTablaOp11.Columns["nrFactPR"].ColumnName =
                        "nrFacturi";
                    dTablaOp11.Columns["bazaPR"].ColumnName =
                        "baza";
                    dTablaOp11.Columns["tvaPR"].ColumnName =
                        "tva";
                    // The lista renames give the tag names tip_operatiune, activitate and livrari.
                    // They leave cota, tva and the deducN columns as they were, which the loop
                    // just below depends on.
                    dTablaLista.Columns["operat"].ColumnName =
                        "tip_operatiune";
                    dTablaLista.Columns["caen"].ColumnName =
                        "activitate";
                    dTablaLista.Columns["valoare"].ColumnName =
                        "livrari";

                    // Example: a row with cota 9 and tva 450 gets deduc9 = 450, while its other
                    // deducN columns keep the 0 from the null pass.
                    foreach (DataRow rand in dTablaLista.Rows)
                    {
                        string cota = rand["cota"].ToString().Trim();
                        rand["deduc" + cota] = rand["tva"];
                    }
                    // Uses the incasari1/costuri1/... names that the date_marja section selects
                    // below.
                    dTablaInfo.Columns["incasari_ag"].ColumnName = "incasari1";
                    dTablaInfo.Columns["costuri_ag"].ColumnName = "costuri1";
                    dTablaInfo.Columns["marja_ag"].ColumnName = "marja1";
                    dTablaInfo.Columns["tva_ag"].ColumnName = "tva1";
                    dTablaInfo.Columns["pret_vanzare"].ColumnName = "incasari2";
                    dTablaInfo.Columns["pret_cumparare"].ColumnName ="costuri2";
                    dTablaInfo.Columns["marja_antic"].ColumnName = "marja2";
                    dTablaInfo.Columns["tva_antic"].ColumnName = "tva2";

                    // The detaliu_fact loop reads this column as tip_fact, so the rename has to
                    // stay before that loop or the read throws.
                    dTFactP.Columns["tip_factura"].ColumnName = "tip_fact";
                    dsTipizat.AcceptChanges();
                    // The document is built by hand with WriteLine, one element per line, so the
                    // nesting depends only on the order of the writes that follow. Every opening
                    // write needs its matching closing write on the same path through the code.
                    streamWriter.WriteLine("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
                    streamWriter.WriteLine("<?xfa generator=\"AdobeDesigner_V7.0\" APIVersion=\"2.2.4333.0\"?>");
                    streamWriter.WriteLine("<xdp:xdp xmlns:xdp=\"http://ns.adobe.com/xdp/\">");
                    streamWriter.WriteLine("<xfa:datasets xmlns:xfa=\"http://www.xfa.org/schema/xfa-data/1.0/\">");
                    streamWriter.WriteLine("<xfa:data>");
                    streamWriter.WriteLine("<form1>");
                    streamWriter.WriteLine("<universalCode>D394_A5.0.0</universalCode>");
                    streamWriter.WriteLine("<body1>");
                    streamWriter.WriteLine("<HEADER xmlns:xfa=\"http://www.xfa.org/schema/xfa-data/1.0/\" xfa:dataNode=\"dataGroup\"/>");
                    streamWriter.WriteLine("<sub_per>");
                    // ToTable with a column list copies just those columns, in that order, into a
                    // new table. Renaming them for the tags therefore leaves dTablaDec and its
                    // later reads unchanged.
                    DataTable tabPerioada = new DataView(dTablaDec).ToTable("Selected", false, new string[]
                    {
                        "luna",
                        "an",
                        "tip_D394",
                        "sistemTVA",
                        "op_efectuate",
                        "prsAfiliat"
                    });
                    tabPerioada.Columns["luna"].ColumnName =
                        "luna_r";
                    tabPerioada.Columns["an"].ColumnName =
                        "an_r";
                    tabPerioada.Columns["tip_D394"].ColumnName =
                        "TIP_D394";
                    tabPerioada.Columns["sistemTVA"].ColumnName =
                        "sistem";
                    tabPerioada.Columns["op_efectuate"].ColumnName =
                        "operatiuni";
                    // Each column of each row is written as <name>value</name>. With one
                    // declaration row holding luna 3, this starts with <luna_r>3</luna_r> and
                    // continues with an_r, TIP_D394, sistem, operatiuni and prsAfiliat in that
                    // order.
                    foreach (DataRow rand in tabPerioada.Rows)
                    {
                        foreach (DataColumn coloana in tabPerioada.Columns)
                        {
                            streamWriter.WriteLine(string.Format("<{0}>{1}</{2}>", coloana.ColumnName, rand[coloana.ColumnName], coloana.ColumnName));
                        }
                    }
                    streamWriter.WriteLine("</sub_per>");
                    streamWriter.WriteLine("<sub_dateDeIdentificare>");
                    DataTable tabIdentificare = new DataView(dTablaDec).ToTable("Selected", false, new string[]
                    {
                        "cui",
                        "den",
                        "adresa",
                        "telefon",
                        "fax",
                        "mail",
                        "caen"
                    });
                    // The identification block uses cif as its tag while the source column stays
                    // cui. The other six columns keep their names.
                    tabIdentificare.Columns["cui"].ColumnName = "cif";
                    foreach (DataRow rand in tabIdentificare.Rows)
                    {
                        foreach (DataColumn coloana in tabIdentificare.Columns)
                        {
                            // Text values are escaped for XML, here and in the representative,
                            // intocmit and op1 blocks.
                            streamWriter.WriteLine(string.Format("<{0}>{1}</{2}>", coloana.ColumnName, SecurityElement.Escape(rand[coloana.ColumnName].ToString()), coloana.ColumnName));
                        }
                    }
                    streamWriter.WriteLine("</sub_dateDeIdentificare>");
                    streamWriter.WriteLine("</body1>");
                    streamWriter.WriteLine("<body11>");
                    streamWriter.WriteLine("<sub_dateDeIdentificare>");
                    // The representative's columns keep their source names as tags, in the order
                    // listed.
                    DataTable tabReprezentant = new DataView(dTablaDec).ToTable("Selected", false, new string[]
                    {
                        "cifR",
                        "denR",
                        "adresaR",
                        "telefonR",
                        "faxR",
                        "mailR"
                    });
                    foreach (DataRow rand in tabReprezentant.Rows)
                    {
                        foreach (DataColumn coloana in tabReprezentant.Columns)
                        {
                            streamWriter.WriteLine(string.Format("<{0}>{1}</{2}>", coloana.ColumnName, SecurityElement.Escape(rand[coloana.ColumnName].ToString()), coloana.ColumnName));
                        }
                    }
                    streamWriter.WriteLine("</sub_dateDeIdentificare>");
                    streamWriter.WriteLine("</body11>");
                    streamWriter.WriteLine("<body10>");
                    // body10 holds only totalPlata_A, written once per declaration row.
                    DataTable tabTotalPlata = new DataView(dTablaDec).ToTable("Selected", false, new string[]
                    {
                        "totalPlata_A"
                    });
                    foreach (DataRow rand in tabTotalPlata.Rows)
                    {
                        foreach (DataColumn coloana in tabTotalPlata.Columns)
                        {
                            streamWriter.WriteLine(string.Format("<{0}>{1}</{2}>", coloana.ColumnName, rand[coloana.ColumnName], coloana.ColumnName));
                        }
                    }
                    streamWriter.WriteLine("</body10>");
                    streamWriter.WriteLine("<bodyC>");
                    // bodyC opens with nrCUI, taken from nrCui1 of every informatii row. With no
                    // informatii rows the tag is left out altogether.
                    DataTable tabNrCui = new DataView(dTablaInfo).ToTable("Selected", false, new string[]
                    {
                        "nrCui1"
                    });
                    tabNrCui.Columns["nrCui1"].ColumnName = "nrCUI";
                    foreach (DataRow rand in tabNrCui.Rows)
                    {
                        foreach (DataColumn coloana in tabNrCui.Columns)
                        {
                            streamWriter.WriteLine(string.Format("<{0}>{1}</{2}>", coloana.ColumnName, rand[coloana.ColumnName], coloana.ColumnName));
                        }
                    }
                    streamWriter.WriteLine("<HeaderRow xmlns:xfa=\"http://www.xfa.org/schema/xfa-data/1.0/\" xfa:dataNode=\"dataGroup\"/>");
                    // The filter keeps only rows with tip_partener 1, and ToTable copies them with
                    // all their columns. Each kept row becomes a cota element followed by one
                    // tabel block.
                    DataView vedere = new DataView(dTablaRez1);
                    vedere.RowFilter = "tip_partener=1";
                    DataTable tabRez1 = vedere.ToTable();
                    streamWriter.WriteLine("<Crepet>");
                    foreach (DataRow rand in tabRez1.Rows)
                    {
                        streamWriter.WriteLine(string.Format("<cota>{0}</cota>", rand["cota"]));
                        streamWriter.WriteLine("<tabel>");
                        // taguriTabel maps a position in each group array to the tag that is
                        // written: the first group column becomes facturi, the second baza and the
                        // third tva. The two-column groups LS, AS and V therefore write only
                        // facturi and baza.
                        string[] taguriTabel = new string[]
                        {
                            "facturi",
                            "baza",
                            "tva"
                        };
                        string[] coloaneL = new string[]
                        {
                            "facturiL",
                            "bazaL",
                            "tvaL"
                        };
                        streamWriter.WriteLine("<L>");
                        // The loop walks the table's columns, not the group array, so tags come
                        // out in rezumat1's column order, which matches the group order. For cota
                        // 19 with facturiL 3, bazaL 1000 and tvaL 190, this writes
                        // <L><facturi>3</facturi><baza>1000</baza><tva>190</tva></L>.
                        foreach (DataColumn coloana in tabRez1.Columns)
                        {
                            string numeColoana = coloana.ColumnName;
                            if (coloaneL.Contains(numeColoana))
                            {
                                int pozitie = Array.IndexOf(coloaneL, numeColoana);
                                streamWriter.WriteLine(
                                    string.Format("<{0}>{1}</{2}>", taguriTabel[pozitie], rand[numeColoana],
                                        taguriTabel[pozitie]));
                            }
                        }
                        streamWriter.WriteLine("</L>");
                        string[] coloaneLS = new string[]
                        {
                            "facturiLS",
                            "bazaLS"
                        };
                        streamWriter.WriteLine("<LS>");
                        foreach (DataColumn coloana in tabRez1.Columns)
                        {
                            string numeColoana = coloana.ColumnName;
                            if (coloaneLS.Contains(numeColoana))
                            {
                                int pozitie = Array.IndexOf(coloaneLS, numeColoana);
                                streamWriter.WriteLine(
                                    string.Format("<{0}>{1}</{2}>", taguriTabel[pozitie],
                                        rand[numeColoana], taguriTabel[pozitie]));
                            }
                        }
                        streamWriter.WriteLine("</LS>");
                        string[] coloaneA = new string[]
                        {
                            "facturiA",
                            "bazaA",
                            "tvaA"
                        };
                        streamWriter.WriteLine("<A>");
                        foreach (DataColumn coloana in tabRez1.Columns)
                        {
                            string numeColoana = coloana.ColumnName;
                            if (coloaneA.Contains(numeColoana))
                            {
                                int pozitie = Array.IndexOf(coloaneA, numeColoana);
                                streamWriter.WriteLine(
                                    string.Format("<{0}>{1}</{2}>", taguriTabel[pozitie], rand[numeColoana],
                                        taguriTabel[pozitie]));
                            }
                        }
                        streamWriter.WriteLine("</A>");
                        string[] coloaneAI = new string[]
                        {
                            "facturiAI",
                            "bazaAI",
                            "tvaAI"
                        };
                        streamWriter.WriteLine("<AI>");
                        foreach (DataColumn coloana in tabRez1.Columns)
                        {
                            string numeColoana = coloana.ColumnName;
                            if (coloaneAI.Contains(numeColoana))
                            {
                                int pozitie = Array.IndexOf(coloaneAI, numeColoana);
                                streamWriter.WriteLine(
                                    string.Format("<{0}>{1}</{2}>", taguriTabel[pozitie], rand[numeColoana],
                                        taguriTabel[pozitie]));
                            }
                        }
                        streamWriter.WriteLine("</AI>");
                        string[] coloaneAS = new string[]
                        {
                            "facturiAS",
                            "bazaAS"
                        };
                        // Because facturiAS is text, a missing value appears here as empty
                        // content, <facturi></facturi>, while a missing bazaAS shows 0.
                        streamWriter.WriteLine("<AS>");
                        foreach (DataColumn coloana in tabRez1.Columns)
                        {
                            string numeColoana = coloana.ColumnName;
                            if (coloaneAS.Contains(numeColoana))
                            {
                                int pozitie = Array.IndexOf(coloaneAS, numeColoana);
                                streamWriter.WriteLine(
                                    string.Format("<{0}>{1}</{2}>", taguriTabel[pozitie], rand[numeColoana],
                                        taguriTabel[pozitie]));
                            }
                        }
                        streamWriter.WriteLine("</AS>");
                        string[] coloaneV = new string[]
                        {
                            "facturiV",
                            "bazaV"
                        };
                        streamWriter.WriteLine("<V>");
                        foreach (DataColumn coloana in tabRez1.Columns)
                        {
                            string numeColoana = coloana.ColumnName;
                            if (coloaneV.Contains(numeColoana))
                            {
                                int pozitie = Array.IndexOf(coloaneV, numeColoana);
                                streamWriter.WriteLine(
                                    string.Format("<{0}>{1}</{2}>", taguriTabel[pozitie], rand[numeColoana],
                                        taguriTabel[pozitie]));
                            }
                        }
                        streamWriter.WriteLine("</V>");
                        string[] coloaneC = new string[]
                        {
                            "facturiC",
                            "bazaC",
                            "tvaC"
                        };
                        streamWriter.WriteLine("<C>");
                        foreach (DataColumn coloana in tabRez1.Columns)
                        {
                            string numeColoana = coloana.ColumnName;
                            if (coloaneC.Contains(numeColoana))
                            {
                                int pozitie = Array.IndexOf(coloaneC, numeColoana);
                                streamWriter.WriteLine(
                                    string.Format("<{0}>{1}</{2}>", taguriTabel[pozitie], rand[numeColoana],
                                        taguriTabel[pozitie]));
                            }
                        }
                        streamWriter.WriteLine("</C>");
                        streamWriter.WriteLine("</tabel>");
                    }
                    // With no rows of tip_partener 1, the Crepet element is written with nothing
                    // inside.
                    streamWriter.WriteLine("</Crepet>");
                    streamWriter.WriteLine("</bodyC>");
                    // bodyD, bodyE and bodyF are written empty whatever the input holds.
                    streamWriter.WriteLine("<bodyD>");
                    streamWriter.WriteLine("</bodyD>");
                    streamWriter.WriteLine("<bodyE>");
                    streamWriter.WriteLine("</bodyE>");
                    streamWriter.WriteLine("<bodyF>");
                    streamWriter.WriteLine("</bodyF>");
                    streamWriter.WriteLine("<bodyG>");
                    // The three bodyG totals come from informatii and are renamed to totalbonuri,
                    // incasari1 and incasari2 in this copy only. The date_marja section writes its
                    // own incasari1 and incasari2, which come from different source columns.
                    DataTable tabBonuri = new DataView(dTablaInfo).ToTable("Selected", false, new string[]
                    {
                        "nr_BF_i1",
                        "incasari_i1",
                        "incasari_i2"
                    });
                    tabBonuri.Columns["nr_BF_i1"].ColumnName =
                        "totalbonuri";
                    tabBonuri.Columns["incasari_i1"].ColumnName =
                        "incasari1";
                    tabBonuri.Columns["incasari_i2"].ColumnName =
                        "incasari2";
                    // Only the first informatii row is read. With no rows every tag is written
                    // with empty content, because value stays null and concatenating null adds
                    // nothing.
                    bool areRanduri = tabBonuri.Rows.Count > 0;
                    foreach (DataColumn coloana in tabBonuri.Columns)
                    {
                        string value = null;
                        if (areRanduri && tabBonuri.Rows[0][coloana] != DBNull.Value)
                        {
                            value = tabBonuri.Rows[0][coloana].ToString();
                        }
                        streamWriter.WriteLine("<" + coloana.ColumnName + ">" + value + "</" + coloana.ColumnName + ">");
                    }
                    // incas holds a header row, then six i1 blocks and six i2 blocks carrying the
                    // totals of the first I1 and first I2 rows.
                    streamWriter.WriteLine("<incas>");
                    streamWriter.WriteLine("<HeaderRow xmlns:xfa=\"http://www.xfa.org/schema/xfa-data/1.0/\" xfa:dataNode=\"dataGroup\"/>");
                    vedere = new DataView(dTablaOp2);
                    // The op2 rows are sorted by type so that the I1 rows come before the I2 rows
                    // in the amef list of tip2.
                    vedere.Sort = "tip_op2 ASC";
                    // An empty column list makes ToTable copy every op2 column, in the sorted row
                    // order. The same copy is reused for the tip2 amef blocks, so the renames
                    // below also set the tag names there.
                    DataTable table = vedere.ToTable(false, new string[0]);
                    table.Columns["tip_op2"].ColumnName =
                        "tip";
                    table.Columns["nrBF"].ColumnName =
                        "nrbonuri";
                    table.Columns["total"].ColumnName =
                        "incasari";
                    table.Columns["TVA20"].ColumnName =
                        "tva20";
                    table.Columns["TVA9"].ColumnName =
                        "tva9";
                    table.Columns["TVA5"].ColumnName =
                        "tva5";
                    table.Columns["TVA19"].ColumnName =
                        "tva19";
                    table.Columns["TVA21"].ColumnName =
                        "tva21";
                    table.Columns["TVA11"].ColumnName =
                        "tva11";
                    // Select runs on the renamed tip column. Only the first I1 row and the first
                    // I2 row feed the totals that follow. Further rows of either type stay out of
                    // these totals but still get their own amef block. A type with no row gives
                    // null, and its totals are written as 0.
                    DataRow randI1 = table.Select("tip='I1'").FirstOrDefault();
                    DataRow randI2 = table.Select("tip='I2'").FirstOrDefault();
                    string[] taguri = new string[]
                    {
                        "baza",
                        "tva"
                    };
                    // cote sets which rates appear and in what order, both here and in every amef
                    // block. Each rate needs bazaN and tvaN columns in the op2 copy, because the
                    // i1 and i2 reads throw without them.
                    int[] cote = new int[]
                    {
                        5,
                        9,
                        11,
                        19,
                        20,
                        21
                    };
                    foreach (int cota in cote)
                    {
                        string[] coloane = new string[]
                        {
                            $"baza{cota}", $"tva{cota}",
                        };
                        // The tag joins i1 and the rate, so rate 9 gives <i19> and rate 19 gives
                        // <i119>. With randI1 holding baza9 500 and tva9 45, rate 9 writes
                        // <i19><baza>500</baza><tva>45</tva></i19>.
                        streamWriter.WriteLine(string.Format("<i1{0}>", cota));
                        foreach(string coloana in coloane)
                        {
                            int valoare = 0;
                            if (randI1 != null && randI1[coloana] != DBNull.Value)
                            {
                                valoare = Convert.ToInt32(randI1[coloana]);
                            }
                            // pozitie is 0 for the baza column and 1 for the tva column, which
                            // picks the tag baza or tva from taguri.
                            int pozitie = Array.IndexOf(coloane, coloana);
                            streamWriter.WriteLine(string.Format("<{0}>{1}</{2}>", taguri[pozitie], valoare, taguri[pozitie]));
                        }
                        streamWriter.WriteLine(string.Format("</i1{0}>", cota));
                    }

                    // Same shape for the first I2 row, producing the tags i25, i29, i211, i219,
                    // i220 and i221.
                    foreach (int cota in cote)
                    {
                        string[] coloane = new string[]
                        {
                            $"baza{cota}", $"tva{cota}",
                        };
                        streamWriter.WriteLine(string.Format("<i2{0}>", cota));
                        foreach (string coloana in coloane)
                        {
                            int valoare = 0;
                            if (randI2 != null && randI2[coloana] != DBNull.Value)
                            {
                                valoare = Convert.ToInt32(randI2[coloana]);
                            }
                            int pozitie = Array.IndexOf(coloane, coloana);
                            streamWriter.WriteLine(string.Format("<{0}>{1}</{2}>", taguri[pozitie], valoare, taguri[pozitie]));
                        }
                        streamWriter.WriteLine(string.Format("</i2{0}>", cota));
                    }

                    streamWriter.WriteLine("</incas>");
                    streamWriter.WriteLine("</bodyG>");
                    streamWriter.WriteLine("<bodyH>");
                    streamWriter.WriteLine("</bodyH>");
                    // rezI contains the I1 rate totals, followed by the i2 blocks of invoice
                    // series and self-invoices.
                    streamWriter.WriteLine("<rezI>");
                    streamWriter.WriteLine("<I1>");
                    // tabI1 only puts the I1 entries in order. Each entry's tip becomes the
                    // element name that wraps its baza and tva.
                    DataTable tabI1 = new DataTable();
                    tabI1.Columns.Add("tip", typeof(string));
                    tabI1.Columns.Add("baza", typeof(int));
                    tabI1.Columns.Add("tva", typeof(int));
                    tabI1.Columns.Add("ordine", typeof(int));
                    vedere = new DataView(dTablaRez2);
                    // cota is an int column, so the sort is numeric and 21 comes before 9. ToTable
                    // keeps that order.
                    vedere.Sort = "cota desc";
                   DataTable tabRez2 = vedere.ToTable(false, new string[]
                    {
                        "cota",
                        "bazaFSLcod",
                        "TVAFSLcod",
                        "bazaFSL",
                        "TVAFSL",
                        "bazaFSA",
                        "TVAFSA",
                        "bazaFSAI",
                        "TVAFSAI",
                        "bazaBFAI",
                        "TVABFAI"
                    });
                    // Five passes each walk every rezumat2 row, so entries are grouped by kind
                    // before rate. With rates 19 and 9 the order is L19, L9, LI19, LI9, A19, A9,
                    // AI19, AI9, AB19, AB9. A rezumat2 row whose cota was missing holds 0 and
                    // yields names such as L0.
                    foreach (DataRow rand in tabRez2.Rows)
                    {
                        string cota = rand["cota"].ToString();
                        // Adding an empty array gives a row of DBNull values that the next lines
                        // fill. ordine is not set.
                        DataRow randNou = tabI1.Rows.Add(new object[0]);
                        randNou["tip"] = "L" + cota;
                        randNou["baza"] = rand["bazaFSLcod"];
                        randNou["tva"] = rand["TVAFSLcod"];
                    }
                    foreach (DataRow rand in tabRez2.Rows)
                    {
                        string cota = rand["cota"].ToString();
                        DataRow randNou = tabI1.Rows.Add(new object[0]);
                        randNou["tip"] = "LI" + cota;
                        randNou["baza"] = rand["bazaFSL"];
                        randNou["tva"] = rand["TVAFSL"];
                    }
                    foreach (DataRow rand in tabRez2.Rows)
                    {
                        string cota = rand["cota"].ToString();
                        DataRow randNou = tabI1.Rows.Add(new object[0]);
                        randNou["tip"] = "A" + cota;
                        randNou["baza"] = rand["bazaFSA"];
                        randNou["tva"] = rand["TVAFSA"];
                    }
                    foreach (DataRow rand in tabRez2.Rows)
                    {
                        string cota = rand["cota"].ToString();
                        DataRow randNou = tabI1.Rows.Add(new object[0]);
                        randNou["tip"] = "AI" + cota;
                        randNou["baza"] = rand["bazaFSAI"];
                        randNou["tva"] = rand["TVAFSAI"];
                    }
                    foreach (DataRow rand in tabRez2.Rows)
                    {
                        string cota = rand["cota"].ToString();
                        DataRow randNou = tabI1.Rows.Add(new object[0]);
                        randNou["tip"] = "AB" + cota;
                        randNou["baza"] = rand["bazaBFAI"];
                        randNou["tva"] = rand["TVABFAI"];
                    }
                    // Each entry is written as its own element holding baza and tva, for example
                    // <L19><baza>1000</baza><tva>190</tva></L19>.
                    foreach (DataRow rand in tabI1.Rows)
                    {
                        streamWriter.WriteLine(string.Format("<{0}>", rand["tip"]));
                        streamWriter.WriteLine(string.Format("<baza>{0}</baza>", rand["baza"]));
                        streamWriter.WriteLine(string.Format("<tva>{0}</tva>", rand["tva"]));
                        streamWriter.WriteLine(string.Format("</{0}>", rand["tip"]));
                    }
                    streamWriter.WriteLine("</I1>");
                    streamWriter.WriteLine("<i2>");
                    vedere = new DataView(dTablaPlaja);
                    DataTable tabSerii = vedere.ToTable("Selected", false, new string[]
                    {
                        "tip",
                        "serieI",
                        "nrI",
                        "nrF",
                        "den",
                        "cui"
                    });
                    // The renamed columns serie_i, nr_i and nr_f become the child tags of every
                    // plaja and plaja1 block. They are also the names the fact_emise sums read.
                    tabSerii.Columns["serieI"].ColumnName = "serie_i";
                    tabSerii.Columns["nrI"].ColumnName =
                        "nr_i";
                    tabSerii.Columns["nrF"].ColumnName =
                        "nr_f";
                    DataRow[] seriiTip1 = tabSerii.Select("tip = 1");
                    // coloaneOmiseSerii lists the columns left out of every plaja block, so each
                    // block holds just serie_i, nr_i and nr_f.
                    string[] coloaneOmiseSerii = new string[]
                    {
                        "tip",
                        "den",
                        "cui"
                    };
                    // Tip 1 ranges go into plaja1 blocks directly under i2, with no fact_emise
                    // count and no facturi wrapper, unlike tips 2 to 4.
                    foreach (DataRow rand in seriiTip1)
                    {
                        streamWriter.WriteLine("<plaja1>");
                        foreach (DataColumn coloana in tabSerii.Columns)
                        {
                            if (!coloaneOmiseSerii.Contains(coloana.ColumnName))
                            {
                                streamWriter.WriteLine(string.Format("<{0}>{1}</{2}>", coloana.ColumnName, rand[coloana.ColumnName], coloana.ColumnName));
                            }
                        }
                        streamWriter.WriteLine("</plaja1>");
                    }
                    DataRow[] seriiTip2 = tabSerii.Select("tip = 2");
                    long factEmise2 = 0L;
                    foreach (DataRow rand in seriiTip2)
                    {
                        // The number of invoices issued is the sum of the inclusive range lengths.
                        // For example, nr_i 101 and nr_f 150 count as 50. nr_i and nr_f are
                        // strings, so a value that is not numeric throws a FormatException. An
                        // empty string, which is what null becomes in the null pass, also throws.
                        factEmise2 += Convert.ToInt64(rand["nr_f"]) - Convert.ToInt64(rand["nr_i"]) + 1L;
                    }
                    streamWriter.WriteLine("<facturi2>");
                    // fact_emise is written before the plaja blocks it totals. With no tip 2
                    // ranges it is 0.
                    streamWriter.WriteLine(string.Format("<fact_emise>{0}</fact_emise>", factEmise2));
                    foreach (DataRow rand in seriiTip2)
                    {
                        streamWriter.WriteLine("<plaja>");
                        foreach (DataColumn coloana in tabSerii.Columns)
                        {
                            if (!coloaneOmiseSerii.Contains(coloana.ColumnName))
                            {
                                streamWriter.WriteLine(string.Format("<{0}>{1}</{2}>", coloana.ColumnName, rand[coloana.ColumnName], coloana.ColumnName));
                            }
                        }
                        streamWriter.WriteLine("</plaja>");
                    }
                    // Each facturi row gets a detaliu_fact block inside facturi2, after the tip 2
                    // ranges. The rate pairs come in the fixed order 24, 20, 9, 5, 19, 21, 11, not
                    // in the table's column order.
                    foreach (DataRow rand in dTFactP.Rows)
                    {
                        streamWriter.WriteLine("<detaliu_fact>");
                        streamWriter.WriteLine(string.Format("<tip_fact>{0}</tip_fact>", rand["tip_fact"]));
                        streamWriter.WriteLine(string.Format("<serie>{0}</serie>", rand["serie"]));
                        streamWriter.WriteLine(string.Format("<nr>{0}</nr>", rand["nr"]));
                        streamWriter.WriteLine("<autofacturare>");
                        streamWriter.WriteLine(string.Format("<baza24>{0}</baza24>", rand["baza24"]));
                        streamWriter.WriteLine(string.Format("<tva24>{0}</tva24>", rand["tva24"]));
                        streamWriter.WriteLine(string.Format("<baza20>{0}</baza20>", rand["baza20"]));
                        streamWriter.WriteLine(string.Format("<tva20>{0}</tva20>", rand["tva20"]));
                        streamWriter.WriteLine(string.Format("<baza9>{0}</baza9>", rand["baza9"]));
                        streamWriter.WriteLine(string.Format("<tva9>{0}</tva9>", rand["tva9"]));
                        streamWriter.WriteLine(string.Format("<baza5>{0}</baza5>", rand["baza5"]));
                        streamWriter.WriteLine(string.Format("<tva5>{0}</tva5>", rand["tva5"]));
                        streamWriter.WriteLine(string.Format("<baza19>{0}</baza19>", rand["baza19"]));
                        streamWriter.WriteLine(string.Format("<tva19>{0}</tva19>", rand["tva19"]));
                        streamWriter.WriteLine(string.Format("<baza21>{0}</baza21>", rand["baza21"]));
                        streamWriter.WriteLine(string.Format("<tva21>{0}</tva21>", rand["tva21"]));
                        streamWriter.WriteLine(string.Format("<baza11>{0}</baza11>", rand["baza11"]));
                        streamWriter.WriteLine(string.Format("<tva11>{0}</tva11>", rand["tva11"]));
                        streamWriter.WriteLine("</autofacturare>");
                        streamWriter.WriteLine("</detaliu_fact>");
                    }
                    streamWriter.WriteLine("</facturi2>");
                    DataRow[] seriiTip3 = tabSerii.Select("tip = 3");
                    long factEmise3 = 0L;
                    foreach (DataRow rand in seriiTip3)
                    {
                        // Same inclusive count as for tip 2: ranges 1 to 100 and 201 to 250 give
                        // 100 + 50 = 150.
                        factEmise3 += Convert.ToInt64(rand["nr_f"]) - Convert.ToInt64(rand["nr_i"]) + 1L;
                    }
                    streamWriter.WriteLine("<facturi3>");
                    streamWriter.WriteLine(string.Format("<fact_emise>{0}</fact_emise>", factEmise3));
                    foreach (DataRow rand in seriiTip3)
                    {
                        streamWriter.WriteLine("<plaja>");
                        foreach (DataColumn coloana in tabSerii.Columns)
                        {
                            if (!coloaneOmiseSerii.Contains(coloana.ColumnName))
                            {
                                streamWriter.WriteLine(string.Format("<{0}>{1}</{2}>", coloana.ColumnName, rand[coloana.ColumnName], coloana.ColumnName));
                            }
                        }
                        streamWriter.WriteLine("</plaja>");
                    }
                    streamWriter.WriteLine("</facturi3>");
                    DataRow[] seriiTip4 = tabSerii.Select("tip = 4");
                    long factEmise4 = 0L;
                    foreach (DataRow rand in seriiTip4)
                    {
                        // Tip 4 ranges are counted the same way. A range whose nr_f is below its
                        // nr_i has a negative length and lowers the total.
                        factEmise4 += Convert.ToInt64(rand["nr_f"]) - Convert.ToInt64(rand["nr_i"]) + 1L;
                    }
                    streamWriter.WriteLine("<facturi4>");
                    streamWriter.WriteLine(string.Format("<fact_emise>{0}</fact_emise>", factEmise4));
                    foreach (DataRow rand in seriiTip4)
                    {
                        streamWriter.WriteLine("<plaja>");
                        foreach (DataColumn coloana in tabSerii.Columns)
                        {
                            if (!coloaneOmiseSerii.Contains(coloana.ColumnName))
                            {
                                streamWriter.WriteLine(string.Format("<{0}>{1}</{2}>", coloana.ColumnName, rand[coloana.ColumnName], coloana.ColumnName));
                            }
                        }
                        streamWriter.WriteLine("</plaja>");
                    }
                    streamWriter.WriteLine("</facturi4>");
                    streamWriter.WriteLine("</i2>");
                    streamWriter.WriteLine("</rezI>");
                    // sold_neg is written empty whatever the input holds.
                    streamWriter.WriteLine("<sold_neg>");
                    streamWriter.WriteLine("</sold_neg>");
                    streamWriter.WriteLine("<date_deduc_TVAi>");
                    // adresaDbf is the working directory with a trailing backslash. AdresaXML.TXT
                    // and tva45.dbf below are relative paths too, so all three depend on the
                    // process's current directory rather than on where fisXDP or fisXML live.
                    string adresaDbf = Directory.GetCurrentDirectory() + "\\";
                    DataTable tabDeduc = new DataTable();
                    tabDeduc.Columns.Add("deduc24", typeof(int));
                    tabDeduc.Columns.Add("deduc20", typeof(int));
                    tabDeduc.Columns.Add("deduc19", typeof(int));
                    tabDeduc.Columns.Add("deduc9", typeof(int));
                    tabDeduc.Columns.Add("deduc5", typeof(int));
                    tabDeduc.Columns.Add("deduc21", typeof(int));
                    tabDeduc.Columns.Add("deduc11", typeof(int));
                    // Clone copies the seven int columns without rows, so the four tables share
                    // one layout. Each then gets exactly one row, filled from the matching lines,
                    // and the sections below read that row 0.
                    DataTable tabDate51 = tabDeduc.Clone();
                    DataTable tabDate52 = tabDeduc.Clone();
                    DataTable tabDate53 = tabDeduc.Clone();
                    // tabDeduc and tabDate53 are both filled from the tvadedai lines, so date_deduc
                    // and date53 carry the same figures.
                    DataRow randDeduc = tabDeduc.Rows.Add(new object[0]);
                    // AdresaXML.TXT is read once per table. It must exist even when tva45.dbf does
                    // not, since a missing file throws here, before that check is reached.
                    // Matching lines are expected in the form name;value.
                    foreach (string linie in File.ReadLines("AdresaXML.TXT"))
                    {
                        // The test looks at the whole lowercased line, but the prefix is then
                        // removed only from the part before the semicolon.
                        if (linie.ToLower().Contains("tvadedai"))
                        {   
                            string[] parti = linie.Split(new char[] { ';' });
                            // Example: tvaDedAI19;1500 lowercases to tvadedai19 and loses the
                            // prefix to leave 19, so the text 1500 is stored as the int 1500 in
                            // deduc19. A line without a semicolon, a value that is not a number,
                            // or a rate with no deducN column throws. A later line for the same
                            // rate overwrites an earlier one.
                            randDeduc["deduc" + parti[0].ToLower().Replace("tvadedai", "")] = parti[1];
                        }
                    }
                    DataRow randDate51 = tabDate51.Rows.Add(new object[0]);
                    foreach (string linie in File.ReadLines("AdresaXML.TXT"))
                    {
                        if (linie.ToLower().Contains("tvacol"))
                        {
                            string[] parti = linie.Split(new char[] { ';' });
                            // tvacol lines fill date51 under the same deducN names, so tvaCol9;720
                            // sets deduc9 to 720 there.
                            randDate51["deduc" + parti[0].ToLower().Replace("tvacol", "")] = parti[1];
                        }
                    }
                    DataRow randDate52 = tabDate52.Rows.Add(new object[0]);
                    foreach (string linie in File.ReadLines("AdresaXML.TXT"))
                    {
                        // Lines that contain tvaded but not ai anywhere fill date52. This keeps
                        // the tvadedai lines out, and equally any tvaded line whose other text
                        // contains ai. For example, tvaDed20;300 sets deduc20 to 300.
                        if (linie.ToLower().Contains("tvaded") && !linie.ToLower().Contains("ai"))
                        {
                            string[] parti = linie.Split(new char[] { ';' });
                            randDate52["deduc" + parti[0].ToLower().Replace("tvaded", "")] = parti[1];
                        }
                    }
                    DataRow randDate53 = tabDate53.Rows.Add(new object[0]);
                    foreach (string linie in File.ReadLines("AdresaXML.TXT"))
                    {
                        if (linie.ToLower().Contains("tvadedai"))
                        {
                            string[] parti = linie.Split(new char[] { ';' });
                            randDate53["deduc" + parti[0].ToLower().Replace("tvadedai", "")] = parti[1];
                        }
                    }
                    // The deduction blocks are written only when tva45.dbf exists in the working
                    // directory. Otherwise date_deduc_TVAi holds just date_marja and lista.
                    if (File.Exists("tva45.dbf"))
                    {
                        ImportDBF.Import(adresaDbf, "Select * from tva45");
                        // sistemTVA is read from the first declaration row, and an empty
                        // declaration table makes Rows[0] throw. A value of 0 writes date_deduc, 1
                        // writes date51, date52 and date53, and any other value writes none of
                        // them.
                        int sistemTVA = Convert.ToInt32(dTablaDec.Rows[0]["sistemTVA"]);
                        if (sistemTVA == 0)
                        {
                            streamWriter.WriteLine("<date_deduc>");
                            foreach (DataColumn coloana in tabDeduc.Columns)
                            {
                                // A rate that no line set is still DBNull and formats as empty
                                // content, for example <deduc24></deduc24>.
                                streamWriter.WriteLine(string.Format("<{0}>{1}</{2}>", coloana.ColumnName, tabDeduc.Rows[0][coloana], coloana.ColumnName));
                            }
                            streamWriter.WriteLine("</date_deduc>");
                        }
                        if (sistemTVA == 1)
                        {
                            streamWriter.WriteLine("<date51>");
                            foreach (DataColumn coloana in tabDate51.Columns)
                            {
                                streamWriter.WriteLine(string.Format("<{0}>{1}</{2}>", coloana.ColumnName, tabDate51.Rows[0][coloana], coloana.ColumnName));
                            }
                            streamWriter.WriteLine("</date51>");
                            streamWriter.WriteLine("<date52>");
                            foreach (DataColumn coloana in tabDate52.Columns)
                            {
                                streamWriter.WriteLine(string.Format("<{0}>{1}</{2}>", coloana.ColumnName, tabDate52.Rows[0][coloana], coloana.ColumnName));
                            }
                            streamWriter.WriteLine("</date52>");
                            streamWriter.WriteLine("<date53>");
                            foreach (DataColumn coloana in tabDate53.Columns)
                            {
                                streamWriter.WriteLine(string.Format("<{0}>{1}</{2}>", coloana.ColumnName, tabDate53.Rows[0][coloana], coloana.ColumnName));
                            }
                            streamWriter.WriteLine("</date53>");
                        }
                    }
                    // Eight tags are written per informatii row, in the order incasari1, costuri1,
                    // marja1, tva1, incasari2, costuri2, marja2, tva2.
                    streamWriter.WriteLine("<date_marja>");
                    vedere = new DataView(dTablaInfo);
                    DataTable tabMarja = vedere.ToTable(false, new string[]
                    {
                        "incasari1",
                        "costuri1",
                        "marja1",
                        "tva1",
                        "incasari2",
                        "costuri2",
                        "marja2",
                        "tva2"
                    });
                    // Nulls are written as empty tags. This cannot happen after the null pass.
                    foreach (DataRow rand in tabMarja.Rows)
                    {
                        foreach (DataColumn coloana in tabMarja.Columns)
                        {
                            string valoare = "";
                            if (rand[coloana] != DBNull.Value)
                            {
                                valoare = rand[coloana.ColumnName].ToString();
                            }
                            streamWriter.WriteLine("<" + coloana.ColumnName + ">" + valoare + "</" + coloana.ColumnName + ">");
                        }
                    }
                    streamWriter.WriteLine("</date_marja>");
                    streamWriter.WriteLine("<lista>");
                    // Example: a lista row with operat 2, valoare 1000, caen 4711, cota 9 and tva
                    // 90 writes tip_operatiune 2, livrari 1000 and activitate 4711. It then writes
                    // deduc5 0, deduc9 90, deduc20 0, deduc24 0, deduc21 0, deduc11 0 and deduc19
                    // 0, following the table's column order.
                    string[] coloaneOmiseLista = new string[]
                    {
                        "cota",
                        "tva"
                    };
                    // cota and tva feed the deducN columns above and are not written themselves.
                    foreach (DataRow rand in dTablaLista.Rows)
                    {
                        streamWriter.WriteLine("<detaliu_lista>");
                        foreach (DataColumn coloana in dTablaLista.Columns)
                        {
                            if (coloaneOmiseLista.Contains(coloana.ColumnName))
                            {
                                continue;
                            }
                            string valoare = "";
                            if (rand[coloana] != DBNull.Value)
                            {
                                valoare = rand[coloana.ColumnName].ToString();
                            }
                            streamWriter.WriteLine("<" + coloana.ColumnName + ">" + valoare + "</" + coloana.ColumnName + ">");
                        }
                        streamWriter.WriteLine("</detaliu_lista>");
                    }
                    streamWriter.WriteLine("</lista>");
                    streamWriter.WriteLine("</date_deduc_TVAi>");
                    streamWriter.WriteLine("<intocmit>");
                    // Columns are copied in the listed order, so after the renames the tags read
                    // reprezentant, tip_reprez, tip_intocmit, den_intocmit, cui_intocmit, functie,
                    // calitate, optiune and schim_opt. denR thus appears both here and, under its
                    // own name, in body11.
                    DataTable tabIntocmit = new DataView(dTablaDec).ToTable("Selected", false, new string[]
                    {
                        "denR",
                        "functie_reprez",
                        "tip_intocmit",
                        "den_intocmit",
                        "cif_intocmit",
                        "functie_intocmit",
                        "calitate_intocmit",
                        "optiune",
                        "schimb_optiune"
                    });
                    tabIntocmit.Columns["cif_intocmit"].ColumnName =
                        "cui_intocmit";
                    tabIntocmit.Columns["functie_intocmit"].ColumnName =
                        "functie";
                    tabIntocmit.Columns["schimb_optiune"].ColumnName =
                        "schim_opt";
                    tabIntocmit.Columns["denR"].ColumnName = "reprezentant";
                    tabIntocmit.Columns["functie_reprez"].ColumnName =
                        "tip_reprez";
                    tabIntocmit.Columns["calitate_intocmit"].ColumnName =
                        "calitate";
                    foreach (DataRow rand in tabIntocmit.Rows)
                    {
                        foreach (DataColumn coloana in tabIntocmit.Columns)
                        {
                            streamWriter.WriteLine(string.Format("<{0}>{1}</{2}>", coloana.ColumnName, SecurityElement.Escape(rand[coloana.ColumnName].ToString()), coloana.ColumnName));
                        }
                    }
                    streamWriter.WriteLine("</intocmit>");
                    // body12 holds only the empty signature data group.
                    streamWriter.WriteLine("<body12>");
                    streamWriter.WriteLine("<sub_semnatura xmlns:xfa=\"http://www.xfa.org/schema/xfa-data/1.0/\" xfa:dataNode=\"dataGroup\"/>");
                    streamWriter.WriteLine("</body12>");
                    vedere = new DataView(dTablaOp1);
                    vedere.Sort = "tip_partener ASC";
                   // With distinct set to true, this keeps each tip_partener value once, in the
                   // ascending order set by the sort. The file gets one tip1 block per partner
                   // type, and with no op1 rows no tip1 block is written.
                   DataTable tabTipuri = vedere.ToTable(true, new string[]
                    {
                        "tip_partener"
                    });
                    foreach (DataRow randTip in tabTipuri.Rows)
                    {
                        streamWriter.WriteLine("<tip1>");
                        int tipPartener = Convert.ToInt32(randTip["tip_partener"]);
                        // CopyToDataTable throws on an empty selection. That cannot happen here,
                        // because each value was taken from dTablaOp1 itself.
                        DataTable tabOp1Tip = dTablaOp1.Select(string.Format("tip_partener={0}", tipPartener)).CopyToDataTable();
                        streamWriter.WriteLine(string.Format("<tip_partener>{0}</tip_partener>", randTip["tip_partener"]));
                        // seq2 numbers the entries of one partner type from 1 and starts over for
                        // the next type. It also decides where box_sortare goes.
                        int seq2 = 0;
                        foreach (DataRow randOp1 in tabOp1Tip.Rows)
                        {
                            seq2++;
                            // op1Id is the number the line scan gave this row, or 0 if the scan
                            // never reached it.
                            int op1Id = Convert.ToInt32(randOp1["op1_Id"]);
                            streamWriter.WriteLine("<sub1>");
                            streamWriter.WriteLine("<sub2>");
                            // ascunde_produs is always written as 0.
                            streamWriter.WriteLine("<ascunde_produs>0</ascunde_produs>");
                            streamWriter.WriteLine(string.Format("<seq2>{0}</seq2>", seq2));
                            string denP = SecurityElement.Escape(randOp1["denP"].ToString());
                            streamWriter.WriteLine("<denP>" + denP + "</denP>");
                            // The trimmed Tip is written here and, below, also decides whether
                            // tip_document carries a value.
                            streamWriter.WriteLine("<Tip>" + randOp1["tip"].ToString().Trim() + "</Tip>");
                            streamWriter.WriteLine(string.Format("<cota>{0}</cota>", randOp1["cota"]));
                            streamWriter.WriteLine(string.Format("<cuiP>{0}</cuiP>", randOp1["cuiP"]));
                            streamWriter.WriteLine("<adresa>");
                            streamWriter.WriteLine(string.Format("<tara>{0}</tara>", SecurityElement.Escape(randOp1["taraP"].ToString())));
                            streamWriter.WriteLine(string.Format("<localitate>{0}</localitate>", SecurityElement.Escape(randOp1["locP"].ToString())));
                            streamWriter.WriteLine(string.Format("<judet>{0}</judet>", SecurityElement.Escape(randOp1["judP"].ToString())));
                            streamWriter.WriteLine(string.Format("<strada>{0}</strada>", SecurityElement.Escape(randOp1["strP"].ToString())));
                            streamWriter.WriteLine(string.Format("<nr>{0}</nr>", SecurityElement.Escape(randOp1["nrP"].ToString())));
                            streamWriter.WriteLine(string.Format("<bloc>{0}</bloc>", SecurityElement.Escape(randOp1["blP"].ToString())));
                            streamWriter.WriteLine(string.Format("<apart>{0}</apart>", SecurityElement.Escape(randOp1["apP"].ToString())));
                            streamWriter.WriteLine(string.Format("<alte_detalii>{0}</alte_detalii>", SecurityElement.Escape(randOp1["detP"].ToString())));
                            streamWriter.WriteLine("</adresa>");
                            streamWriter.WriteLine(string.Format("<nrfact>{0}</nrfact>", randOp1["nrFact"]));
                            streamWriter.WriteLine(string.Format("<baza>{0}</baza>", randOp1["baza"]));
                            streamWriter.WriteLine(string.Format("<tva>{0}</tva>", randOp1["tva"]));
                            // Only entries whose trimmed Tip is N carry tip_document. All others
                            // get an empty element.
                            if (randOp1["tip"].ToString().Trim() == "N")
                            {
                                streamWriter.WriteLine(string.Format("<tip_document>{0}</tip_document>", randOp1["tip_document"]));
                            }
                            else
                            {
                                streamWriter.WriteLine("<tip_document/>");
                            }
                            streamWriter.WriteLine("</sub2>");
                            int seq3 = 0;
                            // The op11 rows are matched by the op1_Id set from the XML lines. seq3
                            // numbers the sub3 blocks of the entry from 1.
                            foreach (DataRow randOp11 in dTablaOp11.Rows)
                            {
                                // Each op11 row is compared with every op1 entry. Op1 rows and
                                // op11 rows that both kept 0 also match one another. The matching
                                // columns are written in table order, codPR, nrFacturi, baza, tva
                                // and op1_Id, followed by seq3.
                                if (Convert.ToInt32(randOp11["op1_Id"]) == op1Id)
                                {
                                    seq3++;
                                    streamWriter.WriteLine("<sub3>");
                                    foreach (DataColumn coloana in dTablaOp11.Columns)
                                    {
                                        streamWriter.WriteLine(string.Format("<{0}>{1}</{2}>", coloana.ColumnName, randOp11[coloana.ColumnName], coloana.ColumnName));
                                    }
                                    streamWriter.WriteLine(string.Format("<seq3>{0}</seq3>", seq3));
                                    streamWriter.WriteLine("</sub3>");
                                }
                            }
                            streamWriter.WriteLine("</sub1>");
                            streamWriter.WriteLine("<box_submit>");
                            streamWriter.WriteLine("</box_submit>");
                            // box_sortare follows only the first entry of each tip1 block, where
                            // seq2 is 1.
                            if (seq2 == 1)
                            {
                                streamWriter.WriteLine("<box_sortare xmlns:xfa=\"http://www.xfa.org/schema/xfa-data/1.0/\" xfa:dataNode=\"dataGroup\"/>");
                            }
                        }
                        streamWriter.WriteLine("</tip1>");
                    }
                    streamWriter.WriteLine("<tip2>");
                    streamWriter.WriteLine("<header>");
                    streamWriter.WriteLine("<judet/>");
                    streamWriter.WriteLine("</header>");
                    // table is the sorted op2 copy made for bodyG, so the amef blocks follow
                    // tip_op2 order and use the renamed tags. With no op2 rows, tip2 holds only
                    // its header.
                    foreach (DataRow randAmef in table.Rows)
                    {
                        streamWriter.WriteLine("<amef>");
                        string[] coloaneAmef = new string[]
                        {
                            "tip",
                            "luna",
                            "nrAMEF",
                            "nrbonuri",
                            "incasari"
                        };
                        foreach (DataColumn coloana in table.Columns)
                        {
                            if (coloaneAmef.Contains(coloana.ColumnName))
                            {
                                if (coloaneAmef.Contains("tip"))
                                {
                                    streamWriter.WriteLine("<" + coloana.ColumnName + ">" + randAmef[coloana.ColumnName].ToString().Replace("I", "") + "</" + coloana.ColumnName + ">");
                                }
                                else
                                {
                                    streamWriter.WriteLine(string.Format("<{0}>{1}</{2}>", coloana.ColumnName, randAmef[coloana.ColumnName], coloana.ColumnName));
                                }
                            }
                        }
                        // For each rate in cote, the amef gets a detaliu_amef with that rate and
                        // the row's baza and tva for it. They come in that order because bazaN
                        // precedes tvaN among the columns. baza5 100 and tva5 5 give
                        // <cota>5</cota><baza>100</baza><tva>5</tva>.
                        foreach (int cota in cote)
                        {
                            streamWriter.WriteLine("<detaliu_amef>");
                            streamWriter.WriteLine(string.Format("<cota>{0}</cota>", cota));
                            string[] coloane = new string[]
                            {
                                string.Format("baza{0}", cota),
                                string.Format("tva{0}", cota)
                            };
                            foreach (DataColumn coloana in   table.Columns)
                            {
                                if (coloane.Contains(coloana.ColumnName))
                                {
                                    int pozitie = Array.IndexOf(coloane, coloana.ColumnName);
                                    streamWriter.WriteLine(string.Format("<{0}>{1}</{2}>", taguri[pozitie], randAmef[coloana.ColumnName], taguri[pozitie]));
                                }
                            }
                            streamWriter.WriteLine("</detaliu_amef>");
                        }
                        streamWriter.WriteLine("</amef>");
                    }
                    streamWriter.WriteLine("</tip2>");
                    // The remaining elements are fixed text, mostly empty, written the same way
                    // for every input.
                    streamWriter.WriteLine("<butoane>");
                    streamWriter.WriteLine("<asteptati>Asteptati!</asteptati>");
                    streamWriter.WriteLine("</butoane>");
                    streamWriter.WriteLine("<nume_declar/>");
                    streamWriter.WriteLine("<prenume_declar/>");
                    streamWriter.WriteLine("<functie_declar/>");
                    streamWriter.WriteLine("<numeFisier/>");
                    streamWriter.WriteLine("<calculatedCui/>");
                    streamWriter.WriteLine("<calculatedAnul/>");
                    streamWriter.WriteLine("<calculatedluna/>");
                    streamWriter.WriteLine("<nr_pagina/>");
                    streamWriter.WriteLine("</form1>");
                    streamWriter.WriteLine("</xfa:data>");
                    streamWriter.WriteLine("</xfa:datasets>");
                    // String.Replace is case-sensitive here, so only an upper-case .XDP is
                    // swapped. D394.XDP with specA _A becomes D394_A.PDF, while a name ending in
                    // .xdp goes into href unchanged. The path is written into the attribute as
                    // given.
                    streamWriter.WriteLine("<pdf xmlns=\"http://ns.adobe.com/xdp/pdf/\" href=\"" + fisXDP.Replace(".XDP", specA + ".PDF") + "\"/>");
                    streamWriter.WriteLine("</xdp:xdp> ");
                    // Returning inside the using disposes the writer, which flushes the remaining
                    // text before the caller sees true.
                    return true;
                }
                catch (Exception ex)
                {
                    // The user sees the full exception text, stack trace included, while the
                    // caller only gets false.
                    MessageBox.Show(ex.ToString());
                    return false;
                }
            }
        }
    }
}
