/*
 * Thin SQLite helpers that open a closed connection before use and leave it open afterwards,
 * unlike Fsqlite.CmdUniversala, which closes it. MkDataTable returns query results as a DataTable,
 * Executa runs one statement, and Upgrade hands its statement to Executa.
 */
using System;
using System.Data;
using System.Data.SQLite;

namespace TelviRo
{
    public class Ftblite
    {
        /// <summary>
        /// Columns and rows come from Fill, so the table takes whatever schema the query returns.
        /// </summary>
        public static DataTable MkDataTable(string cmdsql, SQLiteConnection ConBaza)
        {
            DataTable dt = new DataTable();
            try
            {
                if (ConBaza.State == ConnectionState.Closed)
                {
                    ConBaza.Open();
                }
                using (SQLiteDataAdapter cmd = new SQLiteDataAdapter(cmdsql, ConBaza))
                {
                    cmd.Fill(dt);
                }
            }
            catch (SQLiteException)
            {
                throw;
            }

            return dt;
        }

        public static Boolean Executa(string CmdUniv, SQLiteConnection ConexBaza)
        {
            using (SQLiteCommand cmd = new SQLiteCommand(CmdUniv, ConexBaza))
            try
            {
                if (ConexBaza.State == ConnectionState.Closed)
                {
                    ConexBaza.Open();
                }
                // Returns true only when no exception occurs; failures propagate to the caller.
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (SQLiteException)
            {
                throw;
            }
        }

        public static void Upgrade(string Tabel, SQLiteConnection conbaza, string cmdUpgrd)
        {
            try
            {
                Executa(cmdUpgrd, conbaza);
            }
            catch (SQLiteException)
            {
                throw;
            }
        }
    }
}
