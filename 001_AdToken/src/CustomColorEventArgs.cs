/*
 * Event arguments for painting one DataGridView row, which is given either as a DataRowView or as
 * an arbitrary data object, together with the row pre-paint arguments and the colours a handler
 * may change. A handler reads RowView or Data and adjusts DrawColor, the selection colours, the
 * fore colours or DrawMode. It can also attach an AfterParty handler, which runs when OnAfterParty
 * is called with a Graphics and a rectangle.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

namespace AdToken
{
    public class CustomColorEventArgs : EventArgs
    {
        public CustomColorEventArgs()
        {
        }

        public CustomColorEventArgs(DataRowView dataRowView, Color drawColor, Color selectionColor, Color currentCellSelectionColor)
        {
            _rowView = dataRowView;
            _drawColor = drawColor;
            _selectionColor = selectionColor;
            _currentCellSelectionColor = currentCellSelectionColor;
        }

        /// <summary>
        /// DrawColor is not set here and keeps its SystemColors.Info default.
        /// </summary>
        public CustomColorEventArgs(DataRowView dataRowView, Color selectionColor, Color currentCellSelectionColor)
        {
            _rowView = dataRowView;
            _selectionColor = selectionColor;
            _currentCellSelectionColor = currentCellSelectionColor;
        }

        /// <summary>
        /// Subscribers receive the drawing surface and bounds passed to OnAfterParty; nothing in
        /// this class calls that method.
        /// </summary>
        public delegate void AfterPartyEventHandler(Graphics g, Rectangle rect);
        public event AfterPartyEventHandler AfterParty;

        private DataRowView _rowView;
        private System.Windows.Forms.DataGridViewRowPrePaintEventArgs _dgvRowPrepaintEventArgs;

        public CustomColorEventArgs(DataRowView dataRowView, Color drawColor, Color selectionColor, Color currentCellSelectionColor, System.Windows.Forms.DataGridViewRowPrePaintEventArgs e)
        {
            _rowView = dataRowView;
            _drawColor = drawColor;
            _selectionColor = selectionColor;
            _currentCellSelectionColor = currentCellSelectionColor;
            this._dgvRowPrepaintEventArgs = e;
        }

        /// <summary>
        /// For rows that are not a DataRowView: RowView stays null and the item is exposed through
        /// Data, whose setter is private, so only this constructor assigns it.
        /// </summary>
        public CustomColorEventArgs(Object data, Color drawColor, Color selectionColor, Color currentCellSelectionColor, System.Windows.Forms.DataGridViewRowPrePaintEventArgs e)
        {
            _rowView = null;
            Data = data;
            _drawColor = drawColor;
            _selectionColor = selectionColor;
            _currentCellSelectionColor = currentCellSelectionColor;
            this._dgvRowPrepaintEventArgs = e;
        }

        /// <summary>
        /// All three background colours default to SystemColors.Info, and both fore colours default
        /// to black, when a constructor does not set them.
        /// </summary>
        private Color _drawColor = System.Drawing.SystemColors.Info;
        private Color _selectionColor = System.Drawing.SystemColors.Info;
        private Color _currentCellSelectionColor = System.Drawing.SystemColors.Info;
        private Color _foreColor = System.Drawing.Color.Black;
        private Color _selectionForeColor = System.Drawing.Color.Black;
        public Color DrawColor
        {
            get { return _drawColor; }
            set { _drawColor = value; }
        }
        public Color SelectionColor
        {
            get { return _selectionColor; }
            set { _selectionColor = value; }
        }
        public Color CurrentCellSelectionColor
        {
            get { return _currentCellSelectionColor; }
            set { _currentCellSelectionColor = value; }
        }
        public Color ForeColor
        {
            get { return _foreColor; }
            set { _foreColor = value; }
        }
        public Color SelectionForeColor
        {
            get { return _selectionForeColor; }
            set { _selectionForeColor = value; }
        }

        public DataRowView RowView
        {
            get { return _rowView; }
        }

        public Object Data { get; private set; }
        public enum DrawingMode
        {
            DrawDisabled,
            Custom,
            Normal
        }
        private DrawingMode _drawMode = DrawingMode.Normal;
        /// <summary>
        /// Defaults to Normal. Choosing DrawDisabled overwrites the background colour with
        /// LightGray and both selection colours with ControlDark. Switching back to another mode
        /// does not restore the earlier colours, and colours set after this assignment take
        /// precedence.
        /// </summary>
        public DrawingMode DrawMode { get { return _drawMode; } 
            set 
            { 
                _drawMode = value; 
                if (_drawMode == DrawingMode.DrawDisabled)
                {
                    DrawColor = Color.LightGray;
                    SelectionColor = SystemColors.ControlDark;
                    CurrentCellSelectionColor = SelectionColor;
                }
            }
        }

        public System.Windows.Forms.DataGridViewRowPrePaintEventArgs RowPrePaintEventArgs
        {
            get { return _dgvRowPrepaintEventArgs; }
        }

        public virtual void OnAfterParty(Graphics g, Rectangle rect)
        {
            // Does nothing when no handler is attached.
            if(AfterParty != null)
                AfterParty(g, rect);
        }
    }
}
