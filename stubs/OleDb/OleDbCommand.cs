// Stand-in for System.Data.OleDb.OleDbCommand with the Visual FoxPro OLE DB provider: runs simple SELECTs over the .dbf tables (see DbfTable.Select).
namespace System.Data.OleDb
{
    public class OleDbCommand : IDisposable
    {
        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
        }

        public string CommandText { get; set; }

        public OleDbConnection Connection { get; set; }

        /// <summary>
        /// The session settings (SET ...) and flock() have nothing to do here and succeed; the
        /// stand-in reads tables only, so any other statement throws.
        /// </summary>
        public int ExecuteNonQuery()
        {
            string sql = (CommandText ?? "").Trim();
            if (sql.StartsWith("set ", StringComparison.OrdinalIgnoreCase) || sql.Equals("flock()", StringComparison.OrdinalIgnoreCase))
                return 0;
            throw new NotSupportedException("The DBF stand-in for the VFP OLE DB provider runs only SELECT queries: " + sql);
        }

        internal DataTable ExecuteTable()
        {
            if (Connection == null || Connection.State != ConnectionState.Open)
                throw new InvalidOperationException("The connection is not open.");
            return DbfTable.Select(Connection.Folder, CommandText);
        }

        public void Dispose() { }
    }
}
