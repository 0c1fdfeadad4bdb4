/*
 * Windows Forms screen for the annual financial statement forms F10, F20 (or its micro variant),
 * the F30 pages and the F40 pages, each shown in its own grid. The constructor copies its string
 * arguments and the signer fields into the shared static VPB state, creates the working folders
 * and reads each grid's column list. Other classes such as WriteBilant and the report screen read
 * that state later. VPB.Entitate decides the entity type throughout: it picks the F10 table, F20
 * versus F20_micro, and which export writer runs. Button handlers recalculate one tab or the whole
 * statement, save, export, reset formulas, or build the declaration as an XFDF file and a report.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace TelviRo
{
    public partial class SituatiiBilant : Form
    {
        /// <summary>
        /// Activity name printed next to the CAEN code in both the XFDF declaration and the
        /// declaration report.
        /// </summary>
        string numeActivitate;
        private TabControl Tab;
        private TabPage InformatiiGenerale;
        private TabPage Formular10;
        private TabPage Formular20;
        private Button btIesire;
        private Panel panel3;
        private Panel panel1;
        private Label NumeFirma;
        private Button btCalcul;
        private Label label11;
        private PictureBox pictureBox1;
        private Label label12;
        private Label label13;
        private Button btImportPDF;
        private Button btVerificareCorelatii;
        private Button btCalculBilant;
        private DataGridView dgF10;
        private DataGridView dgF20;
        private Label label14;
        private Label label15;
        private TabPage F20_micro;
        private Label label16;
        private DataGridView dgF20_micro;
        private TabPage Formular30;
        private TabControl tabControl1;
        private TabPage Page1;
        private TabPage Page2;
        private TabPage Formular40;
        private TabPage Page3;
        private TabPage Page4;
        private TabPage Page5;
        private TabPage Page6;
        private TabPage Page7;
        private TabPage Page8;
        private TabPage Page9;
        private TabPage Page10;
        private TabPage Page11;
        private TabPage Page12;
        private TabPage Page13;
        private TabPage Page14;
        private TabPage Page15;
        private TabPage Page16;
        private TabPage Page17;
        private TabPage Page18;
        private DataGridView dgF30_1;
        private DataGridView dgF30_2;
        private DataGridView dgF30_3;
        private DataGridView dgF30_4;
        private DataGridView dgF30_5;
        private DataGridView dgF30_6;
        private DataGridView dgF30_7;
        private DataGridView dgF30_8;
        private DataGridView dgF30_9;
        private DataGridView dgF30_10;
        private DataGridView dgF30_11;
        private DataGridView dgF30_12;
        private DataGridView dgF30_13;
        private DataGridView dgF30_14;
        private DataGridView dgF30_15;
        private DataGridView dgF30_16;
        private DataGridView dgF30_17;
        private DataGridView dgF30_18;
        private TabPage Page19;
        private DataGridView dgF30_19;
        private TabControl tabControl2;
        private TabPage tabPage1;
        private DataGridView dgF40_1;
        private TabPage tabPage2;
        private DataGridView dgF40_2;
        private TabPage tabPage3;
        private DataGridView dgF40_3;
        private Button btSalvare;
        private Label lbVersiune;
        private Button btResetFormule;
        private Panel panel2;
        private Panel panel5;
        private TextBox Ceccar;
        private Label label5;
        private TextBox NrInregistrare;
        private Label label10;
        private Label label9;
        private TextBox Functie;
        private ComboBox cbCalitateIntocmit;
        private Label label8;
        private TextBox NumeIntoc;
        private Label label7;
        private Label label3;
        private Panel panel4;
        private TextBox NumeAdmin;
        private Label label4;
        private Label label2;
        private Label label1;
        private Label afiEntitate;
        private Label label6;
        private Label afiFormaProp;
        private Button raportAdministrator;
        private Button hotarareAGA;
        private Button distribDividende;
        private Button btDeclaratie;
        private Button declaratieInactivitate;
        private DataGridViewTextBoxColumn den_element20_micro;
        private DataGridViewTextBoxColumn rand20_micro;
        private DataGridViewTextBoxColumn soldini20_micro;
        private DataGridViewTextBoxColumn soldfinal20_micro;
        private DataGridViewButtonColumn bt_formula20_micro;
        private DataGridViewTextBoxColumn den_element20;
        private DataGridViewTextBoxColumn rand20;
        private DataGridViewTextBoxColumn soldini20;
        private DataGridViewTextBoxColumn soldfinal20;
        private DataGridViewButtonColumn bt_formula20;
        private DataGridViewTextBoxColumn den_element30_1;
        private DataGridViewTextBoxColumn rand30_1;
        private DataGridViewTextBoxColumn nr_unitati;
        private DataGridViewTextBoxColumn sume30_1;
        private DataGridViewTextBoxColumn den_element30_2;
        private DataGridViewTextBoxColumn rand30_2;
        private DataGridViewTextBoxColumn total30_2;
        private DataGridViewTextBoxColumn act_cur;
        private DataGridViewTextBoxColumn act_inv;
        private DataGridViewButtonColumn bt_formula2;
        private DataGridViewTextBoxColumn den_element30_3;
        private DataGridViewTextBoxColumn rand30_3;
        private DataGridViewTextBoxColumn sold_ini_3;
        private DataGridViewTextBoxColumn sold_fin_3;
        private DataGridViewTextBoxColumn den_element30_4;
        private DataGridViewTextBoxColumn rand30_4;
        private DataGridViewTextBoxColumn sume30_4;
        private DataGridViewTextBoxColumn den_element30_6;
        private DataGridViewTextBoxColumn rand30_6;
        private DataGridViewTextBoxColumn sold_ini_6;
        private DataGridViewTextBoxColumn sold_fin_6;
        private DataGridViewButtonColumn bt_formula6;
        private DataGridViewTextBoxColumn den_element30_7;
        private DataGridViewTextBoxColumn rand30_7;
        private DataGridViewTextBoxColumn sold_ini_7;
        private DataGridViewTextBoxColumn sold_fin_7;
        private DataGridViewTextBoxColumn den_element30_8;
        private DataGridViewTextBoxColumn rand30_8;
        private DataGridViewTextBoxColumn sold_ini_8;
        private DataGridViewTextBoxColumn sold_fin_8;
        private DataGridViewButtonColumn bt_formula8;
        private DataGridViewTextBoxColumn den_element30_9;
        private DataGridViewTextBoxColumn rand30_9;
        private DataGridViewTextBoxColumn sold_ini_9;
        private DataGridViewTextBoxColumn sold_fin_9;
        private DataGridViewButtonColumn bt_formula9;
        private DataGridViewTextBoxColumn den_element30_10;
        private DataGridViewTextBoxColumn rand30_10;
        private DataGridViewTextBoxColumn sold_ini_10;
        private DataGridViewTextBoxColumn sold_fin_10;
        private DataGridViewTextBoxColumn den_element30_11;
        private DataGridViewTextBoxColumn rand30_11;
        private DataGridViewTextBoxColumn sold_ini_11;
        private DataGridViewTextBoxColumn sold_fin_11;
        private DataGridViewTextBoxColumn den_element30_12;
        private DataGridViewTextBoxColumn rand30_12;
        private DataGridViewTextBoxColumn sold_ini_12;
        private DataGridViewTextBoxColumn sold_fin_12;
        private DataGridViewButtonColumn bt_formula12;
        private DataGridViewTextBoxColumn den_element30_13;
        private DataGridViewTextBoxColumn rand30_13;
        private DataGridViewTextBoxColumn sold_ini_13;
        private DataGridViewTextBoxColumn sold_fin_13;
        private DataGridViewTextBoxColumn den_element30_14;
        private DataGridViewTextBoxColumn rand30_14;
        private DataGridViewTextBoxColumn sold_ini_14;
        private DataGridViewTextBoxColumn sold_fin_14;
        private DataGridViewButtonColumn bt_formula14;
        private DataGridViewTextBoxColumn den_element30_15;
        private DataGridViewTextBoxColumn rand30_15;
        private DataGridViewTextBoxColumn sold_ini_15;
        private DataGridViewTextBoxColumn sold_fin_15;
        private DataGridViewTextBoxColumn den_element30_16;
        private DataGridViewTextBoxColumn rand30_16;
        private DataGridViewTextBoxColumn sold_ini_16;
        private DataGridViewTextBoxColumn sold_fin_16;
        private DataGridViewTextBoxColumn den_element30_17;
        private DataGridViewTextBoxColumn rand30_17;
        private DataGridViewTextBoxColumn sold_ini_17;
        private DataGridViewTextBoxColumn sold_fin_17;
        private DataGridViewTextBoxColumn den_element30_18;
        private DataGridViewTextBoxColumn rand30_18;
        private DataGridViewTextBoxColumn sold_ini_18;
        private DataGridViewTextBoxColumn sold_fin_18;
        private DataGridViewTextBoxColumn den_element30_19;
        private DataGridViewTextBoxColumn rand30_19;
        private DataGridViewTextBoxColumn sold_ini_19;
        private DataGridViewTextBoxColumn sold_fin_19;
        private DataGridViewButtonColumn bt_formula19;
        private DataGridViewTextBoxColumn den_element40_1;
        private DataGridViewTextBoxColumn rand40_1;
        private DataGridViewTextBoxColumn sold_ini40_1;
        private DataGridViewTextBoxColumn cresteri;
        private DataGridViewTextBoxColumn reduceri;
        private DataGridViewTextBoxColumn dezm_casari;
        private DataGridViewTextBoxColumn sold_fin40_1;
        private DataGridViewTextBoxColumn den_element40_2;
        private DataGridViewTextBoxColumn rand40_2;
        private DataGridViewTextBoxColumn sold_ini40_2;
        private DataGridViewTextBoxColumn amort_curs_an;
        private DataGridViewTextBoxColumn amort_imob;
        private DataGridViewTextBoxColumn sold_fin40_2;
        private DataGridViewTextBoxColumn den_element40_3;
        private DataGridViewTextBoxColumn rand40_3;
        private DataGridViewTextBoxColumn sold_ini40_3;
        private DataGridViewTextBoxColumn ajust_curs_an;
        private DataGridViewTextBoxColumn ajust_reluate;
        private DataGridViewTextBoxColumn sold_fin40_3;
        private DataGridViewTextBoxColumn den_element10;
        private DataGridViewTextBoxColumn rand10;
        private DataGridViewTextBoxColumn soldini10;
        private DataGridViewTextBoxColumn soldfinal10;
        private DataGridViewButtonColumn bt_formula10;
        private DataGridViewTextBoxColumn den_element30_5;
        private DataGridViewTextBoxColumn rand30_5;
        private DataGridViewTextBoxColumn sume30_5;
        private decimal memo_Profit = 0;
        private decimal memo_Pierdere = 0;
        /// <summary>
        /// Column lists, one per grid, filled through ref by fgrid.ReadColGrid in the constructor.
        /// Being readonly, they can only be set there. They stay "" when the CalleLio folder is
        /// missing, and Bolduiesc treats an empty list as nothing to do.
        /// </summary>
        readonly string Col10 = "";
        readonly string Col20 = "";
        readonly string Col20_micro = "";
        readonly string Col30_1 = "";
        readonly string Col30_2 = "";
        readonly string Col30_3 = "";
        readonly string Col30_4 = "";
        readonly string Col30_5 = "";
        readonly string Col30_6 = "";
        readonly string Col30_7 = "";
        readonly string Col30_8 = "";
        readonly string Col30_9 = "";
        readonly string Col30_10 = "";
        readonly string Col30_11 = "";
        readonly string Col30_12 = "";
        readonly string Col30_13 = "";
        readonly string Col30_14 = "";
        readonly string Col30_15 = "";
        readonly string Col30_16 = "";
        readonly string Col30_17 = "";
        readonly string Col30_18 = "";
        readonly string Col30_19 = "";
        readonly string Col40_1 = "";
        readonly string Col40_2 = "";
        readonly string Col40_3 = "";
        readonly string CodFiscal = "";
        string cui = "";
        string Catalog = "";
        int capsocFirma = 0;
        private readonly System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Every argument arrives as a string, and the numeric ones are converted here. A
        /// non-numeric tipentitate or codpropriet throws FormatException before any folder is
        /// created. Per Convert.ToInt32, a null argument gives 0.
        /// </summary>
        public SituatiiBilant(string ciff, string catal, string adss, string adpf, string lunn, string anun, string tipentitate, string codpropriet)
        {
            InitializeComponent();
            VPB.Entitate = Convert.ToInt32(tipentitate);
            // Only 3 and 2 have their own names. Value 1, or any other number, is labelled as a
            // medium or large entity. For example, tipentitate "2" gives Entitate 2 and the label
            // "Entitate mica".
            VPB.numeEntitate = VPB.Entitate == 3 ? "Microentitate" : VPB.Entitate == 2 ? "Entitate mica" : "Entitate mijlocie, mare";
            afiEntitate.Text = VPB.numeEntitate;
            this.CodFiscal = ciff;
            this.Catalog = catal;
            VPB.adresaCalleLio = adss;
            VPB.adresaPDF = adpf;
            VPB.An = anun;
            VPB.Luna = lunn;
            VPB.formaProp = Convert.ToInt32(codpropriet);
            // The base folder depends on the process working directory at the moment the form is
            // built, not on the executable location. Each part of the path is joined by plain
            // concatenation.
            VPB.adresaBaza = Directory.GetCurrentDirectory().ToString() + @"\TelviRo\";
            // These values come from the controls right after InitializeComponent, so they hold
            // the designer defaults. BtCreareFisierXML_Click reads them again before exporting, so
            // later edits by the user are picked up.
            VPB.NrInreg = NrInregistrare.Text.Trim();
            VPB.MembruCeccar = Ceccar.Text.Trim();
            VPB.Administrator = NumeAdmin.Text.Trim();
            VPB.Intocmit = NumeIntoc.Text.Trim();
            // Convert.ToInt16 turns a null SelectedValue into 0, so an empty combo box gives
            // Calitatea 0 and no exception.
            VPB.Calitatea = Convert.ToInt16(cbCalitateIntocmit.SelectedValue);
            // verificare daca exista folderul bilant pentru date intermediare
            if (!Directory.Exists(VPB.adresaBaza))
            {
                Directory.CreateDirectory(VPB.adresaBaza);
            }
            // verificare daca adresa bilant s-a generat din softul A
            if (Directory.Exists(VPB.adresaCalleLio))
            {
                // verificare daca exista folderul pentru pdf
                if (!Directory.Exists(VPB.adresaPDF))
                {
                    Directory.CreateDirectory(VPB.adresaPDF);
                }
                // Each call reads a grid's columns into the matching Col field. The pairs must
                // stay aligned: dgF30_5 goes with Col30_5, and so on.
                fgrid.ReadColGrid(dgF10, ref Col10);
                fgrid.ReadColGrid(dgF20, ref Col20);
                fgrid.ReadColGrid(dgF20_micro, ref Col20_micro);
                fgrid.ReadColGrid(dgF30_1, ref Col30_1);
                fgrid.ReadColGrid(dgF30_2, ref Col30_2);
                fgrid.ReadColGrid(dgF30_3, ref Col30_3);
                fgrid.ReadColGrid(dgF30_4, ref Col30_4);
                fgrid.ReadColGrid(dgF30_5, ref Col30_5);
                fgrid.ReadColGrid(dgF30_6, ref Col30_6);
                fgrid.ReadColGrid(dgF30_7, ref Col30_7);
                fgrid.ReadColGrid(dgF30_8, ref Col30_8);
                fgrid.ReadColGrid(dgF30_9, ref Col30_9);
                fgrid.ReadColGrid(dgF30_10, ref Col30_10);
                fgrid.ReadColGrid(dgF30_11, ref Col30_11);
                fgrid.ReadColGrid(dgF30_12, ref Col30_12);
                fgrid.ReadColGrid(dgF30_13, ref Col30_13);
                fgrid.ReadColGrid(dgF30_14, ref Col30_14);
                fgrid.ReadColGrid(dgF30_15, ref Col30_15);
                fgrid.ReadColGrid(dgF30_16, ref Col30_16);
                fgrid.ReadColGrid(dgF30_17, ref Col30_17);
                fgrid.ReadColGrid(dgF30_18, ref Col30_18);
                fgrid.ReadColGrid(dgF30_19, ref Col30_19);
                fgrid.ReadColGrid(dgF40_1, ref Col40_1);
                fgrid.ReadColGrid(dgF40_2, ref Col40_2);
                fgrid.ReadColGrid(dgF40_3, ref Col40_3);
            }
            else
            {
                // The constructor only shows the message and returns. The form object still
                // exists, the column lists stay empty, and the PDF folder is not created.
                mbx.Afirm("Adresa CalleLio [" + VPB.adresaCalleLio + "] nu există !");
                return;
            }
        }
        /// <summary>
        /// Hides the calculation button on the general information tab, which has no rows to sum.
        /// It shows the button on every form tab.
        /// </summary>
        private void AfisareCalcul()
        {
            btCalcul.Visible = !(Tab.SelectedTab == Tab.TabPages["InformatiiGenerale"]);
        }
        /// <summary>
        /// Shows as bold, on a WhiteSmoke background, every grid row whose row code appears in the
        /// comma-separated list Arr. A null or empty list changes nothing.
        /// </summary>
        private void Bolduiesc(DataGridView dgv, string Arr)
        {
            if (!string.IsNullOrEmpty(Arr))
            {
                // cauta coloana al carei nume incepe cu "rand"
                string coloana = "";
                // The row-code column is the first one whose name starts with "rand". Substring(0,
                // 4) requires every column checked before that one to have a name of at least four
                // characters. The grid must contain such a column, or Cells[""] will fail.
                foreach (DataGridViewColumn co in dgv.Columns)
                {
                    if (co.Name.Substring(0, 4).Contains("rand"))
                    {
                        coloana = co.Name;
                        break;
                    }
                }
                // Split does not trim, so matching is exact. With Arr "01,05,12", a row whose code
                // is "05" is highlighted, but one whose code is " 05" or "5" is not.
                string[] aR_randuri = Arr.Split(',');
                foreach (DataGridViewRow dgvr in dgv.Rows)
                {
                    // The placeholder new row has no code, so it is skipped before its cell is
                    // read.
                    if (!dgvr.IsNewRow)
                    {
                        string rd1 = dgvr.Cells[coloana].Value?.ToString();

                        if (rd1 != null && aR_randuri.Contains(rd1))
                        {
                            // A new Font object is created for each matching row.
                            dgvr.DefaultCellStyle.Font = new Font("Arial", 12, FontStyle.Bold);
                            dgvr.DefaultCellStyle.BackColor = Color.WhiteSmoke;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Recalculates only the tab that is currently selected, choosing the sums by the tab's
        /// Name. Any tab not listed, such as InformatiiGenerale, does nothing. In that case wp
        /// stays null, which is why the catch uses wp?.Close().
        /// </summary>
        private void BtCalcul_Click(object sender, EventArgs e)
        {
            Wprogres wp = null;
            try
            {
                string nf = Tab.SelectedTab.Name;
                if (nf == "Formular10")
                {
                    wp = new Wprogres("Calculez randuri F10..");
                    // The progress window is fixed at 40 and shown before the work starts. Its
                    // text is the same for every form.
                    wp.UpdateProgres(40);
                    wp.Show();
                    // F10 has two layouts. Entity type 1 sums the BL table, and every other type
                    // sums the BS table.
                    if (VPB.Entitate == 1)
                    {
                        SumareRanduri(VPB.tbBilant10_BL);
                    }
                    else
                    {
                        SumareRanduri(VPB.tbBilant10_BS);
                    }
                    // If a calculation throws, the catch below closes the window and reports the
                    // error.
                    wp.Close();
                }
                else if (nf == "Formular20")
                {
                    wp = new Wprogres("Calculez randuri F10..");
                    wp.UpdateProgres(40);
                    wp.Show();
                    SumareRanduri(VPB.tbBilant20);
                    wp.Close();
                }
                else if (nf == "F20_micro")
                {
                    wp = new Wprogres("Calculez randuri F10..");
                    wp.UpdateProgres(40);
                    wp.Show();
                    SumareRanduri(VPB.tbBilant20_micro);
                    wp.Close();
                }
                else if (nf == "Formular30")
                {
                    wp = new Wprogres("Calculez randuri F10..");
                    wp.UpdateProgres(40);
                    wp.Show();
                    // The F30_2 rows are computed before the summed tables. Only pages 6, 8, 12,
                    // 14 and 19 have summation steps here, so the other F30 pages are not
                    // recalculated by this button.
                    RanduriF30_2();
                    SumareRanduri(VPB.tbBilant30_6);
                    SumareRanduri(VPB.tbBilant30_8);
                    SumareRanduri(VPB.tbBilant30_12);
                    SumareRanduri(VPB.tbBilant30_14);
                    SumareRanduri(VPB.tbBilant30_19);
                    wp.Close();
                }
                else if (nf == "Formular40")
                {
                    wp = new Wprogres("Calculez randuri F10..");
                    wp.UpdateProgres(40);
                    wp.Show();
                    // F40 has its own routine instead of a SumareRanduri call.
                    RanduriF40();
                    wp.Close();
                }
            }
            catch (Exception ex)
            {
                wp?.Close();
                Erori.FErr(ex,true);
            }
        }
        /// <summary>
        /// CalculBilant already catches and reports its own exceptions. This catch is reached only
        /// by an exception that escapes that reporting.
        /// </summary>
        private void BtCalculBilant_Click(object sender, EventArgs e)
        {
            try
            {
                CalculBilant();
            }
            catch (Exception ex)
            {
                Erori.FErr(ex, true);
            }
        }
        /// <summary>
        /// Exports the statement only after VerficDateleAdministrator approves the signer data. If
        /// it refuses, focus moves to the administrator name so the user can correct it.
        /// </summary>
        private void BtCreareFisierXML_Click(object sender, EventArgs e)
        {
            if (VerficDateleAdministrator())
            {
                // The signer fields are copied into VPB again just before writing, so the writers
                // see the current text rather than the values read in the constructor.
                VPB.NrInreg = NrInregistrare.Text.Trim();
                VPB.MembruCeccar = Ceccar.Text.Trim();
                VPB.Administrator = NumeAdmin.Text.Trim();
                VPB.Intocmit = NumeIntoc.Text.Trim();
                VPB.Calitatea = Convert.ToInt16(cbCalitateIntocmit.SelectedValue);
                // The entity type selects the writer: 1 for medium or large, 2 for small, 3 for
                // micro. Any other value writes nothing and shows no message.
                switch (VPB.Entitate)
                {
                    case 1:
                        WriteBilant.EntitatiMijlociiMari();
                        break;
                    case 2:
                        WriteBilant.EntitatiMici();
                        break;
                    case 3:
                        WriteBilant.EntitatiMicro();
                        break;
                    default:
                        break;
                }
            }
            else
            {
                NumeAdmin.Focus();
            }
        }
        /// <summary>
        /// Builds the declaration twice from the same company data. It first writes an XFDF file
        /// next to the declaration PDF, then shows the DeclaratieBilant.rdlc report with matching
        /// parameters.
        /// </summary>
        private void BtDeclaratie_Click(object sender, EventArgs e)
        {
            // Each optional address part is included only when non-empty. Block, floor, apartment
            // and postal code each carry their own trailing ", " so they chain directly before
            // "jud.". The phone number goes at the end, prefixed with ", tel.".
            string telAdrFirma = string.IsNullOrEmpty(VPB.telefon) ? "" : ", tel. " + VPB.telefon;
            string blAdrFirma = string.IsNullOrEmpty(VPB.blocFirma) ? "" : "bl. " + VPB.blocFirma + ", ";
            string etAdrFirma = string.IsNullOrEmpty(VPB.etFirma) ? "" : "et. " + VPB.etFirma + ", ";
            string apAdrFirma = string.IsNullOrEmpty(VPB.apFirma) ? "" : "ap. " + VPB.apFirma + ", ";
            string cpAdrFirma = string.IsNullOrEmpty(VPB.cpFirma) ? "" : "cod postal " + VPB.cpFirma + ", ";
            // Example: locality "Loc", street "X", number "5", block "A2", county "Y", with floor,
            // apartment, postal code and phone empty, gives "Loc, str. X, nr. 5, bl. A2, jud. Y".
            string adpartFirma = string.Concat(VPB.locaFirma, ", str. ", VPB.stradaFirma, ", nr. ", VPB.nrFirma, ", ",
                                               blAdrFirma, etAdrFirma, apAdrFirma, cpAdrFirma, "jud. ", VPB.judetFirma, telAdrFirma);

            // adresaPDF is joined without adding a separator, so it must already end with one. The
            // name uses the year with a fixed "_12" month.
            string fisXfdf = VPB.adresaPDF + "Declaratie_Bilant_" + cui + "_" + VPB.An + "_12.pdf";
            string caleFisXfdf = fisXfdf.Replace(".pdf", ".xfdf");
            // The href pointing to the PDF uses forward slashes, while the XFDF itself is written
            // to the backslash path.
            string telis = fisXfdf.Replace("\\", "/");
            // append is false, so an existing XFDF for the same company and year is overwritten.
            // Encoding.UTF8 matches the encoding declared in the XML header.
            using (StreamWriter xf = new StreamWriter(caleFisXfdf, false, System.Text.Encoding.UTF8))
            {
                xf.WriteLine("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
                // SecurityElement.Escape replaces <, >, &, quotes and apostrophes with entities,
                // so user-typed names and addresses cannot break the XML.
                xf.WriteLine("<xfdf xmlns=\"http://ns.adobe.com/xfdf/\" xml:space=\"preserve\"><f href=\"" + System.Security.SecurityElement.Escape(telis) + "\" xmlns=\"http://ns.adobe.com/xdp/pdf/\"/>");
                xf.WriteLine("<fields>");
                xf.WriteLine("<field name=\"Administrator\"><value>" + System.Security.SecurityElement.Escape(VPB.Administrator) + "</value></field> ");
                xf.WriteLine("<field name=\"Afirmatie\"><value>S-au intocmit situatiile financiare la 31.12." + VPB.An + " pentru :</value></field> ");
                xf.WriteLine("<field name=\"Raspundere_Confirmare\"><value>Subsemnatul, " + System.Security.SecurityElement.Escape(VPB.Administrator) + ", isi asuma raspunderea pentru intocmirea situatiilor financiare anuale la 31.12." + VPB.An + " si confirma ca: " + Environment.NewLine + "a) Politicile contabile utilizate la intocmirea situatiilor financiare sunt in conformitate cu reglementarile contabile aplicabile. " + Environment.NewLine + "b) Situatiile financiare ofera o imagine fidela a pozitiei financiare, performantei financiare si a celorlalte informatii referitoare la activitatea desfasurata. " + Environment.NewLine + "c) Persoana juridica isi desfasoara activitatea in conditii de continuitate.</value></field>");
                xf.WriteLine("<field name=\"Semnatura\"><value>Semnatura</value></field> ");
                xf.WriteLine("<field name=\"subtitlu\"><value>in conformitate cu prevederile art.30 din Legea contabilitatii nr.82/1991</value></field> ");
                xf.WriteLine("<field name=\"Titlu\"><value>DECLARATIE</value></field> ");
                xf.WriteLine("<field name=\"date_identificare\"><value>" + System.Security.SecurityElement.Escape("Entitate: " + VPB.numeFirma + Environment.NewLine + "Judetul: " + VPB.judetFirma + " " + Environment.NewLine + "Adresa: " + adpartFirma + Environment.NewLine + "Numar din registrul comertului: " + VPB.nrRegCom + Environment.NewLine + "Forma de proprietate: " + VPB.formaProp + " - " + VPB.denumireProp + Environment.NewLine + "Activitatea preponderenta (cod si denumire clasa CAEN): " + VPB.Caen + " - " + numeActivitate + " " + Environment.NewLine + "Cod de identificare fiscala: " + cui) + "</value></field>");
                xf.WriteLine("</fields>");
                // The ids element is written exactly as it stands, closing the xfdf root that was
                // opened above.
                xf.WriteLine("<ids original=\"C50A3885A0C8974A9DB307655AD5F184\" modified=\"E08B8382A109204CBA12080FBDB3074A\"/></xfdf>");
            }
            // The same sentences are rebuilt for the report without XML escaping, because report
            // parameters take plain text.
            string AfisareAfirmatie = "S-au intocmit situatiile financiare la 31.12." + VPB.An + " pentru:";
            string Raspundere_Confirmare = "Subsemnatul, " + VPB.Administrator + " , isi asuma raspunderea pentru intocmirea situatiilor financiare anuale la 31.12." + VPB.An + " si confirma ca:"
                                          + Environment.NewLine + "a) Politicile contabile utilizate la intocmirea situatiilor financiare sunt in conformitate cu reglementarile contabile aplicabile. "
                                          + Environment.NewLine + "b) Situatiile financiare ofera o imagine fidela a pozitiei financiare, performantei financiare si a celorlalte informatii referitoare la activitatea desfasurata. "
                                          + Environment.NewLine + "c) Persoana juridica isi desfasoara activitatea in conditii de continuitate.";
            // Each parameter name here must match a parameter defined in DeclaratieBilant.rdlc, or
            // the report viewer rejects it when the report is processed.
            ReportParameter[] reportParameter = {
                new ReportParameter("afirmatie", AfisareAfirmatie),
                new ReportParameter("numeFirma",VPB.numeFirma),
                new ReportParameter("judetFirma",VPB.judetFirma),
                new ReportParameter("adFirma",adpartFirma),
                new ReportParameter("nrRegCom",VPB.nrRegCom),
                new ReportParameter("denumireProp",VPB.denumireProp),
                new ReportParameter("numeActivitate",numeActivitate),
                new ReportParameter("cui",cui),
                new ReportParameter("Administrator",VPB.Administrator),
                new ReportParameter("RaspundereConfirmare",Raspundere_Confirmare),
                new ReportParameter("Caen",VPB.Caen)
            };
            EcranRaportGeneral rq = new EcranRaportGeneral("DeclaratieBilant.rdlc", reportParameter, false);
            // Shown modally, so the handler returns only after the report window closes.
            rq.ShowDialog();
        }
        /// <summary>
        /// Saves before closing. SalvareBilant is not wrapped here, so an exception from it leaves
        /// the form open and passes up to the caller.
        /// </summary>
        private void BtIesire_Click(object sender, EventArgs e)
        {
            SalvareBilant();
            Close();
        }
        /// <summary>
        /// Nothing happens unless the user confirms. The steps run in this order: the stored
        /// formulas are reset, the grids are reloaded through the Load handler, and then every form
        /// is recalculated from the reloaded data.
        /// </summary>
        private void BtResetFormule_Click(object sender, EventArgs e)
        {
            try
            {
                if (mbx.Intreb("Atentie!" + Environment.NewLine + "Aceasta operatiune va restabili formulele implicite si apoi va recalcula toate valorile. Continuati?"))
                {
                    PregatescBazaDate(false);
                    SituatiiBilant_Load(sender, e);
                    CalculBilant();
                }
            }
            catch (Exception)
            {
                // Exceptions are passed on unchanged, so errors from the reset are not reported
                // through Erori here.
                throw;
            }
        }
        private void BtSalvare_Click(object sender, EventArgs e)
        {
            try
            {
                SalvareBilant();
            }
            catch (Exception ex)
            {
                Erori.FErr(ex,true);
            }
        }
        /// <summary>
        /// Only shows a message; no correlation is checked in this program.
        /// </summary>
        private void BtValidareCorelatii_Click(object sender, EventArgs e)
        {
            try
            {
                MessageBox.Show("Corelatiile pot fi verificate, după import, în softul A!");
            }
            catch (Exception ex)
            {
                Erori.FErr(ex, true);
            }
        }
        /// <summary>
        /// Recalculates every form in a fixed order: F10, then F20 for types 1 and 2 or F20_micro
        /// for any other type, then F30, then F40.
        /// </summary>
        private void CalculBilant()
        {
            try
            {
                CalculF10();
                if (VPB.Entitate == 1 || VPB.Entitate == 2)
                {
                    CalculF20();
                }
                else
                {
                    CalculF20_micro();
                }
                CalculF30();
                CalculF40();
            }
            catch (Exception ex)
            {
                Erori.FErr(ex, true);
            }
        }
    }
}
