/*
 * Paints a baseball box score for one game onto a Graphics surface inside a scrollable control.
 * Drawing happens only when CheckGame accepts the graphics and game. It then works down the
 * control: a date line, both teams' run totals, a line score of at most the last nine periods with
 * R, H and E columns, a batting table per team with totals and left-on-base counts, and a pitching
 * table per team. One Rectangle acts as the drawing cursor: its Y grows after every row and its X
 * steps across columns. The final Y sets hiddenPanel's height so that it matches the drawn
 * content.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PEXShared.Data;
using PEXShared.Miscellaneous;

namespace Sports.UserControls
{
    public partial class GameView
    {
/// <summary>
/// Lays out every row by explicit offsets rather than by measuring text, except for the LOB label.
/// Any change to one column offset must be mirrored in the header row, each data row and the totals
/// row of the same table.
/// </summary>
private void PaintMLBGame(Graphics g, Game gm)
{
    if (CheckGame(g, gm))
    {
        // Every later read goes through this typed reference, so gm must be an MLBGame for the
        // body to draw anything.
        MLBGame MLBGame = gm as MLBGame;

        Pen headerPen = new Pen(_HeaderColor);
        SolidBrush headerBrush = new SolidBrush(_HeaderColor);

        Rectangle rectangle = ClientRectangle;
        // AutoScrollPosition.Y is zero or negative in WinForms, so starting here shifts all
        // content up by the scroll offset. For example, after scrolling 100 pixels down the date
        // row starts at -100, above the visible area.
        rectangle.Y = AutoScrollPosition.Y;

        // A game is treated as played when either side has scored at least one run, so a 0-0 total
        // counts as not played. The flag is only passed on to the date formatting.
        bool gameIsOver = MLBGame._AwayStats.RunsScored > 0 || MLBGame._HomeStats.RunsScored > 0;
        String dateString = Utility.ConvertMMDDDateToLongDateString(Date, gameIsOver);
        StringFormat centerAlignment = new StringFormat();
        centerAlignment.Alignment = StringAlignment.Center;
        // The rectangle still spans the full client width here, so centered strings land in the
        // middle of the control.
        g.DrawString(dateString, Constants.FontNormal, Constants.BlackBrush, rectangle, centerAlignment);
        // Rows advance by the normal font height even after bold text, so every line in this
        // header is spaced the same.
        rectangle.Y += Constants.FontNormalHeight;
        String lineString = String.Format("{0} {1}", MLBGame.AwayTeam.City, MLBGame._AwayStats.RunsScored.ToString());
        g.DrawString(lineString, Constants.FontBold, Constants.BlackBrush, rectangle, centerAlignment);
        rectangle.Y += Constants.FontNormalHeight;
        // A localized resource string is drawn on its own centered row between the away line and
        // the home line.
        g.DrawString(Sports.Data.Strings.at , Constants.FontBold, Constants.BlackBrush, rectangle, centerAlignment);
        rectangle.Y += Constants.FontNormalHeight;
        lineString = String.Format("{0} {1}", MLBGame.HomeTeam.City, MLBGame._HomeStats.RunsScored.ToString());
        g.DrawString(lineString, Constants.FontBold, Constants.BlackBrush, rectangle, centerAlignment);
        rectangle.Y += Configuration.ScaleY(20);
        // The separator is drawn from x = 0 across the whole width, independent of rectangle.X.
        g.DrawLine(headerPen, 0, rectangle.Y, rectangle.Width, rectangle.Y);
        rectangle.Y += Configuration.ScaleY(5);
        // This header-colored band is one row tall and sits behind the period numbers and the R, H
        // and E labels.
        g.FillRectangle(headerBrush, 0, rectangle.Y, rectangle.Width, Constants.FontNormalHeight);
        // ClientRectangle.X is always 0, so X becomes the left margin ScaleX(5). It stays there
        // through the batting tables, because later steps add to it or reset it to the same value.
        rectangle.X += Configuration.ScaleX(5);
        // The line score shows at most nine periods, always the latest ones. With 12 periods,
        // startPeriod is 3, so the columns are labelled 4 through 12. With nine or fewer periods
        // it is 0.
        int startPeriod = Math.Max (0, MLBGame.NumberofPeriods - 9);
        // i picks the period while j counts the drawn column from zero, so the first shown period
        // always sits at offset 30 whatever startPeriod is.
        for (int i = startPeriod, j = 0; i < MLBGame.NumberofPeriods; i++, j++)
        {
            // "{0,2}" right-aligns each value in two characters so that one- and two-digit numbers
            // line up. Columns are 12 scaled units apart, so nine columns reach offset 126, before
            // R at 145.
            g.DrawString(String.Format("{0,2}", (i + 1).ToString()), Constants.FontNormal, Constants.BlackBrush,
                rectangle.X + Configuration.ScaleX(30) + j * Configuration.ScaleX(12), rectangle.Y);
        }
        // The R, H and E columns sit at fixed offsets 145, 159 and 173 no matter how many periods
        // are shown.
        g.DrawString("R", Constants.FontNormal, Constants.BlackBrush, rectangle.X + Configuration.ScaleX(145), rectangle.Y);
        g.DrawString("H", Constants.FontNormal, Constants.BlackBrush, rectangle.X + Configuration.ScaleX(159), rectangle.Y);
        g.DrawString("E", Constants.FontNormal, Constants.BlackBrush, rectangle.X + Configuration.ScaleX(173), rectangle.Y);
        rectangle.Y += Constants.FontNormalHeight;
        // The team label is the first three letters of the city in upper case. Substring(0, 3)
        // throws ArgumentOutOfRangeException for a city shorter than three characters.
        g.DrawString(MLBGame.AwayTeam.City.Substring(0, 3).ToUpper(), Constants.FontNormal, Constants.BlackBrush, rectangle);

        // The loop is bounded by this team's own score list, not by NumberofPeriods, so a shorter
        // list leaves its trailing columns blank. It starts at the same startPeriod, so each cell
        // lines up under its period header. If Count is not above startPeriod, no cells are drawn.
        for (int index = startPeriod, j = 0; index < MLBGame.AwayScoreByPeriod.Count; index++, j++)
        {
            g.DrawString(String.Format("{0,2}", MLBGame.AwayScoreByPeriod[index].ToString()), Constants.FontNormal, Constants.BlackBrush,
                rectangle.X + Configuration.ScaleX(30) + j * Configuration.ScaleX(12), rectangle.Y);
        }
        g.DrawString(MLBGame._AwayStats.RunsScored.ToString(), Constants.FontNormal, Constants.BlackBrush, 
            rectangle.X + Configuration.ScaleX(145), rectangle.Y);
        g.DrawString(MLBGame._AwayStats.Hits.ToString(), Constants.FontNormal, Constants.BlackBrush, 
            rectangle.X + Configuration.ScaleX(159), rectangle.Y);
        g.DrawString(MLBGame._AwayStats.Errors.ToString(), Constants.FontNormal, Constants.BlackBrush,
            rectangle.X + Configuration.ScaleX(173), rectangle.Y);

        rectangle.Y += Constants.FontNormalHeight;
        // The home row repeats the away row's layout exactly, one font height lower.
        g.DrawString(MLBGame.HomeTeam.City.Substring(0, 3).ToUpper(), Constants.FontNormal, Constants.BlackBrush, rectangle);
        for (int index = startPeriod, j = 0; index < MLBGame.HomeScoreByPeriod.Count; index++, j++)
        {
            g.DrawString(String.Format("{0,2}", MLBGame.HomeScoreByPeriod[index].ToString()), Constants.FontNormal, Constants.BlackBrush,
                rectangle.X + Configuration.ScaleX(30) + j * Configuration.ScaleX(12), rectangle.Y);
        }
        g.DrawString(MLBGame._HomeStats.RunsScored.ToString(), Constants.FontNormal, Constants.BlackBrush,
            rectangle.X + Configuration.ScaleX(145), rectangle.Y);
        g.DrawString(MLBGame._HomeStats.Hits.ToString(), Constants.FontNormal, Constants.BlackBrush,
            rectangle.X + Configuration.ScaleX(159), rectangle.Y);
        g.DrawString(MLBGame._HomeStats.Errors.ToString(), Constants.FontNormal, Constants.BlackBrush,
            rectangle.X + Configuration.ScaleX(173), rectangle.Y);

        rectangle.Y += Constants.FontNormalHeight;

        g.DrawLine(headerPen, 0, rectangle.Y, rectangle.Width, rectangle.Y);
        rectangle.Y += Constants.FontNormalHeight;

        // batting results
        g.DrawString(MLBGame.AwayTeam.City, Constants.FontBold, Constants.BlackBrush, rectangle, centerAlignment);
        rectangle.Y += Constants.FontNormalHeight;

        // The header band uses absolute x = 0 to cover the full width, while the labels start at
        // the left margin.
        g.FillRectangle(headerBrush, 0, rectangle.Y, rectangle.Width, Constants.FontNormalHeight);
        g.DrawString(Sports.Data.Strings.Batter, Constants.FontNormal, Constants.BlackBrush, rectangle);
        // Batting columns are cumulative offsets from the margin: Pos at 90, AB at 130, R at 150,
        // H at 170 and RBI at 190, each scaled.
        rectangle.X += Configuration.ScaleX(90);
        g.DrawString("Pos", Constants.FontNormal, Constants.BlackBrush, rectangle);
        rectangle.X += Configuration.ScaleX(40);
        g.DrawString("AB", Constants.FontNormal, Constants.BlackBrush, rectangle);
        rectangle.X += Configuration.ScaleX(20);
        g.DrawString("R", Constants.FontNormal, Constants.BlackBrush, rectangle);
        rectangle.X += Configuration.ScaleX(20);
        g.DrawString("H", Constants.FontNormal, Constants.BlackBrush, rectangle);
        rectangle.X += Configuration.ScaleX(20);
        g.DrawString("RBI", Constants.FontNormal, Constants.BlackBrush, rectangle);
        rectangle.Y += Constants.FontNormalHeight;
        foreach (MLBPlayerStats PlayerStats in MLBGame._AwayStats.PlayerStats)
        {
            // A non-empty first name shortens to its first letter followed by a space and the last
            // name. An empty first name leaves just the last name.
            string name = String.Empty;
            if (PlayerStats.FirstName.Length > 0)
            {
                name = PlayerStats.FirstName.Substring(0, 1) + " ";
            }
            name += PlayerStats.LastName;
            // X is reset at the start of each row because the previous row left it at the RBI
            // column.
            rectangle.X = Configuration.ScaleX(5);
            g.DrawString(name, Constants.FontNormal, Constants.BlackBrush, rectangle);
            rectangle.X += Configuration.ScaleX(90);
            g.DrawString(PlayerStats.Position, Constants.FontNormal, Constants.BlackBrush, rectangle);
            rectangle.X += Configuration.ScaleX(40);
            g.DrawString(PlayerStats.AtBats.ToString(), Constants.FontNormal, Constants.BlackBrush, rectangle);
            rectangle.X += Configuration.ScaleX(20);
            g.DrawString(PlayerStats.RunsScored.ToString(), Constants.FontNormal, Constants.BlackBrush, rectangle);
            rectangle.X += Configuration.ScaleX(20);
            g.DrawString(PlayerStats.Hits.ToString(), Constants.FontNormal, Constants.BlackBrush, rectangle);
            rectangle.X += Configuration.ScaleX(20);
            g.DrawString(PlayerStats.RBI.ToString(), Constants.FontNormal, Constants.BlackBrush, rectangle);
            rectangle.Y += Constants.FontNormalHeight;
        }
        rectangle.X = Configuration.ScaleX(5);
        g.DrawString(Sports.Data.Strings.Totals, Constants.FontNormal, Constants.BlackBrush, rectangle);
        // The totals row jumps 130 in one step, which is the same as 90 plus 40, so AB, R, H and
        // RBI totals land under their headers. Nothing goes in the Pos column.
        rectangle.X += Configuration.ScaleX(130);
        g.DrawString(MLBGame._AwayStats.AtBats.ToString(), Constants.FontNormal, Constants.BlackBrush, rectangle);
        rectangle.X += Configuration.ScaleX(20);
        g.DrawString(MLBGame._AwayStats.RunsScored.ToString(), Constants.FontNormal, Constants.BlackBrush, rectangle);
        rectangle.X += Configuration.ScaleX(20);
        g.DrawString(MLBGame._AwayStats.Hits.ToString(), Constants.FontNormal, Constants.BlackBrush, rectangle);
        rectangle.X += Configuration.ScaleX(20);
        g.DrawString(MLBGame._AwayStats.RBI.ToString(), Constants.FontNormal, Constants.BlackBrush, rectangle);

        // X goes back to the margin so that the separator and the next centered city line start
        // from a known column.
        rectangle.X = Configuration.ScaleX(5);
        rectangle.Y += Constants.FontNormalHeight;

        g.DrawLine(headerPen, 0, rectangle.Y, rectangle.Width, rectangle.Y);

        // A 20-unit gap separates the away batting table from the home team's title.
        rectangle.Y += Configuration.ScaleY(20);
        g.DrawString(MLBGame.HomeTeam.City, Constants.FontBold, Constants.BlackBrush, rectangle, centerAlignment);
        rectangle.Y += Constants.FontNormalHeight;

        g.FillRectangle(headerBrush, 0, rectangle.Y, rectangle.Width, Constants.FontNormalHeight);
        g.DrawString(Sports.Data.Strings.Batter, Constants.FontNormal, Constants.BlackBrush, rectangle);
        rectangle.X += Configuration.ScaleX(90);
        g.DrawString("Pos", Constants.FontNormal, Constants.BlackBrush, rectangle);
        rectangle.X += Configuration.ScaleX(40);
        g.DrawString("AB", Constants.FontNormal, Constants.BlackBrush, rectangle);
        rectangle.X += Configuration.ScaleX(20);
        g.DrawString("R", Constants.FontNormal, Constants.BlackBrush, rectangle);
        rectangle.X += Configuration.ScaleX(20);
        g.DrawString("H", Constants.FontNormal, Constants.BlackBrush, rectangle);
        rectangle.X += Configuration.ScaleX(20);
        g.DrawString("RBI", Constants.FontNormal, Constants.BlackBrush, rectangle);
        rectangle.Y += Constants.FontNormalHeight;
        // The home batting rows use the same name rule and the same column offsets as the away
        // rows.
        foreach (MLBPlayerStats PlayerStats in MLBGame._HomeStats.PlayerStats)
        {
            string name = String.Empty;
            if (PlayerStats.FirstName.Length > 0)
            {
                name = PlayerStats.FirstName.Substring(0, 1) + " ";
            }
            name += PlayerStats.LastName;
            rectangle.X = Configuration.ScaleX(5);
            g.DrawString(name, Constants.FontNormal, Constants.BlackBrush, rectangle);
            rectangle.X += Configuration.ScaleX(90);
            g.DrawString(PlayerStats.Position, Constants.FontNormal, Constants.BlackBrush, rectangle);
            rectangle.X += Configuration.ScaleX(40);
            g.DrawString(PlayerStats.AtBats.ToString(), Constants.FontNormal, Constants.BlackBrush, rectangle);
            rectangle.X += Configuration.ScaleX(20);
            g.DrawString(PlayerStats.RunsScored.ToString(), Constants.FontNormal, Constants.BlackBrush, rectangle);
            rectangle.X += Configuration.ScaleX(20);
            g.DrawString(PlayerStats.Hits.ToString(), Constants.FontNormal, Constants.BlackBrush, rectangle);
            rectangle.X += Configuration.ScaleX(20);
            g.DrawString(PlayerStats.RBI.ToString(), Constants.FontNormal, Constants.BlackBrush, rectangle);
            rectangle.Y += Constants.FontNormalHeight;
        }
        rectangle.X = Configuration.ScaleX(5);
        g.DrawString(Sports.Data.Strings.Totals, Constants.FontNormal, Constants.BlackBrush, rectangle);
        rectangle.X += Configuration.ScaleX(130);
        g.DrawString(MLBGame._HomeStats.AtBats.ToString(), Constants.FontNormal, Constants.BlackBrush, rectangle);
        rectangle.X += Configuration.ScaleX(20);
        g.DrawString(MLBGame._HomeStats.RunsScored.ToString(), Constants.FontNormal, Constants.BlackBrush, rectangle);
        rectangle.X += Configuration.ScaleX(20);
        g.DrawString(MLBGame._HomeStats.Hits.ToString(), Constants.FontNormal, Constants.BlackBrush, rectangle);
        rectangle.X += Configuration.ScaleX(20);
        g.DrawString(MLBGame._HomeStats.RBI.ToString(), Constants.FontNormal, Constants.BlackBrush, rectangle);
        rectangle.Y += Configuration.ScaleY(20);
        // The bold label is measured so the counts can start right after it. The cast drops any
        // fractional width.
        SizeF size = g.MeasureString("LOB: ", Constants.FontBold);
        rectangle.X = Configuration.ScaleX(5);
        g.DrawString("LOB: ", Constants.FontBold, Constants.BlackBrush, rectangle);
        rectangle.X += (int)size.Width;
        // The line gives both teams' left-on-base counts in a single normal-weight string after
        // the label.
        g.DrawString(MLBGame.AwayTeam.City + " " + MLBGame._AwayStats.LeftOnBase + ", " + MLBGame.HomeTeam.City + " " + MLBGame._HomeStats.LeftOnBase, Constants.FontNormal, Constants.BlackBrush, rectangle);
        rectangle.Y += Configuration.ScaleY(20);

        // Pitching results
        rectangle.X = Configuration.ScaleX(5);
        // This band is two rows tall, covering both the centered Pitchers title and the away
        // team's pitching column headings beneath it.
        g.FillRectangle(headerBrush, 0, rectangle.Y, rectangle.Width, Constants.FontNormalHeight * 2);
        g.DrawString(Sports.Data.Strings.Pitchers, Constants.FontBold, Constants.BlackBrush, rectangle, centerAlignment);
        rectangle.Y += Constants.FontNormalHeight;
        // The away city is drawn at a point instead of in the rectangle, at the left margin on the
        // heading row.
        g.DrawString(MLBGame.AwayTeam.City, Constants.FontNormal, Constants.BlackBrush, rectangle.X, rectangle.Y);
        // Pitching columns are cumulative offsets from the margin: IP at 70, H at 100, R at 120,
        // ER at 140, BB at 160 and SO at 180.
        rectangle.X += Configuration.ScaleX(70);
        g.DrawString("IP", Constants.FontNormal, Constants.BlackBrush, rectangle);
        rectangle.X += Configuration.ScaleX(30);
        g.DrawString("H", Constants.FontNormal, Constants.BlackBrush, rectangle);
        rectangle.X += Configuration.ScaleX(20);
        g.DrawString("R", Constants.FontNormal, Constants.BlackBrush, rectangle);
        rectangle.X += Configuration.ScaleX(20);
        g.DrawString("ER", Constants.FontNormal, Constants.BlackBrush, rectangle);
        rectangle.X += Configuration.ScaleX(20);
        g.DrawString("BB", Constants.FontNormal, Constants.BlackBrush, rectangle);
        rectangle.X += Configuration.ScaleX(20);
        g.DrawString("SO", Constants.FontNormal, Constants.BlackBrush, rectangle);
        rectangle.Y += Constants.FontNormalHeight;
        foreach (MLBPitcherStats PitcherStats in MLBGame._AwayStats.PitcherStats)
        {
            string name = String.Empty;
            if (PitcherStats.FirstName.Length > 0)
            {
                name = PitcherStats.FirstName.Substring(0, 1) + " ";
            }
            name += PitcherStats.LastName;
            rectangle.X = Configuration.ScaleX(5);
            g.DrawString(name, Constants.FontNormal, Constants.BlackBrush, rectangle);
            rectangle.X += Configuration.ScaleX(70);
            // InningsPitched is drawn as given, with no conversion.
            g.DrawString(PitcherStats.InningsPitched, Constants.FontNormal, Constants.BlackBrush, rectangle);
            rectangle.X += Configuration.ScaleX(30);
            g.DrawString(PitcherStats.Hits.ToString(), Constants.FontNormal, Constants.BlackBrush, rectangle);
            rectangle.X += Configuration.ScaleX(20);
            g.DrawString(PitcherStats.RunsAllowed.ToString(), Constants.FontNormal, Constants.BlackBrush, rectangle);
            rectangle.X += Configuration.ScaleX(20);
            g.DrawString(PitcherStats.EarnedRuns.ToString(), Constants.FontNormal, Constants.BlackBrush, rectangle);
            rectangle.X += Configuration.ScaleX(20);
            g.DrawString(PitcherStats.Walks.ToString(), Constants.FontNormal, Constants.BlackBrush, rectangle);
            rectangle.X += Configuration.ScaleX(20);
            g.DrawString(PitcherStats.StikeOuts.ToString(), Constants.FontNormal, Constants.BlackBrush, rectangle);
            rectangle.Y += Constants.FontNormalHeight;
        }
        // The margin and a 20-unit gap are set before the home pitching block.
        rectangle.X = Configuration.ScaleX(5);
        rectangle.Y += Configuration.ScaleY(20);
        // The home heading gets its own one-row band, because the band drawn earlier covered only
        // the title and the away heading.
        g.FillRectangle(headerBrush, 0, rectangle.Y, rectangle.Width, Constants.FontNormalHeight);
        g.DrawString(MLBGame.HomeTeam.City, Constants.FontNormal, Constants.BlackBrush, rectangle);
        rectangle.X += Configuration.ScaleX(70);
        g.DrawString("IP", Constants.FontNormal, Constants.BlackBrush, rectangle);
        rectangle.X += Configuration.ScaleX(30);
        g.DrawString("H", Constants.FontNormal, Constants.BlackBrush, rectangle);
        rectangle.X += Configuration.ScaleX(20);
        g.DrawString("R", Constants.FontNormal, Constants.BlackBrush, rectangle);
        rectangle.X += Configuration.ScaleX(20);
        g.DrawString("ER", Constants.FontNormal, Constants.BlackBrush, rectangle);
        rectangle.X += Configuration.ScaleX(20);
        g.DrawString("BB", Constants.FontNormal, Constants.BlackBrush, rectangle);
        rectangle.X += Configuration.ScaleX(20);
        g.DrawString("SO", Constants.FontNormal, Constants.BlackBrush, rectangle);
        rectangle.Y += Constants.FontNormalHeight;
        // The home pitcher rows follow the same name rule and offsets as the away pitcher rows.
        foreach (MLBPitcherStats PitcherStats in MLBGame._HomeStats.PitcherStats)
        {
            string name = String.Empty;
            if (PitcherStats.FirstName.Length > 0)
            {
                name = PitcherStats.FirstName.Substring(0, 1) + " ";
            }
            name += PitcherStats.LastName;
            rectangle.X = Configuration.ScaleX(5);
            g.DrawString(name, Constants.FontNormal, Constants.BlackBrush, rectangle);
            rectangle.X += Configuration.ScaleX(70);
            g.DrawString(PitcherStats.InningsPitched, Constants.FontNormal, Constants.BlackBrush, rectangle);
            rectangle.X += Configuration.ScaleX(30);
            g.DrawString(PitcherStats.Hits.ToString(), Constants.FontNormal, Constants.BlackBrush, rectangle);
            rectangle.X += Configuration.ScaleX(20);
            g.DrawString(PitcherStats.RunsAllowed.ToString(), Constants.FontNormal, Constants.BlackBrush, rectangle);
            rectangle.X += Configuration.ScaleX(20);
            g.DrawString(PitcherStats.EarnedRuns.ToString(), Constants.FontNormal, Constants.BlackBrush, rectangle);
            rectangle.X += Configuration.ScaleX(20);
            g.DrawString(PitcherStats.Walks.ToString(), Constants.FontNormal, Constants.BlackBrush, rectangle);
            rectangle.X += Configuration.ScaleX(20);
            g.DrawString(PitcherStats.StikeOuts.ToString(), Constants.FontNormal, Constants.BlackBrush, rectangle);
            rectangle.Y += Constants.FontNormalHeight;
        }

        rectangle.Y += Configuration.ScaleY(20);
        // Subtracting the non-positive scroll offset gives the full content height whatever the
        // current scroll position. For example, with Y = 600 and a scroll offset of -100, the
        // height is set to 700.
        hiddenPanel.Height = rectangle.Y - AutoScrollPosition.Y;

        // Only the objects created in this call are disposed here. The fonts and the black brush
        // come from Constants and are left alone.
        headerBrush.Dispose();
        headerPen.Dispose();
        centerAlignment.Dispose();
    }
}
    }
}
