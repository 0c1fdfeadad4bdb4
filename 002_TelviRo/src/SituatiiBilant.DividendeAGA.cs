/*
 * Edits row formulas on the statement grids, and builds two PDF documents from the profit and loss
 * table: a proposal to distribute profit or cover a loss, and a shareholders' resolution. A
 * formula edit writes the dialog's result back into the clicked row, stores the grid's whole table
 * through Fsqlite.ConvertSQL, and reruns that statement's calculation. The two document handlers
 * read the net profit and net loss rows (and, for the proposal, turnover) from tbBilant20, or from
 * tbBilant20_micro when VPB.Entitate is 3. Each wraps the figures and firm details in an XML tree
 * inside an XDP envelope, copies the PDF template into the output folder, saves the .xdp beside it
 * and passes the .xdp path to LansezPDF.
 */
using System;
using System.Data;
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
        /// Runs before each row of this grid is painted, handing Bolduiesc the grid and the fixed
        /// row list "40,51,53".
        /// </summary>
        private void DgF40_3_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            Bolduiesc((DataGridView)sender, "40,51,53");
        }

        private void DgFormular_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DataGridView dg = (DataGridView)sender;
                // Reacts only to button columns, and only to data rows, since the header row
                // arrives with RowIndex -1.
                if (e.RowIndex >= 0 && dg.Columns[e.ColumnIndex] is DataGridViewButtonColumn)
                {
                    int rand = e.RowIndex;
                    // The current expression is read from the clicked row's expresie_formula cell;
                    // a null value makes ToString throw, which ends in the catch below.
                    string formcalc = dg.Rows[rand].Cells["expresie_formula"].Value.ToString().Trim();
                    Formula f = new Formula
                    {
                        FormCalc = formcalc
                    };
                    // Only an OK result changes anything; on cancel the cell, the stored table and
                    // the calculated values stay as they were.
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        dg.Rows[rand].Cells["expresie_formula"].Value = f.FormCalc;
                        string dgforName = dg.Name;
                        // The suffix picks the storage name for the three F30 grids, e.g. dgF30_8
                        // is saved as "F30_8_micro" when Entitate is 3 and as "F30_8_MM" for any
                        // other value.
                        string TipSrc = VPB.Entitate == 3 ? "_micro" : "_MM";
                        // Dispatch uses the grid's Name, so a grid not listed here still gets the
                        // new text in its cell but nothing is saved or recalculated.
                        switch (dgforName)
                        {
                            case "dgF10":
                                // Every type saves the formula and then recalculates F10.
                                if (VPB.Entitate == 1)
                                {
                                    // In every case the table's pending changes are accepted
                                    // before it goes to Fsqlite.ConvertSQL, and the recalculation
                                    // runs only after that call. Entitate 1 stores as "F10_BL";
                                    // any other value stores as "F10_BS".
                                    VPB.tbBilant10_BL.AcceptChanges();
                                    Fsqlite.ConvertSQL("F10_BL", VPB.tbBilant10_BL, true);
                                }
                                else
                                {
                                    VPB.tbBilant10_BS.AcceptChanges();
                                    Fsqlite.ConvertSQL("F10_BS", VPB.tbBilant10_BS, true);
                                }
                                CalculF10();
                                break;
                            case "dgF20":
                                VPB.tbBilant20.AcceptChanges();
                                Fsqlite.ConvertSQL("F20", VPB.tbBilant20, true);
                                CalculF20();
                                break;
                            case "dgF20_micro":
                                VPB.tbBilant20_micro.AcceptChanges();
                                Fsqlite.ConvertSQL("F20_micro", VPB.tbBilant20_micro, true);
                                CalculF20_micro();
                                break;
                            // All three F30 grids rerun the same CalculF30 after saving their own
                            // table.
                            case "dgF30_8":
                                VPB.tbBilant30_8.AcceptChanges();
                                Fsqlite.ConvertSQL("F30_8" + TipSrc, VPB.tbBilant30_8, true);
                                CalculF30();
                                break;
                            case "dgF30_9":
                                VPB.tbBilant30_9.AcceptChanges();
                                Fsqlite.ConvertSQL("F30_9" + TipSrc, VPB.tbBilant30_9, true);
                                CalculF30();
                                break;
                            case "dgF30_19":
                                VPB.tbBilant30_19.AcceptChanges();
                                Fsqlite.ConvertSQL("F30_19" + TipSrc, VPB.tbBilant30_19, true);
                                CalculF30();
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception raised in the handler, such as a missing column name or a failing
                // save or calculation, is passed to Erori.FErr with true instead of escaping the
                // event.
                Erori.FErr(ex, true);
            }
        }

        /// <summary>
        /// Owned components are released only on an explicit dispose; the base form then finishes
        /// its own cleanup in either case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the distribution proposal. The row numbers differ per table layout: rows 1, 69
        /// and 70 (turnover, profit, loss) in tbBilant20, rows 1, 8 and 9 in tbBilant20_micro. Each
        /// Select must return at least one row, because index [0] is taken directly.
        /// </summary>
        private void DistribDividende_Click(object sender, EventArgs e)
        {
            int iPerNet = 0;
            int iProfNet = 0;
            int iCifraAfaceri = 0;
            if (VPB.Entitate != 3)
            {
                iCifraAfaceri = Convert.ToInt32(VPB.tbBilant20.Select("rand in (1)")[0]["sold_fin"]);
                iProfNet = Convert.ToInt32(VPB.tbBilant20.Select("rand in (69)")[0]["sold_fin"]);
                iPerNet = Convert.ToInt32(VPB.tbBilant20.Select("rand in (70)")[0]["sold_fin"]);
            }
            else
            {
                iCifraAfaceri = Convert.ToInt32(VPB.tbBilant20_micro.Select("rand in (1)")[0]["sold_fin"]);
                iProfNet = Convert.ToInt32(VPB.tbBilant20_micro.Select("rand in (8)")[0]["sold_fin"]);
                iPerNet = Convert.ToInt32(VPB.tbBilant20_micro.Select("rand in (9)")[0]["sold_fin"]);
            }
            // The custom format inserts a literal space between digit groups and emits its leading
            // spaces even when the value has few digits, which is why Trim follows: 1234567 gives
            // "1 234 567", and 5000 gives "5 000" after trimming.
            string sCifraAfaceri = iCifraAfaceri.ToString("# ### ##0").Trim();
            // A loss value above zero selects the loss wording; zero or a negative loss selects
            // the profit wording, even when the profit is also zero.
            string sProfPer = iPerNet > 0 ? "o pierdere neta" : "un profit net";
            string proPer = iPerNet > 0 ? ", care va fi acoperita din profitul exercitiilor viitoare, conform Hotararii Adunarii Generale a Actionarilor." : ". Profitul a fost obtinut din activitatea de exploatare, si ne propunem repartizarea acestuia pe dividende, conform Hotararii Adunarii Generale a Actionarilor.";
            // The amount printed follows the same test: with loss 0 and profit 12500 the text
            // shows "12 500"; with loss 3000 it shows "3 000", whatever the profit row holds.
            string sSumaProfPer = (iPerNet > 0 ? iPerNet : iProfNet).ToString("# ### ##0").Trim();
            // Keeps only the digits of CodFiscal for use in the file name, e.g. "RO12345" becomes
            // "12345".
            var cfxml = new string(CodFiscal.Where(c => char.IsDigit(c)).ToArray());
            // The output name joins the PDF folder, a fixed prefix, the fiscal-code digits, a
            // fixed year-end suffix and VPB.An.
            var fisPDF = VPB.adresaPDF + "PropunereDistribuireDividende_" + cfxml + "_31.12." + VPB.An + ".pdf";
            var DocPdfTemplate = VPB.adresaBaza + @"RpAdm_HotA_Divid.pdf";
            // The .xdp has the same path and base name as the PDF copy, so the two files sit
            // together.
            var fisinXML = fisPDF.Replace(".pdf", ".xdp");
            string s = VPB.numeFirma + ", c.f. " + CodFiscal + ", r.c. " + VPB.nrRegCom + " ";
            // Each optional address part carries its own trailing ", ", so an empty block, floor,
            // apartment or postal code leaves no stray separator in sediu.
            string bl = (!string.IsNullOrEmpty(VPB.blocFirma) ? "bl. " + VPB.blocFirma + ", " : "");
            string et = (!string.IsNullOrEmpty(VPB.etFirma) ? "et. " + VPB.etFirma + ", " : "");
            string ap = (!string.IsNullOrEmpty(VPB.apFirma) ? "ap. " + VPB.apFirma + ", " : "");
            string cpraw = (!string.IsNullOrEmpty(VPB.cpFirma) ? "cod postal " + VPB.cpFirma + ", " : "");
            string sediu = VPB.locaFirma + ", str. " + VPB.stradaFirma + ", nr. " + VPB.nrFirma + ", " + bl + et + ap + cpraw + "jud. " + VPB.judetFirma + " ";
            string contact = (!string.IsNullOrEmpty(VPB.telefon) ? "tel. " + VPB.telefon + " " : "");

            // This tree is serialized as the content of xfa:data below, so the element names and
            // nesting are the data the form receives. The header packs name, fiscal code, registry
            // number, address, phone and capital social into one text with line breaks.
            var contractshu = new XElement("Contract",
                                    new XElement("Antet", new XElement("SectiuneAntet", string.Format("{0}{1}{2},{3}{4}Capital social {5}",
                                                                                                       s, Environment.NewLine, sediu, contact, Environment.NewLine, capsocFirma))),
                                    new XElement("Titlu", new XElement("TitluPrimar", "PROPUNERE DE DISTRIBUIRE A PROFITULUI REALIZAT SAU ACOPERIRE A PIERDERILOR"), new XElement("Subtitlu", "IN EXERCITIUL FINANCIAR  " + VPB.An)),
                                    new XElement("B",
                                                new XElement("B1", VPB.numeFirma + ", având ca obiect principal de activitate " + VPB.Caen + " - " + numeActivitate + ", a realizat în anul " + VPB.An + " o cifra de afaceri de " + sCifraAfaceri + " lei."),
                                                new XElement("B2", "In urma activitatii desfasurate de societate, aceasta a obtinut " + sProfPer + " de " + sSumaProfPer + " lei" + proPer)),
                                    new XElement("Subsol",
                                                new XElement("Angajat1", "Administrator,"),
                                                new XElement("Angajat2", VPB.Administrator ?? "")
                                                ),
                                    new XElement("DetaliiSubsol",
                                                    new XElement("Detalii", "")
                                                )
                                );

            var xml = new XmlDocument();
            // The envelope wraps the data in xfa:datasets and ends with a pdf element whose href
            // holds only the PDF's file name, pointing at the copy placed in the same folder.
            string xdp = @"<?xml version=""1.0"" encoding=""UTF-8""?>"
                + @"<?xfa generator=""XFA2_4"" APIVersion=""3.3.10270.0""?>"
                + @"<xdp:xdp xmlns:xdp=""http://ns.adobe.com/xdp/"" timeStamp=""2011-01-26T15:02:10Z"" uuid=""3f9747ce-1b0e-4b12-b56f-200c584a07bf"">"
                + @"<xfa:datasets xmlns:xfa=""http://www.xfa.org/schema/xfa-data/1.0/"">"
                + "<xfa:data>" + Environment.NewLine
                + contractshu.ToString() + Environment.NewLine
                + @"</xfa:data>"
                + @"</xfa:datasets>"
                + @"<pdf href=""" + Path.GetFileName(fisPDF) + @""" xmlns = ""http://ns.adobe.com/xdp/pdf/""/>"
                + @"</xdp:xdp>";
            // The template overwrites any earlier output of the same name; an IOException is
            // reported and ends the method before any .xdp is written.
            try { File.Copy(DocPdfTemplate, fisPDF, true); } catch (IOException ex) { Erori.FErr(ex, true); return; }
            // A previous .xdp for the same firm and year is removed before the new one is saved.
            if (File.Exists(fisinXML))
                File.Delete(fisinXML);
            // XElement.ToString escapes characters such as & and < in firm data, so the assembled
            // string still parses here.
            xml.LoadXml(xdp);
            xml.Save(fisinXML);
            // The .xdp path, not the PDF, is what gets opened.
            LansezPDF(fisinXML);
        }

        /// <summary>
        /// Builds the shareholders' resolution from the same net profit and loss rows as the
        /// proposal (turnover is not read), stamped with today's date and written into a copy of
        /// the same template file.
        /// </summary>
        private void HotarareAGA_Click(object sender, EventArgs e)
        {
            int iPerNet = 0;
            int iProfNet = 0;
            if (VPB.Entitate != 3)
            {
                iProfNet = Convert.ToInt32(VPB.tbBilant20.Select("rand in (69)")[0]["sold_fin"]);
                iPerNet = Convert.ToInt32(VPB.tbBilant20.Select("rand in (70)")[0]["sold_fin"]);
            }
            else
            {
                iProfNet = Convert.ToInt32(VPB.tbBilant20_micro.Select("rand in (8)")[0]["sold_fin"]);
                iPerNet = Convert.ToInt32(VPB.tbBilant20_micro.Select("rand in (9)")[0]["sold_fin"]);
            }
            // The choice between loss and profit wording, and between the two amounts, follows the
            // same rule as the proposal: any loss above zero wins.
            string sProfPer = iPerNet > 0 ? "pierderea înregistrata" : "profitul net înregistrat";
            string proPer = iPerNet > 0 ? "sa fie recuperata din profitul exercitiilor financiare viitoare." : "sa fie utilizat pentru acoperirea pierderii contabile, daca este cazul, diferenta ramând ca profit nerepartizat ce va fi repartizat la o data ulterioara.";
            string sSumaProfPer = (iPerNet > 0 ? iPerNet : iProfNet).ToString("# ### ##0").Trim();
            var cfxml = new string(CodFiscal.Where(c => char.IsDigit(c)).ToArray());
            // Unlike the proposal, the name has no year-end suffix, only the fiscal-code digits
            // and VPB.An.
            var fisPDF = VPB.adresaPDF + "HotarareAGA_" + cfxml + "_" + VPB.An + ".pdf";
            var DocPdfTemplate = VPB.adresaBaza + @"RpAdm_HotA_Divid.pdf";
            var fisinXML = fisPDF.Replace(".pdf", ".xdp");
            // In a custom date format "/" is the current culture's date separator, so the printed
            // date can use a character other than a slash.
            string data = DateTime.Today.ToString("dd/MM/yyyy");
            string s = VPB.numeFirma + ", c.f. " + CodFiscal + ", r.c. " + VPB.nrRegCom + " ";
            string bl = (!string.IsNullOrEmpty(VPB.blocFirma) ? "bl. " + VPB.blocFirma + ", " : "");
            string et = (!string.IsNullOrEmpty(VPB.etFirma) ? "et. " + VPB.etFirma + ", " : "");
            string ap = (!string.IsNullOrEmpty(VPB.apFirma) ? "ap. " + VPB.apFirma + ", " : "");
            string cpraw = (!string.IsNullOrEmpty(VPB.cpFirma) ? "cod postal " + VPB.cpFirma + ", " : "");
            string sediu = VPB.locaFirma + ", str. " + VPB.stradaFirma + ", nr. " + VPB.nrFirma + ", " + bl + et + ap + cpraw + "jud. " + VPB.judetFirma + " ";
            string contact = (!string.IsNullOrEmpty(VPB.telefon) ? "tel. " + VPB.telefon + " " : "");

            // The body repeats the sediu text built above and gives the CUI as digits only, while
            // the header shows CodFiscal unchanged. VPB.Administrator appears twice: raw in B2 and
            // with a null fallback to "" in the footer.
            var contractshu = new XElement("Contract",
                                    new XElement("Antet", new XElement("SectiuneAntet", string.Format("{0}{1}{2},{3}{4}Capital social {5}",
                                                                                                       s, Environment.NewLine, sediu, contact, Environment.NewLine, capsocFirma))),
                                    new XElement("Titlu",
                                                            new XElement("TitluPrimar", "Hotarârea Adunarii Generale a Actionarilor"),
                                                            new XElement("Subtitlu", "încheiata azi " + data)
                                                        ),
                                    new XElement("B",
                                                new XElement("B1", "Adunarea Generala a Actionarilor/Asociatilor a " + VPB.numeFirma + ", cu sediul în " + sediu + ", CUI " + cfxml + ", înregistrata la Registrul Comertului sub nr. " + VPB.nrRegCom + ", întrunita azi " + data + ", are pe ordinea de zi urmatoarele:"),
                                                new XElement("B2", "1. Hotararea modului de repartizare a rezultatului net pe anul " + VPB.An + ". " + Environment.NewLine +
                                                "2. Aprobarea bilantului contabil si a contului de profit si pierdere pe anul " + VPB.An + "." + Environment.NewLine + Environment.NewLine +
                                                "Asociatii/Actionarii: " + VPB.Administrator + Environment.NewLine + Environment.NewLine +
                                                "au hotarat ca " + sProfPer + " de societate pe anul " + VPB.An + ", în suma de " + sSumaProfPer + " lei " + proPer),
                                                new XElement("B3", "Adunarea Generala a Actionarilor/Asociatilor a aprobat bilantul contabil si contul de profit si pierdere pe anul " + VPB.An +
                                                " (în conformitate cu reglementarile privind principalele aspecte legate de întocmirea şi depunerea situatiilor financiare anuale şi a raportarilor contabile anuale ale operatorilor economici la unitatile teritoriale ale Ministerului Finantelor Publice – DGRFP/AJFP.")
                                                ),
                                    new XElement("Subsol",
                                                new XElement("Angajator1", "Asociati,"),
                                                new XElement("Angajator2", VPB.Administrator ?? "")
                                                ),
                                    new XElement("DetaliiSubsol",
                                                    new XElement("Detalii", "")
                                                )
                                );

            var xml = new XmlDocument();
            string xdp = @"<?xml version=""1.0"" encoding=""UTF-8""?>"
                + @"<?xfa generator=""XFA2_4"" APIVersion=""3.3.10270.0""?>"
                + @"<xdp:xdp xmlns:xdp=""http://ns.adobe.com/xdp/"" timeStamp=""2011-01-26T15:02:10Z"" uuid=""3f9747ce-1b0e-4b12-b56f-200c584a07bf"">"
                + @"<xfa:datasets xmlns:xfa=""http://www.xfa.org/schema/xfa-data/1.0/"">"
                + "<xfa:data>" + Environment.NewLine
                + contractshu.ToString() + Environment.NewLine
                + @"</xfa:data>"
                + @"</xfa:datasets>"
                + @"<pdf href=""" + Path.GetFileName(fisPDF) + @""" xmlns = ""http://ns.adobe.com/xdp/pdf/""/>"
                + @"</xdp:xdp>";
            // As in the proposal, a copy failure with IOException is reported and stops the method
            // before the .xdp is written or opened.
            try { File.Copy(DocPdfTemplate, fisPDF, true); } catch (IOException ex) { Erori.FErr(ex, true); return; }
            if (File.Exists(fisinXML))
                File.Delete(fisinXML);
            xml.LoadXml(xdp);
            xml.Save(fisinXML);
            LansezPDF(fisinXML);
        }
    }
}
