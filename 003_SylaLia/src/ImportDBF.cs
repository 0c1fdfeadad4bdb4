/*
 * Runs SQL against Visual FoxPro tables through the VFPOLEDB OLE DB provider. Import fills a
 * DataTable from a query. Export runs one non-query command after a few session commands. Both
 * build the connection string with GetConnection from a data-source path. Both send command
 * failures to TratezEroare, which picks a Romanian message from the code found in the exception
 * text, and both close the connection before returning after such a failure. Callers get null from
 * Import and false from Export when a handled failure occurs.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;

namespace SylaLia
{
    public class ImportDBF
    {
        //import
        public static DataTable Import(string path, string cmdsql)
        {
            // The table starts empty and is the return value whenever the fill is not reached or
            // succeeds.
            DataTable dt = new DataTable();

            OleDbConnection ole_connection = new OleDbConnection(GetConnection(path));
            ole_connection.Open();

            if (ole_connection.State == ConnectionState.Open)
            {
                OleDbDataAdapter ole_adapter = new OleDbDataAdapter();
                OleDbCommand ole_cmd = new OleDbCommand(cmdsql, ole_connection);
                ole_adapter.SelectCommand = ole_cmd;

                try
                {
                    // Fill creates the columns from the result schema and adds the rows; on
                    // failure the partly filled table is dropped and null is returned, so callers
                    // must test for null.
                    ole_adapter.Fill(dt);
                }
                catch (Exception ExEroare)//show what error message the getting
                {
                    TratezEroare(ExEroare.ToString());
                    ole_connection.Close();
                    return null;
                }

                ole_connection.Close();
            }

            return dt;
        }

        //export
        public static bool Export(string path, string cmdsql)
        {
            OleDbConnection ole_connection = new OleDbConnection(GetConnection(path));

            try
            {
                // Open failures only show the raw exception text and return false; TratezEroare is
                // not used for them.
                ole_connection.Open();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.ToString());
                return false;
            }


            if (ole_connection.State == ConnectionState.Open)
            {
                try
                {
                    using (OleDbCommand ole_cmd = ole_connection.CreateCommand())
                    {
                        //set exclusive nu merge cu insert
                        ole_cmd.CommandText = "set exclusive off";
                        ole_cmd.ExecuteNonQuery();

                        ole_cmd.CommandText = "set null off"; // enable setting nulls to empty fields.
                        ole_cmd.ExecuteNonQuery();

                        // The session commands run on the same command object before cmdsql, so
                        // the statement below runs with these settings in place.
                        ole_cmd.CommandText = "flock()";
                        ole_cmd.ExecuteNonQuery();

                        // The statement runs last and only its success or failure is reported; any
                        // affected-row count is ignored.
                        ole_cmd.CommandText = cmdsql;
                        ole_cmd.ExecuteNonQuery();
                    }
                }
                catch (Exception ExEroare)
                {

                    TratezEroare(ExEroare.ToString());
                    ole_connection.Close();

                    return false;
                }
                ole_connection.Close();
                return true;
            }
            else
            {
                return false;
            }
        }
        private static string GetConnection(string path)
                {
                    // Import and Export share this string; only the Data Source part changes with
                    // the path.
                    return "Provider = VFPOLEDB.1;" +
                           "Data Source = " + path + ";" +
                           "Collating Sequence = general;";
                }

        static void TratezEroare(string ExEroare)
        {
            // The branch is chosen by the trimmed text that fsir.BucataSir returns for the
            // delimiters "(" and "):"; an unknown or missing code falls to the default branch,
            // which shows the full exception.
            string sCodEroare = fsir.BucataSir(ExEroare, "(", "):").Trim();
            string sFisDbf;
            switch (sCodEroare)
            {
                case "0x80004005":
                    // Under 0x80004005, only the exact "File is in use by another user" text gets
                    // the lock message; any other text here is reported as a null-field error and
                    // also shown in full.
                    if (fsir.BucataSir(ExEroare, "):", ".").Trim() == "File is in use by another user")
                        MessageBoxHelper.Afirm("Fisierul este folosit de alt utilizator!");
                    else
                    {
                        string sCamp = fsir.BucataSir(ExEroare, "Field ", " does not accept null values");
                        MessageBoxHelper.Afirm("Campul " + "[" + sCamp + "] nu accepta valori nule!");
                        MessageBox.Show(ExEroare);
                    }
                    break;
                case "0x80040E37":
                    // The cut at "dbf." drops those letters from the name, so the message appends
                    // "dbf" again.
                    sFisDbf = fsir.BucataSir(ExEroare, "Cannot open file ", "dbf.");
                    MessageBoxHelper.Afirm("Nu se poate scrie in fisierul " + "[" + sFisDbf + "dbf]!");
                    break;

                default:
                    string sMesaj = "Eroare tehnica!" + "\r" + ExEroare;
                    MessageBox.Show(sMesaj);
                    break;
            }
        }

    }
}
