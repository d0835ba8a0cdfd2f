using System;
using System.Drawing;
using System.Windows.Forms;
using PEXShared.Miscellaneous;

namespace PEXShared.Controls
{
    /// <summary>
    /// A check box drawn with its caption beside it, shaded while it has the focus. Space toggles
    /// it; a click is left to the owner's MouseDown (SettingsView toggles it there, so toggling
    /// here too would undo that).
    /// </summary>
    public class ExpressCheckBox : UserControl
    {
        private bool _Checked;
        private string _Message = string.Empty;
        private bool _HasFocus;
        private DBGraphics _memGraphics = new DBGraphics();

        public ExpressCheckBox()
        {
            BackColor = Color.White;
        }

        public bool Checked
        {
            get { return _Checked; }
            set
            {
                _Checked = value;
                Invalidate();
            }
        }

        /// <summary>
        /// The caption beside the box, unless Text is set: the view puts a sport's own wording
        /// there.
        /// </summary>
        public string Message
        {
            get { return _Message; }
            set
            {
                _Message = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Takes the focus shading away when the view moves on without the focus leaving the box.
        /// </summary>
        public void KillFocus()
        {
            _HasFocus = false;
            Invalidate();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            _HasFocus = true;
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            KillFocus();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Space && _HasFocus)
                Checked = !Checked;
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            ControlPainting.Paint(_memGraphics, e, ClientRectangle, delegate(Graphics g)
            {
                Rectangle rc = ClientRectangle;
                if (_HasFocus)
                    ControlPainting.Shade(g, rc, true);
                int left = ControlPainting.DrawCheckBox(g, rc, _Checked);
                string caption = string.IsNullOrEmpty(Text) ? _Message : Text;
                g.DrawString(caption, Font, Constants.BlackBrush,
                    new Rectangle(left, rc.Y, rc.Right - left, rc.Height), ControlPainting.OneLine);
            });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _memGraphics.Dispose();
            base.Dispose(disposing);
        }
    }
}
