using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace TelviRo
{
   public static class Fsqlite
    {
        /// <summary>
        /// Opening the connection creates the database file if it is absent. adresaBaza is joined
        /// directly to the file name, so it must end with a path separator. The connection is
        /// stored closed, and other methods open it on demand.
        /// </summary>
        public static void CreezBazaSQlite()
        {
            try {
                if (!Directory.Exists(VPB.adresaBaza))
                {
                    Directory.CreateDirectory(VPB.adresaBaza);
                }

                // Creeaza baza daca nu exista
                SQLiteConnection conexune = new SQLiteConnection("Data Source = " + VPB.adresaBaza + VPB.bazaSQLite + "; Version = 3;");
                conexune.Open();
                conexune.Close();
                VPB.ConexiuneLite = conexune;
            }
            catch (Exception) { throw; }
        }

        public static Boolean EsteTabel(string NumeTabel, SQLiteConnection ConexiuneBaza)
        {
            try {
               
                DataTable TabelCaut;

                // Quotes are doubled and null becomes an empty name, which keeps the value inside
                // the string literal.
                TabelCaut = Ftblite.MkDataTable("SELECT name FROM sqlite_master WHERE type = 'table' AND name = '" + (NumeTabel ?? "").Replace("'", "''") + "'", ConexiuneBaza);

                return (TabelCaut.Rows.Count > 0);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// An existing table is left as it is; otherwise its CREATE text comes from
        /// Strutblite.CreezTabel. Failure shows a message and returns false.
        /// </summary>
        public static Boolean CreezTabel(string NumeTabel, SQLiteConnection ConexiuneBaza)
        {
            try {
                // Verifica daca tabelul exista se verifica daca tabelul exista
                if (!EsteTabel(NumeTabel, ConexiuneBaza))
                {
                    if (!CmdUniversala(Strutblite.CreezTabel(NumeTabel), ConexiuneBaza))
                    {
                        MessageBox.Show("Tabelul \"" + NumeTabel + "\" nu a putut fi creat! ");
                        return false;
                    }
                }
                return true;
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Names are not trimmed, so the list must have no spaces after commas. Stops at the first
        /// failure, and tables created before it remain.
        /// </summary>
        public static Boolean CreezTabele(string NumeTabele, SQLiteConnection ConexiuneBaza)
        {
            // Creeaza tabelele listate, separate prin virgula(NumeTabele), in baza atenuata(ConexiuneBaza)
            try {
                // Separa tabelele listate in ArrStrings
                string[] ArrStrings = NumeTabele.Split(',');

                // Se creeaza toate tabelele, folosind metoda CreezTabel()
                foreach (string s in ArrStrings)
                {
                    if (!CreezTabel(s, ConexiuneBaza))
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception) { throw; }
        }

        // Comenzi SQLite
        // CMdUniversala() efectueaza orice comanda SQl primita in parametrul comanda, in conexiunea primita
        public static Boolean CmdUniversala(string comanda, SQLiteConnection conexiune)
        {
            try {
                // The connection is closed afterwards, on failure too, even if the caller had
                // it open. Any failure returns false.
                using (SQLiteCommand LitCom = new SQLiteCommand(comanda, conexiune))
                {
                    if (conexiune.State == ConnectionState.Closed)
                    {
                        conexiune.Open();
                    }
                    LitCom.ExecuteNonQuery();
                }
                conexiune.Close();
                return true;
            }
            catch (Exception) { conexiune.Close(); return false; }
        }

        // stergere runs in the same transaction as the inserts, so a failed insert keeps the old rows.
        private static Boolean CmdInserare(string stergere, string comanda, int nrParametri, List<object[]> randuri, SQLiteConnection conexiune)
        {
            try {
                if (conexiune.State == ConnectionState.Closed)
                {
                    conexiune.Open();
                }
                using (SQLiteTransaction tranz = conexiune.BeginTransaction())
                using (SQLiteCommand LitCom = new SQLiteCommand(comanda, conexiune, tranz))
                {
                    if (stergere != null)
                        using (SQLiteCommand sterg = new SQLiteCommand(stergere, conexiune, tranz)) sterg.ExecuteNonQuery();
                    for (int k = 0; k < nrParametri; k++)
                    {
                        LitCom.Parameters.Add(new SQLiteParameter("@p" + k));
                    }
                    foreach (object[] valori in randuri)
                    {
                        for (int k = 0; k < nrParametri; k++)
                        {
                            LitCom.Parameters[k].Value = valori[k];
                        }
                        LitCom.ExecuteNonQuery();
                    }
                    tranz.Commit();
                }
                conexiune.Close();
                return true;
            }
            catch (Exception) { conexiune.Close(); return false; }
        }

        /// <summary>
        /// Replaces every row of Tabel with the rows of TabelImport. Column names and order come
        /// from the SQLite table, so TabelImport needs a column for each of those names. With
        /// ocolescnou, the "id" column is left out so that SQLite fills it. The delete runs in the
        /// insert's transaction, so a failed insert leaves the old rows.
        /// </summary>
        public static Boolean ConvertSQL(string Tabel, DataTable TabelImport, Boolean ocolescnou)
        {
            // Converteste datatable in tabel din sqlite
            string cmndCols;
            string cmndRows;
            string format;
            string[] colmDataType;
            string cmdInsert;
            int ul;
            string parametri = "";
            int nrCol = 0;

            string oCol = ocolescnou ? "id" : "";

            try
            {
                // Se sterg datele vechi din tabelul primit, in tranzactia inserarii (CmdInserare)
                string cmdSterg = null;
                if (EsteTabel(Tabel, VPB.ConexiuneLite))
                {
                    cmdSterg = "DELETE FROM " + Tabel;
                }

                // Se creeaza tabelul local pentru extragerea structurii de coloane
                DataTable T = Ftblite.MkDataTable("SELECT * FROM " + Tabel, VPB.ConexiuneLite);

                cmndCols = "";    // Sirul de comanda nume coloane
                cmndRows = "";    // Sirul de comanda valori coloane
                format = "";    // Sirul de format prepar coloane dateAlinierea campurilor cu acel din dataTable
                string ifisfirst = "";

                foreach (DataColumn cin in T.Columns)
                {
                    // Compared lower-cased, so "ID" is skipped too.
                    if (fsir.inlist(cin.ColumnName.ToLower(), oCol)) { continue; }

                    cmndCols += ifisfirst+cin.ColumnName;
                    parametri += ifisfirst + "@p" + nrCol;
                    nrCol++;
                    // Types are recorded in the same order as the parameters and skip the same
                    // columns, so index j below lines up with @pj.
                    format += fsir.Virgula(format, ",") + cin.DataType.ToString().Replace("System.", "");
                    ifisfirst = fsir.Virgula(cmndCols, ",");
                }

                colmDataType = format.Split(',');
                cmdInsert = "";
                ul = 0;
                List<object[]> randuri = new List<object[]>();

                foreach (DataRow row in TabelImport.Rows)
                {
                    int j = 0;
                    object[] valori = new object[nrCol];
                    foreach (DataColumn c in T.Columns)
                    {
                        if (fsir.inlist(c.ColumnName.ToLower(), oCol)) { continue; }
                        // Verifica valorile nul
                        if (row[c.ColumnName] == DBNull.Value)
                        {
                            if (colmDataType[j] == "Byte")
                            {
                                // Writes into the caller's row, so TabelImport itself is changed.
                                row[c.ColumnName] = 0;
                            }
                        }

                        // These columns are sent as ToString text, so DBNull becomes "" and a
                        // Boolean becomes "True" or "False".
                        if (colmDataType[j] == "String" || colmDataType[j] == "DateTime" || colmDataType[j] == "Boolean")
                        {
                            valori[j] = row[c.ColumnName].ToString();
                        }
                        else
                        {
                            valori[j] = row[c.ColumnName];
                        }

                        j = j + 1;
                    }

                    ul = ul + 1;
                    randuri.Add(valori);
                }

                // With no rows, nothing is inserted and the table stays empty.
                if (ul > 0)
                {
                    cmdInsert = cmdInsert + " INSERT INTO " + Tabel + " (" + cmndCols + ") VALUES (" + parametri + ")";
                    if (!CmdInserare(cmdSterg, cmdInsert, nrCol, randuri, VPB.ConexiuneLite))
                    {
                        return false;
                    }
                }
                else if (cmdSterg != null && !CmdUniversala(cmdSterg, VPB.ConexiuneLite))
                {
                    return false;
                }

                return true;
            }
            catch (Exception i) {
                // Shows the full exception text before rethrowing.
                MessageBox.Show(i.ToString());
                throw; }
        }
    }
}
