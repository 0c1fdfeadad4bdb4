/*
 * Reads and writes Visual FoxPro tables through the OLE DB provider named in GetConnection, with
 * path as the data source. Import fills a DataTable from a select, and Export runs three setup
 * commands and then one statement. Each call opens and closes its own connection. Errors from the
 * query or command go to TratezEroare, which picks a user message from the error text, and the
 * caller then gets null or false.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace TelviRo
{
    public class ImportDBF
    {
        /// <summary>
        /// Returns null when the fill fails. Returns a table with no rows if the state is not Open
        /// after Open returns. An exception from Open itself reaches the caller.
        /// </summary>
        public static DataTable Import(string path, string cmdsql)
        {
            try
            {
                DataTable dt = new DataTable();
                OleDbConnection conn = new OleDbConnection(GetConnection(path));
                conn.Open();

                if (conn.State == ConnectionState.Open)
                {
                    OleDbDataAdapter oda = new OleDbDataAdapter();
                         
                    OleDbCommand cmd = new OleDbCommand(cmdsql, conn);
                    oda.SelectCommand = cmd;

                    try
                    {
                        // Fill builds the columns from the result set, so dt takes its schema from
                        // cmdsql.
                        oda.Fill(dt);
                    }
                    catch (Exception ex)
                    {
                        TratezEroare(ex.ToString());
                        conn.Close();
                        return null;
                    }

                    conn.Close();
                }
                return dt;
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Returns false, after a raw message box, when the connection cannot open. Returns false
        /// after TratezEroare when any of the four commands fails. Returns true only after cmdsql
        /// has run.
        /// </summary>
        public static Boolean Export(string path, string cmdsql)
        {
            try
            {
                OleDbConnection conn = new OleDbConnection(GetConnection(path));
                try
                {
                    conn.Open();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                    return false;
                }

                if (conn.State == ConnectionState.Open)
                {
                    try
                    {
                        using (OleDbCommand cmd1 = conn.CreateCommand())
                        {
                            // The three setup commands run on the same command object before
                            // cmdsql, so a failure in any of them stops cmdsql from running.
                            cmd1.CommandText = "set exclusive off";
                            cmd1.ExecuteNonQuery();

                            cmd1.CommandText = "set null off";
                            cmd1.ExecuteNonQuery();

                            cmd1.CommandText = "flock()";
                            cmd1.ExecuteNonQuery();

                            cmd1.CommandText = cmdsql;
                            cmd1.ExecuteNonQuery();
                        }
                    }
                    catch (Exception ex)
                    {
                        TratezEroare(ex.ToString());
                        conn.Close();
                        return false;
                    }

                    conn.Close();

                    return true;
                }

                return false;
            }
            catch (Exception) { throw; }
        }

        private static string GetConnection(string path)
        {
            // path is inserted unquoted between the provider and collating keywords.
            return "Provider = VFPOLEDB.1;Data Source = " + path + ";Collating Sequence = general;";
        }


        /// <summary>
        /// Chooses a message from the exception text. The code between "(" and "):" selects the
        /// case, and BucataSir returns "" when a marker is missing, which falls to the default
        /// branch.
        /// </summary>
        private static void TratezEroare(string ExEroare)
        {
            // Masori si tratezi exceptii legate de Access  

            string cExAcceTip = fsir.BucataSir(ExEroare, "(", "):").Trim();
            string cExAcceDet;

            switch (cExAcceTip)
            {
                case "0x80004005":
                    // Only this code reaches the lines after the switch. With any detail text
                    // other than the file-in-use one, the break leads to the null-value message,
                    // built from the text between "Field " and " does not accept null values".
                    cExAcceDet = fsir.BucataSir(ExEroare, "):", ".").Trim();
                    if (cExAcceDet == "File is in use by another user")
                    {
                        mbx.Afirm("Fisierul este folosit de alt utilizator!");
                        return;
                    }
                    break;
                case "0x80040E37":
                    // For example, "Cannot open file c:\x\clienti.dbf." gives "c:\x\clienti.", and
                    // the message appends "dbf" to show the full name.
                    string cTabelEroare = fsir.BucataSir(ExEroare, "Cannot open file ", "dbf."); 
                    mbx.Afirm("Nu se poate scrie in fisierul [" + cTabelEroare + "dbf]!");
 
                    return;
                default:
                    string cMsgEr = "Eroare tehnica!" + "\r" + ExEroare;
                    MessageBox.Show(cMsgEr);
                    return;
            }
 
            string EMesajS = fsir.BucataSir(ExEroare, "Field ", " does not accept null values");

            mbx.Afirm("Campul [" + EMesajS + "] nu accepta valori nule!");
            MessageBox.Show(ExEroare);
        }
    }
}
