/*
 * Exports a tax declaration held in a DataSet to an XDP file, writing every XML element as literal
 * text rather than through an XML library. mkXMLexportSoftA reads the header fields from row 0 of
 * the declaratie100 table, writes one subB block per row of the obligatie table, then the
 * declarant's details and a set of fixed empty blocks, and ends with a pdf element whose href is
 * built from the output path. For each obligation it calls NumeCreanta, which builds a fixed
 * code-to-description table and returns the description for that row's cod_oblig. Any exception,
 * including an obligation code the table does not contain, is caught by the export method, shown
 * in a message box and turned into a false return.
 */
using System;
using System.Linq;
using System.Security;
using System.Text;
using System.Data;
using System.Windows.Forms;

namespace SylaLia {
    /// <summary>
    /// Stateless holder of static helpers; nothing is kept between calls, so each export builds its
    /// output and its lookup table from scratch.
    /// </summary>
    public class fxml100 {
        /// <summary>
        /// Writes the whole XDP by hand, line by line, in UTF-8; the names, addresses and contact
        /// fields are escaped for XML. Returns false both when the declaration table is missing
        /// and when any step throws; in both cases the user has already been shown a message.
        /// </summary>
        public static bool mkXMLexportSoftA(DataSet ds100,string fisXDP,string specA) {
            // Everything after this point runs inside one try, so a missing row, a missing
            // obligatie table, a null or non-numeric amount or an unknown obligation code all end
            // in the same catch below.
            try {
                // Only declaratie100 is checked here. The obligatie table is not, so if it is
                // absent the loop below gets a null table, throws, and the catch reports the
                // error.
                if (!ds100.Tables.Contains("declaratie100")) {
                    MessageBoxHelper.Afirm("Continutul fisierului XML este necorespunzator !");
                    return false;
                }
                // The writer is opened after the table check, so a rejected dataset leaves an
                // existing file at fisXDP as it was. It writes the UTF-8 declared in the header.
                using (System.IO.StreamWriter fs100 = new System.IO.StreamWriter(fisXDP, false, System.Text.Encoding.UTF8)) {
                    fs100.WriteLine("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
                    fs100.WriteLine("<?xfa generator=\"AdobeDesigner_V7.0\" APIVersion=\"2.2.4333.0\"?>");
                    fs100.WriteLine("<xdp:xdp xmlns:xdp=\"http://ns.adobe.com/xdp/\">");
                    fs100.WriteLine("<xfa:datasets xmlns:xfa=\"http://www.xfa.org/schema/xfa-data/1.0/\">");
                    fs100.WriteLine("<xfa:data>");
                    fs100.WriteLine("<form1>");
                    fs100.WriteLine("<sub1>");
                    // All header values come from row 0 only; any further rows in declaratie100
                    // are ignored. If the table has no rows, this indexer throws and the catch
                    // returns false after the file has already been created empty.
                    string luna = ds100.Tables["declaratie100"].Rows[0]["luna"].ToString().Trim();
                    string an = ds100.Tables["declaratie100"].Rows[0]["an"].ToString().Trim();
                    string dver = ds100.Tables["declaratie100"].Rows[0]["d_anulare"].ToString().Trim();
                    string dsucc = ds100.Tables["declaratie100"].Rows[0]["d_succ"].ToString().Trim();
                    string cifs = ds100.Tables["declaratie100"].Rows[0]["cifs"].ToString().Trim();
                    string dliq = ds100.Tables["declaratie100"].Rows[0]["d_dizolv"].ToString().Trim();
                    fs100.WriteLine("<formType>100</formType>");
                    fs100.WriteLine("<formTitle>DECLARATIE PRIVIND OBLIGATIILE DE PLATA LA BUGETUL DE STAT</formTitle>");
                    fs100.WriteLine("<tipD>1</tipD>");
                    fs100.WriteLine("<universalCode>D100_A300</universalCode>");
                    // The month is written twice, into luna_r and luna_w, while the year goes only
                    // into an_r and an_w stays empty.
                    fs100.WriteLine("<luna_r>" + luna + "</luna_r>");
                    fs100.WriteLine("<an_r>" + an + "</an_r>");
                    fs100.WriteLine("<luna_w>" + luna + "</luna_w>");
                    fs100.WriteLine("<an_w/>");
                    fs100.WriteLine("<RO1>RO</RO1>");
                    fs100.WriteLine("<cif_retras/>");

                    // The d_anulare column is written here unchanged after trimming, so whatever
                    // flag value the dataset holds is what the form receives.
                    fs100.WriteLine("<d_anulare>" + dver + "</d_anulare>");
                    fs100.WriteLine("<temei/>");
                    fs100.WriteLine("<d_rec>0</d_rec>");
                    fs100.WriteLine("<d_retras>0</d_retras>");
                    fs100.WriteLine("<cota_micro/>");
                    fs100.WriteLine("<plati_anticipate>0</plati_anticipate>");

                    // The successor flag, the successor's cif and the dissolution flag are written
                    // one after another from the three values read above.
                    fs100.WriteLine("<d_succ>" + dsucc + "</d_succ>");
                    fs100.WriteLine("<cifS>" + cifs + "</cifS>");
                    fs100.WriteLine("<d_dizolv>" + dliq + "</d_dizolv>");
                    fs100.WriteLine("<trim4>0</trim4>");
                    fs100.WriteLine("<d_energie>0</d_energie>");
                    fs100.WriteLine("</sub1>");
                    fs100.WriteLine("<subA>");
                    string denum = ds100.Tables["declaratie100"].Rows[0]["den"].ToString().Trim();
                    string adrs = ds100.Tables["declaratie100"].Rows[0]["adresa"].ToString().Trim();
                    string telef = ds100.Tables["declaratie100"].Rows[0]["telefon"].ToString().Trim();
                    string fax = ds100.Tables["declaratie100"].Rows[0]["fax"].ToString().Trim();
                    string email = ds100.Tables["declaratie100"].Rows[0]["mail"].ToString().Trim();
                    // Convert.ToInt32 throws on DBNull, and rounds a decimal to the nearest even
                    // integer, so 12.5 becomes 12 and 13.5 becomes 14; this value is written as
                    // read and is not compared with the obligation totals computed below.
                    int totalPlata = Convert.ToInt32(ds100.Tables["declaratie100"].Rows[0]["totalplata_a"]);
                    fs100.WriteLine("<RO1 />");
                    // The taxpayer's own cif is the declaration's cui (cifs is the successor's).
                    fs100.WriteLine("<cif>" + ds100.Tables["declaratie100"].Rows[0]["cui"].ToString().Trim() + "</cif>");
                    fs100.WriteLine("<DENUMIRE>" + SecurityElement.Escape(denum) + "</DENUMIRE>");
                    fs100.WriteLine("<ADRESA>" + SecurityElement.Escape(adrs) + "</ADRESA>");

                    fs100.WriteLine("<text_telefon>" + SecurityElement.Escape(telef) + "</text_telefon>");
                    fs100.WriteLine("<text_fax>" + SecurityElement.Escape(fax) + "</text_fax>");
                    fs100.WriteLine("<text_email>" + SecurityElement.Escape(email) + "</text_email>");
                    fs100.WriteLine(string.Format("<totalPlata_A>{0}</totalPlata_A>", totalPlata));
                    fs100.WriteLine("</subA>");
                    // Running totals for the three summary elements written after the loop. Only
                    // totSuma is added to inside the loop, so SUMA2 and SUMA0 are written as 0.
                    int totSuma = 0, totSumaC = 0, totSumaE = 0;
                    // One subB block is written per obligatie row, in the table's row order. With
                    // zero rows no subB is written and SUMA1 comes out as 0.
                    foreach (DataRow dr in ds100.Tables["obligatie"].Rows) {
                        fs100.WriteLine("<subB>");
                        // The four amounts use the same Convert.ToInt32 rules as totalPlata: a
                        // null cell throws, and a fractional value is rounded to the nearest
                        // integer before it is written or summed.
                        int sumaD = Convert.ToInt32(dr["suma_dat"]);
                        int sumaR = Convert.ToInt32(dr["suma_ded"]);
                        int sumaP = Convert.ToInt32(dr["suma_plata"]);
                        int sumaL = Convert.ToInt32(dr["suma_rest"]);
                        string codcr = dr["cod_oblig"].ToString().Trim();
                        // NumeCreanta returns the full description text, not the numeric code, so
                        // COD_IMP receives a string such as the one starting with 103--. A code
                        // missing from its table throws and aborts the whole export.
                        string codcrea = NumeCreanta(codcr);
                        string scad = dr["scadenta"].ToString().Trim();
                        string codbug = dr["cod_bugetar"].ToString().Trim();
                        string nrJust = dr["nr_evid"].ToString().Trim();
                        // The control value adds the first and third amounts and leaves out the
                        // second and fourth; for suma_dat 100 and suma_plata 40 it is 140.
                        int suTot = sumaD + sumaP;
                        // The four row amounts fill SUMA01I to SUMA04I in the order they were
                        // read; the remaining initial fields and all the corrected C fields are
                        // fixed at 0.
                        fs100.WriteLine(string.Format("<SUMA01I>{0}</SUMA01I>", sumaD));
                        fs100.WriteLine(string.Format("<SUMA02I>{0}</SUMA02I>", sumaR));
                        fs100.WriteLine(string.Format("<SUMA03I>{0}</SUMA03I>", sumaP));
                        fs100.WriteLine(string.Format("<SUMA04I>{0}</SUMA04I>", sumaL));
                        fs100.WriteLine("<SUMA05I>0</SUMA05I>");
                        fs100.WriteLine("<SUMA06I>0</SUMA06I>");
                        fs100.WriteLine("<SUMA07I>0</SUMA07I>");
                        fs100.WriteLine("<SUMA01C>0</SUMA01C>");
                        fs100.WriteLine("<SUMA02C>0</SUMA02C>");
                        fs100.WriteLine("<SUMA03C>0</SUMA03C>");
                        fs100.WriteLine("<SUMA04C>0</SUMA04C>");
                        fs100.WriteLine("<SUMA05C>0</SUMA05C>");
                        fs100.WriteLine("<SUMA06C>0</SUMA06C>");
                        fs100.WriteLine("<SUMA07C>0</SUMA07C>");
                        fs100.WriteLine("<seq1>1</seq1>");
                        fs100.WriteLine("<S1>Suma (lei)</S1>");
                        fs100.WriteLine("<S2>Suma corectata (lei)</S2>");

                        // The description is inserted without escaping. The shown table entries
                        // contain letters, digits, punctuation and a caret but no ampersand or
                        // angle bracket.
                        fs100.WriteLine("<COD_IMP>" + codcrea + "</COD_IMP>");
                        // The due date is written twice, as SCADENTA and SCADENTA2, in whatever
                        // text form the scadenta column converts to.
                        fs100.WriteLine("<SCADENTA>" + scad + "</SCADENTA>");
                        fs100.WriteLine("<COD_BUGETAR>" + codbug + "</COD_BUGETAR>");
                        fs100.WriteLine("<NR_JUSTIFICATIV>" + nrJust + "</NR_JUSTIFICATIV>");
                        fs100.WriteLine("<SCADENTA2>" + scad + "</SCADENTA2>");
                        fs100.WriteLine("<Scad_JN_AC>0</Scad_JN_AC>");
                        // The control sum is wrapped in parentheses, so the example above produces
                        // the element text (140).
                        fs100.WriteLine(string.Format("<scontrol>({0})</scontrol>", suTot));
                        fs100.WriteLine("</subB>");
                        // SUMA1 accumulates suma_plata alone; two rows with 40 and 60 give SUMA1
                        // 100. Because each addend is an int, a very large sum can wrap around
                        // without an error.
                        totSuma += sumaP;
                    }
                    // The three totals are written after the last subB and before sub2, which puts
                    // them inside form1 at the same level as the subB blocks.
                    fs100.WriteLine(string.Format("<SUMA1>{0}</SUMA1>", totSuma));
                    fs100.WriteLine(string.Format("<SUMA2>{0}</SUMA2>", totSumaC));
                    fs100.WriteLine(string.Format("<SUMA0>{0}</SUMA0>", totSumaE));
                    fs100.WriteLine("<sub2>");
                    // The declarant's function and names come from row 0 again and are escaped
                    // like the subA text fields, so a name containing an ampersand is written as
                    // an entity.
                    string Functia = ds100.Tables["declaratie100"].Rows[0]["functie_declar"].ToString().Trim();
                    string Prenume = ds100.Tables["declaratie100"].Rows[0]["prenume_declar"].ToString().Trim();
                    string Nume = ds100.Tables["declaratie100"].Rows[0]["nume_declar"].ToString().Trim();
                    fs100.WriteLine("<Functia>" + SecurityElement.Escape(Functia) + "</Functia>");
                    fs100.WriteLine("<Prenume>" + SecurityElement.Escape(Prenume) + "</Prenume>");
                    fs100.WriteLine("<Nume>" + SecurityElement.Escape(Nume) + "</Nume>");

                    fs100.WriteLine("</sub2>");
                    // From here to the closing of form1 the content is fixed: empty bordereau
                    // fields and single county and local-unit entries with zero amounts written as
                    // 0.00, independent of the dataset.
                    fs100.WriteLine("<bord1>");
                    fs100.WriteLine("<bord2 />");
                    fs100.WriteLine("<nr_B />");
                    fs100.WriteLine("<data_B />");
                    fs100.WriteLine("</bord1>");
                    fs100.WriteLine("<Judet1>");
                    fs100.WriteLine("<seq>1</seq>");
                    fs100.WriteLine("<judet />");
                    fs100.WriteLine("<UAT1>");
                    fs100.WriteLine("<seq>1</seq>");
                    fs100.WriteLine("<den1 />");
                    fs100.WriteLine("<cif1 />");
                    fs100.WriteLine("<imp1 />");
                    fs100.WriteLine("<imp2>0.00</imp2>");
                    fs100.WriteLine("</UAT1>");
                    fs100.WriteLine("<TOT1>");
                    fs100.WriteLine("<imp1>0.00</imp1>");
                    fs100.WriteLine("<imp2>0.00</imp2>");
                    fs100.WriteLine("</TOT1>");
                    fs100.WriteLine("</Judet1>");
                    fs100.WriteLine("<TTOT1>");
                    fs100.WriteLine("<imp1>0.00</imp1>");
                    fs100.WriteLine("<imp2>0.00</imp2>");
                    fs100.WriteLine("<imp3>0.00</imp3>");
                    fs100.WriteLine("</TTOT1>");
                    fs100.WriteLine("</form1>");
                    fs100.WriteLine("</xfa:data>");
                    fs100.WriteLine("</xfa:datasets>");
                    // The PDF link is the output path with .XDP replaced by specA followed by
                    // .PDF; for C:\out\D100.XDP and specA _A the href is C:\out\D100_A.PDF. The
                    // replacement is case-sensitive, so a path ending in lowercase .xdp is written
                    // back unchanged, and the path itself is not escaped.
                    fs100.WriteLine("<pdf xmlns=\"http://ns.adobe.com/xdp/pdf/\" href=\"" + fisXDP.Replace(".XDP", specA + ".PDF") + "\"/>");
                    fs100.WriteLine("</xdp:xdp> ");
                }
                // Reached only after the using block has disposed the writer, which flushes and
                // closes the file, so a true result means every line was written.
                return true;

            }
            catch (Exception ex) {
                // The full exception text, including the stack trace, is shown to the user. If the
                // failure came after the writer was opened, the using block has already closed it
                // and the partly written file stays on disk.
                MessageBox.Show(ex.ToString());
                return false;
            }
        }

        //Cod creanta ==>Denumire creanta
        private static string NumeCreanta(string codCrea) {
            // The lookup table is rebuilt on every call, once per obligation row, with three
            // string columns: the description, the code and a budget code. Only the first two are
            // used by the query below.
            DataTable dtCrea = new DataTable();
            dtCrea.Columns.Add("dencrea", typeof(string));
            dtCrea.Columns.Add("codcrea", typeof(string));
            dtCrea.Columns.Add("codbuget", typeof(string));

            // Each description starts with its code followed by two dashes, so the text written
            // into COD_IMP carries the code as well.
            dtCrea.Rows.Add(new object[] { "102--Plati anticipate, in contul imp.pe profit anual, dat.de instit.de credit-PJ romane si de sucursale din Romania ale instit.de credit-PJ straine", "102", "5503XXXXXX" });
            dtCrea.Rows.Add(new object[] { "103--Impozit pe profit/plati anticipate in contul imp.pe profit anual dat.de PJ romane sau cu sediul social in Romania (altele decat pct.1)", "103", "5503XXXXXX" });
            dtCrea.Rows.Add(new object[] { "105--Impozit pe profit/plati anticipate in contul imp.pe profit anual dat.de PJ straine (altele decat pct.1)", "105", "5503XXXXXX" });
            dtCrea.Rows.Add(new object[] { "107--Impozit pe profit scutit", "107", "XXXXXXXXXX" });
            dtCrea.Rows.Add(new object[] { "108--Impozit pe profit datorat in conformitate cu preved.art.40^3 din Codul fiscal", "108", "20A020800X" });
            // Code 121 appears in two rows with different descriptions. The filter returns rows in
            // table order, so a lookup of 121 always yields this first row and the 3% row is never
            // returned.
            dtCrea.Rows.Add(new object[] { "121--Impozit pe ven. microintreprinderilor cota 1% (au salariati)", "121", "5503XXXXXX" });
            dtCrea.Rows.Add(new object[] { "121--Impozit pe ven. microintreprinderilor cota 3% (NU au salariati)", "121", "5503XXXXXX" });
            dtCrea.Rows.Add(new object[] { "127--Impozit pe ven. microintreprinderilor scutit", "127", "XXXXXXXXX" });
            dtCrea.Rows.Add(new object[] { "128--Impozit asupra ven.suplimentare dat.de titularii de acorduri petroliere ref.la perimetrele offshore si onshore de adancime", "128", "500401XXXX" });
            dtCrea.Rows.Add(new object[] { "130--Impozit specific unor activitati", "130", "5503XXXXXX" });
            dtCrea.Rows.Add(new object[] { "150--Impozit pe dividende distribuite/platite persoanelor juridice", "150", "5503XXXXXX" });
            dtCrea.Rows.Add(new object[] { "161--Impozit pe ven. suplimentar realizat de producatorii de energie electrica", "161", "20A121700X" });
            dtCrea.Rows.Add(new object[] { "162--Impozit pe veniturile din instrainarea prin vanzare a terenurilor agricole situate in extravilan ", "162", "20A121800X" });
            dtCrea.Rows.Add(new object[] { "211--Accize pt. bere", "211", "20A140205X" });
            dtCrea.Rows.Add(new object[] { "212--Accize pt. vinuri spumoase", "212", "20A140203X" });
            dtCrea.Rows.Add(new object[] { "213--Accize pt. bauturi fermentate spumoase, altele decat bere si vinuri", "213", "20A140204X" });
            dtCrea.Rows.Add(new object[] { "214--Accize pt. produse intermediare", "214", "20A140202X" });
            dtCrea.Rows.Add(new object[] { "215--Accize pt. alcool etilic", "215", "20A140201X" });
            dtCrea.Rows.Add(new object[] { "216--Accize pt. vinuri linistite", "216", "20A140208X" });
            dtCrea.Rows.Add(new object[] { "217--Accize pt. bauturi fermentate linistite, altele decat bere si vinuri", "217", "20A140207" });
            dtCrea.Rows.Add(new object[] { "221--Accize pt. tigarete", "221", "20A140301X" });
            dtCrea.Rows.Add(new object[] { "222--Accize pt. tigari si tigari de foi", "222", "20A140302X" });
            dtCrea.Rows.Add(new object[] { "224--Accize pt. tutun de fumat fin taiat, destinat rularii in tigarete", "224", "20A140303X" });
            dtCrea.Rows.Add(new object[] { "225--Accize pt. alte tutunuri de fumat", "225", "20A140304X" });
            dtCrea.Rows.Add(new object[] { "226--Accize pt. produse din tutun incalzit", "226", "20A140306X" });
            dtCrea.Rows.Add(new object[] { "227--Accize pt. lichidele cu continut de nicotina destinate inhalarii cu ajutorul unui dispozitiv electronic tip Tigareta electronica", "227", "20A140307X" });
            dtCrea.Rows.Add(new object[] { "231--Accize pt. benzina cu plumb", "231", "20A140101X" });
            dtCrea.Rows.Add(new object[] { "232--Accize pt. benzina fara plumb", "232", "20A140102X" });
            dtCrea.Rows.Add(new object[] { "233--Accize pt. motorina", "233", "20A140103X" });
            dtCrea.Rows.Add(new object[] { "234--Accize pt. pacura", "234", "20A140104X" });
            dtCrea.Rows.Add(new object[] { "235--Accize pt. gaz petrolier lichefiat", "235", "20A140105X" });
            dtCrea.Rows.Add(new object[] { "236--Accize pt. gaz natural", "236", "20A140106X" });
            dtCrea.Rows.Add(new object[] { "237--Accize pt. carbune si cocs", "237", "20A140107X" });
            dtCrea.Rows.Add(new object[] { "238--Accize pt. kerosen", "238", "20A140108X" });
            dtCrea.Rows.Add(new object[] { "270--Accize pt. energie electrica", "270", "20A140600X" });
            dtCrea.Rows.Add(new object[] { "450--Contrib. trim.datorata pt. medicamentele suportate din Fondul national unic de asigurari sociale de sanatate si din bugetul Min.Sanatatii", "450", "26A120900X" });
            // Some codes have four digits. Matching is on the whole string, so 4551 does not match
            // a lookup of 455 or 45.
            dtCrea.Rows.Add(new object[] { "4551--Contrib. trim. datorata pt. contractele cost-volum", "4551", "26A121400X" });
            dtCrea.Rows.Add(new object[] { "4552--Contrib. trim. datorata pt. contractele cost-volum-rezultat", "4552", "26A121400X" });
            dtCrea.Rows.Add(new object[] { "456--Contrib. datorata pt. volume de medicamente consumate care depasesc volumele stabilite prin contracte", "456", "26A121500X" });
            dtCrea.Rows.Add(new object[] { "504--Taxa anuala de autorizare a jocurilor de noroc, regularizata periodic, in functie de realizari", "504", "20A160103X" });
            dtCrea.Rows.Add(new object[] { "535--Taxa de acces pt. jocurile de noroc", "535", "20A160104X" });
            dtCrea.Rows.Add(new object[] { "536--Taxa pt. obtinerea licentei de organizare a jocurilor de noroc", "536", "20A160107X" });
            dtCrea.Rows.Add(new object[] { "537--Taxa anuala pt. obtinerea autorizatiei de exploatare a jocurilor de noroc", "537", "20A160108X" });
            dtCrea.Rows.Add(new object[] { "538--Taxa pt. videoloterie", "538", "20A160109X" });
            dtCrea.Rows.Add(new object[] { "539--Taxa de viciu", "539", "20A160110X" });
            dtCrea.Rows.Add(new object[] { "541--Taxa lunara calculata la totalul taxelor de participare incasate lunar de organizatorii de jocuri de noroc online prev.in OUG 77/2009", "541", "20A160113X" });
            dtCrea.Rows.Add(new object[] { "551--Taxa datorata Comitetului Olimpic si Sportiv Roman", "551", "5505XXXXXX" });
            dtCrea.Rows.Add(new object[] { "552--Taxa datorata Comitetului National Paralimpic", "552", "5506XXXXXX" });
            dtCrea.Rows.Add(new object[] { "553--Taxa de promovare a activitatilor de jocuri de noroc", "553", "20A160114X" });
            dtCrea.Rows.Add(new object[] { "604--Impozit pe ven. din dividende distribuite persoanelor fizice", "604", "5503XXXXXX" });
            dtCrea.Rows.Add(new object[] { "605--Impozit pe ven. din dobanzi", "605", "5503XXXXXX" });
            dtCrea.Rows.Add(new object[] { "606--Impozit pe ven. din lichidarea unei persoane juridice", "606", "5503XXXXXX" });
            dtCrea.Rows.Add(new object[] { "608--Impozit pe ven. din premii", "608", "5503XXXXXX" });
            dtCrea.Rows.Add(new object[] { "620--Impozit pe ven. din transferul proprietatilor imobiliare din patrimoniul personal", "620", "20030118" });
            dtCrea.Rows.Add(new object[] { "621--Impozit pe ven. din jocuri de noroc", "621", "5503XXXXXX" });
            dtCrea.Rows.Add(new object[] { "626--Plati anticipate ale impozitului pentru unele ven.din activitati independente precum si pt. ven.din alte surse prev.la art.114 alin.(2) lit.k ^1)", "626", "5503XXXXXX" });
            dtCrea.Rows.Add(new object[] { "631--Impozit pe ven. din dividende obtinute din Romania de persoane nerezidente", "631", "5503XXXXXX" });
            dtCrea.Rows.Add(new object[] { "632--Impozit pe ven. din dobanzi obtinute din Romania de persoane nerezidente", "632", "5503XXXXXX" });
            dtCrea.Rows.Add(new object[] { "633--Impozit pe ven. din redevente obtinute din Romania de persoane nerezidente", "633", "5503XXXXXX" });
            dtCrea.Rows.Add(new object[] { "634--Impozit pe ven. din comisioane obtinute din Romania de persoane nerezidente", "634", "5503XXXXXX" });
            dtCrea.Rows.Add(new object[] { "635--Impozit pe ven. obtinute din Romania de persoane nerezidente din activitati sportive si de divertisment", "635", "5503XXXXXX" });
            dtCrea.Rows.Add(new object[] { "636--Impozit pe ven. din servicii prestate de persoane nerezidente", "636", "5503XXXXXX" });
            dtCrea.Rows.Add(new object[] { "637--Impozit pe ven. obtinute de PF nerezidente din premii acordate la concursuri organizate in Romania", "637", "5503XXXXXX" });
            dtCrea.Rows.Add(new object[] { "639--Impozit pe ven. din lichidarea unei persoane juridice romane realizate de persoane nerezidente", "639", "5503XXXXXX" });
            dtCrea.Rows.Add(new object[] { "640--Impozit pe ven. din remuneratii primite de PJ nerezid. - administrator, fondator sau membru al consil.de admin.al unei PJ romane", "640", "5503XXXXXX" });
            dtCrea.Rows.Add(new object[] { "641--Impozit pe ven. realizate din transferul masei patrimoniale fiduciare de la fiduciar la beneficiarul nerezident", "641", "5503XXXXXX" });
            dtCrea.Rows.Add(new object[] { "642--Impozit pe veniturile din transferul titlurilor de valoare si din operatiuni cu instrumente financiare derivate", "642", "5503XXXXXX" });
            dtCrea.Rows.Add(new object[] { "690--Impozit pe ven. din alte surse", "690", "5503XXXXXX" });
            dtCrea.Rows.Add(new object[] { "708--Contributie la Fondul de Tranzitie Energetica", "708", "5508XXXXXX" });
            dtCrea.Rows.Add(new object[] { "709--Contributia de solidaritate", "709", "5509XXXXXX" });
            dtCrea.Rows.Add(new object[] { "711--Impozit asupra ven. suplimentare obtinute ca urmare a dereglementarii preturilor din sectorul gazelor naturale", "711", "20A121100X" });
            dtCrea.Rows.Add(new object[] { "712--Impozit pe ven. din activitatile de exploatare a resurselor naturale, altele decat gazele naturale", "712", "20A121200X" });
            dtCrea.Rows.Add(new object[] { "713--Impozit pe monopolul natural din sectorul energiei electrice si al gazului natural", "713", "20A121300X" });
            dtCrea.Rows.Add(new object[] { "750--Taxa pe activitatea de prospectiune, explorare, exploatare a resurselor minerale", "750", "20A160400X" });
            dtCrea.Rows.Add(new object[] { "7541--Compensatii (I an) aferente dreptului de trecere in schimbul limitarilor aduse dreptului de folosinta", "7541", "20A332600X" });
            dtCrea.Rows.Add(new object[] { "7542--Compensatii (anii urmatori) aferente dr. de trecere in schimbul limitarilor aduse dr. de folosinta", "7542", "20A332600X" });
            dtCrea.Rows.Add(new object[] { "755--Redevente miniere", "755", "20A300501X" });
            dtCrea.Rows.Add(new object[] { "756--Redevente  petroliere", "756", "20A300502X" });
            dtCrea.Rows.Add(new object[] { "758--Redevente rezultate din contractele de concesiune, arenda si alte contracte de exploatare eficienta a terenurilor cu destin. agricola", "758", "20A300505X" });
            dtCrea.Rows.Add(new object[] { "759--Despagubiri acordate pt. toate pagubele cauzate prin exercitarea dr. de trecere", "759", "20A332600X" });
            dtCrea.Rows.Add(new object[] { "766--Redeventa obtinuta prin concesionare din activitati de exploatare a resurselor la suprafata ale statului si a apelor minerale naturale carbogazoase sau necarbogazoase", "766", "20A300501X" });
            dtCrea.Rows.Add(new object[] { "767--Redeventa obtinuta prin concesionare din activitati de exploatare a resurselor la suprafata ale statului, reprezentand terenuri cu destinatie agricola", "767", "20A300505X" });
            dtCrea.Rows.Add(new object[] { "780--Varsaminte din profitul net al regiilor autonome", "780", "5503XXXXXX" });
            dtCrea.Rows.Add(new object[] { "781--Dividende de virat la bugetul de stat de catre autoritatile publice centrale", "781", "20A300804X" });
            dtCrea.Rows.Add(new object[] { "810--Varsaminte de la PJ, pt. persoanele cu handicap neincadrate", "810", "5503XXXXXX" });
            dtCrea.Rows.Add(new object[] { "825--Contrib. individuala la bugetul de stat (contributie pensie militari)", "825", "20A215000X" });
            // A null code is treated as an empty string, and single quotes are doubled so the
            // value cannot end the filter's string literal early. Trailing spaces are not trimmed
            // here, so a code of 103 followed by a space finds no row. With no match,
            // CopyToDataTable throws InvalidOperationException, which reaches the caller's catch;
            // otherwise the first matching row's description is returned trimmed.
            string denCrea = dtCrea.Select("codcrea = '" + (codCrea ?? "").Replace("'", "''") + "'").CopyToDataTable().Rows[0]["dencrea"].ToString().Trim();
            return denCrea;
        }
    }
}
