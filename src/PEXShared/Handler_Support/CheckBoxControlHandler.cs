using System.Collections.Generic;
using System.Drawing;
using PEXShared.Controls;
using PEXShared.Miscellaneous;

namespace PEXShared.Handler_Support
{
    /// <summary>
    /// A check list: each row a check box and its text. Choosing a row toggles its box.
    /// </summary>
    public class CheckBoxControlHandler : BaseListHandler
    {
        private List<bool> _Checked = new List<bool>();

        public CheckBoxControlHandler()
        {
            _ItemSize = Constants.FontNormalHeight + Configuration.ScaleY(8);
        }

        /// <summary>
        /// Empties the list for new rows, which start at the first.
        /// </summary>
        public void Clear()
        {
            _Items.Clear();
            _Checked.Clear();
            _Index = 0;
        }

        /// <summary>
        /// Adds an unchecked row and returns its index.
        /// </summary>
        public int AddString(string text)
        {
            _Items.Add(text);
            _Checked.Add(false);
            return _Items.Count - 1;
        }

        public void SetItemChecked(int ndx, bool value)
        {
            _Checked[ndx] = value;
        }

        public bool IsChecked(int ndx)
        {
            return _Checked[ndx];
        }

        internal override void OnAction(int ndx)
        {
            _Checked[ndx] = !_Checked[ndx];
        }

        protected override void OnDrawItem(Graphics g, Rectangle rc, int ndx, int OrigNdx)
        {
            int left = ControlPainting.DrawCheckBox(g, rc, _Checked[ndx]);
            g.DrawString((string)_Items[ndx], Constants.FontNormal, Constants.BlackBrush,
                new Rectangle(left, rc.Y, rc.Right - left, rc.Height), ControlPainting.OneLine);
            g.DrawLine(Constants.SeparatorLinePen, 0, rc.Bottom - 1, rc.Right, rc.Bottom - 1);
        }
    }
}
