// Stand-in for System.Data.OleDb.OleDbConnection with the Visual FoxPro OLE DB provider (VFPOLEDB): the Data Source is a folder of .dbf tables.
using System.IO;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; set; }

        public ConnectionState State { get; private set; } = ConnectionState.Closed;

        /// <summary>The Data Source folder as found on disk (set by Open).</summary>
        internal string Folder { get; private set; }

        /// <summary>Like the provider, fails when the Data Source folder does not exist.</summary>
        public void Open()
        {
            string source = null;
            foreach (string part in (ConnectionString ?? "").Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq > 0 && part.Substring(0, eq).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                    source = part.Substring(eq + 1).Trim();
            }
            string folder = string.IsNullOrEmpty(source) ? null : DbfTable.FindPath(source, true);
            if (folder == null)
                throw new DirectoryNotFoundException("Invalid path or file name: " + source);
            Folder = folder;
            State = ConnectionState.Open;
        }

        public void Close()
        {
            State = ConnectionState.Closed;
        }

        public OleDbCommand CreateCommand()
        {
            return new OleDbCommand(null, this);
        }

        public void Dispose()
        {
            Close();
        }
    }
}
