/*
 * Supplies a RenderedListControl with the rows of one news category without copying them into
 * _Items. GetNumItems, GetItem and OnDrawItem read NewsItemsCache on every call through Stories,
 * keyed by CategoryItem, so a cache update shows at the next paint. Setting CategoryItem always
 * repaints the list, and it also resets the selected row and the scroll when the category changes.
 */
using System.Collections.Generic;
using System.Drawing;
using PEXShared.Controls;
using PEXShared.Data;
using PEXShared.Miscellaneous;

namespace PEXShared.Handler_Support
{
    /// <summary>
    /// The stories of one news category, read from NewsItemsCache each time so that an update
    /// shows: each row the title, bold while unread, over the date.
    /// </summary>
    public class StoryListHandler : BaseListHandler
    {
        private RenderedListControl _List;
        private object _CategoryItem;

        public StoryListHandler(RenderedListControl list)
        {
            _List = list;
            // Each row holds a bold title line and a normal date line, plus 8 design pixels of
            // margin.
            _ItemSize = Constants.FontBoldHeight + Constants.FontNormalHeight + Configuration.ScaleY(8);
        }

        /// <summary>
        /// The category's ID, e.g. "AUTORACING"; a new one starts its list at the top.
        /// </summary>
        public object CategoryItem
        {
            get { return _CategoryItem; }
            set
            {
                // The static Equals copes with null. Setting the same category again keeps the
                // selection and the scroll and only repaints.
                if (!Equals(_CategoryItem, value))
                {
                    _Index = 0;
                    _List.AutoScrollPosition = new Point(0, 0);
                }
                _CategoryItem = value;
                _List.Invalidate();
            }
        }

        private List<NewsItem> Stories
        {
            // CategoryItem must hold a string or null here, or this cast throws
            // InvalidCastException.
            get { return NewsItemsCache.Instance.GetItems((string)_CategoryItem); }
        }

        public override int GetNumItems()
        {
            return Stories.Count;
        }

        public override object GetItem(int ndx)
        {
            // Stories is read once here, so the bounds check and the indexing use the same list.
            List<NewsItem> stories = Stories;
            return ndx >= 0 && ndx < stories.Count ? stories[ndx] : null;
        }

        protected override void OnDrawItem(Graphics g, Rectangle rc, int ndx, int OrigNdx)
        {
            NewsItem story = (NewsItem)GetItem(ndx);
            // GetItem gives null for an index outside the current list, for example when the cache
            // shrank after the count was read; that row is left blank.
            if (story == null)
                return;
            int left = Configuration.ScaleX(5);
            int top = rc.Y + Configuration.ScaleY(3);
            Rectangle line = new Rectangle(left, top, rc.Width - 2 * left, Constants.FontBoldHeight);
            // Read stories are drawn in the normal font and unread ones in bold. The line is sized
            // for bold either way.
            g.DrawString(story.Title, story.ReadStory ? Constants.FontNormal : Constants.FontBold, Constants.BlackBrush,
                line, ControlPainting.OneLine);
            // The date line starts right below the title line.
            line.Y += line.Height;
            line.Height = Constants.FontNormalHeight;
            g.DrawString(story.Date, Constants.FontNormal, Constants.BlackBrush, line, ControlPainting.OneLine);
            g.DrawLine(Constants.SeparatorLinePen, 0, rc.Bottom - 1, rc.Right, rc.Bottom - 1);
        }
    }
}
