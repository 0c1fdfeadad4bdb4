/*
 * Static helpers for WinForms DataGridView controls: sorting the bound table's view, selecting
 * rows by exact value or by typed text, scrolling the selection into view, choosing the current
 * row, and reading, hiding and ordering columns. ReadColGrid writes a comma-separated list of
 * visible column names, which HideColGrid and OrderColGrid can later split again to restore the
 * same columns and order. Several helpers catch errors and pass them to a message box or to
 * Erori.FErr instead of throwing.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// Proceduri pentru GRID
/// </summary>
namespace SylaLia {
    public class fgrid {
        /// <summary>
        /// The cast throws unless DataSource is a DataTable; CampSortare is a DataView sort
        /// expression such as "Nume DESC".
        /// </summary>
        public static void SortareGrid(DataGridView Grid, string CampSortare) {
            var datatbl = (DataTable)Grid.DataSource;
            datatbl.DefaultView.Sort = CampSortare;

        }
        /// <summary>
        /// Only the first exact, case-sensitive match is selected; an unknown column name throws
        /// and its message is shown in a box.
        /// </summary>
        public static void FindRowAdMod(DataGridView grid, string Camp, string ValoareCautata) {
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            try {

                foreach (DataGridViewRow row in grid.Rows) {
                    // A null cell value reads as "", so the search goes on past it.
                    if (Convert.ToString(row.Cells[Camp].Value).Equals(ValoareCautata)) {
                        row.Selected = true;
                        break; //break the loop
                    }
                }
            }
            catch (Exception msg) { MessageBox.Show(msg.Message); }
        }

        public static void VreauSaVadCursorul(DataGridView dg) {
            if (dg.SelectedRows.Count > 0) {
                int indexrand = dg.SelectedRows[0].Index;
                // Scrolls only when the row lies below the window, then puts it on the bottom
                // line: first 10, 5 rows shown, row 17 gives 10+5=15, not above 17, so the first
                // row becomes 17-5+1=13. Rows above the window leave the scroll position as it is.
                if (!(dg.FirstDisplayedScrollingRowIndex + dg.DisplayedRowCount(false) > indexrand))
                    dg.FirstDisplayedScrollingRowIndex = indexrand - dg.DisplayedRowCount(false) + 1;
            }
        }

        public static void UltimaLinie(DataGridView Grid) {
            // Nr is -1 for an empty grid, so nothing is selected.
            int Nr = Grid.Rows.Count - 1;
            if (Nr >= 0) Grid.Rows[Nr].Selected = true;
        }

        public static void RowCurenta(DataTable Tabel, DataGridView Grid, string CodUtilizat, int RandCurent) {
            if (Grid.Rows.Count == 0) return;
            // Clamps the wanted row into range: with 8 rows, 12 becomes 7 and -3 becomes 0.
            RandCurent = Math.Max(Math.Min(RandCurent, Grid.Rows.Count - 1), 0);
            int IndexRand = RandCurent;

            if (Tabel != null) {
                // For CodUtilizat "Id" the filter is "Id = MAX(Id)". The table must have a 1-based
                // RowNo column, and that index replaces the clamped one without being clamped
                // itself.
                DataRow[] Rnd = Tabel.Select(CodUtilizat + " = MAX(" + CodUtilizat + ")");
                if (Rnd.Length > 0)
                    IndexRand = Convert.ToInt32(Rnd[0]["RowNo"]) - 1;
            }

            Grid.Rows[IndexRand].Selected = true;
            // CurrentCell cannot be a hidden cell, so the first visible cell is used, in column
            // collection order.
            for (int jj = 0; jj < Grid.Columns.Count; jj++)
                if (Grid.Rows[IndexRand].Cells[jj].Visible) {
                    Grid.CurrentCell = Grid.Rows[IndexRand].Cells[jj];
                    break;
                }
        }

        public static void ReadColGrid(DataGridView xgrid, ref string ListaColGrid) {
            try {
                ListaColGrid = "";
                foreach (DataGridViewColumn xcol in xgrid.Columns) {
                    if (xcol.Visible == true) {
                        // Virgula adds the comma only once the list is non-empty, giving
                        // "Cod,Nume".
                        ListaColGrid += fsir.Virgula(ListaColGrid, ",") + xcol.Name;
                    }
                }
            }
            catch (Exception err) { Erori.FErr(err, true); }
        }

        public static void HideColGrid(DataGridView xgrid, string ListaColGrid) {
            try {
                foreach (DataGridViewColumn xcol in xgrid.Columns) {
                    // Matches whole items, ignoring case, so spaces after commas stop a match.
                    // Columns are only hidden here, never shown again.
                    if (!fsir.inlist(xcol.Name.ToString().ToLower(), ListaColGrid.ToLower())) {
                        xcol.Visible = false;
                    }
                }
            }
            catch (Exception err) { Erori.FErr(err, true); }
        }
        public static void OrderColGrid(DataGridView xgrid, string ListaColGrid) {
            string[] LInd = ListaColGrid.Split(',');
            int i = 0;
            try {
                foreach (string nn in LInd) {
                    // "Nume,Cod" puts Nume at display position 0 and Cod at 1; an unknown name
                    // stops the loop there.
                    xgrid.Columns[nn].DisplayIndex = i;
                    i++;
                }
            }
            catch (Exception err) { Erori.FErr(err, true); }
        }

        public static void AscundColoane(DataGridView xgrid, string ColoaneDeAscuns) {
            string[] LInd = ColoaneDeAscuns.Split(',');
            foreach (string nn in LInd) {
                // With no try block, an unknown name throws to the caller.
                xgrid.Columns[nn].Visible = false;
            }
        }
        /// <summary>
        /// Cautare in Grid, textu ce se cauta, pe ce camp se face cautarea, afisarea textu ce se cauta
        /// </summary>
        public static void CautInGrid(DataGridView gridcaut, ref string MemoCeCaut, string CautInAcestCamp, Label txtModif, KeyPressEventArgs ee) {
            // Backspace removes the last character, letters and digits add one, Enter clears the
            // text without searching, and any other key is swallowed.
            if (ee.KeyChar == 8) { //BackSpace
                if (fsir.vid(MemoCeCaut)) return;
                MemoCeCaut = MemoCeCaut.Substring(0, MemoCeCaut.Length - 1);
                txtModif.Text = MemoCeCaut;
            }
            else if (char.IsLetterOrDigit(ee.KeyChar)) {
                MemoCeCaut += ee.KeyChar.ToString();
                txtModif.Text = MemoCeCaut;
            }
            else if (ee.KeyChar == 13) {                     // ENTER
                MemoCeCaut = "";
                txtModif.Text = MemoCeCaut;
                return;
            }
            else { ee.Handled = true; return; }
            // Finds the first row whose shown text contains the search text, ignoring case: "an"
            // finds "Ioana". Deleting back to an empty string matches the first row.
            foreach (DataGridViewRow row in gridcaut.Rows) {
                if (row.Cells[CautInAcestCamp].FormattedValue.ToString().ToUpper().Contains(MemoCeCaut.ToUpper())) {
                    row.Selected = true;
                    int i = row.Index;
                    // Setting CurrentCell also scrolls that row into view.
                    gridcaut.CurrentCell = gridcaut.Rows[i].Cells[CautInAcestCamp];
                    break; //break the loop
                }
            }
        }
    }
}
