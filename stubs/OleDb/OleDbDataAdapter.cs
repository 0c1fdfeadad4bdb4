// Stand-in for System.Data.OleDb.OleDbDataAdapter with the Visual FoxPro OLE DB provider: Fill runs the SelectCommand over the .dbf tables.
namespace System.Data.OleDb
{
    public class OleDbDataAdapter
    {
        public OleDbCommand SelectCommand { get; set; }

        /// <summary>Adds the result's columns the table lacks, then its rows; returns the row count.</summary>
        public int Fill(DataTable dataTable)
        {
            DataTable result = SelectCommand.ExecuteTable();
            foreach (DataColumn col in result.Columns)
                if (!dataTable.Columns.Contains(col.ColumnName))
                    dataTable.Columns.Add(col.ColumnName, col.DataType);
            foreach (DataRow row in result.Rows)
            {
                DataRow nr = dataTable.NewRow();
                foreach (DataColumn col in result.Columns)
                    nr[col.ColumnName] = row[col];
                dataTable.Rows.Add(nr);
            }
            return result.Rows.Count;
        }
    }
}
