using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace TelviRo
{
    public partial class SituatiiBilant
    {
        /// <summary>
        /// Reads the company record (firma.dbf in the source folder), opens the company's SQLite
        /// database (created and seeded the first time), loads the forms of the entity type and
        /// binds them to the grids. Reset formule runs it again to show the restored formulas.
        /// </summary>
        private void SituatiiBilant_Load(object sender, EventArgs e)
        {
            try
            {
                lbVersiune.Text = VPB.NumeProgram + " " + VPB.VersiuneProgram;
                AfisareCalcul();
                // The constructor has already said that the source folder is missing; the window
                // stays empty.
                if (!Directory.Exists(VPB.adresaCalleLio)) return;

                DataTable firma = ImportDBF.Import(VPB.adresaCalleLio, "SELECT * FROM firma");
                if (firma == null) return;
                VPB.Firma = firma;
                DataRow f = firma.Rows[0];
                VPB.numeFirma = f["denfir"].ToString().Trim();
                VPB.judetFirma = f["judet"].ToString().Trim();
                VPB.codJudFirma = f["codjud"].ToString().Trim();
                VPB.locaFirma = f["loca"].ToString().Trim();
                VPB.stradaFirma = f["strada"].ToString().Trim();
                VPB.nrFirma = f["nr"].ToString().Trim();
                VPB.blocFirma = f["bloc"].ToString().Trim();
                VPB.scFirma = f["sc"].ToString().Trim();
                VPB.etFirma = f["et"].ToString().Trim();
                VPB.apFirma = f["ap"].ToString().Trim();
                VPB.sectorFirma = f["sector"].ToString().Trim();
                VPB.cpFirma = f["cp"].ToString().Trim();
                VPB.telefon = f["telefon"].ToString().Trim();
                VPB.nrRegCom = f["nrregcom"].ToString().Trim();
                VPB.Caen = f["caen"].ToString().Trim();
                VPB.denumireProp = f["denprop"].ToString().Trim();
                numeActivitate = f["activitate"].ToString().Trim();
                capsocFirma = Convert.ToInt32(f["capsoc"]);
                // The fiscal code is the first argument.
                cui = CodFiscal;
                VPB.codFiscal = CodFiscal;

                NumeFirma.Text = VPB.numeFirma;
                afiEntitate.Text = VPB.numeEntitate;
                afiFormaProp.Text = VPB.formaProp + " - " + VPB.denumireProp;

                CreezBaza();
                CalitateIntocmit();
                CitescSetari();

                VPB.tbDateFirma = Ftblite.MkDataTable("SELECT * FROM datefirma", VPB.ConexiuneLite);
                NumeAdmin.Text = VPB.tbDateFirma.Rows[0]["numeadmin"].ToString().Trim();
                VPB.Administrator = NumeAdmin.Text;
                VPB.Intocmit = NumeIntoc.Text.Trim();
                VPB.NrInreg = NrInregistrare.Text.Trim();
                VPB.MembruCeccar = Ceccar.Text.Trim();
                VPB.Calitatea = Convert.ToInt16(cbCalitateIntocmit.SelectedValue);

                // The same choice of tables as the calculations: BL only for type 1, the _micro
                // annexes only for type 3.
                string tip = VPB.Entitate == 3 ? "_micro" : "_MM";
                if (VPB.Entitate == 1)
                    VPB.tbBilant10_BL = Incarc("F10_BL", dgF10);
                else
                    VPB.tbBilant10_BS = Incarc("F10_BS", dgF10);
                VPB.tbBilant20 = Incarc("F20", dgF20);
                VPB.tbBilant20_micro = Incarc("F20_micro", dgF20_micro);
                VPB.tbBilant30_1 = Incarc("F30_1" + tip, dgF30_1);
                VPB.tbBilant30_2 = Incarc("F30_2" + tip, dgF30_2);
                VPB.tbBilant30_3 = Incarc("F30_3" + tip, dgF30_3);
                VPB.tbBilant30_4 = Incarc("F30_4" + tip, dgF30_4);
                VPB.tbBilant30_5 = Incarc("F30_5" + tip, dgF30_5);
                VPB.tbBilant30_6 = Incarc("F30_6" + tip, dgF30_6);
                VPB.tbBilant30_7 = Incarc("F30_7" + tip, dgF30_7);
                VPB.tbBilant30_8 = Incarc("F30_8" + tip, dgF30_8);
                VPB.tbBilant30_9 = Incarc("F30_9" + tip, dgF30_9);
                VPB.tbBilant30_10 = Incarc("F30_10" + tip, dgF30_10);
                VPB.tbBilant30_11 = Incarc("F30_11" + tip, dgF30_11);
                VPB.tbBilant30_12 = Incarc("F30_12" + tip, dgF30_12);
                VPB.tbBilant30_13 = Incarc("F30_13" + tip, dgF30_13);
                VPB.tbBilant30_14 = Incarc("F30_14" + tip, dgF30_14);
                VPB.tbBilant30_15 = Incarc("F30_15" + tip, dgF30_15);
                VPB.tbBilant30_16 = Incarc("F30_16" + tip, dgF30_16);
                VPB.tbBilant30_17 = Incarc("F30_17" + tip, dgF30_17);
                VPB.tbBilant30_18 = Incarc("F30_18" + tip, dgF30_18);
                VPB.tbBilant30_19 = Incarc("F30_19" + tip, dgF30_19);
                VPB.tbBilant40_1 = Incarc("F40_1", dgF40_1);
                VPB.tbBilant40_2 = Incarc("F40_2", dgF40_2);
                VPB.tbBilant40_3 = Incarc("F40_3", dgF40_3);
            }
            catch (Exception ex)
            {
                Erori.FErr(ex, true);
            }
        }

        /// <summary>
        /// Reads a form table from SQLite and binds it to its grid. The columns the designer does
        /// not show (the formulas) are hidden by HideColGrid on the grid's DataBindingComplete: a
        /// grid on a tab page not shown yet binds again when the page is first shown.
        /// </summary>
        private static DataTable Incarc(string tabel, DataGridView dg)
        {
            DataTable dt = Ftblite.MkDataTable("SELECT * FROM " + tabel, VPB.ConexiuneLite);
            dg.DataSource = dt;
            return dt;
        }

        /// <summary>
        /// Writes the default forms of Fbilant into the SQLite tables. true (a new database): every
        /// table, datefirma included. false (Reset formule): the forms that carry formulas get their
        /// default rows and formulas back; datefirma and the annexes without formulas keep their
        /// data. The _MM annexes take the numbering of types 1 and 2, the _micro ones that of type 3.
        /// </summary>
        public void PregatescBazaDate(bool bazaNoua)
        {
            if (bazaNoua)
            {
                Fsqlite.ConvertSQL("datefirma", Fbilant.DateFirma(), true);
            }
            var implicite = new (string tabel, DataTable randuri)[]
            {
                ("F10_BL", Fbilant.F10_BL()), ("F10_BS", Fbilant.F10_BS()),
                ("F20", Fbilant.F20()), ("F20_micro", Fbilant.F20_micro()),
                ("F30_1_MM", Fbilant.F30_1()), ("F30_1_micro", Fbilant.F30_1()),
                ("F30_2_MM", Fbilant.F30_2()), ("F30_2_micro", Fbilant.F30_2()),
                ("F30_3_MM", Fbilant.F30_3()), ("F30_3_micro", Fbilant.F30_3()),
                ("F30_4_MM", Fbilant.F30_4()), ("F30_4_micro", Fbilant.F30_4()),
                ("F30_5_MM", Fbilant.F30_5()), ("F30_5_micro", Fbilant.F30_5()),
                ("F30_6_MM", Fbilant.F30_6()), ("F30_6_micro", Fbilant.F30_6()),
                ("F30_7_MM", Fbilant.F30_7()), ("F30_7_micro", Fbilant.F30_7()),
                ("F30_8_MM", Fbilant.F30_8(1)), ("F30_8_micro", Fbilant.F30_8(3)),
                ("F30_9_MM", Fbilant.F30_9(1)), ("F30_9_micro", Fbilant.F30_9(3)),
                ("F30_10_MM", Fbilant.F30_10(1)), ("F30_10_micro", Fbilant.F30_10(3)),
                ("F30_11_MM", Fbilant.F30_11(1)), ("F30_11_micro", Fbilant.F30_11(3)),
                ("F30_12_MM", Fbilant.F30_12(1)), ("F30_12_micro", Fbilant.F30_12(3)),
                ("F30_13_MM", Fbilant.F30_13(1)), ("F30_13_micro", Fbilant.F30_13(3)),
                ("F30_14_MM", Fbilant.F30_14(1)), ("F30_14_micro", Fbilant.F30_14(3)),
                ("F30_15_MM", Fbilant.F30_15(1)), ("F30_15_micro", Fbilant.F30_15(3)),
                ("F30_16_MM", Fbilant.F30_16(1)), ("F30_16_micro", Fbilant.F30_16(3)),
                ("F30_17_MM", Fbilant.F30_17(1)), ("F30_17_micro", Fbilant.F30_17(3)),
                ("F30_18_MM", Fbilant.F30_18(1)), ("F30_18_micro", Fbilant.F30_18(3)),
                ("F30_19_MM", Fbilant.F30_19(1)), ("F30_19_micro", Fbilant.F30_19(3)),
                ("F40_1", Fbilant.F40_1()), ("F40_2", Fbilant.F40_2()), ("F40_3", Fbilant.F40_3())
            };
            foreach (var (tabel, randuri) in implicite)
            {
                if (bazaNoua || randuri.Columns.Contains("expresie_formula"))
                {
                    Fsqlite.ConvertSQL(tabel, randuri, true);
                }
            }
        }

        /// <summary>
        /// Writes the loaded forms, the administrator (datefirma) and the preparer's settings back.
        /// Nothing is written when nothing was loaded (source folder missing).
        /// </summary>
        private void SalvareBilant()
        {
            if (dgF10.DataSource == null) return;
            VPB.Administrator = NumeAdmin.Text.Trim();
            VPB.tbDateFirma.Rows[0]["numeadmin"] = VPB.Administrator;
            VPB.tbDateFirma.Rows[0]["entitate"] = VPB.Entitate;
            Salvez("datefirma", VPB.tbDateFirma);

            string tip = VPB.Entitate == 3 ? "_micro" : "_MM";
            if (VPB.Entitate == 1)
                Salvez("F10_BL", VPB.tbBilant10_BL);
            else
                Salvez("F10_BS", VPB.tbBilant10_BS);
            Salvez("F20", VPB.tbBilant20);
            Salvez("F20_micro", VPB.tbBilant20_micro);
            Salvez("F30_1" + tip, VPB.tbBilant30_1);
            Salvez("F30_2" + tip, VPB.tbBilant30_2);
            Salvez("F30_3" + tip, VPB.tbBilant30_3);
            Salvez("F30_4" + tip, VPB.tbBilant30_4);
            Salvez("F30_5" + tip, VPB.tbBilant30_5);
            Salvez("F30_6" + tip, VPB.tbBilant30_6);
            Salvez("F30_7" + tip, VPB.tbBilant30_7);
            Salvez("F30_8" + tip, VPB.tbBilant30_8);
            Salvez("F30_9" + tip, VPB.tbBilant30_9);
            Salvez("F30_10" + tip, VPB.tbBilant30_10);
            Salvez("F30_11" + tip, VPB.tbBilant30_11);
            Salvez("F30_12" + tip, VPB.tbBilant30_12);
            Salvez("F30_13" + tip, VPB.tbBilant30_13);
            Salvez("F30_14" + tip, VPB.tbBilant30_14);
            Salvez("F30_15" + tip, VPB.tbBilant30_15);
            Salvez("F30_16" + tip, VPB.tbBilant30_16);
            Salvez("F30_17" + tip, VPB.tbBilant30_17);
            Salvez("F30_18" + tip, VPB.tbBilant30_18);
            Salvez("F30_19" + tip, VPB.tbBilant30_19);
            Salvez("F40_1", VPB.tbBilant40_1);
            Salvez("F40_2", VPB.tbBilant40_2);
            Salvez("F40_3", VPB.tbBilant40_3);

            var s = new TelviRo.Properties.Settings();
            s.NumeIntocmit = NumeIntoc.Text.Trim();
            s.Functia = Functie.Text.Trim();
            s.CalitateIntocmit = Convert.ToInt32(cbCalitateIntocmit.SelectedValue);
            s.NrInregistrare = NrInregistrare.Text.Trim();
            s.Ceccar = Ceccar.Text.Trim();
            s.Save();
        }

        /// <summary>
        /// Commits the grid's edits in the table and replaces the SQLite rows with it.
        /// </summary>
        private static void Salvez(string tabel, DataTable date)
        {
            date.AcceptChanges();
            Fsqlite.ConvertSQL(tabel, date, true);
        }
    }
}
