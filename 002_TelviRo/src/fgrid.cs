namespace TelviRo
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;

    public class fgrid
    {
        /// <summary>
        /// The grid's DataSource must be a DataTable, or the cast throws. CampSortare uses DataView
        /// sort syntax, e.g. "Nume DESC".
        /// </summary>
        public static void SortareGrid(DataGridView Grid, string CampSortare)
        {
            try
            {
                ((DataTable)Grid.DataSource).DefaultView.Sort = CampSortare;
            }
            catch (Exception) { throw; }
        }




/// <summary>
///  selecteaza linia (randul) in gridview dupa un anumit camp si codul inregistrarii;
///  returns  false, daca nu gaseste randul cu codul CodRow in coloana Nume;
/// </summary>
       public static bool PozitionareCursor(DataGridView dgw, string NumeCodRow, int CodRow)
        {
            try
            {
                int index = -1;
                // The query is lazy and runs again for Count and First. A cell value that cannot
                // convert to int throws out of the method.
                IEnumerable<DataGridViewRow> query = from r in dgw.Rows.Cast<DataGridViewRow>()
                                                      where Convert.ToInt32(r.Cells[NumeCodRow].Value).Equals(CodRow)
                                                      select r;

                // With no match, the selection and scroll position are left unchanged.
                if (query.Count() == 0) return false;
                index = query.First().Index;
                dgw.Rows[index].Selected = true;
                // Scrolls so the found row sits at the top of the visible area.
                dgw.FirstDisplayedScrollingRowIndex = dgw.SelectedRows[0].Index;
                return true;
            }               
            catch (Exception) { throw; }
         
        }

        /// <summary>
        /// plaseaza cursorul randul poz, nu bag a seama ce cod are randul
        /// </summary>
        public static void PozitieCursorLaAdaugare(DataGridView dgw,int poz)
        {
            try
            {
                // cand adaugi o noua inregistrare, trebuie sa pozitionezi randul in gridview unde ai adaugat o noua inregistrare
                // prin urmare ramane doar sa il pozitionezi in dgView. nu trebuie decat sa repeti ultimul cod de mai sus coborat cu o pozitie;
                // trebuie stiut cu cat trebuie sa fie coborat (1? 2? sau) si in acest scop se adauga o nou variabila int poz
                // poz==1 pentru firme si facturi, si poz==2 pentru cei de la artcol
                dgw.Rows[poz].Selected = true;
            }
            catch (Exception) { throw; }
        }

        public static void UltimaPozitie(DataGridView dgw)
        {
            try
            {
                int count = dgw.Rows.Count;
                // An empty grid is left as it is.
                if (count <= 0) return;
                dgw.Rows[count - 1].Selected = true;
               dgw.FirstDisplayedScrollingRowIndex = dgw.SelectedRows[0].Index;
            }
             catch (Exception) { throw; }
        }


        /// <summary>
        /// setez cursorul dupa stergere pe randul curent (poz), cu conditia ca poz&lt;pozitia ultimei linii din gridview
        /// </summary>
        public static void PozitieCursorDupaStergere(DataGridView dgw, int poz)
        {
            try
            {
                int count = dgw.Rows.Count - 1;
                // A negative position is ignored.
                if (poz < 0) return;
                if (poz > count) poz = count;       // ar fi putut fi posibil, ca nr de randuri curente sa fie mai mici decat poz. daca sunt, adica poz=10 si nr de randuri curente e de 5 , incepand cu 0=> poz=4
                dgw.Rows[poz].Selected = true;
            }
            catch (Exception) { throw; }
        }

        public static void PozitionareCell(DataGridView dgw, int CeColoana)
        {
            try
            {
                // o schita: .net C# - Deselecting all cells 
                dgw.ClearSelection();
                // selectez ultimul rand
                int index = dgw.Rows.Count - 1;
                dgw.Rows[index].Selected = true;
                // selectez un anumit cell
                dgw.Rows[index].Cells[CeColoana].Selected = true;
                dgw.Focus();
            }
            catch (Exception) { throw; }
        }


        public static void PozitionareCellSpecific(DataGridView dgw, int CeColoana,int CeLinie)
        {
            try
            {
                // o schita: .net C# - Deselecting all cells 
                dgw.ClearSelection();
                int index = CeLinie;
                dgw.Rows[index].Selected = true;
                // selectez un anumit cell
                dgw.Rows[index].Cells[CeColoana].Selected = true;
                dgw.Focus();
            }
            catch (Exception) { throw; }
        }


        public static void FindRowAdMod(DataGridView grid,string Camp,string ValoareCautata)
        {
            try
            {
                // Full-row selection is forced so the whole matching row is highlighted. Only the
                // first row whose text equals the value exactly, case-sensitive, is selected.
                grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                foreach (DataGridViewRow row in grid.Rows)
                {
                    if (Convert.ToString(row.Cells[Camp].Value).Equals(ValoareCautata))
                    {
                        row.Selected = true;
                        break;
                    }
                }
            }
            catch (Exception) { throw; }
        }



        public static void VreauSaVadCursorul(DataGridView dg)
        {
            try
            {
                if (dg.SelectedRows.Count > 0)
                {
                    int pozrow = dg.SelectedRows[0].Index;
                    //dg.DisplayedRowCount(false) = Gets the number of rows, or portions of rows, that are displayed.
                    // true: rows are partially displayed. <> false: only complete rows are considered rows. 
                    // FirstDisplayedScrollingRowIndex property is used to specify which row is displayed at the top of the DataGridView.
                    if (pozrow < dg.FirstDisplayedScrollingRowIndex) { dg.FirstDisplayedScrollingRowIndex = pozrow; return; }
                    // The row is already fully visible. Example: first shown row 10, 5 full rows
                    // shown, selected 13: 10 + 5 > 13.
                    if (dg.FirstDisplayedScrollingRowIndex + dg.DisplayedRowCount(false) > pozrow) return;
                    // Scrolls just enough to show the row at the bottom. Example: first shown 10,
                    // 5 rows shown, selected 17: new first row is 17 - 5 + 1 = 13, so rows 13 to
                    // 17 show.
                    dg.FirstDisplayedScrollingRowIndex = pozrow - dg.DisplayedRowCount(false) + 1;
                }
            }
            catch (Exception) { throw; }
        }
        /// <summary> plaseaza cursorul gridview pe randul curent
        /// </summary>
        public static void RowCurenta(DataTable Tabel,DataGridView Grid, string CodUtilizat, int RandCurent)
        {
            try
            {
                if (Grid.Rows.Count == 0) return;
                // Clamps into 0..Count-1. Example: 5 rows, RandCurent 9 gives 4, and -2 gives 0.
                RandCurent = Math.Max(Math.Min(RandCurent, Grid.Rows.Count - 1), 0);
                int PozitieCursor = RandCurent;
                if (Tabel != null)
                {
                    // Picks the row holding the largest code. Its 1-based "RowNo" column, minus 1,
                    // gives the grid index and overrides RandCurent. The table must have a RowNo
                    // column.
                    var maks = Tabel.Select(CodUtilizat + " = MAX(" + CodUtilizat + ")");
                    if (maks.Length > 0)
                        PozitieCursor = Convert.ToInt32(maks[0]["RowNo"]) - 1;               
                }
                Grid.Rows[PozitieCursor].Selected = true;
                // CurrentCell cannot be set to a hidden cell, so the first visible column is used.
                for (int Col = 0; Col < Grid.Columns.Count; Col++)
                    if (Grid.Rows[PozitieCursor].Cells[Col].Visible)
                    {
                        Grid.CurrentCell = Grid.Rows[PozitieCursor].Cells[Col];
                        break;
                    }
                }
            catch (Exception) { throw; }
            }

        public static void ReadColGrid(DataGridView xgrid, ref string ListaColGrid)
        {
            try
            {
                // The list is reset, then the column names are appended in the grid's column
                // order.
                ListaColGrid = "";
                foreach (DataGridViewColumn co in xgrid.Columns)
                    ListaColGrid += fsir.Virgula(ListaColGrid, ",") + co.Name;
                }
            catch (Exception) { throw; }
        }


        public static void HideColGrid(DataGridView xgrid, string ListaColGrid)
        {
            try
            {
                // Names are compared in lower case. Columns in the list are never made visible
                // here, only the others hidden.
                foreach (DataGridViewColumn col in xgrid.Columns)
                    if (!fsir.inlist(col.Name.ToString().ToLower(), ListaColGrid.ToLower())) col.Visible = false;
            }
            catch (Exception) { throw; }
        }


        public static void OrderColGrid(DataGridView xgrid, string ListaColGrid)
        {
            try
            {
                // Names are not trimmed, so "A, B" looks up " B". Listed columns get display
                // positions 0, 1, 2… in list order.
                string[] Coloane = ListaColGrid.Split(',');
                int poz = 0;
                foreach (string s in Coloane)
                {
                    xgrid.Columns[s].DisplayIndex = poz;
                    poz += 1;
                }
            }
            catch (Exception) { throw; }
        }


        public static void AscundColoane(DataGridView xgrid, string ColoaneDeAscuns)
        {
            try {
                // Every name must match an existing column, with no spaces around the commas.
                string[] ceAscund = ColoaneDeAscuns.Split(',');
                foreach (string Co in ceAscund)
                    xgrid.Columns[Co].Visible = false;
            }
            catch (Exception) { throw; }
        }

        public static void CautInGrid(DataGridView gridcaut,ref string MemoCeCaut, string CautInAcestCamp,Label txtModif, KeyPressEventArgs ee)
        {
            try
            {
                // A space is appended here, but it then reaches the default case below, which
                // marks the key handled and returns without searching.
                if (ee.KeyChar == (char)(32)) { MemoCeCaut+=" "; txtModif.Text = MemoCeCaut; }
                if (ee.KeyChar == (char)(8))
                {
                    // Backspace on empty text does nothing.
                    if (fsir.vid(MemoCeCaut)) return;
                    MemoCeCaut=MemoCeCaut.Substring(0, (MemoCeCaut.Length - 1));
                    txtModif.Text = MemoCeCaut;
                }
                else
                        if (System.Char.IsLetterOrDigit(ee.KeyChar)) { MemoCeCaut += ee.KeyChar.ToString(); txtModif.Text = MemoCeCaut;}
                        else
                            switch (ee.KeyChar)
                            {
                                // '\r = Carriage return
                                case '\r': MemoCeCaut = ""; txtModif.Text = MemoCeCaut; return;
                                // Any other key is swallowed and no search runs.
                                default: ee.Handled = true; return;
                            }

                string rowText;
                foreach (DataGridViewRow row in gridcaut.Rows)
                {
                    // Both sides are upper-cased, so matching ignores case. Empty text matches the
                    // first row.
                    rowText = row.Cells[CautInAcestCamp].FormattedValue.ToString().ToUpper();
                    if (rowText.Contains(MemoCeCaut.ToUpper()))
                    {
                        row.Selected = true;
                        int rowIndex = row.Index;
                        gridcaut.CurrentCell = gridcaut.Rows[rowIndex].Cells[CautInAcestCamp];
                        break;
                    }
                }
            }
            catch (Exception) { throw; }
        }


        public static void FiltruCautare(DataGridView gridcaut, ref string MemoCeCaut, string CautInAcestCamp, Label txtModif, KeyPressEventArgs ee)
        {
            try
            {
                if (ee.KeyChar == (char)(32)) { MemoCeCaut += " "; txtModif.Text = MemoCeCaut; }
                if (ee.KeyChar == (char)(8))
                {
                    if (fsir.vid(MemoCeCaut)) return;
                    MemoCeCaut = MemoCeCaut.Substring(0, (MemoCeCaut.Length - 1));
                    txtModif.Text = MemoCeCaut;
                }
                else
                    if (System.Char.IsLetterOrDigit(ee.KeyChar)) { MemoCeCaut += ee.KeyChar.ToString(); txtModif.Text = MemoCeCaut; }
                else
                    switch (ee.KeyChar)
                    {
                        // '\r = Carriage return
                        case '\r': MemoCeCaut = ""; txtModif.Text = MemoCeCaut; break;
                        // Enter clears the text and falls through, so the filter below is removed.
                        default: ee.Handled = true; return;
                    }
               DataTable dt = gridcaut.DataSource as DataTable;
                // Only letters, digits and spaces can reach the text. Quotes are doubled so the
                // LIKE literal stays closed.
                if (!string.IsNullOrEmpty(MemoCeCaut))
                    dt.DefaultView.RowFilter = string.Format(CautInAcestCamp + " LIKE '%" + MemoCeCaut.Replace("'", "''") + "%'", txtModif);
                else
                    dt.DefaultView.RowFilter = "";
            }
            catch (Exception) { throw; }
        }


        public static bool SuntInregistrari(DataGridView dg)
        {
            try
            {
                if (dg.RowCount == 0)
                {
                    // Warns the user before returning false. Any exception also returns false,
                    // with no message.
                    mbx.Afirm("Nu sunt înregistrări!");
                    return false;
                }
                else
                    return true;
            }
            catch (Exception) { return false; }
        }


        /// <summary>
        /// Meant for CellFormatting: only columns named in CeColoane are touched, and DBNull values
        /// stay as they are.
        /// </summary>
        public static void AscundDataNula(DataGridView dg, string CeColoane, object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                string camp = dg.Columns[e.ColumnIndex].Name;
                if (fsir.inlist(camp, CeColoane))
                        if (e.Value != DBNull.Value)
                        {
                            DateTime PoateEData = Convert.ToDateTime(e.Value);
                            // Dates outside 1980..2050 are shown as an empty cell. The underlying
                            // value is unchanged.
                            if (PoateEData.Year < 1980 || PoateEData.Year > 2050)
                            {
                                e.Value = "";
                            }
                        }
            }
            catch (Exception) { throw; }
        }
    }



}
