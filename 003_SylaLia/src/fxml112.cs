/*
 * Turns a caller's DataSet of declaration tables into a hand-written XFA data file (an xdp:xdp
 * document) and returns whether the write finished. The one method first builds two typed schemas:
 * employer-level tables in dt and per-asigurat tables in ds1. It fills them by copying each ds112
 * table of the same name, column by matching column name, and only the dt tables then have DBNull
 * replaced by "" or 0. After renaming some columns and deriving values (SalBrut_B1, the VB and
 * tichete fields, the B3 sums), it writes the employer identification and sections A to G. It then
 * writes one sbfrmPage1Asig block per asigurat row, pulling that asigurat's rows from every ds1
 * table by asigurat_Id, and ends with a trailer pointing at a PDF. VALTIMP decides which optional
 * columns exist and whether facilitati blocks appear.
 */
using System;
using System.IO;
using System.Text;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
namespace SylaLia
{
    /// <summary>
    /// Holds just the one static export method and no fields, so every call builds its own tables
    /// from scratch and calls share no state.
    /// </summary>
    public class fxml112
    {
        /// <summary>
        /// ds112 is only read: its tables and columns are matched by name and copied into local
        /// tables before anything is changed. fisXMLExport is the output path and also the base of
        /// the pdf href, and specA is spliced into that href. VALTIMP is compared against 202501
        /// for optional columns and against 200601 for facilitati blocks. Returns true once the
        /// closing tag is written, and false on a missing angajator table or a caught exception. An
        /// exception while opening the file is raised outside the try and reaches the caller.
        /// </summary>
        public static bool mkXMLexportSoftA(DataSet ds112, string fisXMLExport, string specA, int VALTIMP)
        {
            // Opening with append set to false replaces any existing file at the path. The using
            // block disposes the writer on every exit, which flushes whatever was written, so a
            // run that fails part way leaves a partial XML file on disk rather than no file.
            using (StreamWriter w = new StreamWriter(fisXMLExport, false, Encoding.GetEncoding("utf-8")))
            {
                // Assigned on both the success path and the catch path, then returned once after
                // the try, so both paths leave through the same return.
                bool reusit;
                // This is the only up-front check: any other source table may be absent, and the
                // matching local table then simply stays empty. The local angajator table still
                // needs at least one row, because later steps read its Rows[0].
                if (!ds112.Tables.Contains("angajator"))
                {
                    // The writer was opened before this check, so returning here leaves the target
                    // file created and empty.
                    MessageBoxHelper.Afirm("Continutul fisierului XML este necorespunzator !"); return false;
                }
                // Everything from schema building to the last tag runs inside this try. A failed
                // type conversion during the copy, an angajator table with no rows or a bad Select
                // filter all end in the catch and give false.
                try
                {
                    //
                    DataSet dt = new DataSet();
                    //
                    DataTable declaratieUnica = dt.Tables.Add("declaratieUnica");
                    // Column order here is output order: every writing loop below walks Columns in
                    // sequence, so reordering these Add calls reorders the XML elements. Of
                    // declaratieUnica, sfmIdentif writes d_rec, tip_rec, d_rec0, luna_r and an_r,
                    // and the declar fields go to sbfrmFooter. The Id column is never written.
                    declaratieUnica.Columns.Add("declaratieUnica_Id", typeof(int));
                    declaratieUnica.Columns.Add("d_rec", typeof(int));
                    declaratieUnica.Columns.Add("tip_rec", typeof(int));
                    declaratieUnica.Columns.Add("d_rec0", typeof(int));
                    declaratieUnica.Columns.Add("luna_r", typeof(int));
                    declaratieUnica.Columns.Add("an_r", typeof(int));
                    declaratieUnica.Columns.Add("nume_declar", typeof(string));
                    declaratieUnica.Columns.Add("prenume_declar", typeof(string));
                    declaratieUnica.Columns.Add("functie_declar", typeof(string));
                    //
                    DataTable angajator = dt.Tables.Add("angajator");
                    // Each column's declared type is applied when values are copied in. A source
                    // value that cannot convert, for example the text "x" going into an int
                    // column, makes the assignment throw and the export ends in the catch. Columns
                    // named in excl are held back from sfmIdentif and written in sfmIdentif2
                    // instead.
                    angajator.Columns.Add("angajator_Id", typeof(int));
                    angajator.Columns.Add("den", typeof(string));
                    angajator.Columns.Add("adrFisc", typeof(string));
                    angajator.Columns.Add("telFis", typeof(string));
                    angajator.Columns.Add("faxFisc", typeof(string));
                    angajator.Columns.Add("mailFisc", typeof(string));
                    angajator.Columns.Add("dat", typeof(int));
                    // tRisc is written in sfmIdentif and again in sfmIdentif2, because the later
                    // excl3 adds it to excl. The same holds for caen and bifa_CAM.
                    angajator.Columns.Add("tRisc", typeof(decimal));
                    angajator.Columns.Add("caen", typeof(string));
                    angajator.Columns.Add("cif", typeof(string));
                    angajator.Columns.Add("telFisc", typeof(string));
                    angajator.Columns.Add("RO", typeof(string));
                    angajator.Columns.Add("Bifa_FdGar", typeof(string));
                    angajator.Columns.Add("caen1", typeof(string));
                    // datCAM, like the other excl names, is skipped in sfmIdentif and appears only
                    // in sfmIdentif2.
                    angajator.Columns.Add("datCAM", typeof(int));
                    angajator.Columns.Add("Bifa_UM", typeof(int));
                    angajator.Columns.Add("art90", typeof(int));
                    angajator.Columns.Add("cifS", typeof(string));
                    angajator.Columns.Add("data1", typeof(int));
                    angajator.Columns.Add("data2", typeof(int));
                    angajator.Columns.Add("d_caen", typeof(int));
                    angajator.Columns.Add("rgCom", typeof(string));
                    angajator.Columns.Add("adrSoc", typeof(string));
                    angajator.Columns.Add("telSoc", typeof(string));
                    angajator.Columns.Add("faxSoc", typeof(string));
                    angajator.Columns.Add("mailSoc", typeof(string));
                    angajator.Columns.Add("casaAng", typeof(string));
                    angajator.Columns.Add("caenC", typeof(string));
                    // cifAf1, cifAf2 and pond1 are written only in sfmIdentif2, and only when
                    // bifa_AgCon is not 0.
                    angajator.Columns.Add("cifAf1", typeof(int));
                    angajator.Columns.Add("cifAf2", typeof(int));
                    angajator.Columns.Add("pond1", typeof(decimal));
                    // The three _a columns are renamed to cifAf01, cifAf02 and pond01 right after
                    // sfmIdentif is written. In sfmIdentif2 they therefore appear under those
                    // names, and only when bifa_AgCon is neither 0 nor 2.
                    angajator.Columns.Add("cifAf1_a", typeof(int));
                    angajator.Columns.Add("cifAf2_a", typeof(int));
                    angajator.Columns.Add("pond1_a", typeof(decimal));
                    angajator.Columns.Add("bifa_CAM", typeof(int));
                    // Only the first angajator row's value is read. Whether it is 0, 1, 2 or
                    // anything else picks which optional fields sfmIdentif2 writes, and it also
                    // drives the four columns below.
                    angajator.Columns.Add("bifa_AgCon", typeof(int));
                    // bifa_constr, caenC_constr, bifa_agr and caenC_agr are overwritten during the
                    // sfmIdentif2 pass from bifa_AgCon and caenC. sfmIdentif excludes them, so
                    // whatever the source held for them never reaches the XML.
                    angajator.Columns.Add("bifa_constr", typeof(int));
                    angajator.Columns.Add("caenC_constr", typeof(string));
                    angajator.Columns.Add("bifa_agr", typeof(int));
                    angajator.Columns.Add("caenC_agr", typeof(string));
                    // Kept out of sfmIdentif by excludeTotal and written once, from Rows[0],
                    // inside sfmSectATotal.
                    angajator.Columns.Add("totalPlata_A", typeof(int));
                    angajator.Columns.Add("declaratieUnica_Id", typeof(int));
                   
                    ///
                    DataTable angajatorA = dt.Tables.Add("angajatorA");
                    // The angajatorA names are rewritten on output. A_codBugetar becomes codbuget,
                    // A_codOblig keeps its case, and every other name is lowercased, so A_datorat
                    // is written as a_datorat.
                    angajatorA.Columns.Add("A_codOblig", typeof(int));
                    angajatorA.Columns.Add("A_codBugetar", typeof(string));
                    angajatorA.Columns.Add("A_datorat", typeof(int));
                    angajatorA.Columns.Add("A_deductibil", typeof(int));
                    angajatorA.Columns.Add("A_scutit", typeof(int));
                    angajatorA.Columns.Add("A_plata", typeof(int));
                    // Every angajator* table carries angajator_Id, so rows copy across with their
                    // link, but no section writes it: each writer skips it by name.
                    angajatorA.Columns.Add("angajator_Id", typeof(int));
                    //
                    DataTable angajatorB = dt.Tables.Add("angajatorB");
                    // B_brutSalarii is written under the tag B1_brut_salarii; the other B columns
                    // keep their names.
                    angajatorB.Columns.Add("B_cnp", typeof(int));
                    angajatorB.Columns.Add("B_sanatate", typeof(int));
                    angajatorB.Columns.Add("B_pensie", typeof(int));
                    angajatorB.Columns.Add("B_sal", typeof(int));
                    angajatorB.Columns.Add("B_brutSalarii", typeof(int));
                    angajatorB.Columns.Add("angajator_Id", typeof(int));
                    //
                    DataTable angajatorC1 = dt.Tables.Add("angajatorC1");
                    // Each C1 name is written with only its prefix lowercased, so C1_T1 becomes
                    // c1_T1 and the rest of the name keeps its case. C2 and C3 follow the same
                    // rule with their own prefixes.
                    angajatorC1.Columns.Add("C1_11", typeof(int));
                    angajatorC1.Columns.Add("C1_12", typeof(int));
                    angajatorC1.Columns.Add("C1_13", typeof(int));
                    angajatorC1.Columns.Add("C1_21", typeof(int));
                    angajatorC1.Columns.Add("C1_22", typeof(int));
                    angajatorC1.Columns.Add("C1_23", typeof(int));
                    angajatorC1.Columns.Add("C1_31", typeof(int));
                    angajatorC1.Columns.Add("C1_32", typeof(int));
                    angajatorC1.Columns.Add("C1_33", typeof(int));
                    angajatorC1.Columns.Add("C1_T1", typeof(int));
                    angajatorC1.Columns.Add("C1_T2", typeof(int));
                    angajatorC1.Columns.Add("C1_T", typeof(int));
                    angajatorC1.Columns.Add("C1_T3", typeof(int));
                    angajatorC1.Columns.Add("C1_5", typeof(int));
                    angajatorC1.Columns.Add("C1_7", typeof(int));
                    angajatorC1.Columns.Add("angajator_Id", typeof(int));
                    //
                    DataTable angajatorC2 = dt.Tables.Add("angajatorC2");
                    // Only the C2_ prefix changes case on output. The numbered suffixes, gaps
                    // included, are written exactly as added here and in this order.
                    angajatorC2.Columns.Add("C2_11", typeof(int));
                    angajatorC2.Columns.Add("C2_12", typeof(int));
                    angajatorC2.Columns.Add("C2_13", typeof(int));
                    angajatorC2.Columns.Add("C2_14", typeof(int));
                    angajatorC2.Columns.Add("C2_15", typeof(int));
                    angajatorC2.Columns.Add("C2_16", typeof(int));
                    angajatorC2.Columns.Add("C2_111", typeof(int));
                    angajatorC2.Columns.Add("C2_112", typeof(int));
                    angajatorC2.Columns.Add("C2_113", typeof(int));
                    angajatorC2.Columns.Add("C2_114", typeof(int));
                    angajatorC2.Columns.Add("C2_115", typeof(int));
                    angajatorC2.Columns.Add("C2_116", typeof(int));
                    angajatorC2.Columns.Add("C2_21", typeof(int));
                    angajatorC2.Columns.Add("C2_22", typeof(int));
                    angajatorC2.Columns.Add("C2_23", typeof(int));
                    angajatorC2.Columns.Add("C2_24", typeof(int));
                    angajatorC2.Columns.Add("C2_25", typeof(int));
                    angajatorC2.Columns.Add("C2_26", typeof(int));
                    angajatorC2.Columns.Add("C2_211", typeof(int));
                    angajatorC2.Columns.Add("C2_212", typeof(int));
                    angajatorC2.Columns.Add("C2_213", typeof(int));
                    angajatorC2.Columns.Add("C2_214", typeof(int));
                    angajatorC2.Columns.Add("C2_215", typeof(int));
                    angajatorC2.Columns.Add("C2_216", typeof(int));
                    angajatorC2.Columns.Add("C2_31", typeof(int));
                    angajatorC2.Columns.Add("C2_32", typeof(int));
                    angajatorC2.Columns.Add("C2_34", typeof(int));
                    angajatorC2.Columns.Add("C2_36", typeof(int));
                    angajatorC2.Columns.Add("C2_41", typeof(int));
                    angajatorC2.Columns.Add("C2_42", typeof(int));
                    angajatorC2.Columns.Add("C2_44", typeof(int));
                    angajatorC2.Columns.Add("C2_46", typeof(int));
                    angajatorC2.Columns.Add("C2_51", typeof(int));
                    angajatorC2.Columns.Add("C2_52", typeof(int));
                    angajatorC2.Columns.Add("C2_54", typeof(int));
                    angajatorC2.Columns.Add("C2_56", typeof(int));
                    angajatorC2.Columns.Add("C2_T6", typeof(int));
                    angajatorC2.Columns.Add("C2_10", typeof(int));
                    angajatorC2.Columns.Add("C2_140", typeof(int));
                    angajatorC2.Columns.Add("C2_121", typeof(int));
                    angajatorC2.Columns.Add("C2_122", typeof(int));
                    angajatorC2.Columns.Add("C2_123", typeof(int));
                    angajatorC2.Columns.Add("C2_124", typeof(int));
                    angajatorC2.Columns.Add("C2_125", typeof(int));
                    angajatorC2.Columns.Add("C2_126", typeof(int));
                    angajatorC2.Columns.Add("C2_131", typeof(int));
                    angajatorC2.Columns.Add("C2_132", typeof(int));
                    angajatorC2.Columns.Add("C2_133", typeof(int));
                    angajatorC2.Columns.Add("C2_134", typeof(int));
                    angajatorC2.Columns.Add("C2_135", typeof(int));
                    angajatorC2.Columns.Add("C2_136", typeof(int));
                    angajatorC2.Columns.Add("C2_141", typeof(int));
                    angajatorC2.Columns.Add("C2_142", typeof(int));
                    angajatorC2.Columns.Add("C2_143", typeof(int));
                    angajatorC2.Columns.Add("C2_144", typeof(int));
                    angajatorC2.Columns.Add("C2_145", typeof(int));
                    angajatorC2.Columns.Add("C2_146", typeof(int));
                    angajatorC2.Columns.Add("angajator_Id", typeof(int));
                    //
                    DataTable angajatorC3 = dt.Tables.Add("angajatorC3");
                    // C3 is written inside sbfrmC345 together with C4 and C5, one table after
                    // another, with no wrapper element per table.
                    angajatorC3.Columns.Add("C3_11", typeof(int));
                    angajatorC3.Columns.Add("C3_12", typeof(int));
                    angajatorC3.Columns.Add("C3_13", typeof(int));
                    angajatorC3.Columns.Add("C3_14", typeof(int));
                    angajatorC3.Columns.Add("C3_21", typeof(int));
                    angajatorC3.Columns.Add("C3_22", typeof(int));
                    angajatorC3.Columns.Add("C3_23", typeof(int));
                    angajatorC3.Columns.Add("C3_24", typeof(int));
                    angajatorC3.Columns.Add("C3_31", typeof(int));
                    angajatorC3.Columns.Add("C3_32", typeof(int));
                    angajatorC3.Columns.Add("C3_33", typeof(int));
                    angajatorC3.Columns.Add("C3_34", typeof(int));
                    angajatorC3.Columns.Add("C3_41", typeof(int));
                    angajatorC3.Columns.Add("C3_42", typeof(int));
                    angajatorC3.Columns.Add("C3_43", typeof(int));
                    angajatorC3.Columns.Add("C3_44", typeof(int));
                    angajatorC3.Columns.Add("C3_total", typeof(int));
                    angajatorC3.Columns.Add("C3_suma", typeof(int));
                    angajatorC3.Columns.Add("angajator_Id", typeof(int));
                    //
                    DataTable angajatorC4 = dt.Tables.Add("angajatorC4");
                    // C4 and C5 keep their column names on output.
                    angajatorC4.Columns.Add("C4_baza", typeof(int));
                    angajatorC4.Columns.Add("C4_ct", typeof(int));
                    angajatorC4.Columns.Add("angajator_Id", typeof(int));
                    //
                    DataTable angajatorC5 = dt.Tables.Add("angajatorC5");
                    angajatorC5.Columns.Add("C5_baza", typeof(int));
                    angajatorC5.Columns.Add("C5_ct", typeof(int));
                    angajatorC5.Columns.Add("angajator_Id", typeof(int));
                    //
                    DataTable angajatorD = dt.Tables.Add("angajatorD");
                    // D and the employer E1, E2 and E3 tables write their columns under unchanged
                    // names. D goes into sbfrmSectiuneaD, and the E tables go into sbfrmSectiuneaE
                    // in E1, E2, E3 order.
                    angajatorD.Columns.Add("D2", typeof(int));
                    angajatorD.Columns.Add("D3", typeof(int));
                    angajatorD.Columns.Add("angajator_Id", typeof(int));
                    //
                    DataTable angajatorE1 = dt.Tables.Add("angajatorE1");
                    angajatorE1.Columns.Add("E1_venit", typeof(int));
                    angajatorE1.Columns.Add("E1_baza", typeof(int));
                    angajatorE1.Columns.Add("angajator_Id", typeof(int));
                    //
                    DataTable angajatorE2 = dt.Tables.Add("angajatorE2");
                    angajatorE2.Columns.Add("E2_11", typeof(int));
                    angajatorE2.Columns.Add("E2_12", typeof(int));
                    angajatorE2.Columns.Add("E2_14", typeof(int));
                    angajatorE2.Columns.Add("E2_16", typeof(int));
                    angajatorE2.Columns.Add("E2_111", typeof(int));
                    angajatorE2.Columns.Add("E2_112", typeof(int));
                    angajatorE2.Columns.Add("E2_114", typeof(int));
                    angajatorE2.Columns.Add("E2_116", typeof(int));
                    angajatorE2.Columns.Add("E2_21", typeof(int));
                    angajatorE2.Columns.Add("E2_22", typeof(int));
                    angajatorE2.Columns.Add("E2_24", typeof(int));
                    angajatorE2.Columns.Add("E2_26", typeof(int));
                    angajatorE2.Columns.Add("E2_211", typeof(int));
                    angajatorE2.Columns.Add("E2_212", typeof(int));
                    angajatorE2.Columns.Add("E2_214", typeof(int));
                    angajatorE2.Columns.Add("E2_216", typeof(int));
                    angajatorE2.Columns.Add("E2_31", typeof(int));
                    angajatorE2.Columns.Add("E2_32", typeof(int));
                    angajatorE2.Columns.Add("E2_34", typeof(int));
                    angajatorE2.Columns.Add("E2_36", typeof(int));
                    angajatorE2.Columns.Add("E2_41", typeof(int));
                    angajatorE2.Columns.Add("E2_42", typeof(int));
                    angajatorE2.Columns.Add("E2_44", typeof(int));
                    angajatorE2.Columns.Add("E2_46", typeof(int));
                    angajatorE2.Columns.Add("E2_51", typeof(int));
                    angajatorE2.Columns.Add("E2_52", typeof(int));
                    angajatorE2.Columns.Add("E2_54", typeof(int));
                    angajatorE2.Columns.Add("E2_56", typeof(int));
                    angajatorE2.Columns.Add("E2_66", typeof(int));
                    angajatorE2.Columns.Add("E2_10", typeof(int));
                    angajatorE2.Columns.Add("E2_140", typeof(int));
                    angajatorE2.Columns.Add("angajator_Id", typeof(int));
                    //
                    DataTable angajatorE3 = dt.Tables.Add("angajatorE3");
                    angajatorE3.Columns.Add("E3_11", typeof(int));
                    angajatorE3.Columns.Add("E3_12", typeof(int));
                    angajatorE3.Columns.Add("E3_13", typeof(int));
                    angajatorE3.Columns.Add("E3_14", typeof(int));
                    angajatorE3.Columns.Add("E3_21", typeof(int));
                    angajatorE3.Columns.Add("E3_22", typeof(int));
                    angajatorE3.Columns.Add("E3_23", typeof(int));
                    angajatorE3.Columns.Add("E3_24", typeof(int));
                    angajatorE3.Columns.Add("E3_31", typeof(int));
                    angajatorE3.Columns.Add("E3_32", typeof(int));
                    angajatorE3.Columns.Add("E3_33", typeof(int));
                    angajatorE3.Columns.Add("E3_34", typeof(int));
                    angajatorE3.Columns.Add("E3_41", typeof(int));
                    angajatorE3.Columns.Add("E3_42", typeof(int));
                    angajatorE3.Columns.Add("E3_43", typeof(int));
                    angajatorE3.Columns.Add("E3_44", typeof(int));
                    angajatorE3.Columns.Add("E3_total", typeof(int));
                    angajatorE3.Columns.Add("E3_suma", typeof(int));
                    angajatorE3.Columns.Add("angajator_Id", typeof(int));
                    //
                    DataTable angajatorE4 = dt.Tables.Add("angajatorE4");
                    angajatorE4.Columns.Add("E4_aj_nr", typeof(int));
                    angajatorE4.Columns.Add("E4_aj_suma", typeof(int));
                    angajatorE4.Columns.Add("angajator_Id", typeof(int));
                    //
                    DataTable angajatorF1 = dt.Tables.Add("angajatorF1");
                    // F1 rows are written in sbfrmF1 as they are; unlike F2 they are not summed.
                    angajatorF1.Columns.Add("F1_suma", typeof(int));
                    angajatorF1.Columns.Add("F1_suma_ded", typeof(int));
                    angajatorF1.Columns.Add("F1_suma_scut", typeof(int));
                    angajatorF1.Columns.Add("F1_deplata", typeof(int));
                    angajatorF1.Columns.Add("angajator_Id", typeof(int));
                    //
                    DataTable angajatorF2 = dt.Tables.Add("angajatorF2");
                    // Each F2 row gets its own sbfrmF2rep block, and its four amounts are added
                    // into the tot_F2 totals written after the rows.
                    angajatorF2.Columns.Add("F2_cif", typeof(string));
                    angajatorF2.Columns.Add("F2_id", typeof(int));
                    angajatorF2.Columns.Add("F2_suma", typeof(int));
                    angajatorF2.Columns.Add("F2_suma_ded", typeof(int));
                    angajatorF2.Columns.Add("F2_suma_scut", typeof(int));
                    angajatorF2.Columns.Add("F2_deplata", typeof(int));
                    angajatorF2.Columns.Add("angajator_Id", typeof(int));
                    //
                    DataTable angajatorG = dt.Tables.Add("angajatorG");
                    // G rows become ajDeces blocks. With no G rows, one ajDeces of empty elements
                    // is written so that the group still exists.
                    angajatorG.Columns.Add("cnp_d", typeof(string));
                    angajatorG.Columns.Add("den_d", typeof(string));
                    angajatorG.Columns.Add("nr_act_d", typeof(string));
                    angajatorG.Columns.Add("data_d", typeof(string));
                    angajatorG.Columns.Add("cnp_b", typeof(string));
                    angajatorG.Columns.Add("den_b", typeof(string));
                    angajatorG.Columns.Add("cuantum_d", typeof(int));
                    angajatorG.Columns.Add("angajator_Id", typeof(int));
                    // Second DataSet, for the per-asigurat tables. Unlike dt, nothing here
                    // replaces DBNull after the copy, so missing values stay DBNull. The writers
                    // below either print them empty, print 0, or test for DBNull before
                    // converting.
                    DataSet ds1;
                    ds1 = new DataSet();
                    // The camelCase names must match the source for the copy to fill them. Right
                    // after the copy many are renamed, cnpAsig to cnp_asig and so on, to the names
                    // written in sfmDateIdentif.
                    DataTable asigurat = ds1.Tables.Add("asigurat");
                    asigurat.Columns.Add("asigurat_Id", typeof(int));
                    asigurat.Columns.Add("cnpAsig", typeof(string));
                    asigurat.Columns.Add("idAsig", typeof(int));
                    asigurat.Columns.Add("cisAsig", typeof(int));
                    asigurat.Columns.Add("numeAsig", typeof(string));
                    asigurat.Columns.Add("prenAsig", typeof(string));
                    asigurat.Columns.Add("cnpAnt", typeof(string));
                    asigurat.Columns.Add("numeAnt", typeof(string));
                    asigurat.Columns.Add("prenAnt", typeof(string));
                    // Once renamed to Data_ang and Data_sf, these are written as short dates in
                    // the current culture.
                    asigurat.Columns.Add("dataAng", typeof(DateTime));
                    asigurat.Columns.Add("dataSf", typeof(DateTime));
                    asigurat.Columns.Add("casaSn", typeof(string));
                    asigurat.Columns.Add("asigCI", typeof(int));
                    asigurat.Columns.Add("asigSO", typeof(int));
                    asigurat.Columns.Add("asigScu", typeof(int));
                    asigurat.Columns.Add("asigExc", typeof(int));
                    asigurat.Columns.Add("motivExc", typeof(string));
                    asigurat.Columns.Add("Timp_E3", typeof(int));
                    asigurat.Columns.Add("Tcota_E4", typeof(decimal));
                    asigurat.Columns.Add("Tsuma_E4", typeof(int));
                    asigurat.Columns.Add("plata_CAS", typeof(int));
                    asigurat.Columns.Add("plata_CASS", typeof(int));
                    asigurat.Columns.Add("plata_CAM", typeof(int));
                    asigurat.Columns.Add("bifa_pilon2", typeof(int));
                    // Linked to asigurat by asigurat_Id. Only the tip values "S" and "P" are read;
                    // rows with any other tip are ignored.
                    DataTable coAsigurati = ds1.Tables.Add("coAsigurati");
                    coAsigurati.Columns.Add("tip", typeof(string));
                    coAsigurati.Columns.Add("cnp", typeof(string));
                    coAsigurati.Columns.Add("nume", typeof(string));
                    coAsigurati.Columns.Add("prenume", typeof(string));
                    coAsigurati.Columns.Add("asigurat_Id", typeof(int));
                    // dataD1 and dataD2 are interpolated straight into the det1 output, so they
                    // print with the current culture's default date-and-time text rather than as
                    // short dates.
                    DataTable det1 = ds1.Tables.Add("det1");
                    det1.Columns.Add("detasat", typeof(int));
                    det1.Columns.Add("cif_detasat", typeof(string));
                    det1.Columns.Add("dataD1", typeof(DateTime));
                    det1.Columns.Add("dataD2", typeof(DateTime));
                    det1.Columns.Add("bifa_stat", typeof(int));
                    det1.Columns.Add("stat_detasat", typeof(string));
                    det1.Columns.Add("acord_stat", typeof(int));
                    det1.Columns.Add("asigurat_Id", typeof(int));
                    // VB_A and the four tichete_A columns are overwritten from that asigurat's E3
                    // sums just before the row is written, so any copied values for them are
                    // replaced.
                    DataTable asiguratA = ds1.Tables.Add("asiguratA");
                    asiguratA.Columns.Add("A_1", typeof(int));
                    asiguratA.Columns.Add("A_sal1", typeof(int));
                    asiguratA.Columns.Add("A_sal2", typeof(int));
                    asiguratA.Columns.Add("A_2", typeof(int));
                    asiguratA.Columns.Add("A_3", typeof(string));
                    asiguratA.Columns.Add("A_4", typeof(int));
                    asiguratA.Columns.Add("A_6", typeof(int));
                    asiguratA.Columns.Add("A_7", typeof(int));
                    asiguratA.Columns.Add("A_8", typeof(int));
                    asiguratA.Columns.Add("A_9", typeof(int));
                    asiguratA.Columns.Add("A_11", typeof(int));
                    asiguratA.Columns.Add("A_12", typeof(int));
                    asiguratA.Columns.Add("A_13", typeof(int));
                    asiguratA.Columns.Add("A_14", typeof(int));
                    asiguratA.Columns.Add("A_11P", typeof(int));
                    asiguratA.Columns.Add("A_12P", typeof(int));
                    asiguratA.Columns.Add("A_13P", typeof(int));
                    asiguratA.Columns.Add("A_14P", typeof(int));
                    asiguratA.Columns.Add("A_12D", typeof(int));
                    asiguratA.Columns.Add("A_14D", typeof(int));
                    asiguratA.Columns.Add("A_13S", typeof(int));
                    asiguratA.Columns.Add("A_13C", typeof(int));
                    asiguratA.Columns.Add("A_5", typeof(int));
                    asiguratA.Columns.Add("VB_A", typeof(int));
                    asiguratA.Columns.Add("tichete_A", typeof(int));
                    asiguratA.Columns.Add("tichete1_A", typeof(int));
                    asiguratA.Columns.Add("tichete2_A", typeof(int));
                    asiguratA.Columns.Add("tichete3_A", typeof(int));
                    asiguratA.Columns.Add("asigurat_Id", typeof(int));
                    // Written only inside section A's facilitati block, and only when VALTIMP is
                    // below 200601.
                    DataTable asiguratA1 = ds1.Tables.Add("asiguratA1");
                    asiguratA1.Columns.Add("A_11i", typeof(int));
                    asiguratA1.Columns.Add("A_12i", typeof(int));
                    asiguratA1.Columns.Add("A_13i", typeof(int));
                    asiguratA1.Columns.Add("A_14i", typeof(int));
                    asiguratA1.Columns.Add("A_5i", typeof(int));
                    asiguratA1.Columns.Add("A_11f", typeof(int));
                    asiguratA1.Columns.Add("A_12f", typeof(int));
                    asiguratA1.Columns.Add("A_13f", typeof(int));
                    asiguratA1.Columns.Add("A_14f", typeof(int));
                    asiguratA1.Columns.Add("A_5f", typeof(int));
                    asiguratA1.Columns.Add("A_81", typeof(int));
                    asiguratA1.Columns.Add("A_82", typeof(int));
                    asiguratA1.Columns.Add("SalBrut_A", typeof(int));
                    asiguratA1.Columns.Add("A_11iP", typeof(int));
                    asiguratA1.Columns.Add("A_12iP", typeof(int));
                    asiguratA1.Columns.Add("A_13iP", typeof(int));
                    asiguratA1.Columns.Add("A_14iP", typeof(int));
                    asiguratA1.Columns.Add("A_11fP", typeof(int));
                    asiguratA1.Columns.Add("A_12fP", typeof(int));
                    asiguratA1.Columns.Add("A_13fP", typeof(int));
                    asiguratA1.Columns.Add("A_14fP", typeof(int));
                    asiguratA1.Columns.Add("asigurat_Id", typeof(int));
                    // VB_B and the tichete_B columns are overwritten per slot from E3 rows.
                    // SalBrut_B1 may be replaced from asiguratB41 when B1_1 is 25.
                    DataTable asiguratB1 = ds1.Tables.Add("asiguratB1");
                    asiguratB1.Columns.Add("B1_1", typeof(int));
                    asiguratB1.Columns.Add("B1_2", typeof(int));
                    asiguratB1.Columns.Add("B1_sal1", typeof(int));
                    asiguratB1.Columns.Add("B1_sal2", typeof(int));
                    asiguratB1.Columns.Add("B1_3", typeof(string));
                    asiguratB1.Columns.Add("B1_4", typeof(int));
                    asiguratB1.Columns.Add("B1_5", typeof(int));
                    asiguratB1.Columns.Add("B1_6", typeof(int));
                    asiguratB1.Columns.Add("B1_7", typeof(int));
                    asiguratB1.Columns.Add("B1_8", typeof(int));
                    asiguratB1.Columns.Add("B1_9", typeof(int));
                    asiguratB1.Columns.Add("B1_10", typeof(int));
                    asiguratB1.Columns.Add("B1_15", typeof(int));
                    asiguratB1.Columns.Add("B1_16", typeof(int));
                    asiguratB1.Columns.Add("B1_17", typeof(int));
                    asiguratB1.Columns.Add("tichete_B", typeof(int));
                    asiguratB1.Columns.Add("tichete1_B", typeof(int));
                    asiguratB1.Columns.Add("tichete2_B", typeof(int));
                    asiguratB1.Columns.Add("tichete3_B", typeof(int));
                    asiguratB1.Columns.Add("VB_B", typeof(int));
                    asiguratB1.Columns.Add("B1_18", typeof(int));
                    asiguratB1.Columns.Add("SalBrut_B1", typeof(int));
                    asiguratB1.Columns.Add("asigurat_Id", typeof(int));
                    // B2_6i, B2_7i, B2_6f and B2_7f are held out of the main B2 element list and
                    // written only in facilitati.
                    DataTable asiguratB2 = ds1.Tables.Add("asiguratB2");
                    asiguratB2.Columns.Add("B2_1", typeof(int));
                    asiguratB2.Columns.Add("B2_2", typeof(int));
                    asiguratB2.Columns.Add("B2_3", typeof(int));
                    asiguratB2.Columns.Add("B2_4", typeof(int));
                    asiguratB2.Columns.Add("B2_5", typeof(int));
                    asiguratB2.Columns.Add("B2_6", typeof(int));
                    asiguratB2.Columns.Add("B2_7", typeof(int));
                    asiguratB2.Columns.Add("B2_5P", typeof(int));
                    asiguratB2.Columns.Add("B2_6P", typeof(int));
                    asiguratB2.Columns.Add("B2_7P", typeof(int));
                    asiguratB2.Columns.Add("B2_6i", typeof(int));
                    asiguratB2.Columns.Add("B2_6f", typeof(int));
                    asiguratB2.Columns.Add("B2_7i", typeof(int));
                    asiguratB2.Columns.Add("B2_7f", typeof(int));
                    asiguratB2.Columns.Add("B2_5S", typeof(int));
                    asiguratB2.Columns.Add("B2_5C", typeof(int));
                    asiguratB2.Columns.Add("B2_6S", typeof(int));
                    asiguratB2.Columns.Add("B2_6C", typeof(int));
                    asiguratB2.Columns.Add("B2_7S", typeof(int));
                    asiguratB2.Columns.Add("B2_7C", typeof(int));
                    asiguratB2.Columns.Add("asigurat_Id", typeof(int));
                    // B3_6a and B3_CMS are set on each asigurat's first B3 row from asiguratD sums
                    // before writing.
                    DataTable asiguratB3 = ds1.Tables.Add("asiguratB3");
                    asiguratB3.Columns.Add("B3_1", typeof(int));
                    asiguratB3.Columns.Add("B3_2", typeof(int));
                    asiguratB3.Columns.Add("B3_3", typeof(int));
                    asiguratB3.Columns.Add("B3_4", typeof(int));
                    asiguratB3.Columns.Add("B3_5", typeof(int));
                    asiguratB3.Columns.Add("B3_6", typeof(int));
                    asiguratB3.Columns.Add("B3_7", typeof(int));
                    asiguratB3.Columns.Add("B3_8", typeof(int));
                    asiguratB3.Columns.Add("B3_9", typeof(int));
                    asiguratB3.Columns.Add("B3_10", typeof(int));
                    asiguratB3.Columns.Add("B3_11", typeof(int));
                    asiguratB3.Columns.Add("B3_12", typeof(int));
                    asiguratB3.Columns.Add("B3_13", typeof(int));
                    asiguratB3.Columns.Add("B3_6a", typeof(int));
                    asiguratB3.Columns.Add("B3_7S", typeof(int));
                    asiguratB3.Columns.Add("B3_7C", typeof(int));
                    asiguratB3.Columns.Add("B3_CMS", typeof(int));
                    asiguratB3.Columns.Add("asigurat_Id", typeof(int));
                    // Only an asigurat's first B4 row is written, and any missing value prints as
                    // 0 rather than as an empty element.
                    DataTable asiguratB4 = ds1.Tables.Add("asiguratB4");
                    asiguratB4.Columns.Add("B4_1", typeof(int));
                    asiguratB4.Columns.Add("B4_2", typeof(int));
                    asiguratB4.Columns.Add("B4_3", typeof(int));
                    asiguratB4.Columns.Add("B4_5", typeof(int));
                    asiguratB4.Columns.Add("B4_6", typeof(int));
                    asiguratB4.Columns.Add("B4_7", typeof(int));
                    asiguratB4.Columns.Add("B4_17", typeof(int));
                    asiguratB4.Columns.Add("B4_18", typeof(int));
                    asiguratB4.Columns.Add("B4_24", typeof(int));
                    asiguratB4.Columns.Add("B4_29", typeof(int));
                    asiguratB4.Columns.Add("B4_21", typeof(int));
                    asiguratB4.Columns.Add("B4_22", typeof(int));
                    asiguratB4.Columns.Add("B4_23", typeof(int));
                    asiguratB4.Columns.Add("B4_8", typeof(int));
                    asiguratB4.Columns.Add("B4_19", typeof(int));
                    asiguratB4.Columns.Add("B4_20", typeof(int));
                    asiguratB4.Columns.Add("B4_28", typeof(int));
                    asiguratB4.Columns.Add("B4_30", typeof(int));
                    asiguratB4.Columns.Add("B4_25", typeof(int));
                    asiguratB4.Columns.Add("B4_26", typeof(int));
                    asiguratB4.Columns.Add("B4_27", typeof(int));
                    asiguratB4.Columns.Add("B4_14", typeof(int));
                    asiguratB4.Columns.Add("B4_7P", typeof(int));
                    asiguratB4.Columns.Add("B4_8P", typeof(int));
                    asiguratB4.Columns.Add("B4_5P", typeof(int));
                    asiguratB4.Columns.Add("B4_6P", typeof(int));
                    asiguratB4.Columns.Add("B4_8D", typeof(int));
                    asiguratB4.Columns.Add("B4_6D", typeof(int));
                    asiguratB4.Columns.Add("B4_7S", typeof(int));
                    asiguratB4.Columns.Add("B4_7C", typeof(int));
                    // The ten extra columns exist only when VALTIMP is below 202501. The B4 writer
                    // walks Columns, so their elements appear in the output only then. The copy
                    // fills them only if the source has columns of the same names.
                    if (VALTIMP < 202501)
                    {
                        asiguratB4.Columns.Add("B4_5iP", typeof(int));
                        asiguratB4.Columns.Add("B4_6iP", typeof(int));
                        asiguratB4.Columns.Add("B4_7iP", typeof(int));
                        asiguratB4.Columns.Add("B4_8iP", typeof(int));
                        asiguratB4.Columns.Add("B4_5fP", typeof(int));
                        asiguratB4.Columns.Add("B4_6fP", typeof(int));
                        asiguratB4.Columns.Add("B4_7fP", typeof(int));
                        asiguratB4.Columns.Add("B4_8fP", typeof(int));
                        asiguratB4.Columns.Add("B4_aj1", typeof(int));
                        asiguratB4.Columns.Add("B4_aj2", typeof(int));
                    }
                    asiguratB4.Columns.Add("asigurat_Id", typeof(int));
                    // Supplies SalBrut_B for code-25 B1 rows. When VALTIMP is below 200601 it also
                    // supplies the facilitati values inside section B4, taken from the asigurat's
                    // first B41 row.
                    DataTable asiguratB41 = ds1.Tables.Add("asiguratB41");
                    asiguratB41.Columns.Add("B4_5i", typeof(int));
                    asiguratB41.Columns.Add("B4_6i", typeof(int));
                    asiguratB41.Columns.Add("B4_7i", typeof(int));
                    asiguratB41.Columns.Add("B4_8i", typeof(int));
                    asiguratB41.Columns.Add("B4_14i", typeof(int));
                    asiguratB41.Columns.Add("B4_5f", typeof(int));
                    asiguratB41.Columns.Add("B4_6f", typeof(int));
                    asiguratB41.Columns.Add("B4_7f", typeof(int));
                    asiguratB41.Columns.Add("B4_8f", typeof(int));
                    asiguratB41.Columns.Add("B4_14f", typeof(int));
                    asiguratB41.Columns.Add("B_81", typeof(int));
                    asiguratB41.Columns.Add("B_82", typeof(int));
                    asiguratB41.Columns.Add("SalBrut_B", typeof(int));
                    asiguratB41.Columns.Add("B4_5iP", typeof(int));
                    asiguratB41.Columns.Add("B4_6iP", typeof(int));
                    asiguratB41.Columns.Add("B4_7iP", typeof(int));
                    asiguratB41.Columns.Add("B4_8iP", typeof(int));
                    asiguratB41.Columns.Add("B4_5fP", typeof(int));
                    asiguratB41.Columns.Add("B4_6fP", typeof(int));
                    asiguratB41.Columns.Add("B4_7fP", typeof(int));
                    asiguratB41.Columns.Add("B4_8fP", typeof(int));
                    asiguratB41.Columns.Add("salbr_calc", typeof(int));
                    asiguratB41.Columns.Add("asigurat_Id", typeof(int));
                    // Each C row of an asigurat becomes one SectiuneaC block, with its columns in
                    // this order.
                    DataTable asiguratC = ds1.Tables.Add("asiguratC");
                    asiguratC.Columns.Add("C_1", typeof(int));
                    asiguratC.Columns.Add("C_2", typeof(int));
                    asiguratC.Columns.Add("C_20", typeof(int));
                    asiguratC.Columns.Add("C_3", typeof(int));
                    asiguratC.Columns.Add("C_4", typeof(int));
                    asiguratC.Columns.Add("C_5", typeof(int));
                    asiguratC.Columns.Add("C_8", typeof(int));
                    asiguratC.Columns.Add("C_9", typeof(int));
                    asiguratC.Columns.Add("C_10", typeof(int));
                    asiguratC.Columns.Add("C_11", typeof(int));
                    asiguratC.Columns.Add("C_27", typeof(int));
                    asiguratC.Columns.Add("C_28", typeof(int));
                    asiguratC.Columns.Add("C_25", typeof(int));
                    asiguratC.Columns.Add("C_21", typeof(int));
                    asiguratC.Columns.Add("C_23", typeof(int));
                    asiguratC.Columns.Add("C_26", typeof(int));
                    asiguratC.Columns.Add("C_22", typeof(int));
                    asiguratC.Columns.Add("C_24", typeof(int));
                    asiguratC.Columns.Add("C_17", typeof(int));
                    asiguratC.Columns.Add("C_18", typeof(int));
                    asiguratC.Columns.Add("C_19", typeof(int));
                    asiguratC.Columns.Add("asigurat_Id", typeof(int));
                    // Read twice per asigurat: summed for the B3 fields (D_14 in full, D_20
                    // filtered by D_9), then written row by row in sbfrmSectiuneaD. Data_CMI and
                    // D_5 to D_7 print there as short dates.
                    DataTable asiguratD = ds1.Tables.Add("asiguratD");
                    asiguratD.Columns.Add("Data_CMI", typeof(DateTime));
                    asiguratD.Columns.Add("D_1", typeof(string));
                    asiguratD.Columns.Add("D_2", typeof(string));
                    asiguratD.Columns.Add("D_3", typeof(string));
                    asiguratD.Columns.Add("D_4", typeof(string));
                    asiguratD.Columns.Add("D_5", typeof(DateTime));
                    asiguratD.Columns.Add("D_6", typeof(DateTime));
                    asiguratD.Columns.Add("D_7", typeof(DateTime));
                    asiguratD.Columns.Add("D_8", typeof(string));
                    asiguratD.Columns.Add("D_8a", typeof(string));
                    asiguratD.Columns.Add("D_9", typeof(string));
                    asiguratD.Columns.Add("D_10", typeof(int));
                    asiguratD.Columns.Add("D_11", typeof(string));
                    asiguratD.Columns.Add("D_12", typeof(string));
                    asiguratD.Columns.Add("D_13", typeof(string));
                    asiguratD.Columns.Add("D_14", typeof(int));
                    asiguratD.Columns.Add("D_15", typeof(int));
                    asiguratD.Columns.Add("D_16", typeof(int));
                    asiguratD.Columns.Add("D_17", typeof(int));
                    asiguratD.Columns.Add("D_18", typeof(int));
                    asiguratD.Columns.Add("D_19", typeof(decimal));
                    asiguratD.Columns.Add("D_20", typeof(int));
                    asiguratD.Columns.Add("D_21", typeof(int));
                    asiguratD.Columns.Add("D_23", typeof(string));
                    asiguratD.Columns.Add("asigurat_Id", typeof(int));
                    // E1 rows are written straight into sbfrmSectiuneaE with no wrapper or
                    // counter, so two rows produce two runs of the same tags.
                    DataTable asiguratE1 = ds1.Tables.Add("asiguratE1");
                    asiguratE1.Columns.Add("E1_1", typeof(int));
                    asiguratE1.Columns.Add("E1_2", typeof(int));
                    asiguratE1.Columns.Add("E1_3", typeof(int));
                    asiguratE1.Columns.Add("E1_4", typeof(int));
                    asiguratE1.Columns.Add("E1_41", typeof(int));
                    asiguratE1.Columns.Add("E1_42", typeof(int));
                    asiguratE1.Columns.Add("E1_421", typeof(int));
                    asiguratE1.Columns.Add("E1_422", typeof(int));
                    asiguratE1.Columns.Add("E1_5", typeof(int));
                    asiguratE1.Columns.Add("E1_6", typeof(int));
                    asiguratE1.Columns.Add("E1_7", typeof(int));
                    asiguratE1.Columns.Add("asigurat_Id", typeof(int));
                    DataTable asiguratE2 = ds1.Tables.Add("asiguratE2");
                    asiguratE2.Columns.Add("E2_1", typeof(int));
                    asiguratE2.Columns.Add("E2_2", typeof(int));
                    asiguratE2.Columns.Add("E2_3", typeof(int));
                    asiguratE2.Columns.Add("E2_4", typeof(int));
                    asiguratE2.Columns.Add("asigurat_Id", typeof(int));
                    // E3 feeds three places: the section A sums, the section B slot sums, and one
                    // sbfrmSectiuneaE3 block per row.
                    DataTable asiguratE3 = ds1.Tables.Add("asiguratE3");
                    asiguratE3.Columns.Add("E3_1", typeof(string));
                    asiguratE3.Columns.Add("E3_2", typeof(int));
                    asiguratE3.Columns.Add("E3_3", typeof(int));
                    asiguratE3.Columns.Add("E3_4", typeof(string));
                    asiguratE3.Columns.Add("E3_5", typeof(string));
                    asiguratE3.Columns.Add("E3_6", typeof(string));
                    asiguratE3.Columns.Add("E3_37", typeof(string));
                    // E3_38 to E3_42 sit between E3_37 and E3_80 in column order. Below 202501,
                    // five more elements therefore appear at that point in each E3 block.
                    if (VALTIMP < 202501)
                    {
                        asiguratE3.Columns.Add("E3_38", typeof(int));
                        asiguratE3.Columns.Add("E3_39", typeof(int));
                        asiguratE3.Columns.Add("E3_40", typeof(int));
                        asiguratE3.Columns.Add("E3_41", typeof(int));
                        asiguratE3.Columns.Add("E3_42", typeof(int));
                    }
                    asiguratE3.Columns.Add("E3_80", typeof(string));
                    asiguratE3.Columns.Add("E3_81", typeof(int));
                    asiguratE3.Columns.Add("E3_82", typeof(int));
                    asiguratE3.Columns.Add("E3_83", typeof(int));
                    asiguratE3.Columns.Add("E3_92", typeof(int));
                    asiguratE3.Columns.Add("E3_93", typeof(int));
                    asiguratE3.Columns.Add("E3_45", typeof(string));
                    asiguratE3.Columns.Add("E3_46", typeof(int));
                    asiguratE3.Columns.Add("E3_47", typeof(int));
                    asiguratE3.Columns.Add("E3_48", typeof(int));
                    asiguratE3.Columns.Add("E3_49", typeof(int));
                    asiguratE3.Columns.Add("E3_7", typeof(int));
                    asiguratE3.Columns.Add("E3_8", typeof(int));
                    asiguratE3.Columns.Add("E3_61", typeof(int));
                    asiguratE3.Columns.Add("E3_59", typeof(int));
                    asiguratE3.Columns.Add("E3_52", typeof(int));
                    asiguratE3.Columns.Add("E3_53", typeof(int));
                    asiguratE3.Columns.Add("E3_54", typeof(int));
                    asiguratE3.Columns.Add("E3_55", typeof(int));
                    asiguratE3.Columns.Add("E3_85", typeof(int));
                    asiguratE3.Columns.Add("E3_56", typeof(int));
                    asiguratE3.Columns.Add("E3_60", typeof(int));
                    asiguratE3.Columns.Add("E3_10", typeof(int));
                    asiguratE3.Columns.Add("E3_72", typeof(int));
                    asiguratE3.Columns.Add("E3_73", typeof(int));
                    asiguratE3.Columns.Add("E3_74", typeof(int));
                    asiguratE3.Columns.Add("E3_75", typeof(int));
                    asiguratE3.Columns.Add("E3_84", typeof(int));
                    asiguratE3.Columns.Add("E3_57", typeof(int));
                    asiguratE3.Columns.Add("E3_58", typeof(int));
                    asiguratE3.Columns.Add("E3_44", typeof(int));
                    asiguratE3.Columns.Add("E3_69", typeof(int));
                    asiguratE3.Columns.Add("E3_86", typeof(int));
                    asiguratE3.Columns.Add("E3_87", typeof(int));
                    asiguratE3.Columns.Add("E3_62", typeof(int));
                    asiguratE3.Columns.Add("E3_63", typeof(int));
                    asiguratE3.Columns.Add("E3_64", typeof(int));
                    asiguratE3.Columns.Add("E3_65", typeof(int));
                    asiguratE3.Columns.Add("E3_66", typeof(int));
                    asiguratE3.Columns.Add("E3_89", typeof(int));
                    asiguratE3.Columns.Add("E3_90", typeof(int));
                    asiguratE3.Columns.Add("E3_91", typeof(int));
                    asiguratE3.Columns.Add("E3_67", typeof(int));
                    asiguratE3.Columns.Add("E3_43", typeof(int));
                    asiguratE3.Columns.Add("E3_71", typeof(int));
                    asiguratE3.Columns.Add("E3_68", typeof(int));
                    asiguratE3.Columns.Add("E3_76", typeof(int));
                    asiguratE3.Columns.Add("E3_77", typeof(int));
                    asiguratE3.Columns.Add("E3_78", typeof(int));
                    asiguratE3.Columns.Add("E3_79", typeof(int));
                    asiguratE3.Columns.Add("E3_20", typeof(int));
                    asiguratE3.Columns.Add("E3_9", typeof(int));
                    asiguratE3.Columns.Add("E3_18", typeof(int));
                    asiguratE3.Columns.Add("E3_33", typeof(int));
                    asiguratE3.Columns.Add("E3_34", typeof(int));
                    asiguratE3.Columns.Add("E3_21", typeof(int));
                    asiguratE3.Columns.Add("E3_35", typeof(int));
                    asiguratE3.Columns.Add("E3_36", typeof(int));
                    asiguratE3.Columns.Add("E3_50", typeof(int));
                    asiguratE3.Columns.Add("E3_51", typeof(int));
                    asiguratE3.Columns.Add("E3_23", typeof(int));
                    asiguratE3.Columns.Add("E3_24", typeof(int));
                    asiguratE3.Columns.Add("E3_25", typeof(int));
                    asiguratE3.Columns.Add("E3_26", typeof(int));
                    asiguratE3.Columns.Add("E3_27", typeof(int));
                    asiguratE3.Columns.Add("E3_28", typeof(int));
                    asiguratE3.Columns.Add("E3_29", typeof(int));
                    asiguratE3.Columns.Add("E3_30", typeof(int));
                    asiguratE3.Columns.Add("E3_19", typeof(int));
                    asiguratE3.Columns.Add("E3_31", typeof(int));
                    asiguratE3.Columns.Add("E3_22", typeof(int));
                    asiguratE3.Columns.Add("E3_32", typeof(int));
                    asiguratE3.Columns.Add("E3_11", typeof(int));
                    asiguratE3.Columns.Add("E3_12", typeof(int));
                    asiguratE3.Columns.Add("E3_121", typeof(int));
                    asiguratE3.Columns.Add("E3_122", typeof(int));
                    asiguratE3.Columns.Add("E3_1221", typeof(int));
                    asiguratE3.Columns.Add("E3_1222", typeof(int));
                    asiguratE3.Columns.Add("E3_13", typeof(int));
                    asiguratE3.Columns.Add("E3_14", typeof(int));
                    asiguratE3.Columns.Add("E3_15", typeof(int));
                    asiguratE3.Columns.Add("E3_16", typeof(int));
                    asiguratE3.Columns.Add("asigurat_Id", typeof(int));
                    // E4 values pass through SecurityElement.Escape when written. data_ctr, a
                    // DateTime, prints with the default date-and-time text.
                    DataTable asiguratE4 = ds1.Tables.Add("asiguratE4");
                    asiguratE4.Columns.Add("cnp_ctr", typeof(string));
                    asiguratE4.Columns.Add("nr_ctr", typeof(string));
                    asiguratE4.Columns.Add("data_ctr", typeof(DateTime));
                    asiguratE4.Columns.Add("cota_ctr", typeof(int));
                    asiguratE4.Columns.Add("suma_ctr", typeof(int));
                    asiguratE4.Columns.Add("den", typeof(string));
                    asiguratE4.Columns.Add("cui", typeof(int));
                    asiguratE4.Columns.Add("cota", typeof(int));
                    asiguratE4.Columns.Add("suma", typeof(int));
                    asiguratE4.Columns.Add("asigurat_Id", typeof(int));

                    // Copies each dt table from the ds112 table of the same name. A dt table with
                    // no counterpart stays empty, and its section then writes no data rows (zero
                    // totals for F2, one empty ajDeces for G).
                    foreach (DataTable dtt in dt.Tables)
                    {
                        string tableName = dtt.TableName;

                        // Obține numele coloanelor direct din tabela ta (dataTable `dt`)
                        var columnNames = dtt.Columns.Cast<DataColumn>().Select(dcol => dcol.ColumnName).ToArray();

                        // Asigură-te că `ds112` conține un tabel cu acest nume
                        if (ds112.Tables.Contains(tableName))
                        {
                            // Source rows are copied one for one in source order, so duplicates
                            // stay duplicates.
                            foreach (DataRow sourceRow in ds112.Tables[tableName].Rows)
                            {
                                // NewRow starts every column at DBNull, since none has a default.
                                // A column the source lacks therefore stays DBNull until the
                                // replacement pass below.
                                DataRow newRow = dtt.NewRow();

                                // Adaugă valorile doar dacă coloana există în ambele tabele
                                foreach (DataColumn sourceColumn in ds112.Tables[tableName].Columns)
                                {
                                    // Enumerable.Contains on the name array is an exact,
                                    // case-sensitive match. A source column spelled with different
                                    // case is therefore not copied, even though the DataRow
                                    // indexer would have accepted it.
                                    if (columnNames.Contains(sourceColumn.ColumnName))
                                    {
                                        // The value is converted to the local column's type on
                                        // assignment, and a conversion failure throws and ends the
                                        // export in the catch. Source columns missing from the
                                        // local schema are dropped.
                                        newRow[sourceColumn.ColumnName] = sourceRow[sourceColumn.ColumnName];
                                    }
                                }

                                dtt.Rows.Add(newRow);
                            }
                        }

                        // Înlocuiește valorile DBNull cu valori implicite
                        foreach (DataRow row in dtt.Rows)
                        {
                            // Runs for each dt table right after its copy, so every employer-level
                            // cell ends up non-null.
                            foreach (DataColumn column in dtt.Columns)
                            {
                                if (row[column.ColumnName] == DBNull.Value)
                                {
                                    // Only string, int and decimal columns are handled, and dt has
                                    // no other types, so afterwards no dt cell is DBNull. That
                                    // lets later Convert.ToInt32 and ToInt16 calls on employer
                                    // values (F2 totals, bifa_AgCon) run without a null check; for
                                    // example, a missing F2_suma becomes 0.
                                    if (column.DataType == typeof(string))
                                        row[column.ColumnName] = "";
                                    if (column.DataType == typeof(int) ||  column.DataType == typeof(decimal))
                                        row[column.ColumnName] = 0;
                                }
                            }
                        }
                    }
                    // Apelează AcceptChanges pentru a confirma modificările
                    dt.AcceptChanges();

                    // Same name-matched copy for the per-asigurat tables, but with no DBNull
                    // replacement afterwards.
                    foreach (DataTable dtt in ds1.Tables)
                    {
                        string tableName = dtt.TableName;
                        var columnNames = dtt.Columns.Cast<DataColumn>().Select(dcol => dcol.ColumnName).ToArray();
                        if (ds112.Tables.Contains(tableName))
                        {
                            foreach (DataRow sourceRow in ds112.Tables[tableName].Rows)
                            {
                                DataRow newRow = dtt.NewRow();
                                foreach (DataColumn sourceColumn in ds112.Tables[tableName].Columns)
                                {
                                    if (columnNames.Contains(sourceColumn.ColumnName))
                                    {
                                        newRow[sourceColumn.ColumnName] = sourceRow[sourceColumn.ColumnName];
                                    }
                                }
                                dtt.Rows.Add(newRow);
                            }
                        }
                    }
                    // These renames must come after the copy: the copy matched on the source
                    // names, and renaming first would leave these columns empty. From here on only
                    // the new names reach these columns, both in indexers and in includeRules.
                    asigurat.Columns["cnpAsig"].ColumnName = "cnp_asig";
                    asigurat.Columns["cnpAnt"].ColumnName = "Cnp_ant";
                    asigurat.Columns["asigCI"].ColumnName = "Asig_ci";
                    asigurat.Columns["asigSO"].ColumnName = "Asig_so";
                    asigurat.Columns["casaSn"].ColumnName = "Casa_sn";
                    asigurat.Columns["dataSf"].ColumnName = "Data_sf";
                    asigurat.Columns["dataAng"].ColumnName = "Data_ang";
                    asigurat.Columns["prenAnt"].ColumnName = "Pre_ant";
                    asigurat.Columns["numeAnt"].ColumnName = "Nume_ant";
                    asigurat.Columns["prenAsig"].ColumnName = "Pren_asig";
                    asigurat.Columns["numeAsig"].ColumnName = "Nume_asig";
                    asigurat.Columns["cisAsig"].ColumnName = "cis_asig";
                    // bifa_pilon2 is written as opt_pilon2 in the identification block.
                    asigurat.Columns["bifa_pilon2"].ColumnName = "opt_pilon2";
                    // -1 marks that no code-25 row has been handled yet. Only the id of the last
                    // handled row is remembered, so only back-to-back B1 rows of one asigurat are
                    // skipped. With ids 7, 7, 8, 7, all with code 25, the first 7, the 8 and the
                    // last 7 are updated.
                    int lastAsiguratId = -1;
                    foreach (DataRow rowB1 in asiguratB1.Rows)
                    {
                        // The column is B1_1; the lowercase lookup still finds it because the
                        // DataRow indexer falls back to a case-insensitive match. A DBNull here
                        // makes Convert.ToInt32 throw, which ends the export in the catch.
                        int b1_1 = Convert.ToInt32(rowB1["b1_1"]);
                        if (b1_1 == 25)
                        {
                            int idAsigurat = Convert.ToInt32(rowB1["asigurat_Id"]);
                            if (idAsigurat == lastAsiguratId) continue;
                            // Finds that asigurat's B41 rows using a filter string built from the
                            // integer id.
                            DataRow[] rowsB41 = asiguratB41.Select(string.Format("asigurat_Id = {0}", idAsigurat));
                            if (rowsB41.Any())
                            {
                                // Rows[0] of the copy is the first B41 row Select returned, so
                                // only that row's SalBrut_B is used.
                                DataTable tableB41 = rowsB41.CopyToDataTable();
                                rowB1["SalBrut_B1"] = tableB41.Rows[0]["SalBrut_B"];
                            }
                            lastAsiguratId = Convert.ToInt32(rowB1["asigurat_Id"]);
                        }
                    }
                    ds1.AcceptChanges();
                   
                    // The XFA data is written as raw text with no XML writer. Apart from "&" in
                    // the employer fields and the section E4 values, values are written
                    // unescaped, so "<" in any other name reaches the file as it is.
                    w.WriteLine(@"<?xml version=""1.0"" encoding=""UTF-8""?>");
                    // Fixed XFA prolog. The processing instruction stands alone, and the xdp,
                    // datasets, data and frmMAIN elements opened here are closed in reverse order
                    // at the very end.
                    w.WriteLine("<?xfa generator=\"AdobeDesigner_V7.0\" APIVersion=\"2.2.4333.0\"?>");
                    w.WriteLine("<xdp:xdp xmlns:xdp=\"http://ns.adobe.com/xdp/\">");
                    w.WriteLine("<xfa:datasets xmlns:xfa=\"http://www.xfa.org/schema/xfa-data/1.0/\">");
                    w.WriteLine("<xfa:data>");
                    w.WriteLine("<frmMAIN>");
                    // Empty elements marked xfa:dataNode="dataGroup" are written as data groups
                    // with no content; the same pattern recurs throughout the output.
                    w.WriteLine("<sbfrmAntetAng xmlns:xfa=\"http://www.xfa.org/schema/xfa-data/1.0/\" xfa:dataNode=\"dataGroup\"/>");
                    w.WriteLine("<sbfrmPage1Ang>");
                    w.WriteLine("<sfmIdentif>");
                    // exclude joins four lists for sfmIdentif: the link ids, the total written in
                    // sfmSectATotal, the declarant fields written in sbfrmFooter, and the excl
                    // fields written in sfmIdentif2.
                    string[] excludeId = new string[] { "declaratieUnica_Id", "angajator_Id" };
                    string[] excludeTotal = new string[] { "totalPlata_A" };
                    string[] excludeDeclarant = new string[] { "nume_declar", "prenume_declar", "functie_declar", "Nr_inreg", "Data_inreg" };
                    // excl names the fields reserved for sfmIdentif2. It also lists cifAf01,
                    // cifAf02 and pond01, names that exist only after the rename below, and it
                    // grows further inside the sfmIdentif2 loop.
                    string[] excl = new string[] { "rgCom", "adrSoc", "telSoc", "faxSoc", "mailSoc", "casaAng", "datCAM", "caenC", "cifAf1_a", "cifAf2_a", "pond1_a", "cifAf01", "cifAf02", "pond01", "cifAf1", "cifAf2", "pond1", "bifa_constr", "caenC_constr", "bifa_agr", "caenC_agr" };
                    string[] exclude = excludeId.Concat(excludeTotal).Concat(excludeDeclarant).Concat(excl).ToArray();
                    // Every declaratieUnica row is written flat into sfmIdentif, minus the
                    // excluded columns.
                    foreach (DataRow dataRow in declaratieUnica.Rows)
                    {
                        foreach (DataColumn dataColumn in declaratieUnica.Columns)
                        {
                            if (exclude.Contains(dataColumn.ColumnName)) continue;
                            
                            w.WriteLine($"<{dataColumn.ColumnName}>{dataRow[dataColumn.ColumnName]}</{dataColumn.ColumnName}>"); 
                        }
                    }
                    // Every angajator row follows, in column order, minus the same exclusions.
                    foreach (DataRow dataRow in angajator.Rows)
                    {
                        foreach (DataColumn dataColumn in angajator.Columns)
                        {
                            if (exclude.Contains(dataColumn.ColumnName)) continue;
                            // The escaped text is stored back into the row, not just printed, so
                            // the row holds &amp; after this loop. Numeric text has no &, so only
                            // string fields change.
                            if (dataRow[dataColumn.ColumnName].ToString().Contains("&"))
                            {
                                dataRow[dataColumn] = dataRow[dataColumn.ColumnName].ToString().Replace("&", "&amp;");
                            }
                            w.WriteLine($"<{dataColumn.ColumnName}>{dataRow[dataColumn.ColumnName]}</{dataColumn.ColumnName}>");
                        }
                    }
                    //aici trb pentru Adobe
                    foreach (DataColumn dataColumn in angajator.Columns)
                    {
                        if (dataColumn.ColumnName == "cifAf1_a") dataColumn.ColumnName = "cifAf01"; 
                        if (dataColumn.ColumnName == "cifAf2_a") dataColumn.ColumnName = "cifAf02";
                        if (dataColumn.ColumnName == "pond1_a") dataColumn.ColumnName = "pond01";
                    }
                    w.WriteLine("</sfmIdentif>");
                    w.WriteLine("<calcule1/>");
                    w.WriteLine("<Salt xmlns:xfa=\"http://www.xfa.org/schema/xfa-data/1.0/\" xfa:dataNode=\"dataGroup\"/>");
                    w.WriteLine("<sfmSectAEtich xmlns:xfa=\"http://www.xfa.org/schema/xfa-data/1.0/\" xfa:dataNode=\"dataGroup\"/>");
                    // Numbers the sfmSectAVal blocks 1, 2, 3 through the pre-increment below.
                    int i = 0;
                    foreach (DataRow dataRow in angajatorA.Rows)
                    {
                        w.WriteLine("<sfmSectAVal>");
                        w.WriteLine($"<nrcrt>{++i}</nrcrt>");
                        foreach (DataColumn dataColumn in angajatorA.Columns)
                        {
                            string s = dataColumn.ColumnName;
                            if (exclude.Contains(s)) continue;
                            // A_codBugetar is mapped to codbuget first, which is already
                            // lowercase; A_codOblig is the only name left as is.
                            if (s == "A_codBugetar") s = "codbuget";
                            if (s != "A_codOblig") s = s.ToLower();
                            w.WriteLine($"<{s}>{dataRow[dataColumn.ColumnName]}</{s}>");
                        }
                        w.WriteLine("</sfmSectAVal>");
                    }
                    w.WriteLine("<sfmSectATotal>");
                    // Reads Rows[0], so an angajator table with no rows throws here and the export
                    // returns false from the catch.
                    w.WriteLine($"<totalPlata_A>{angajator.Rows[0]["totalPlata_A"]}</totalPlata_A>");
                    w.WriteLine("</sfmSectATotal>");

                    w.WriteLine("<sbfrmPrezenta>");
                    w.WriteLine("<Salt1 xmlns:xfa=\"http://www.xfa.org/schema/xfa-data/1.0/\" xfa:dataNode=\"dataGroup\"/>");
                    w.WriteLine("</sbfrmPrezenta>");
                    w.WriteLine("<sbfrMesajFooter xmlns:xfa=\"http://www.xfa.org/schema/xfa-data/1.0/\" xfa:dataNode=\"dataGroup\"/>");
                    w.WriteLine("<sbfrmFooter>");
                    // The declarant fields held out of sfmIdentif are written here, one set per
                    // declaratieUnica row.
                    foreach (DataRow dataRow in declaratieUnica.Rows)
                    {
                        foreach (DataColumn dataColumn in declaratieUnica.Columns)
                        {
                            if (excludeDeclarant.Contains(dataColumn.ColumnName))
                            {
                                w.WriteLine($"<{dataColumn.ColumnName}>{dataRow[dataColumn.ColumnName]}</{dataColumn.ColumnName}>");
                            }
                        }
                    }
                    w.WriteLine("</sbfrmFooter>");
                    w.WriteLine("<sfmAnexa12 xmlns:xfa=\"http://www.xfa.org/schema/xfa-data/1.0/\" xfa:dataNode=\"dataGroup\"/>");

                    w.WriteLine("<sfmIdentif2>");
                    // Starts at 0 and takes bifa_AgCon from the first angajator row. The DBNull
                    // pass already turned a missing value into 0, so Convert.ToInt16 always gets a
                    // number.
                    int bifa_AgCon = 0;
                    if (angajator.Columns.Contains("bifa_AgCon"))
                        bifa_AgCon = Convert.ToInt16(angajator.Rows[0]["bifa_AgCon"]);
                    // excl1 lists what bifa_AgCon 0 hides: caenC, both cifAf sets with their pond
                    // fields, and the four constr/agr fields. excl2 lists what 2 hides: just the
                    // renamed _a trio.
                    string[] excl1 = 
                        new string[] {  "caenC", "cifAf01", "cifAf02", "pond01", "cifAf1", "cifAf2", "pond1", "bifa_constr", "caenC_constr", "bifa_agr", "caenC_agr" };
                    string[] excl2 = new string[] { "cifAf01", "cifAf02", "pond01" };
                    foreach (DataRow dataRow in angajator.Rows)
                    {
                        foreach (DataColumn dataColumn in angajator.Columns)
                        {
                            // Concat runs for every column and adds caen, tRisc and bifa_CAM to
                            // excl before the check below. From the first column on, those three
                            // are therefore printed here as well.
                            string[] excl3 = new string[] { "caen", "tRisc", "bifa_CAM" };
                            excl = excl.Concat(excl3).ToArray();

                            // These four are computed as the loop reaches them and written
                            // straight after. With bifa_AgCon 1, bifa_constr is 1 and caenC_constr
                            // is caenC trimmed, while the agr pair is 0 and empty. With 2 it is
                            // the other way round, and with any other value both flags are 0 and
                            // both codes empty.
                            if (dataColumn.ColumnName == "bifa_constr") dataRow["bifa_constr"] = (bifa_AgCon == 1) ? 1 : 0;
                            if (dataColumn.ColumnName == "caenC_constr") dataRow["caenC_constr"] = (bifa_AgCon == 1) ? dataRow["caenC"].ToString().Trim() : "";
                            if (dataColumn.ColumnName == "bifa_agr") dataRow["bifa_agr"] = (bifa_AgCon == 2) ? 1 : 0;
                            if (dataColumn.ColumnName == "caenC_agr") dataRow["caenC_agr"] = (bifa_AgCon == 2) ? dataRow["caenC"].ToString().Trim() : "";

                            // Only excl names are written in sfmIdentif2. With bifa_AgCon 0 the
                            // excl1 names are skipped, leaving rgCom to casaAng, datCAM, caen,
                            // tRisc and bifa_CAM. With 2 only cifAf01, cifAf02 and pond01 are
                            // skipped, and with 1 or any other value every excl name present is
                            // written. Elements follow angajator column order, not list order.
                            if (excl.Contains(dataColumn.ColumnName))
                            {
                                if (bifa_AgCon == 0)
                                {
                                    if (excl1.Contains(dataColumn.ColumnName))
                                    {
                                        continue;
                                    }
                                }
                                else if (bifa_AgCon == 2)
                                {
                                    if (excl2.Contains(dataColumn.ColumnName))
                                    {
                                        continue;
                                    }
                                }
                                w.WriteLine($"<{dataColumn.ColumnName}>{dataRow[dataColumn.ColumnName]}</{dataColumn.ColumnName}>");
                            }
                        }
                    }
                    w.WriteLine("</sfmIdentif2>");
                    w.WriteLine("<sfmSectB>");
                    // Writes every angajatorB row into sfmSectB with no wrapper element per row.
                    foreach (DataRow dataRow in angajatorB.Rows)
                    {
                        foreach (DataColumn dataColumn in angajatorB.Columns)
                        {
                            if (dataColumn.ColumnName.Contains("angajator_Id")) continue;
                            string s = dataColumn.ColumnName.Replace("B_brutSalarii", "B1_brut_salarii");
                            if (dataColumn.ColumnName.Contains("angajator_Id")) continue;
                            w.WriteLine($"<{s}>{dataRow[dataColumn.ColumnName]}</{s}>");
                        }
                    }
                    w.WriteLine("</sfmSectB>");

                    w.WriteLine("<sbfrmSectiuneaC>");
                    w.WriteLine("<sfmSectC1>");
                    foreach (DataRow dataRow in angajatorC1.Rows)
                    {
                        foreach (DataColumn dataColumn in angajatorC1.Columns)
                        {
                            if (dataColumn.ColumnName.Contains("angajator_Id")) continue;
                            // Replace swaps the prefix only, because these names contain C1_ once;
                            // the same holds for C2_ and C3_ below.
                            string s = dataColumn.ColumnName.Replace("C1_", "c1_");
                            w.WriteLine($"<{s}>{dataRow[dataColumn.ColumnName]}</{s}>");
                        }
                    }
                    w.WriteLine("</sfmSectC1>");
                    w.WriteLine("<sfmSectC2>");
                    foreach (DataRow dataRow in angajatorC2.Rows)
                    {
                        foreach (DataColumn dataColumn in angajatorC2.Columns)
                        {
                            if (dataColumn.ColumnName.Contains("angajator_Id")) continue;
                            string s = dataColumn.ColumnName.Replace("C2_", "c2_");
                            w.WriteLine($"<{s}>{dataRow[dataColumn.ColumnName]}</{s}>");
                        }
                    }
                    w.WriteLine("</sfmSectC2>");
                    w.WriteLine("<sbfrmC345>");
                    foreach (DataRow dataRow in angajatorC3.Rows)
                    {
                        foreach (DataColumn dataColumn in angajatorC3.Columns)
                        {
                            if (dataColumn.ColumnName.Contains("angajator_Id")) continue;
                            string s = dataColumn.ColumnName.Replace("C3_", "c3_");
                            w.WriteLine($"<{s}>{dataRow[dataColumn.ColumnName]}</{s}>");
                        }
                    }
                    foreach (DataRow dataRow in angajatorC4.Rows)
                    {
                        foreach (DataColumn dataColumn in angajatorC4.Columns)
                        {
                            if (dataColumn.ColumnName.Contains("angajator_Id")) continue;
                            string s = dataColumn.ColumnName;
                            w.WriteLine($"<{s}>{dataRow[dataColumn.ColumnName]}</{s}>");
                        }
                    }
                    foreach (DataRow dataRow in angajatorC5.Rows)
                    {
                        foreach (DataColumn dataColumn in angajatorC5.Columns)
                        {
                            if (dataColumn.ColumnName.Contains("angajator_Id")) continue;
                            string s = dataColumn.ColumnName;
                            w.WriteLine($"<{s}>{dataRow[dataColumn.ColumnName]}</{s}>");
                        }
                    }
                    w.WriteLine("</sbfrmC345>");
                    w.WriteLine("</sbfrmSectiuneaC>");
                    w.WriteLine("<sbfrmSectiuneaD>");
                    foreach (DataRow dataRow in angajatorD.Rows)
                    {
                        foreach (DataColumn dataColumn in angajatorD.Columns)
                        {
                            if (dataColumn.ColumnName.Contains("angajator_Id")) continue;
                            string s = dataColumn.ColumnName;
                            w.WriteLine($"<{s}>{dataRow[dataColumn.ColumnName]}</{s}>");
                        }
                    }
                    w.WriteLine("</sbfrmSectiuneaD>");
                    w.WriteLine("<sbfrmSectiuneaE>");
                    foreach (DataRow dataRow in angajatorE1.Rows)
                    {
                        foreach (DataColumn dataColumn in angajatorE1.Columns)
                        {
                            if (dataColumn.ColumnName.Contains("angajator_Id")) continue;
                            string s = dataColumn.ColumnName;
                            w.WriteLine($"<{s}>{dataRow[dataColumn.ColumnName]}</{s}>");
                        }
                    }
                    foreach (DataRow dataRow in angajatorE2.Rows)
                    {
                        foreach (DataColumn dataColumn in angajatorE2.Columns)
                        {
                            if (dataColumn.ColumnName.Contains("angajator_Id")) continue;
                            string s = dataColumn.ColumnName;
                            w.WriteLine($"<{s}>{dataRow[dataColumn.ColumnName]}</{s}>");
                        }
                    }
                    foreach (DataRow dataRow in angajatorE3.Rows)
                    {
                        foreach (DataColumn dataColumn in angajatorE3.Columns)
                        {
                            if (dataColumn.ColumnName.Contains("angajator_Id")) continue;
                            string s = dataColumn.ColumnName;
                            w.WriteLine($"<{s}>{dataRow[dataColumn.ColumnName]}</{s}>");
                        }
                    }
                    w.WriteLine("</sbfrmSectiuneaE>");
                    w.WriteLine("<sbfrmSectiuneaF>");
                    w.WriteLine("<sbfrmF1>");
                    foreach (DataRow dataRow in angajatorF1.Rows)
                    {
                        foreach (DataColumn dataColumn in angajatorF1.Columns)
                        {
                            if (dataColumn.ColumnName.Contains("angajator_Id")) continue;
                            string s = dataColumn.ColumnName;
                            w.WriteLine($"<{s}>{dataRow[dataColumn.ColumnName]}</{s}>");
                        }
                    }
                    w.WriteLine("</sbfrmF1>");
                    w.WriteLine("<sbfrmF2 xmlns:xfa=\"http://www.xfa.org/schema/xfa-data/1.0/\" xfa:dataNode=\"dataGroup\"/>");
                    // Totals start at 0 and are written even with no F2 rows, so sbfrmF2btn always
                    // carries four numbers.
                    int tot_F2_suma = 0; int tot_F2_suma_ded = 0; int tot_F2_suma_scut = 0; int tot_F2_deplata = 0;
                    if (angajatorF2.Rows.Count > 0)
                    {
                        foreach (DataRow dataRow in angajatorF2.Rows)
                        {
                            w.WriteLine("<sbfrmF2rep>");
                            // For example, F2_suma values of 100 and 50 on two rows give a
                            // tot_F2_suma of 150. Missing amounts were set to 0 in the DBNull
                            // pass, so Convert.ToInt32 never meets DBNull here.
                            tot_F2_suma += Convert.ToInt32(dataRow["F2_suma"]);
                            tot_F2_suma_ded += Convert.ToInt32(dataRow["F2_suma_ded"]);
                            tot_F2_suma_scut += Convert.ToInt32(dataRow["F2_suma_scut"]);
                            tot_F2_deplata += Convert.ToInt32(dataRow["F2_deplata"]);
                            foreach (DataColumn dataColumn in angajatorF2.Columns)
                            {
                                if (dataColumn.ColumnName.Contains("angajator_Id")) continue;
                                string s = dataColumn.ColumnName;
                                w.WriteLine($"<{s}>{dataRow[s]}</{s}>");
                            }
                            w.WriteLine("</sbfrmF2rep>");
                        }
                    }
                    w.WriteLine("<sbfrmF2btn>");
                    w.WriteLine($"<tot_F2_suma>{tot_F2_suma}</tot_F2_suma>");
                    w.WriteLine($"<tot_F2_suma_ded>{tot_F2_suma_ded}</tot_F2_suma_ded>");
                    w.WriteLine($"<tot_F2_suma_scut>{tot_F2_suma_scut}</tot_F2_suma_scut>");
                    w.WriteLine($"<tot_F2_deplata>{tot_F2_deplata}</tot_F2_deplata>");
                    w.WriteLine("</sbfrmF2btn>");
                    w.WriteLine("</sbfrmSectiuneaF>");

                    w.WriteLine("<sbfrmSectiuneaG>");
                    // With G rows, each becomes an ajDeces group holding its columns followed by
                    // an empty but data group.
                    if (angajatorG.Rows.Count > 0)
                    {
                        foreach (DataRow dataRow in angajatorG.Rows)
                        {
                            w.WriteLine("<ajDeces>");
                            foreach (DataColumn dataColumn in angajatorG.Columns)
                            {
                                if (dataColumn.ColumnName.Contains("angajator_Id")) continue;
                                string s = dataColumn.ColumnName;
                                w.WriteLine($"<{s}>{dataRow[s]}</{s}>");
                            }
                            w.WriteLine("<but xmlns:xfa=\"http://www.xfa.org/schema/xfa-data/1.0/\" xfa:dataNode=\"dataGroup\"/>");
                            w.WriteLine("</ajDeces>");
                        }
                    }
                    else
                    {
                        // With no G rows, one ajDeces with an empty element per column is written,
                        // so the output still holds one such group.
                        w.WriteLine("<ajDeces>");
                        foreach (DataColumn dataColumn in angajatorG.Columns)
                        {
                            if (dataColumn.ColumnName.Contains("angajator_Id")) continue;
                            string s = dataColumn.ColumnName;
                            w.WriteLine("<" + s + "/>");
                        }
                        w.WriteLine("<but xmlns:xfa=\"http://www.xfa.org/schema/xfa-data/1.0/\" xfa:dataNode=\"dataGroup\"/>");
                        w.WriteLine("</ajDeces>");
                    }
                    w.WriteLine("</sbfrmSectiuneaG>");
                    w.WriteLine("</sbfrmPage1Ang>");
                    w.WriteLine("<sbfrmAntetAsig xmlns:xfa=\"http://www.xfa.org/schema/xfa-data/1.0/\" xfa:dataNode=\"dataGroup\"/>");

                    // From here exclude holds only the two link ids, so every other column of the
                    // asigurat-level tables is written.
                    exclude = new string[] { "declaratieUnica_Id", "asigurat_Id" };
                    // The identification block writes only those asigurat columns whose current
                    // name appears here. They are written in the table's column order, not this
                    // list's order. idAsig and the E3, E4 and plata columns are not listed.
                    string[] includeRules = new string[] {
                        "cnp_asig", "Cnp_ant", "Asig_ci", "Asig_so", "asigCI", "Casa_sn", "Data_sf", "Data_ang", "Pre_ant", "Nume_ant", "Pren_asig", "Nume_asig", "cis_asig",
                        "asigScu", "asigExc", "opt_pilon2", "motivExc"
                    };
                    // One sbfrmPage1Asig block per asigurat row, in table order. Each section
                    // inside it pulls that asigurat's rows from the other tables by asigurat_Id.
                    foreach (DataRow dataRow in asigurat.Rows)
                    {
                        w.WriteLine("<sbfrmPage1Asig>");
                        // The id is spliced as text into each Select filter below ("asigurat_Id="
                        // + asig), so it has to be a plain integer value.
                        string asig = dataRow["asigurat_Id"].ToString();
                        w.WriteLine("<sfmDateIdentif>");
                        foreach (DataColumn dacol in asigurat.Columns)
                        {
                            string s = dacol.ColumnName;
                            if (includeRules.Contains(s))
                            {
                                string val = dataRow[s].ToString();
                                // DateTime values print as short dates in the current culture. A
                                // DBNull date converts to empty text and is left as it is, giving
                                // an empty element.
                                if (dacol.DataType == typeof(DateTime))
                                {
                                    if (!string.IsNullOrEmpty(val))
                                    {
                                        val = Convert.ToDateTime(dataRow[s]).ToShortDateString();
                                    }
                                }
                                w.WriteLine("<" + s + ">" + val + "</" + s + ">");
                            }
                        }
                        // All coAsigurati rows of this asigurat, in table order; that order
                        // decides which P row becomes Parinte1.
                        DataRow[] drs = coAsigurati.Select("asigurat_Id=" + asig);
                        int ip = 0;
                        string cnpSot = "";
                        string numeSot = "";
                        string prenSot = "";
                        string cnpParinte1 = "";
                        string numeParinte1 = "";
                        string prenParinte1 = "";
                        string cnpParinte2 = "";
                        string numeParinte2 = "";
                        string prenParinte2 = "";
                        foreach (DataRow item in drs)
                        {
                            // A later S row overwrites an earlier one, so the last S row wins.
                            if (item["tip"].ToString() == "S")
                            {
                                cnpSot = item["cnp"].ToString();
                                numeSot = item["nume"].ToString();
                                prenSot = item["prenume"].ToString();
                            }
                            // P rows are counted: the first fills Parinte1, the second fills
                            // Parinte2, and a third or later one is read but not stored. For tips
                            // P, S, P, P, Parinte1 comes from row 1, the spouse from row 2 and
                            // Parinte2 from row 3.
                            if (item["tip"].ToString() == "P")
                            {
                                ip++;
                                if (ip == 1)
                                {
                                    cnpParinte1 = item["cnp"].ToString();
                                    numeParinte1 = item["nume"].ToString();
                                    prenParinte1 = item["prenume"].ToString();
                                }
                                if (ip == 2)
                                {
                                    cnpParinte2 = item["cnp"].ToString();
                                    numeParinte2 = item["nume"].ToString();
                                    prenParinte2 = item["prenume"].ToString();
                                }
                            }
                        }
                        // Written here as start and end tags even when empty. The same nine values
                        // are written again in coAsig, where an empty one becomes a self-closing
                        // tag.
                        w.WriteLine("<cnpSot>" + cnpSot + "</cnpSot>");
                        w.WriteLine("<numeSot>" + numeSot + "</numeSot>");
                        w.WriteLine("<prenSot>" + prenSot + "</prenSot>");
                        w.WriteLine("<cnpParinte1>" + cnpParinte1 + "</cnpParinte1>");
                        w.WriteLine("<numeParinte1>" + numeParinte1 + "</numeParinte1>");
                        w.WriteLine("<prenParinte1>" + prenParinte1 + "</prenParinte1>");
                        w.WriteLine("<cnpParinte2>" + cnpParinte2 + "</cnpParinte2>");
                        w.WriteLine("<numeParinte2>" + numeParinte2 + "</numeParinte2>");
                        w.WriteLine("<prenParinte2>" + prenParinte2 + "</prenParinte2>");
                        w.WriteLine("</sfmDateIdentif>");

                        w.WriteLine("<sfmButoane>");//radio buttons 
                        w.WriteLine("<rbl2>");
                        int rbA = 0; int rbB = 0; int rbC = 0;
                        DataRow[] drsA = null;
                        DataRow[] drsB = null;
                        DataRow[] drsC = null;
                        bool am_asiguratA = ds1.Tables.Contains("asiguratA");
                        bool am_asiguratB = ds1.Tables.Contains("asiguratB1");
                        bool am_asiguratC = ds1.Tables.Contains("asiguratC");
                        bool am_asiguratD = ds1.Tables.Contains("asiguratD");
                        // rbA, rbB and rbC hold 1, 2 and 3 when this asigurat has rows in
                        // asiguratA, asiguratB1 and asiguratC, and 0 otherwise. They are written
                        // as the rbl2 values and also gate sections A, B and C below; one asigurat
                        // can have all three.
                        if (am_asiguratA)
                        {
                            // drsA, drsB and drsC are filled only here. The section blocks use
                            // them only when the matching rb value is above 0, which also means
                            // the array is non-empty.
                            drsA = asiguratA.Select("asigurat_Id=" + asig);
                            rbA = (drsA.Length == 0) ? 0 : 1;
                        }
                        if (am_asiguratB)
                        {
                            drsB = asiguratB1.Select("asigurat_Id=" + asig);
                            rbB = (drsB.Length == 0) ? 0 : 2;
                        }
                        if (am_asiguratC)
                        {
                            drsC = asiguratC.Select("asigurat_Id=" + asig);
                            rbC = (drsC.Length == 0) ? 0 : 3;
                        }

                        w.WriteLine($"<rbA>{rbA}</rbA>");
                        w.WriteLine($"<rbB>{rbB}</rbB>");
                        w.WriteLine($"<rbC>{rbC}</rbC>");
                        w.WriteLine("</rbl2>");

                        // Each employee's sfmButoane holds only that employee's det1 rows.
                        foreach (DataRow rdd in det1.Select("asigurat_Id=" + asig))
                        {
                            // Each det1 row of the asigurat becomes a det1 element wrapping a det2
                            // element, which holds every column except asigurat_Id.
                            w.WriteLine("<det1>");
                            w.WriteLine("<det2>");
                            foreach (DataColumn dataColumn in det1.Columns)
                            {
                                if (!exclude.Contains(dataColumn.ColumnName))
                                {
                                    w.WriteLine($"<{dataColumn.ColumnName}>{rdd[dataColumn.ColumnName]}</{dataColumn.ColumnName}>");
                                }
                            }
                            w.WriteLine("</det2>");
                            w.WriteLine("</det1>");
                        }
                        w.WriteLine("</sfmButoane>");

                        if (rbA > 0 )
                        {
                            // Section A sums all E3 rows of the asigurat whatever their E3_2 code;
                            // section B below filters by code.
                            DataRow[] drs3 = asiguratE3.Select("asigurat_Id=" + asig);
                            //de calculat tichetele aici!!!
                            int sum8 = 0;
                            int tichete = 0;
                            int tichete1 = 0;
                            int tichete2 = 0;
                            int tichete3 = 0;
                            foreach (DataRow rowE3 in drs3)
                            {
                                // A missing E3_8 counts as 0.
                                sum8 += (rowE3["E3_8"] != System.DBNull.Value) ? Convert.ToInt32(rowE3["E3_8"]) : 0;
                                // tichete1 sums the rows; it is added into tichete and tichete3
                                // once, after the loop. With E3_10 of 5 and 7 on two rows,
                                // tichete1 and tichete3 are 12.
                                tichete1 += (rowE3["E3_10"] != System.DBNull.Value) ? Convert.ToInt32(rowE3["E3_10"]) : 0;
                                // E3_73 and E3_75 also go into tichete1, row by row.
                                tichete1 += (rowE3["E3_73"] != System.DBNull.Value) ? Convert.ToInt32(rowE3["E3_73"]) : 0;
                                tichete1 += (rowE3["E3_75"] != System.DBNull.Value) ? Convert.ToInt32(rowE3["E3_75"]) : 0;
                                
                                // tichete takes E3_58 and E3_44 from each row, and tichete1 once
                                // after the loop. For example, E3_58 of 3 and E3_44 of 2 with a
                                // tichete1 of 12 give a tichete of 17.
                                tichete += (rowE3["E3_58"] != System.DBNull.Value) ? Convert.ToInt32(rowE3["E3_58"]) : 0;
                                tichete += (rowE3["E3_44"] != System.DBNull.Value) ? Convert.ToInt32(rowE3["E3_44"]) : 0;
                            }
                            tichete += tichete1;
                            tichete3 += tichete1;
                            w.WriteLine("<sbfrmSectiuneaA>");
                            // Every A row of the asigurat gets the same totals, so with two A rows
                            // both show the full sums rather than a share each.
                            foreach (DataRow rowA in drsA)
                            { 
                                // The sums are stored into the row before its columns are written,
                                // so they appear among the A elements at the VB_A and tichete
                                // column positions.
                                rowA["VB_A"] = sum8;
                                rowA["tichete_A"] = tichete;
                                rowA["tichete1_A"] = tichete1;
                                rowA["tichete2_A"] = tichete2;
                                rowA["tichete3_A"] = tichete3;
                                foreach (DataColumn dataColumn in asiguratA.Columns)
                                {
                                    if (!exclude.Contains(dataColumn.ColumnName))
                                    {
                                        w.WriteLine($"<{dataColumn.ColumnName}>{rowA[dataColumn.ColumnName]}</{dataColumn.ColumnName}>");
                                    }
                                }
                                
                                // calc_aut is written as 1 after the A columns of each row.
                                w.WriteLine("<calc_aut>1</calc_aut>");
                                // Below 200601, each A row is followed by a facilitati block
                                // holding all asiguratA1 rows of the asigurat. With two A rows,
                                // the same A1 data is therefore written twice.
                                if (VALTIMP < 200601)
                                {
                                    {
                                        w.WriteLine("<facilitati>");
                                        // Writes every asiguratA1 row of this asigurat with all
                                        // columns except the ids.
                                        DataRow[] drs1 = asiguratA1.Select("asigurat_Id=" + asig);
                                        foreach (DataRow rowA1 in drs1)
                                        {
                                            foreach (DataColumn dataColumn in asiguratA1.Columns)
                                            {
                                                if (!exclude.Contains(dataColumn.ColumnName))
                                                {
                                                    w.WriteLine($"<{dataColumn.ColumnName}>{rowA1[dataColumn.ColumnName]}</{dataColumn.ColumnName}>");
                                                }
                                            }
                                        }
                                        w.WriteLine("</facilitati>");
                                    }
                                }
                            }
                            w.WriteLine("</sbfrmSectiuneaA>");
                        }

                        if (rbB > 0)
                        {
                            w.WriteLine("<sbfrmSectiuneaB>");
                            // calc_aut is written once per section B, before the B1 rows, whereas
                            // section A writes it after each row.
                            w.WriteLine("<calc_aut>1</calc_aut>");
                            // Section B handles one E3 row per slot. The arrays hold a slot for
                            // each E3 row and each B1 row of the employee.
                            DataRow[] drs3 = asiguratE3.Select("asigurat_Id=" + asig);
                            //de calculat tichetele aici!!!
                            int sloturi = Math.Max(drs3.Length, drsB.Length);
                            // The arrays are sized to the larger of the two counts, so every E3
                            // row has a slot to fill and every B1 row a slot to read. New int
                            // arrays start at 0.
                            int[] sum8a = new int[sloturi];
                            int[] tichetea = new int[sloturi];
                            int[] tichete1a = new int[sloturi];
                            int[] tichete2a = new int[sloturi];
                            int[] tichete3a = new int[sloturi];
                            // j is the current E3 row's slot. It advances for every row, including
                            // rows skipped by the code test.
                            int j = 0;
                            foreach (DataRow rowE3 in drs3)
                            {
                                // Only rows for which fsir.inlist returns false, given this E3_2
                                // text and the code list, are summed; the others leave their slot
                                // at 0. Section B sums E3_10, E3_43 and E3_44, a different set of
                                // columns from section A.
                                if (fsir.inlist(rowE3["E3_2"].ToString().Trim(), "31,32,33,35,37,38,39")== false)
                                {
                                    // As in section A, a missing E3_8 counts as 0.
                                    sum8a[j] = (rowE3["E3_8"] != System.DBNull.Value) ? Convert.ToInt32(rowE3["E3_8"]) : 0;
                                    tichete1a[j] += (rowE3["E3_10"] != System.DBNull.Value) ? Convert.ToInt32(rowE3["E3_10"]) : 0;
                                    tichete1a[j] += (rowE3["E3_43"] != System.DBNull.Value) ? Convert.ToInt32(rowE3["E3_43"]) : 0;
                                    tichete1a[j] += (rowE3["E3_44"] != System.DBNull.Value) ? Convert.ToInt32(rowE3["E3_44"]) : 0;
                                    // The slot's tichete and tichete3 both equal its tichete1. For
                                    // example, E3_10 of 4, E3_43 of 1 and E3_44 of 2 make all
                                    // three 7.
                                    tichetea[j] += tichete1a[j];
                                    tichete3a[j] += tichete1a[j];
                                }
                                // Advancing here for every row keeps slot numbers aligned with E3
                                // row positions. If the first row's code makes fsir.inlist return
                                // true, slot 0 stays all zeros and the second row fills slot 1.
                                j++;
                            }
                            int ib = 0;
                            // B1 rows take the E3 figures by position: the first B1 row of the
                            // employee gets slot 0, the second slot 1, and so on. A B1 row with no
                            // matching E3 row gets 0.
                            foreach (DataRow rowB1 in drsB)
                            {
                                rowB1["VB_B"] = sum8a[ib];
                                rowB1["tichete_B"] = tichetea[ib];
                                rowB1["tichete1_B"] = tichete1a[ib];
                                rowB1["tichete2_B"] = tichete2a[ib];
                                rowB1["tichete3_B"] = tichete3a[ib];
                                // Incremented before tfNrCrt is written, so the B1 blocks are
                                // numbered from 1.
                                ib++;
                                w.WriteLine("<sbfrmSectiuneaB1rep>");
                                w.WriteLine("<sbfrmSectiuneaB1>");
                                w.WriteLine($"<tfNrCrt>{ib}</tfNrCrt>");
                                foreach (DataColumn dataColumn in asiguratB1.Columns)
                                {
                                    if (!exclude.Contains(dataColumn.ColumnName))
                                    {
                                        w.WriteLine($"<{dataColumn.ColumnName}>{rowB1[dataColumn.ColumnName]}</{dataColumn.ColumnName}>");
                                    }
                                }
                                // Each B1 block closes with an empty adaug data group.
                                w.WriteLine("<adaug  xmlns:xfa=\"http://www.xfa.org/schema/xfa-data/1.0/\" xfa:dataNode=\"dataGroup\"/>");
                                w.WriteLine("</sbfrmSectiuneaB1>");
                                w.WriteLine("</sbfrmSectiuneaB1rep>");
                            }
                            w.WriteLine("<SbfrmSectiuneaB2>");
                            // Writes all B2 rows of the asigurat, with the four xcl columns held
                            // back from the main list.
                            DataRow[] drs1 = asiguratB2.Select("asigurat_Id=" + asig);
                            foreach (DataRow rowB2 in drs1)
                            {
                                string[] xcl = new string[] { "B2_6i", "B2_7i", "B2_6f", "B2_7f" };
                                foreach (DataColumn dataColumn in asiguratB2.Columns)
                                {
                                    // The combined skip list is rebuilt for each column; its
                                    // effect is that the ids and the xcl names are skipped.
                                    if (!exclude.Concat(xcl).Contains(dataColumn.ColumnName))
                                    {
                                        w.WriteLine($"<{dataColumn.ColumnName}>{rowB2[dataColumn.ColumnName]}</{dataColumn.ColumnName}>");
                                    }
                                }
                                // Below 200601, the held-back columns are written in a facilitati
                                // block after the rest of that B2 row's columns.
                                if (VALTIMP < 200601)
                                {
                                    w.WriteLine("<facilitati>");
                                    foreach (string ds in xcl)
                                    {
                                        if (asiguratB2.Columns.Contains(ds))
                                            w.WriteLine($"<{ds}>{rowB2[ds]}</{ds}>");
                                    }
                                    w.WriteLine("</facilitati>");
                                }
                            }

                            w.WriteLine("</SbfrmSectiuneaB2>");
                            // The two D sums below are computed for this asigurat only.
                            // Field<int?> turns a DBNull into null and then 0, so D_14 values of
                            // 3, 5 and a missing one give sumaD14 = 8.
                            w.WriteLine("<sbfrmSectiuneaB3>");
                            //pilonul 2
                            int idCautat = Convert.ToInt32(asig);

                            // 1) Suma dată de D_14 pentru rows cu asigurat_Id == idCautat
                            int sumaD14 = asiguratD.AsEnumerable()
                                .Where(r => r.Field<int?>("asigurat_Id") == idCautat)
                                .Sum(r => r.Field<int?>("D_14") ?? 0);

                            // 2) Suma dată de D_20 pentru rows cu asigurat_Id == idCautat și D_9 în afara ["01","07","10"]
                            var coduri = new HashSet<string> { "01", "07", "10" };
                            // Field<string> gives null for a DBNull D_9, and the set does not
                            // contain null, so rows without a D_9 count toward the D_20 sum. A
                            // D_20 of 2 with D_9 "01" and a D_20 of 4 with no D_9 give 4.
                            int sumaD20 = asiguratD.AsEnumerable()
                                .Where(r => r.Field<int?>("asigurat_Id") == idCautat
                                         && !coduri.Contains(r.Field<string>("D_9")))
                                .Sum(r => r.Field<int?>("D_20") ?? 0);

                            //sfârșit pilonul 2
                            DataRow[] drs2 = asiguratB3.Select("asigurat_Id=" + asig);
                            // Only the first B3 row receives the sums; an employee with B1 rows
                            // but no B3 row writes none.
                            if (drs2.Length > 0)
                            {
                                // These overwrite whatever B3_6a and B3_CMS were copied from the
                                // source for that first row.
                                drs2[0]["B3_6a"] = sumaD14;
                                drs2[0]["B3_CMS"] = sumaD20;
                            }
                            
                            // Each B3 row of the asigurat is written in turn, followed below
                            // 200601 by its own facilitati block.
                            foreach (DataRow rowB3 in drs2)
                            {
                                foreach (DataColumn dataColumn in asiguratB3.Columns)
                                {
                                    string itm = null;
                                    if (!exclude.Contains(dataColumn.ColumnName))
                                    {
                                        // A DBNull value leaves itm null, which concatenates as
                                        // nothing, so the element is written empty rather than as
                                        // 0. B4 below differs by defaulting to "0".
                                        if (!(rowB3[dataColumn.ColumnName] == System.DBNull.Value))
                                        {
                                            itm = rowB3[dataColumn.ColumnName].ToString();
                                            if (dataColumn.DataType == typeof(DateTime))
                                            {
                                                itm = Convert.ToDateTime(itm).ToShortDateString();
                                            }
                                        }
                                        w.WriteLine("<" + dataColumn.ColumnName + ">" + itm + "</" + dataColumn.ColumnName + ">");
                                    }
                                }
                                // The B3 facilitati block holds only the empty B3_7f and B3_7i
                                // elements.
                                if (VALTIMP < 200601)
                                {
                                    w.WriteLine("<facilitati>");
                                    w.WriteLine("<B3_7f/>");
                                    w.WriteLine("<B3_7i/>");
                                    w.WriteLine("</facilitati>");
                                }
                            }
                            w.WriteLine("</sbfrmSectiuneaB3>");
                            w.WriteLine("<sbfrmSectiuneaB4>");
                            {

                                // FirstOrDefault keeps only the first B4 row and the first B41 row
                                // of the asigurat; any further rows are not written.
                                DataRow drs5 = asiguratB4.Select("asigurat_Id=" + asig).FirstOrDefault();
                                DataRow drs4 = asiguratB41.Select("asigurat_Id=" + asig).FirstOrDefault();
                                // With no B4 row, sbfrmSectiuneaB4 is written empty, and no
                                // facilitati appears either, because that block hangs off the
                                // B4_30 column.
                                if (drs5 != null)
                                {
                                    foreach (DataColumn dataColumn in asiguratB4.Columns)
                                    {
                                        // Starts as "0", so a DBNull B4 value prints as 0.
                                        string itm = "0";
                                        if (!exclude.Contains(dataColumn.ColumnName))
                                        {
                                            if (!(drs5[dataColumn.ColumnName] == System.DBNull.Value))
                                            {
                                                itm = drs5[dataColumn.ColumnName].ToString();
                                                if (dataColumn.DataType == typeof(DateTime))
                                                {
                                                    itm = Convert.ToDateTime(itm).ToShortDateString();
                                                }
                                            }
                                            w.WriteLine("<" + dataColumn.ColumnName + ">" + itm + "</" + dataColumn.ColumnName + ">");
                                            // The facilitati block goes right after the B4_30
                                            // element, in the middle of the B4 list, and only
                                            // below 200601.
                                            if (dataColumn.ColumnName == "B4_30")
                                            {
                                                if (VALTIMP < 200601)
                                                {
                                                    w.WriteLine("<facilitati>");
                                                    // bt names the B41 columns that fall back to a B4
                                                    // value when the asigurat has no B41 row.
                                                    string[] bt = new string[] { "B4_5i", "B4_6i", "B4_7i", "B4_8i", "B4_14i" };
                                                    foreach (DataColumn columnB41 in asiguratB41.Columns)
                                                    {
                                                        string itm2 = "0";
                                                        if (!exclude.Contains(columnB41.ColumnName))
                                                        {
                                                            // With a B41 row, every one of its columns except
                                                            // the ids is written, and DBNull prints as 0.
                                                            if (drs4 != null)
                                                            {
                                                                if (!(drs4[columnB41.ColumnName] == System.DBNull.Value))
                                                                {
                                                                    itm2 = drs4[columnB41.ColumnName].ToString();
                                                                }
                                                            }
                                                            else
                                                            {
                                                                if (bt.Contains(columnB41.ColumnName))
                                                                {
                                                                    // Without a B41 row, a bt column takes the B4 column
                                                                    // whose name is its own without the letter i, so
                                                                    // B4_5i reads B4_5 and B4_14i reads B4_14. Replace
                                                                    // removes every i, and each of these five names
                                                                    // holds exactly one. Every other B41 column prints
                                                                    // 0.
                                                                    itm2 = drs5[columnB41.ColumnName.Replace("i", "")].ToString();
                                                                }
                                                            }
                                                            w.WriteLine("<" + columnB41.ColumnName + ">" + itm2 + "</" + columnB41.ColumnName + ">");
                                                        }
                                                    }
                                                    w.WriteLine("</facilitati>");
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            w.WriteLine("</sbfrmSectiuneaB4>");
                            w.WriteLine("</sbfrmSectiuneaB>");
                        }

                        if (rbC > 0)
                        {
                            w.WriteLine("<sbfrmSectiuneaC>");
                            // Each C row of the asigurat gets its own SectiuneaC element.
                            foreach (DataRow rowC in drsC)
                            {
                                w.WriteLine("<SectiuneaC>");
                                foreach (DataColumn dataColumn in asiguratC.Columns)
                                {
                                    if (!exclude.Contains(dataColumn.ColumnName))
                                    {
                                        w.WriteLine($"<{dataColumn.ColumnName}>{rowC[dataColumn.ColumnName]}</{dataColumn.ColumnName}>");
                                    }
                                }
                                w.WriteLine("</SectiuneaC>");
                            }
                            w.WriteLine("</sbfrmSectiuneaC>");
                        }
                        // vezi_D is an empty data group written for every asigurat, just before
                        // section D.
                        w.WriteLine("<vezi_D xmlns:xfa=\"http://www.xfa.org/schema/xfa-data/1.0/\" xfa:dataNode=\"dataGroup\"/>");
                        if (am_asiguratD)
                        {
                            // Section D is opened for every asigurat; with no D rows it is just
                            // the empty sbfrmSectiuneaD pair.
                            w.WriteLine("<sbfrmSectiuneaD>");

                            DataRow[] drsD = asiguratD.Select("asigurat_Id=" + asig);

                            int ix = 0;
                            foreach (DataRow rowD in drsD)
                            {
                                // ix numbers the D rows from 1 in tfNrCrt.
                                ix++;
                                w.WriteLine("<sbfrmSectiuneaDrep>");
                                w.WriteLine($"<tfNrCrt>{ix}</tfNrCrt>");
                                foreach (DataColumn dataColumn in asiguratD.Columns)
                                {

                                    string itm = null;
                                    if (!exclude.Contains(dataColumn.ColumnName))
                                    {
                                        // A DBNull leaves itm null, so the element is empty.
                                        // DateTime text is read back with Convert.ToDateTime and
                                        // shortened, both steps using the current culture.
                                        if (!(rowD[dataColumn] == System.DBNull.Value))
                                        {
                                            itm = rowD[dataColumn.ColumnName].ToString();
                                            if (dataColumn.DataType == typeof(DateTime))
                                            {
                                                itm = Convert.ToDateTime(itm).ToShortDateString();
                                            }
                                        }
                                        w.WriteLine("<" + dataColumn.ColumnName + ">" + itm + "</" + dataColumn.ColumnName + ">");
                                    }
                               }
                                w.WriteLine("</sbfrmSectiuneaDrep>");
                            }
                            w.WriteLine("</sbfrmSectiuneaD>");
                        }

                        w.WriteLine("<sbfrmSectiuneaE>");//e
                        // Writes the asigurat's E1 rows flat, with every column except the ids.
                        DataRow[] drs6 = asiguratE1.Select("asigurat_Id=" + asig);
                        // im and ng both count E3 rows from 1; ng is reused for the E4 numbering
                        // further down.
                        int im = 0;
                        foreach (DataRow rowE1 in drs6)
                        {
                            foreach (DataColumn dataColumn in asiguratE1.Columns)
                            {
                                if (!exclude.Contains(dataColumn.ColumnName))
                                {
                                    w.WriteLine($"<{dataColumn.ColumnName}>{rowE1[dataColumn.ColumnName]}</{dataColumn.ColumnName}>");
                                }
                            }
                        }
                        DataRow[] drs7 = asiguratE3.Select("asigurat_Id=" + asig);
                        int ng = 0;
                        foreach (DataRow rowE3 in drs7)
                        {
                            // ID_E numbers the E3 blocks 1, 2, 3 within this asigurat.
                            im = ++ng;
                            w.WriteLine("<sbfrmSectiuneaE3>");//e3
                            w.WriteLine($"<ID_E>{im}</ID_E>");
                            foreach (DataColumn dataColumn in asiguratE3.Columns)
                            {
                                if (!exclude.Contains(dataColumn.ColumnName))
                                {
                                    w.WriteLine($"<{dataColumn.ColumnName}>{rowE3[dataColumn.ColumnName]}</{dataColumn.ColumnName}>");
                                }
                            }
                            w.WriteLine("<adaug xmlns:xfa=\"http://www.xfa.org/schema/xfa-data/1.0/\" xfa:dataNode=\"dataGroup\"/>");
                            w.WriteLine("</sbfrmSectiuneaE3>");
                        }

                        w.WriteLine("<sbfrmSectiuneaE4_ab>"); //ab
                        // E4 rows are written flat inside a single sbfrmSectiuneaE4_ab. For two
                        // rows the order is ID_E4 1, its columns, ID_E4 2, its columns, then one
                        // adaug.
                        if (ds1.Tables.Contains("asiguratE4"))
                        {
                            DataRow[] drs8 = asiguratE4.Select("asigurat_Id=" + asig);
                            int ny = 0;

                            foreach (DataRow rowE4 in drs8)
                            {
                                ng = ++ny;
                                w.WriteLine($"<ID_E4>{ng}</ID_E4>");
                                foreach (DataColumn dataColumn in asiguratE4.Columns)
                                {
                                    if (!exclude.Contains(dataColumn.ColumnName))
                                    {
                                        // SecurityElement.Escape replaces <, >, &, quotes and
                                        // apostrophes with entities, so a den containing & is
                                        // written as &amp;.
                                        w.WriteLine($"<{dataColumn.ColumnName}>{System.Security.SecurityElement.Escape(rowE4[dataColumn.ColumnName].ToString())}</{dataColumn.ColumnName}>");
                                    }
                                }

                            }
                            w.WriteLine("<adaug xmlns:xfa=\"http://www.xfa.org/schema/xfa-data/1.0/\" xfa:dataNode=\"dataGroup\"/>");
                            w.WriteLine("</sbfrmSectiuneaE4_ab>");
                            // sbfrmSectiuneaE4_c is written as an empty pair.
                            w.WriteLine("<sbfrmSectiuneaE4_c>"); //sectiuneac
                            w.WriteLine("</sbfrmSectiuneaE4_c>");
                        }
                        w.WriteLine("</sbfrmSectiuneaE>");

                        w.WriteLine("<sbfrmAllPlus xmlns:xfa=\"http://www.xfa.org/schema/xfa-data/1.0/\" xfa:dataNode=\"dataGroup\"/>");
                        w.WriteLine("<coAsig>");
                        // These are the same nine values as in sfmDateIdentif, but an empty one is
                        // written here as a self-closing element.
                        w.WriteLine((string.IsNullOrEmpty(cnpSot)) ? "<cnpSot/>" : "<cnpSot>" + cnpSot + "</cnpSot>");
                        w.WriteLine((string.IsNullOrEmpty(numeSot)) ? "<numeSot/>" : "<numeSot>" + numeSot + "</numeSot>");
                        w.WriteLine((string.IsNullOrEmpty(prenSot)) ? "<prenSot/>" : "<prenSot>" + prenSot + "</prenSot>");
                        w.WriteLine((string.IsNullOrEmpty(cnpParinte1)) ? "<cnpParinte1/>" : "<cnpParinte1>" + cnpParinte1 + "</cnpParinte1>");
                        w.WriteLine((string.IsNullOrEmpty(numeParinte1)) ? "<numeParinte1/>" : "<numeParinte1>" + numeParinte1 + "</numeParinte1>");
                        w.WriteLine((string.IsNullOrEmpty(prenParinte1)) ? "<prenParinte1/>" : "<prenParinte1>" + prenParinte1 + "</prenParinte1>");
                        w.WriteLine((string.IsNullOrEmpty(cnpParinte2)) ? "<cnpParinte2/>" : "<cnpParinte2>" + cnpParinte2 + "</cnpParinte2>");
                        w.WriteLine((string.IsNullOrEmpty(numeParinte2)) ? "<numeParinte2/>" : "<numeParinte2>" + numeParinte2 + "</numeParinte2>");
                        w.WriteLine((string.IsNullOrEmpty(prenParinte2)) ? "<prenParinte2/>" : "<prenParinte2>" + prenParinte2 + "</prenParinte2>");
                        w.WriteLine("</coAsig>");
                        w.WriteLine("</sbfrmPage1Asig>");
                    }
                    // After the last asigurat come an empty Variabile pair, the fixed
                    // universalCode text and an empty ddl group; the wrappers opened at the start
                    // are then closed.
                    w.WriteLine("<Variabile>");
                    w.WriteLine("</Variabile>");
                    w.WriteLine("<universalCode>D112_A7.2.4</universalCode>");
                    w.WriteLine("<sbfrmddl>");
                    w.WriteLine("<ddl/>");
                    w.WriteLine("</sbfrmddl>");
                    w.WriteLine("</frmMAIN>");
                    w.WriteLine("</xfa:data>");
                    w.WriteLine("</xfa:datasets>");
                    // The href is the output path with ".XDP" replaced by specA plus ".PDF":
                    // decl.XDP with specA "_A" gives decl_A.PDF. String.Replace is case-sensitive,
                    // so a lowercase .xdp path is left unchanged and the href equals the output
                    // path.
                    w.WriteLine("<pdf xmlns=\"http://ns.adobe.com/xdp/pdf/\" href=\"" + fisXMLExport.Replace(".XDP", specA + ".PDF") + "\"/>");
                    // This is the last write; the using block then flushes and closes the file.
                    w.WriteLine("</xdp:xdp> ");


                    // Reached only when every write has succeeded.
                    reusit = true;
                }
                catch (Exception ex)
                {
                    // Shows the full exception text, stack trace included, in a message box.
                    // Whatever was written before the failure stays in the file.
                    MessageBox.Show (ex.ToString ());
                    reusit = false;
                }
                return reusit;
            }
        }

    }
}
