using System;
using System.Drawing;
using System.Windows.Forms;
using PEXShared.Data;
using PEXShared.Handler_Support;
using PEXShared.Interfaces;
using PEXShared.Miscellaneous;

namespace PEXShared.Controls
{
    /// <summary>
    /// Shows one story in place of the story list beside it: its category, its title in bold, its
    /// date and its text, word-wrapped; the arrows scroll it by a line.
    /// </summary>
    public class StoryViewerControl : UserControl, ISupportTabbing
    {
        private NewsItem _Story;
        private object _Category;
        /// <summary>
        /// The story list the viewer covers while a story is open.
        /// </summary>
        private RenderedListControl _List;
        private DBGraphics _memGraphics = new DBGraphics();

        public StoryViewerControl()
        {
            BackColor = Color.White;
            AutoScroll = true;
        }

        /// <summary>
        /// The open story, null when none is.
        /// </summary>
        public NewsItem Story
        {
            get { return _Story; }
        }

        /// <summary>
        /// Hides the story list that shows beside the viewer and shows the story at its top.
        /// </summary>
        public void ShowStory(NewsItem story, object category)
        {
            _List = VisibleStoryList();
            if (_List != null)
                _List.Visible = false;
            _Story = story;
            _Category = category;
            AutoScrollPosition = new Point(0, 0);
            Visible = true;
            BringToFront();
            Invalidate();
        }

        /// <summary>
        /// Hides the viewer and shows the story list again; false when no story is open.
        /// </summary>
        public bool CloseStory()
        {
            if (_Story == null)
                return false;
            _Story = null;
            Visible = false;
            if (_List != null)
                _List.Visible = true;
            return true;
        }

        /// <summary>
        /// The story list beside the viewer (in the same parent) that shows, or null.
        /// </summary>
        internal RenderedListControl VisibleStoryList()
        {
            if (Parent == null)
                return null;
            foreach (Control control in Parent.Controls)
            {
                RenderedListControl list = control as RenderedListControl;
                if (list != null && list.Visible && list.SupportRenderedListHandler is StoryListHandler)
                    return list;
            }
            return null;
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            ControlPainting.Paint(_memGraphics, e, ClientRectangle, DrawStory);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _memGraphics.Dispose();
            base.Dispose(disposing);
        }

        private void DrawStory(Graphics g)
        {
            if (_Story == null)
                return;
            int y = Configuration.ScaleY(4);
            y = DrawBlock(g, _Category == null ? null : _Category.ToString(), Constants.FontNormal, y);
            y = DrawBlock(g, _Story.Title, Constants.FontTallBold, y);
            y = DrawBlock(g, _Story.Date, Constants.FontNormal, y) + Constants.FontNormalHeight;
            y = DrawBlock(g, _Story.Text, Constants.FontNormal, y);
            // The scroll bar covers the whole story; it is known once the story has been laid out.
            if (AutoScrollMinSize.Height != y)
                AutoScrollMinSize = new Size(0, y);
        }

        /// <summary>
        /// Draws a text word-wrapped to the width of the view at a height of the story and
        /// returns the height below it.
        /// </summary>
        private int DrawBlock(Graphics g, string text, Font font, int y)
        {
            if (string.IsNullOrEmpty(text))
                return y;
            int margin = Configuration.ScaleX(5);
            // DisplayRectangle's width leaves the scroll bar out (Mono counts it in ClientSize).
            int width = Math.Max(1, DisplayRectangle.Width - 2 * margin);
            int height = (int)Math.Ceiling(g.MeasureString(text, font, width).Height);
            g.DrawString(text, font, Constants.BlackBrush, new RectangleF(margin, y + AutoScrollPosition.Y, width, height));
            return y + height + Configuration.ScaleY(2);
        }

        /// <summary>
        /// Scrolls by dy within the story; false when it is at that end already.
        /// </summary>
        private bool ScrollBy(int dy)
        {
            int offset = -AutoScrollPosition.Y;
            int target = Math.Max(0, Math.Min(offset + dy, AutoScrollMinSize.Height - ClientSize.Height));
            if (target == offset)
                return false;
            AutoScrollPosition = new Point(0, target);
            Invalidate();
            return true;
        }

        #region ISupportTabbing Members
        public bool MoveUp()
        {
            return ScrollBy(-Constants.FontNormalHeight);
        }

        public bool MoveDown()
        {
            return ScrollBy(Constants.FontNormalHeight);
        }

        public bool MoveLeft(bool bRocker)
        {
            return false;
        }

        public bool MoveRight(bool bRocker)
        {
            return false;
        }

        public bool Action()
        {
            return false;
        }

        public bool HandleKey(KeyEventArgs e)
        {
            return false;
        }

        public bool SetFocus()
        {
            return true;
        }

        public bool LoseFocus()
        {
            return true;
        }
        #endregion
    }
}
