/*
 * Builds and draws a list of sport scoreboard categories taken from the sports cache, and makes
 * sure each sport's team list is fetched. Reload refills the items from the cache for the
 * supported sports only and keeps the selected index in range. OnDrawItem draws each category's
 * logo and description. CheckRequiredTeamLists walks the same cache list and asks the settings to
 * update any team list still needed, through the given proxy server.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using PEXShared.Data;
using PEXShared.Handler_Support;
using PEXShared.Miscellaneous;
using PEXShared.Server.Supercall;

namespace Sports.Handler_Support
{
  /// <summary>
  /// Shortcut that only scoreboards
  /// </summary>
  public class ScoreboardListHandler : BaseListHandler
  {
    public void CheckRequiredTeamLists(SupercallProxyServer ps)
    {
      // team lists must be available before we do any scoreboard requests
      List<ScoreboardCategory> scoreboards = SportsCache.Instance.GetScoreboardCategories();
      // Only a category equal to the previous one is skipped. The skip works for repeated sports
      // only when they are adjacent in the cache list.
      SportsConstants.Sport lastCategory = SportsConstants.Sport.NONE;
      foreach (ScoreboardCategory scoreboard in scoreboards)
      {
        // skip over dupes (MLB types)
        if (scoreboard.Category == lastCategory)
          continue;
        if (SportsSettings.Instance.TeamListNeeded(scoreboard.Category))
          SportsSettings.Instance.UpdateTeamList(scoreboard.Category, ps);

        lastCategory = scoreboard.Category;
      }
    }

    public override string ToString()
    {
      return "ScoreboardListHandler";
    }

    /// <summary>
    /// Refill the item list.
    /// </summary>
    public void Reload()
    {
      _Items.Clear();
      List<ScoreboardCategory> scoreboards = SportsCache.Instance.GetScoreboardCategories();
      foreach (ScoreboardCategory scoreboard in scoreboards)
      {
        // Any category not named in these cases is left out of the list.
        switch (scoreboard.Category)
        {
          case SportsConstants.Sport.MLB_AL:
          case SportsConstants.Sport.MLB_NL:
          case SportsConstants.Sport.MLB_ML:
            _Items.Add(scoreboard);
            break;
          case SportsConstants.Sport.NCAABASEBALL:
            _Items.Add(scoreboard);
            break;
          case SportsConstants.Sport.NHL:
            _Items.Add(scoreboard);
            break;
          case SportsConstants.Sport.NCAAHOCKEY:
            _Items.Add(scoreboard);
            break;
          case SportsConstants.Sport.NFL:
            _Items.Add(scoreboard);
            break;
          case SportsConstants.Sport.NCAAFOOTBALL:
            _Items.Add(scoreboard);
            break;
          case SportsConstants.Sport.NBA:
            _Items.Add(scoreboard);
            break;
          case SportsConstants.Sport.NCAABASKETBALL:
            _Items.Add(scoreboard);
            break;
        }
      } // END FOREACH

      // Check index logic.
      if (_Index >= _Items.Count)
        _Index = _Items.Count - 1;
    }

    protected override void OnDrawItem(Graphics g, Rectangle rc, int ndx, int OrigNdx)
    {
      ScoreboardCategory data = _Items[ndx] as ScoreboardCategory;
      // Items that are not ScoreboardCategory draw nothing, not even the separator.
      if (data == null)
        return;

      Image img = ScoreboardCategory.GetImage(data.Category);
      string sportDesc = data.SportDesc;

      // Draw logo image if it is available.
      if (img != null)
      {
        // The logo is centred vertically, and the text then starts 10 past the logo's right edge.
        int imgTop = rc.Y + (GetItemSize(ndx) - img.Height) / 2;
        Utility.DrawImageTransparent(g, img, Configuration.ScaleX(2), imgTop);
        rc.X += img.Width + Configuration.ScaleX(10);
      }

      // Draw text name
      StringFormat format = new StringFormat();
      format.Alignment = StringAlignment.Near;
      format.LineAlignment = StringAlignment.Center;
      g.DrawString(sportDesc, Constants.FontNormal, Constants.BlackBrush, rc, format);
      format.Dispose();

      // Draw separator line.
      g.DrawLine(Constants.SeparatorLinePen, 0, rc.Bottom - 1, rc.Right, rc.Bottom - 1);
    }
  }
}
