/*
 * Draws the rows of a fixed list of four racing news and series entries. The constructor fixes the
 * keys and their order. OnDrawItem maps each key to an icon and a label, and to a read count for
 * the two news keys. It draws the icon, the count and the label in that order, then a separator
 * line.
 */
using System.Collections.Generic;
using System.Drawing;

using PEXShared.Data;
using PEXShared.Handler_Support;
using PEXShared.Miscellaneous;

namespace Sports.Handler_Support
{
  /// <summary>
  /// List handler for the listing race series available.
  /// </summary>
  class RacingEntryListHandler : BaseListHandler
  {
    #region Constructor

    /// <summary>
    /// Row order here decides the drawing index, so OnDrawItem's ndx == 1 test refers to
    /// NASCARINSIDER.
    /// </summary>
    public RacingEntryListHandler()
    {
      _Items.Add("AUTORACING");
      _Items.Add("NASCARINSIDER");
      _Items.Add("NASCAR");
      _Items.Add("F1");

      _ItemSize = Configuration.ScaleY(37);
    }
    #endregion

    public override string ToString()
    {
      return "RacingEntryListHandler";
    }

    #region BaseListHandler Overrides
    /// <summary>
    /// totalCount is fetched only for AUTORACING and NASCARINSIDER, so only those rows show an
    /// unread/total count. NASCARINSIDER has no label, so its row is just the icon and the count.
    /// </summary>
    protected override void OnDrawItem(Graphics g, Rectangle rc, int ndx, int OrigNdx)
    {
      Font nameFont = Constants.FontBold;
      StringFormat oFormat = new StringFormat();
      Image image = null;
      string label = string.Empty;
      int totalCount = 0;

      switch (_Items[ndx].ToString())
      {
        case ("AUTORACING"):
          label = Data.Strings.AutoRacingNews;
          image = Utility.LoadImage("ExpressResources.Sports.racing_news_large.png");
          totalCount = NewsItemsCache.Instance.TotalItems("AUTORACING");
          break;

        case ("NASCARINSIDER"):
          image = Utility.LoadImage("ExpressResources.Sports.nascar_insider.png");
          totalCount = NewsItemsCache.Instance.TotalItems("NASCARINSIDER");
          break;

        case ("NASCAR"):
          label = Data.Strings.NASCARNextelCup;
          image = Utility.LoadImage("ExpressResources.Sports.nextel_cup_large.png");
          break;

        case ("F1"):
          label = Data.Strings.FormulaOne;
          image = Utility.LoadImage("ExpressResources.Sports.formula_one_large.png");
          break;
      }

      if (image != null)
      {
        int imgTop = rc.Y;
        // The icon is centred when it is shorter than the row, otherwise it sits 5 below the top.
        // For example, a 37-high row with a 27-high image gives imgTop = rc.Y + 5.
        if (_ItemSize > image.Height)
          imgTop = rc.Y + (GetItemSize(ndx) - image.Height) / 2;
        else
          imgTop = rc.Y + Configuration.ScaleY(5);
        // The second row passes an explicit transparent colour; every other row uses the overload
        // without one.
        if (ndx == 1)
          Utility.DrawImageTransparent(g, image, Configuration.ScaleX(2), imgTop, Color.FromArgb(255, 251, 240));
        else
          Utility.DrawImageTransparent(g, image, Configuration.ScaleX(2), imgTop);
      }

      if (totalCount > 0)
      {
        int unreadCount = NewsItemsCache.Instance.UnreadItems(this._Items[ndx].ToString());
        oFormat.Alignment = StringAlignment.Far;
        oFormat.LineAlignment = StringAlignment.Center;
        // nameFont is reassigned here and reused for the label below. A row with everything read
        // therefore draws both its count and its label in the normal font instead of bold.
        if (unreadCount == 0)
          nameFont = Constants.FontNormal;
        // The count is right-aligned across the whole row, for example "(3/10)" for 3 unread of
        // 10, before rc.X is shifted for the label.
        g.DrawString(
          string.Format("({0}/{1})", unreadCount, totalCount),
          nameFont,
          Constants.BlackBrush,
          rc,
          oFormat);
      }

      if (label != string.Empty)
      {
        // The label starts 5 past the icon's right edge when an icon was drawn.
        if (image != null)
          rc.X += image.Width + Configuration.ScaleX(5);

        oFormat.Alignment = StringAlignment.Near;
        oFormat.LineAlignment = StringAlignment.Center;
        g.DrawString(label, nameFont, Constants.BlackBrush, rc, oFormat);
      }

      g.DrawLine(Constants.SeparatorLinePen, 0, rc.Bottom - 1, rc.Right, rc.Bottom - 1);
      // Images are loaded anew on every draw, so each one is disposed here along with the format.
      oFormat.Dispose();
      if (image != null)
        image.Dispose();
    }
    #endregion
  }
}
