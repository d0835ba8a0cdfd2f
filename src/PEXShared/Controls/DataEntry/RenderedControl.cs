using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PEXShared.Interfaces;
using PEXShared.Miscellaneous;

namespace PEXShared.Controls.DataEntry
{
    /// <summary>
    /// A form drawn as one row per field that is not hidden: its label, then its value. Action on
    /// the selected row edits it in an ExpressComboBox laid over the value, which the view fills
    /// in CustomFormActivateItem; a choice there sets the field's values, reaches the view's
    /// SelectedIndexChanged handlers and ends the edit.
    /// </summary>
    public class RenderedControl : UserControl, ISupportTabbing
    {
        private List<RenderedField> _Fields = new List<RenderedField>();
        private int _SelectedNdx;
        private bool _HasFocus;
        private DBGraphics _memGraphics = new DBGraphics();
        /// <summary>
        /// The field being edited and the combo box open over it; null when none is.
        /// </summary>
        private RenderedField _EditField;
        private ExpressComboBox _Combo;
        /// <summary>
        /// True while the view fills the combo box: the index it sets there is no choice.
        /// </summary>
        private bool _Activating;

        public event CustomFormActivateItem CustomFormActivateItem;
        public event CustomFormDeactivateItem CustomFormDeactivateItem;
        public event CustomFormChangeFocus CustomFormChangeFocus;

        public RenderedControl()
        {
            BackColor = Color.White;
        }

        private static int RowHeight
        {
            get { return Configuration.ScaleY(24); }
        }

        public bool ShowScrollbars
        {
            get { return AutoScroll; }
            set { AutoScroll = value; }
        }

        /// <summary>
        /// The selected field, by its Index.
        /// </summary>
        public int SelectedNdx
        {
            get { return _SelectedNdx; }
            set
            {
                _SelectedNdx = value;
                Invalidate();
            }
        }

        public void AddField(RenderedField field)
        {
            field.Index = _Fields.Count;
            _Fields.Add(field);
            Invalidate();
        }

        #region Layout
        /// <summary>
        /// The row of a field in client coordinates, counting only the rows above it that show.
        /// </summary>
        private Rectangle RowBounds(int ndx)
        {
            int top = AutoScrollPosition.Y;
            for (int i = 0; i < ndx; i++)
            {
                if (!_Fields[i].Hidden)
                    top += RowHeight;
            }
            return new Rectangle(0, top, ClientRectangle.Width, RowHeight);
        }

        /// <summary>
        /// The field whose row holds a height of the client area, or -1.
        /// </summary>
        private int FieldAt(int y)
        {
            int top = AutoScrollPosition.Y;
            foreach (RenderedField field in _Fields)
            {
                if (field.Hidden)
                    continue;
                top += RowHeight;
                if (y < top)
                    return field.Index;
            }
            return -1;
        }

        /// <summary>
        /// The values start in one column, after the widest label that shows.
        /// </summary>
        private Rectangle ValueBounds(Rectangle row)
        {
            int width = 0;
            foreach (RenderedField field in _Fields)
            {
                if (!field.Hidden)
                    width = Math.Max(width, TextRenderer.MeasureText(field.StrFieldLabel, Constants.FontBold).Width);
            }
            int left = Configuration.ScaleX(4) + width;
            return new Rectangle(left, row.Y + Configuration.ScaleY(2), row.Right - Configuration.ScaleX(4) - left,
                row.Height - Configuration.ScaleY(4));
        }
        #endregion

        #region Paint
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (AutoScroll)
            {
                int height = RowBounds(_Fields.Count).Y - AutoScrollPosition.Y;
                if (AutoScrollMinSize.Height != height)
                    AutoScrollMinSize = new Size(0, height);
            }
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
            foreach (RenderedField field in _Fields)
            {
                if (field.Hidden)
                    continue;
                Rectangle rc = RowBounds(field.Index);
                if (field.Index == _SelectedNdx)
                    ControlPainting.Shade(g, rc, _HasFocus);
                Rectangle value = ValueBounds(rc);
                g.DrawString(field.StrFieldLabel, Constants.FontBold, Constants.BlackBrush,
                    new Rectangle(Configuration.ScaleX(4), rc.Y, value.X - Configuration.ScaleX(4), rc.Height), ControlPainting.OneLine);

                // The value is drawn as a closed drop-down list: a box with its button on the right.
                g.FillRectangle(Constants.WhiteBrush, value);
                g.DrawRectangle(Constants.SeparatorLinePen, value.X, value.Y, value.Width - 1, value.Height - 1);
                Rectangle button = new Rectangle(value.Right - value.Height, value.Y, value.Height, value.Height);
                ControlPaint.DrawComboButton(g, button, ButtonState.Flat);
                value.Width -= button.Width;
                value.X += Configuration.ScaleX(2);
                g.DrawString(field.StrFieldValue, Constants.FontNormal, Constants.BlackBrush, value, ControlPainting.OneLine);
            }
        }
        #endregion

        #region Edit mode
        private void StartEditMode(RenderedField field)
        {
            ExpressComboBox cb = new ExpressComboBox();
            cb.Font = Constants.FontNormal;
            Rectangle value = ValueBounds(RowBounds(field.Index));
            cb.Bounds = value;
            cb.Top = value.Y + (value.Height - cb.Height) / 2;
            _EditField = field;
            _Combo = cb;
            Controls.Add(cb);

            // The field takes the choice before the handlers the view attaches, so they find it
            // up to date; the edit ends after them, once the view has done with the combo box.
            cb.SelectedIndexChanged += new EventHandler(Combo_ValueChanged);
            _Activating = true;
            if (CustomFormActivateItem != null)
                CustomFormActivateItem(this, new CustomFormEventArgs(field, cb));
            _Activating = false;
            if (_Combo != cb)
                return;
            cb.SelectedIndexChanged += new EventHandler(Combo_Chosen);
            cb.DropDownClosed += new EventHandler(Combo_DropDownClosed);
            cb.Focus();
            cb.DroppedDown = true;
        }

        private void Combo_ValueChanged(object sender, EventArgs e)
        {
            if (_Activating || sender != _Combo)
                return;
            _EditField.IntFieldValue = _Combo.SelectedIndex;
            _EditField.StrFieldValue = _Combo.SelectedItem == null ? string.Empty : _Combo.SelectedItem.ToString();
            Invalidate();
        }

        private void Combo_Chosen(object sender, EventArgs e)
        {
            // A view that ended the edit from its own handler has closed this combo box already.
            if (sender == _Combo)
                EndEditMode();
        }

        /// <summary>
        /// The list closed, maybe without a choice. The choice's SelectedIndexChanged may come
        /// after this, so the edit ends once the messages of the close are through.
        /// </summary>
        private void Combo_DropDownClosed(object sender, EventArgs e)
        {
            if (IsHandleCreated)
                BeginInvoke(new EventHandler(Combo_Chosen), sender, e);
        }

        /// <summary>
        /// Closes the open combo box, if any, and raises CustomFormDeactivateItem once.
        /// </summary>
        public void EndEditMode()
        {
            ExpressComboBox cb = _Combo;
            if (cb == null)
                return;
            RenderedField field = _EditField;
            // Cleared first: a handler that ends the edit again finds none open.
            _Combo = null;
            _EditField = null;
            cb.DroppedDown = false;
            Controls.Remove(cb);
            // The main form leaves the arrows to a focused combo box, so the focus must not stay
            // there; nor may it go with the combo box, or the keys would reach no control. A view
            // may hide this row while it ends the edit: then the nearest shown parent takes it.
            Control target = this;
            while (target != null && !target.CanFocus)
                target = target.Parent;
            if (target != null)
                target.Focus();
            if (CustomFormDeactivateItem != null)
                CustomFormDeactivateItem(this, new CustomFormEventArgs(field, cb));
            // This may run inside the combo box's own SelectedIndexChanged: it goes once that is over.
            if (IsHandleCreated)
                BeginInvoke(new MethodInvoker(cb.Dispose));
            Invalidate();
        }
        #endregion

        /// <summary>
        /// A click asks for the focus when the control lacks it and selects the row; a click on
        /// the selected row of the focused control edits it.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (!_HasFocus && CustomFormChangeFocus != null)
                CustomFormChangeFocus(this, new CustomFormChangeFocusArgs(this));
            int ndx = FieldAt(e.Y);
            if (ndx < 0)
                return;
            if (ndx != _SelectedNdx)
                MoveTo(ndx);
            else if (_HasFocus)
                Action();
        }

        private void MoveTo(int ndx)
        {
            EndEditMode();
            SelectedNdx = ndx;
        }

        /// <summary>
        /// Selects the next row that shows in the direction of step; false when there is none.
        /// </summary>
        private bool MoveBy(int step)
        {
            for (int i = _SelectedNdx + step; i >= 0 && i < _Fields.Count; i += step)
            {
                if (!_Fields[i].Hidden)
                {
                    MoveTo(i);
                    return true;
                }
            }
            return false;
        }

        #region ISupportTabbing Members
        public bool MoveUp()
        {
            return MoveBy(-1);
        }

        public bool MoveDown()
        {
            return MoveBy(1);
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
        /// Edits the selected row, or closes the edit that is open.
        /// </summary>
        public bool Action()
        {
            if (_Combo != null)
            {
                EndEditMode();
                return true;
            }
            if (_SelectedNdx < 0 || _SelectedNdx >= _Fields.Count || _Fields[_SelectedNdx].Hidden)
                return false;
            StartEditMode(_Fields[_SelectedNdx]);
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
            EndEditMode();
            _HasFocus = false;
            Invalidate();
            return true;
        }
        #endregion
    }
}
