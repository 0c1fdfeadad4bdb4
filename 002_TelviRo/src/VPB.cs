/*
 * Program-wide state held in public static fields that any code can read or overwrite: program
 * name and version, the SQLite file name and one shared connection, default folder paths, the
 * company's identification and address fields, and one DataTable per statement table. Nothing here
 * opens, loads or resets anything, so each value keeps its initializer until other code assigns
 * it. The connection and most tables start null and must be set before use.
 */
using System.Data.SQLite;
using System.Data;

namespace TelviRo
{
    public class VPB
    {

        public static string NumeProgram = "TelviRo";
        public static string VersiuneProgram = "vers. 6.5";
        public static string bazaSQLite = "bilant.sqlite";      // UPG 4.0
        /// <summary>
        /// Null until assigned elsewhere; this class never opens or disposes it, so whoever assigns
        /// it owns its lifetime.
        /// </summary>
        public static SQLiteConnection ConexiuneLite;        // UPG 4.0
        public static string ceBalanta = "";
        public static string ceSocietate = "";
        /// <summary>
        /// Verbatim paths end in a backslash, so a file or folder name can be appended directly.
        /// </summary>
        public static string adresaVBcount = @"D:\vb\vbfirme\";
        public static string adresaContab = "";
        public static string adresaCalleLio = "";     // source folder of the company (argument 3)
        public static string adresaPDF = @"D:\vb_decl\BILANT\";
        public static string adresaBaza = @"D:\vb\vbcount\telviro\";
        /// <summary>
        /// The only DataTable created here; it starts with no columns or rows.
        /// </summary>
        public static DataTable Firma = new DataTable();
        /// <summary>
        /// An and Luna start null, not empty, unlike the string fields initialized to "".
        /// </summary>
        public static string An;

        public static string Luna;
        public static string denumireProp = "";
        public static string numeEntitate = "";
        public static int formaProp;
        public static int Entitate;

        public static int Calitatea;        // datefirmaN

        public static string numeFirma;             // datefirmaN
        public static string judetFirma;
        public static string codJudFirma;
        public static string locaFirma;
        public static string stradaFirma;
        public static string blocFirma;
        public static string etFirma;
        public static string apFirma;
        public static string telefon;
        public static string scFirma;
        public static string nrFirma;
        public static string sectorFirma;
        public static string cpFirma;

        public static string nrRegCom;      // datefirmaN
        public static string codFiscal;
        public static string Caen;
        public static string Administrator;
        public static string NrInreg;
        public static string MembruCeccar;
        public static string Intocmit;

        #region Date bilant

        /// <summary>
        /// Unlike Firma, every table in this region starts null until assigned.
        /// </summary>
        public static DataTable tbDateFirma;
        public static DataTable tbBilant10_BS;
        public static DataTable tbBilant10_BL;
        public static DataTable tbBilant20;
        public static DataTable tbBilant20_micro;
        public static DataTable tbBilant30_1;
        public static DataTable tbBilant30_2;
        public static DataTable tbBilant30_3;
        public static DataTable tbBilant30_4;
        public static DataTable tbBilant30_5;
        public static DataTable tbBilant30_6;
        public static DataTable tbBilant30_7;
        public static DataTable tbBilant30_8;
        public static DataTable tbBilant30_9;
        public static DataTable tbBilant30_10;
        public static DataTable tbBilant30_11;
        public static DataTable tbBilant30_12;
        public static DataTable tbBilant30_13;
        public static DataTable tbBilant30_14;
        public static DataTable tbBilant30_15;
        public static DataTable tbBilant30_16;
        public static DataTable tbBilant30_17;
        public static DataTable tbBilant30_18;
        public static DataTable tbBilant30_19;
        public static DataTable tbBilant40_1;
        public static DataTable tbBilant40_2;
        public static DataTable tbBilant40_3;
        #endregion

    }
}
