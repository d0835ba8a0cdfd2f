using System.Drawing;
using System.Windows.Forms;
using PEXShared.Handler_Support;
using PEXShared.Interfaces;
using PEXShared.Miscellaneous;

namespace PEXShared.Controls
{
    /// <summary>
    /// A scrolling list whose rows its handler counts, sizes and draws. The handler's selected row
    /// is shaded and kept in view; the arrows move it, Action or a click on it chooses it.
    /// </summary>
    public class RenderedListControl : UserControl, ISupportTabbing
    {
        private BaseListHandler _Handler;
        private DBGraphics _memGraphics = new DBGraphics();
        private bool _HasFocus;

        public event CustomFormChangeFocus CustomFormChangeFocus;
        public event ListItemSelected ListItemSelected;

        public RenderedListControl()
        {
            BackColor = Color.White;
            AutoScroll = true;
        }

        public BaseListHandler SupportRenderedListHandler
        {
            get { return _Handler; }
            set
            {
                _Handler = value;
                UpdateScrollRange();
                Invalidate();
            }
        }

        private int NumItems
        {
            get { return _Handler == null ? 0 : _Handler.GetNumItems(); }
        }

        /// <summary>
        /// The top of a row in the list's content, which starts at 0 however far it is scrolled.
        /// </summary>
        private int RowTop(int ndx)
        {
            int top = 0;
            for (int i = 0; i < ndx; i++)
                top += _Handler.GetItemSize(i);
            return top;
        }

        /// <summary>
        /// The row at a height of the content, or -1 below the last row.
        /// </summary>
        private int RowAt(int y)
        {
            for (int i = 0, top = 0, n = NumItems; i < n; i++)
            {
                top += _Handler.GetItemSize(i);
                if (y < top)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Gives the scroll bar the height of all rows; the rows may change whenever the handler's
        /// data does, so this runs before each paint.
        /// </summary>
        private void UpdateScrollRange()
        {
            int height = _Handler == null ? 0 : RowTop(NumItems);
            if (AutoScrollMinSize.Height != height)
                AutoScrollMinSize = new Size(0, height);
        }

        private void EnsureSelectedItemVisible()
        {
            UpdateScrollRange();
            int top = RowTop(_Handler.SelectedIndex);
            int bottom = top + _Handler.GetItemSize(_Handler.SelectedIndex);
            int offset = -AutoScrollPosition.Y;
            // Setting AutoScrollPosition takes the positive offset that reading it gives negated.
            if (top < offset)
                AutoScrollPosition = new Point(0, top);
            else if (bottom > offset + ClientSize.Height)
                AutoScrollPosition = new Point(0, bottom - ClientSize.Height);
        }

        private bool SelectRow(int ndx)
        {
            if (_Handler == null || ndx < 0 || ndx >= NumItems)
                return false;
            _Handler.SelectedIndex = ndx;
            EnsureSelectedItemVisible();
            Invalidate();
            return true;
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            UpdateScrollRange();
            ControlPainting.Paint(_memGraphics, e, ClientRectangle, DrawRows);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _memGraphics.Dispose();
            base.Dispose(disposing);
        }

        private void DrawRows(Graphics g)
        {
            if (_Handler == null)
                return;
            // Rows scrolled past the top start above 0 and are skipped; drawing stops below the view.
            // DisplayRectangle's width leaves the scroll bar out (Mono counts it in ClientRectangle).
            Rectangle rc = new Rectangle(0, AutoScrollPosition.Y, DisplayRectangle.Width, 0);
            for (int i = 0, n = NumItems; i < n && rc.Y < ClientRectangle.Bottom; i++)
            {
                rc.Height = _Handler.GetItemSize(i);
                if (rc.Bottom > 0)
                {
                    if (i == _Handler.SelectedIndex)
                        ControlPainting.Shade(g, rc, _HasFocus);
                    _Handler.DrawItem(g, rc, i);
                }
                rc.Y += rc.Height;
            }
        }

        /// <summary>
        /// A click asks for the focus when the list lacks it and selects the row; a click on the
        /// row already selected chooses it.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (!_HasFocus && CustomFormChangeFocus != null)
                CustomFormChangeFocus(this, new CustomFormChangeFocusArgs(this));
            int row = RowAt(e.Y - AutoScrollPosition.Y);
            if (row < 0)
                return;
            if (row == _Handler.SelectedIndex)
                Action();
            else
                SelectRow(row);
        }

        #region ISupportTabbing Members
        public bool MoveUp()
        {
            return _Handler != null && SelectRow(_Handler.SelectedIndex - 1);
        }

        /// <summary>
        /// False on the last row, so the view can move the focus on.
        /// </summary>
        public bool MoveDown()
        {
            return _Handler != null && SelectRow(_Handler.SelectedIndex + 1);
        }

        public bool MoveLeft(bool bRocker)
        {
            return false;
        }

        public bool MoveRight(bool bRocker)
        {
            return false;
        }

        /// <summary>
        /// Chooses the selected row: the row does its own part (a check box toggles), then
        /// ListItemSelected tells the view. False when there is no such row.
        /// </summary>
        public bool Action()
        {
            int ndx = _Handler == null ? -1 : _Handler.SelectedIndex;
            if (ndx < 0 || ndx >= NumItems)
                return false;
            _Handler.OnAction(ndx);
            Invalidate();
            if (ListItemSelected != null)
                ListItemSelected(this, new RenderedListEventArgs(_Handler.GetItem(ndx), ndx));
            return true;
        }

        public bool HandleKey(KeyEventArgs e)
        {
            return false;
        }

        public bool SetFocus()
        {
            _HasFocus = true;
            Invalidate();
            return true;
        }

        public bool LoseFocus()
        {
            _HasFocus = false;
            Invalidate();
            return true;
        }
        #endregion
    }
}
