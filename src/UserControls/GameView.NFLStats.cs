/*
 * Paints one team's NFL box score onto a Graphics surface as a stack of stat tables: rushing,
 * passing, receiving, punting, punt returns and kick returns. The caller's rectangle is passed by
 * reference and used as a moving cursor, so when the method returns its Y sits just below the last
 * row drawn and the caller can keep painting beneath. Each table draws a shaded header band with
 * column titles, then one row per player, with values placed at the same fixed horizontal offsets
 * as their headings.
 */
#region Using Directives

using System.Drawing;
using System.Windows.Forms;

using Sports.Data;

using PEXShared.Data;
using PEXShared.Interfaces;
using PEXShared.Miscellaneous;

#endregion

namespace Sports.UserControls
{
	public partial class GameView : UserControl, ISupportTabbing
	{
        /// <summary>
        /// Draws from rcItem's current Y downward, changing rcItem.X and rcItem.Y as it goes but
        /// never its width. On return, X is back at ScaleX(5) and Y is one row height past the last
        /// table's last row, or past its header if that table had no rows.
        /// </summary>
        private void PaintNflStats(ref Rectangle rcItem, Graphics g, Team team, NFLGameTeamStats ts)
        {
            // The pen is used only for the separator line across the top; the header brush shades
            // every table's heading band.
            Pen pen = new Pen(_HeaderColor);
            SolidBrush HeaderBrush = new SolidBrush(_HeaderColor);
            // Center alignment is passed only to the team title, so that title is centered across
            // rcItem's width while all table text is drawn left-aligned.
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;

            // The separator spans from x = 0 to rcItem.Width, which matches the header bands below
            // when rcItem starts at X = 0.
            g.DrawLine(pen, 0, rcItem.Y, rcItem.Width, rcItem.Y);

            // The 5-unit scaled gap keeps the title off the separator line, and the title then
            // takes one normal-font line height, since the bold title is advanced by the normal
            // font height.
            rcItem.Y += Configuration.ScaleY(5);
            g.DrawString(string.Format(Strings.PlayerStatsFormat, team.City), Constants.FontBold, Constants.BlackBrush, rcItem, sf);
            rcItem.Y += Constants.FontNormalHeight;

            // Every table starts its text at a scaled x of 5, which leaves a small inset inside
            // the shaded band that begins at 0.
            rcItem.X = Configuration.ScaleX(5);
            // The band is filled before the heading text so that the text is painted on top of it,
            // and its height of one normal line matches the row step used below.
            g.FillRectangle(HeaderBrush, 0, rcItem.Y, rcItem.Width, Constants.FontNormalHeight);
            g.DrawString(Strings.Rushing, Constants.FontNormal, Constants.BlackBrush, rcItem);
            // Columns sit at fixed offsets: 80 units for the name column, then 25 per numeric
            // column, so in unscaled units the headings land at x = 5, 85, 110, 135 and 160. Each
            // data row below repeats the same additions, and changing one offset without the
            // matching one in the row loop misaligns values under their headings.
            rcItem.X = rcItem.X + Configuration.ScaleX(80);
            g.DrawString(Strings.Att, Constants.FontNormal, Constants.BlackBrush, rcItem);
            rcItem.X = rcItem.X + Configuration.ScaleX(25);
            g.DrawString(Strings.Yds, Constants.FontNormal, Constants.BlackBrush, rcItem);
            rcItem.X = rcItem.X + Configuration.ScaleX(25);
            g.DrawString(Strings.Avg, Constants.FontNormal, Constants.BlackBrush, rcItem);
            rcItem.X = rcItem.X + Configuration.ScaleX(25);
            g.DrawString(Strings.FumL, Constants.FontNormal, Constants.BlackBrush, rcItem);

            // X is reset before Y advances so that the first data row starts back in the name
            // column one line below the heading band.
            rcItem.X = Configuration.ScaleX(5);
            rcItem.Y += Constants.FontNormalHeight;
            // Rows are drawn in the order the collection yields them, one line each, with no
            // limit, so a long list pushes every later table further down.
            foreach (NFLRusherStats stats in ts.RusherStats)
            {
                // Names are shortened to a first initial, a space and the last name, so "John
                // Smith" becomes "J Smith". An empty first name gives just the last name, with no
                // leading space.
                string strName = string.Empty;
                if (stats.FirstName.Length > 0)
                {
                    strName = stats.FirstName.Substring(0, 1) + " ";
                }
                strName += stats.LastName;
                g.DrawString(strName, Constants.FontNormal, Constants.BlackBrush, rcItem);
                // The offsets here mirror the header offsets above (80, then 25 each), which is
                // what keeps each figure under its heading.
                rcItem.X = rcItem.X + Configuration.ScaleX(80);
                g.DrawString(stats.RushAttempts.ToString(), Constants.FontNormal, Constants.BlackBrush, rcItem);
                rcItem.X = rcItem.X + Configuration.ScaleX(25);
                g.DrawString(stats.RushYards.ToString(), Constants.FontNormal, Constants.BlackBrush, rcItem);
                rcItem.X = rcItem.X + Configuration.ScaleX(25);
                // The average is already a string on the stats object, so it is drawn as given,
                // with no formatting here.
                g.DrawString(stats.AvgYardsPerRush, Constants.FontNormal, Constants.BlackBrush, rcItem);
                rcItem.X = rcItem.X + Configuration.ScaleX(25);
                g.DrawString(stats.FumblesLost.ToString(), Constants.FontNormal, Constants.BlackBrush, rcItem);
                // Both X and Y are reset at the end of every row, which is what leaves rcItem in
                // the known position for the next table and for the caller.
                rcItem.X = Configuration.ScaleX(5);
                rcItem.Y += Constants.FontNormalHeight;
            }

            // passing stats
            rcItem.X = Configuration.ScaleX(5);
            // Each later table is separated from the one above it by an extra 20 scaled units
            // before its header band.
            rcItem.Y += Configuration.ScaleY(20);
            g.FillRectangle(HeaderBrush, 0, rcItem.Y, rcItem.Width, Constants.FontNormalHeight);
            g.DrawString(Strings.Passing, Constants.FontNormal, Constants.BlackBrush, rcItem);
            rcItem.X = rcItem.X + Configuration.ScaleX(80);
            g.DrawString(Strings.Cmp, Constants.FontNormal, Constants.BlackBrush, rcItem);
            rcItem.X = rcItem.X + Configuration.ScaleX(25);
            g.DrawString(Strings.Att, Constants.FontNormal, Constants.BlackBrush, rcItem);
            rcItem.X = rcItem.X + Configuration.ScaleX(25);
            g.DrawString(Strings.Yds, Constants.FontNormal, Constants.BlackBrush, rcItem);
            rcItem.X = rcItem.X + Configuration.ScaleX(25);
            g.DrawString(Strings.Int, Constants.FontNormal, Constants.BlackBrush, rcItem);
            // The last passing column is stepped by 20 rather than 25, so in unscaled units the
            // passing headings sit at x = 85, 110, 135, 160 and 180. The row loop uses the same 20
            // at that point.
            rcItem.X = rcItem.X + Configuration.ScaleX(20);
            g.DrawString(Strings.FL, Constants.FontNormal, Constants.BlackBrush, rcItem);

            rcItem.X = Configuration.ScaleX(5);
            rcItem.Y += Constants.FontNormalHeight;
            foreach (NFLQuarterbackStats stats in ts.QuarterbackStats)
            {
                string strName = string.Empty;
                if (stats.FirstName.Length > 0)
                {
                    strName = stats.FirstName.Substring(0, 1) + " ";
                }
                strName += stats.LastName;
                g.DrawString(strName, Constants.FontNormal, Constants.BlackBrush, rcItem);
                rcItem.X = rcItem.X + Configuration.ScaleX(80);
                g.DrawString(stats.PassCompletions.ToString(), Constants.FontNormal, Constants.BlackBrush, rcItem);
                rcItem.X = rcItem.X + Configuration.ScaleX(25);
                g.DrawString(stats.PassAttempts.ToString(), Constants.FontNormal, Constants.BlackBrush, rcItem);
                rcItem.X = rcItem.X + Configuration.ScaleX(25);
                g.DrawString(stats.GrossPassingYards.ToString(), Constants.FontNormal, Constants.BlackBrush, rcItem);
                rcItem.X = rcItem.X + Configuration.ScaleX(25);
                g.DrawString(stats.PassInterceptions.ToString(), Constants.FontNormal, Constants.BlackBrush, rcItem);
                // This 20-unit step matches the header's final step, keeping the fumbles-lost
                // figure under its heading.
                rcItem.X = rcItem.X + Configuration.ScaleX(20);
                g.DrawString(stats.FumblesLost.ToString(), Constants.FontNormal, Constants.BlackBrush, rcItem);
                rcItem.X = Configuration.ScaleX(5);
                rcItem.Y += Constants.FontNormalHeight;
            }

            // receiving stats
            rcItem.Y += Configuration.ScaleY(20);
            // Here the band is filled before X is reset, unlike the rushing and passing tables;
            // the band always starts at 0 regardless of X, so the result is the same.
            g.FillRectangle(HeaderBrush, 0, rcItem.Y, rcItem.Width, Constants.FontNormalHeight);
            rcItem.X = Configuration.ScaleX(5);
            g.DrawString(Strings.Receiving, Constants.FontNormal, Constants.BlackBrush, rcItem);
            rcItem.X = rcItem.X + Configuration.ScaleX(80);
            g.DrawString(Strings.Rec, Constants.FontNormal, Constants.BlackBrush, rcItem);
            rcItem.X = rcItem.X + Configuration.ScaleX(25);
            g.DrawString(Strings.Yds, Constants.FontNormal, Constants.BlackBrush, rcItem);
            rcItem.X = rcItem.X + Configuration.ScaleX(25);
            g.DrawString(Strings.FumL, Constants.FontNormal, Constants.BlackBrush, rcItem);

            rcItem.X = Configuration.ScaleX(5);
            rcItem.Y += Constants.FontNormalHeight;
            foreach (NFLReceiverStats stats in ts.ReceiverStats)
            {
                string strName = string.Empty;
                if (stats.FirstName.Length > 0)
                {
                    strName = stats.FirstName.Substring(0, 1) + " ";
                }
                strName += stats.LastName;
                g.DrawString(strName, Constants.FontNormal, Constants.BlackBrush, rcItem);
                rcItem.X = rcItem.X + Configuration.ScaleX(80);
                g.DrawString(stats.Receptions.ToString(), Constants.FontNormal, Constants.BlackBrush, rcItem);
                rcItem.X = rcItem.X + Configuration.ScaleX(25);
                g.DrawString(stats.RecYards.ToString(), Constants.FontNormal, Constants.BlackBrush, rcItem);
                rcItem.X = rcItem.X + Configuration.ScaleX(25);
                g.DrawString(stats.FumblesLost.ToString(), Constants.FontNormal, Constants.BlackBrush, rcItem);
                rcItem.X = Configuration.ScaleX(5);
                rcItem.Y += Constants.FontNormalHeight;
            }

            // punting stats
            rcItem.Y += Configuration.ScaleY(20);
            // The punting table has three numeric columns (count, gross yards and the inside-20
            // count) at offsets 85, 110 and 135 in unscaled units.
            g.FillRectangle(HeaderBrush, 0, rcItem.Y, rcItem.Width, Constants.FontNormalHeight);
            rcItem.X = Configuration.ScaleX(5);
            g.DrawString(Strings.Punting, Constants.FontNormal, Constants.BlackBrush, rcItem);
            rcItem.X = rcItem.X + Configuration.ScaleX(80);
            g.DrawString(Strings.No, Constants.FontNormal, Constants.BlackBrush, rcItem);
            rcItem.X = rcItem.X + Configuration.ScaleX(25);
            g.DrawString(Strings.Yds, Constants.FontNormal, Constants.BlackBrush, rcItem);
            rcItem.X = rcItem.X + Configuration.ScaleX(25);
            g.DrawString(Strings.I20, Constants.FontNormal, Constants.BlackBrush, rcItem);

            rcItem.X = Configuration.ScaleX(5);
            rcItem.Y += Constants.FontNormalHeight;
            // Punters are listed without filtering, so a punter with zero punts still gets a row.
            foreach (NFLPunterStats stats in ts.PunterStats)
            {
                string strName = string.Empty;
                if (stats.FirstName.Length > 0)
                {
                    strName = stats.FirstName.Substring(0, 1) + " ";
                }
                strName += stats.LastName;
                g.DrawString(strName, Constants.FontNormal, Constants.BlackBrush, rcItem);
                rcItem.X = rcItem.X + Configuration.ScaleX(80);
                g.DrawString(stats.Punts.ToString(), Constants.FontNormal, Constants.BlackBrush, rcItem);
                rcItem.X = rcItem.X + Configuration.ScaleX(25);
                g.DrawString(stats.GrossPuntYards.ToString(), Constants.FontNormal, Constants.BlackBrush, rcItem);
                rcItem.X = rcItem.X + Configuration.ScaleX(25);
                g.DrawString(stats.PuntsInside20.ToString(), Constants.FontNormal, Constants.BlackBrush, rcItem);
                rcItem.X = Configuration.ScaleX(5);
                rcItem.Y += Constants.FontNormalHeight;
            }

            // punt return stats
            rcItem.Y += Configuration.ScaleY(20);
            // The two return tables draw only a count column and a yards column, at 85 and 110 in
            // unscaled units.
            g.FillRectangle(HeaderBrush, 0, rcItem.Y, rcItem.Width, Constants.FontNormalHeight);
            rcItem.X = Configuration.ScaleX(5);
            g.DrawString(Strings.PuntReturns, Constants.FontNormal, Constants.BlackBrush, rcItem);
            rcItem.X = rcItem.X + Configuration.ScaleX(80);
            g.DrawString(Strings.No, Constants.FontNormal, Constants.BlackBrush, rcItem);
            rcItem.X = rcItem.X + Configuration.ScaleX(25);
            g.DrawString(Strings.Yds, Constants.FontNormal, Constants.BlackBrush, rcItem);

            rcItem.X = Configuration.ScaleX(5);
            rcItem.Y += Constants.FontNormalHeight;
            // Punt and kick returns both read the same returner collection, each table filtering
            // it by its own count.
            foreach (NFLReturnerStats stats in ts.ReturnerStats)
            {
                // Only returners with at least one punt return get a row here, and Y advances only
                // inside this branch, so skipped players leave no blank lines. If no one
                // qualifies, the header is drawn with no rows beneath it.
                if (stats.PuntReturns > 0)
                {
                    string strName = string.Empty;
                    if (stats.FirstName.Length > 0)
                    {
                        strName = stats.FirstName.Substring(0, 1) + " ";
                    }
                    strName += stats.LastName;
                    g.DrawString(strName, Constants.FontNormal, Constants.BlackBrush, rcItem);
                    rcItem.X = rcItem.X + Configuration.ScaleX(80);
                    g.DrawString(stats.PuntReturns.ToString(), Constants.FontNormal, Constants.BlackBrush, rcItem);
                    rcItem.X = rcItem.X + Configuration.ScaleX(25);
                    g.DrawString(stats.PuntReturnYards.ToString(), Constants.FontNormal, Constants.BlackBrush, rcItem);
                    rcItem.X = Configuration.ScaleX(5);
                    rcItem.Y += Constants.FontNormalHeight;
                }
            }

            // kick return stats
            rcItem.Y += Configuration.ScaleY(20);
            g.FillRectangle(HeaderBrush, 0, rcItem.Y, rcItem.Width, Constants.FontNormalHeight);
            rcItem.X = Configuration.ScaleX(5);
            g.DrawString(Strings.KickReturns, Constants.FontNormal, Constants.BlackBrush, rcItem);
            rcItem.X = rcItem.X + Configuration.ScaleX(80);
            g.DrawString(Strings.No, Constants.FontNormal, Constants.BlackBrush, rcItem);
            rcItem.X = rcItem.X + Configuration.ScaleX(25);
            g.DrawString(Strings.Yds, Constants.FontNormal, Constants.BlackBrush, rcItem);

            rcItem.X = Configuration.ScaleX(5);
            rcItem.Y += Constants.FontNormalHeight;
            // This is a second pass over the same returners. A player with both punt and kickoff
            // returns appears in both tables, and one with neither appears in neither.
            foreach (NFLReturnerStats stats in ts.ReturnerStats)
            {
                // As with punt returns, only a positive kickoff return count produces a row, and Y
                // moves only when a row is drawn.
                if (stats.KickoffReturns > 0)
                {
                    string strName = string.Empty;
                    if (stats.FirstName.Length > 0)
                    {
                        strName = stats.FirstName.Substring(0, 1) + " ";
                    }
                    strName += stats.LastName;
                    g.DrawString(strName, Constants.FontNormal, Constants.BlackBrush, rcItem);
                    rcItem.X = rcItem.X + Configuration.ScaleX(80);
                    g.DrawString(stats.KickoffReturns.ToString(), Constants.FontNormal, Constants.BlackBrush, rcItem);
                    rcItem.X = rcItem.X + Configuration.ScaleX(25);
                    // After this last row, the reset below leaves rcItem at X = ScaleX(5) and Y
                    // one line past the final kick return row, which is where the caller resumes.
                    g.DrawString(stats.KickoffReturnYards.ToString(), Constants.FontNormal, Constants.BlackBrush, rcItem);
                    rcItem.X = Configuration.ScaleX(5);
                    rcItem.Y += Constants.FontNormalHeight;
                }
            }

            // The pen, header brush and StringFormat are created per call and released here; an
            // exception from any draw call above skips these lines.
            HeaderBrush.Dispose();
            pen.Dispose();
            sf.Dispose();
        }
	}
}
