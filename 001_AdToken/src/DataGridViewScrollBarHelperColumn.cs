/*
 * A hidden, fixed-width, read-only text column that becomes visible only while some column of its
 * grid uses Fill auto-size mode. When attached to a grid it hooks the grid's
 * AutoSizeColumnModeChanged event and recomputes its visibility each time a column's mode changes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;

namespace AdToken
{
    [ToolboxBitmap(typeof(ScrollBar))]
    [DesignTimeVisible(false)]
    public class  DataGridViewScrollBarHelperColumn : DataGridViewTextBoxColumn
    {
        public DataGridViewScrollBarHelperColumn()
            : base()
        {
            this.Name = "scrollBarHelperColumn";
            this.Tag = "scrollBarHelperColumn";
            this.Width = 17;
            this.ReadOnly = true;
            this.Resizable = DataGridViewTriState.False;
            this.HeaderText = String.Empty;
            this.SortMode = DataGridViewColumnSortMode.NotSortable;
        }

        protected override void OnDataGridViewChanged()
        {
            base.OnDataGridViewChanged();
            this.Visible = false;
            if (this.DataGridView != null)
            {
                // Removing before adding keeps a single subscription if the column is attached to
                // the same grid again.
                this.DataGridView.AutoSizeColumnModeChanged -= new DataGridViewAutoSizeColumnModeEventHandler(DataGridView_AutoSizeColumnModeChanged);
                this.DataGridView.AutoSizeColumnModeChanged += new DataGridViewAutoSizeColumnModeEventHandler(DataGridView_AutoSizeColumnModeChanged);
            }

            ShowHideScrollBarHelperColumn();
        }

        private void DataGridView_AutoSizeColumnModeChanged(object sender, DataGridViewAutoSizeColumnModeEventArgs e)
        {
            this.ShowHideScrollBarHelperColumn();

        }

        private void ShowHideScrollBarHelperColumn()
        {
            bool hasFillMode = false;
            if (this.DataGridView != null)
            {
                // The loop stops at the first column whose AutoSizeMode is Fill, this column
                // included; with no grid, or no such column, the column stays hidden.
                foreach (DataGridViewColumn col in this.DataGridView.Columns)
                {
                    if (col.AutoSizeMode != DataGridViewAutoSizeColumnMode.Fill)
                    {
                        hasFillMode = false;
                         
                    }
                    else
                    {
                        hasFillMode = true;
                        break;
                    }
                }
            }
            this.Visible = hasFillMode;
            // Invalidate runs only when the column is visible, which requires a grid, so it is
            // never reached with a null DataGridView.
            if (this.Visible)
                this.DataGridView.Invalidate();
        }
    }
}
