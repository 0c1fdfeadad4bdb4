/*
 * Turns the in-memory statement tables held in VPB into one XML document and saves it. Each public
 * method picks the F10 and F20 tables and the F30 name suffix for one entity size, then calls
 * Scriu. Scriu builds the identification and preparer blocks from VPB fields and adds one element
 * per form, each made by Formular. Formular turns a table into rand elements, one per numbered
 * row, with one attribute per value column. Any failure while building or saving is shown through
 * Erori.FErr instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Linq;

namespace TelviRo
{
    /// <summary>
    /// Writes the data file that the statements form of each entity size imports: the company's
    /// identification, the preparer data and every numbered row of the forms the entity fills,
    /// with its value columns. The file goes to the output folder (VPB.adresaPDF) as
    /// Bilant_[CIF]_[year]_12.xml, and overwrites an earlier one.
    /// </summary>
    public static class WriteBilant
    {
        /// <summary>
        /// Medium and large entities use the F10_BL balance table together with the shared F20
        /// table and the "_MM" F30 suffix.
        /// </summary>
        public static void EntitatiMijlociiMari()
        {
            Scriu("F10_BL", VPB.tbBilant10_BL, "F20", VPB.tbBilant20, "_MM");
        }

        /// <summary>
        /// Small entities use the F10_BS table but share F20 and the "_MM" F30 suffix with medium
        /// and large entities.
        /// </summary>
        public static void EntitatiMici()
        {
            Scriu("F10_BS", VPB.tbBilant10_BS, "F20", VPB.tbBilant20, "_MM");
        }

        /// <summary>
        /// Micro entities differ in all three choices: F10_BS, F20_micro and the "_micro" suffix on
        /// every F30 form.
        /// </summary>
        public static void EntitatiMicro()
        {
            Scriu("F10_BS", VPB.tbBilant10_BS, "F20_micro", VPB.tbBilant20_micro, "_micro");
        }

        /// <summary>
        /// The forms are named as their SQLite tables (F30 with the entity's suffix). Header rows,
        /// which have no row number, are left out; the label and formula columns are not data.
        /// </summary>
        private static void Scriu(string numeF10, DataTable f10, string numeF20, DataTable f20, string tipF30)
        {
            try
            {
                // There are nineteen tables, and their order matters: the form number comes from
                // the array index plus one. For example, with suffix "_MM", index 2 (tbBilant30_3)
                // is written as F30_3_MM.
                DataTable[] f30 = { VPB.tbBilant30_1, VPB.tbBilant30_2, VPB.tbBilant30_3, VPB.tbBilant30_4, VPB.tbBilant30_5, VPB.tbBilant30_6, VPB.tbBilant30_7, VPB.tbBilant30_8, VPB.tbBilant30_9, VPB.tbBilant30_10,
                                    VPB.tbBilant30_11, VPB.tbBilant30_12, VPB.tbBilant30_13, VPB.tbBilant30_14, VPB.tbBilant30_15, VPB.tbBilant30_16, VPB.tbBilant30_17, VPB.tbBilant30_18, VPB.tbBilant30_19 };
                // The forms appear in the file in list order: F10, F20, F30_1 to F30_19, then
                // F40_1 to F40_3.
                var formulare = new List<XElement> { Formular(numeF10, f10), Formular(numeF20, f20) };
                for (int i = 0; i < f30.Length; i++)
                    formulare.Add(Formular("F30_" + (i + 1) + tipF30, f30[i]));
                formulare.Add(Formular("F40_1", VPB.tbBilant40_1));
                formulare.Add(Formular("F40_2", VPB.tbBilant40_2));
                formulare.Add(Formular("F40_3", VPB.tbBilant40_3));

                var bilant = new XElement("Bilant",
                    new XElement("date_identificare",
                        new XElement("numeFirma", VPB.numeFirma), new XElement("codFiscal", VPB.codFiscal), new XElement("nrRegCom", VPB.nrRegCom),
                        new XElement("judetFirma", VPB.judetFirma), new XElement("codJudFirma", VPB.codJudFirma), new XElement("locaFirma", VPB.locaFirma),
                        new XElement("stradaFirma", VPB.stradaFirma), new XElement("nrFirma", VPB.nrFirma), new XElement("blocFirma", VPB.blocFirma),
                        new XElement("scFirma", VPB.scFirma), new XElement("etFirma", VPB.etFirma), new XElement("apFirma", VPB.apFirma),
                        new XElement("sectorFirma", VPB.sectorFirma), new XElement("cpFirma", VPB.cpFirma), new XElement("telefon", VPB.telefon),
                        new XElement("Caen", VPB.Caen), new XElement("An", VPB.An), new XElement("Luna", VPB.Luna),
                        new XElement("formaProp", VPB.formaProp), new XElement("denumireProp", VPB.denumireProp),
                        new XElement("Entitate", VPB.Entitate), new XElement("numeEntitate", VPB.numeEntitate)),
                    new XElement("intocmit",
                        new XElement("Administrator", VPB.Administrator), new XElement("Intocmit", VPB.Intocmit), new XElement("Calitatea", VPB.Calitatea),
                        new XElement("NrInreg", VPB.NrInreg), new XElement("MembruCeccar", VPB.MembruCeccar)),
                    formulare);

                // The folder and the name are joined directly, so adresaPDF must already end with
                // a path separator.
                string fisier = VPB.adresaPDF + "Bilant_" + VPB.codFiscal + "_" + VPB.An + "_12.xml";
                new XDocument(new XDeclaration("1.0", "UTF-8", null), bilant).Save(fisier);
                mbx.Afirm("Fisierul pentru import a fost creat:" + Environment.NewLine + fisier);
            }
            catch (Exception ex)
            {
                // This also catches errors from Formular, such as a column name that is not a
                // valid XML attribute name. In that case the success message is never shown.
                Erori.FErr(ex, true);
            }
        }

        /// <summary>
        /// The value columns are chosen once for each table. Every row whose rand cell is not empty
        /// becomes one element, for example nr="5" followed by one attribute per kept column. A
        /// DBNull cell is written as an empty string because of ToString.
        /// </summary>
        private static XElement Formular(string nume, DataTable tabel)
        {
            // These columns are left out: the row label den_element, rand itself (it becomes the
            // nr attribute), bt_formula and any column whose name begins with expresie_formula.
            var valori = tabel.Columns.Cast<DataColumn>().Where(c => c.ColumnName != "den_element" && c.ColumnName != "rand"
                                                                     && !c.ColumnName.StartsWith("expresie_formula") && c.ColumnName != "bt_formula").ToList();
            return new XElement(nume,
                tabel.Rows.Cast<DataRow>().Where(r => !fsir.vid(r["rand"].ToString())).Select(r =>
                    new XElement("rand", new XAttribute("nr", r["rand"].ToString().Trim()),
                        valori.Select(c => new XAttribute(c.ColumnName, r[c].ToString())))));
        }
    }
}
