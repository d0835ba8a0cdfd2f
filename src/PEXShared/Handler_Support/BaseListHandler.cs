using System.Collections.Generic;
using System.Drawing;
using PEXShared.Miscellaneous;

namespace PEXShared.Handler_Support
{
    /// <summary>
    /// The rows of a RenderedListControl: the items, the selected row and how each row is drawn.
    /// </summary>
    public class BaseListHandler
    {
        protected List<object> _Items = new List<object>();
        protected int _Index;
        protected int _ItemSize = Configuration.ScaleY(37);

        public virtual int GetNumItems()
        {
            return _Items.Count;
        }

        public virtual object GetItem(int ndx)
        {
            return ndx >= 0 && ndx < _Items.Count ? _Items[ndx] : null;
        }

        public int GetItemSize(int ndx)
        {
            return _ItemSize;
        }

        /// <summary>
        /// The selected row, which the list keeps in view and shades.
        /// </summary>
        internal int SelectedIndex
        {
            get { return _Index; }
            set { _Index = value; }
        }

        internal void DrawItem(Graphics g, Rectangle rc, int ndx)
        {
            OnDrawItem(g, rc, ndx, ndx);
        }

        protected virtual void OnDrawItem(Graphics g, Rectangle rc, int ndx, int OrigNdx)
        {
        }

        /// <summary>
        /// What the row itself does when it is chosen, before the list raises ListItemSelected:
        /// nothing, but a check list toggles its box.
        /// </summary>
        internal virtual void OnAction(int ndx)
        {
        }
    }
}
