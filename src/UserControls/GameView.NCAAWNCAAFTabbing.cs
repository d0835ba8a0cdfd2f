/*
 * Paints a scoreboard for two kinds of game onto a Graphics surface and implements the tabbing
 * interface's navigation, in which only vertical scrolling does anything. Each paint method runs
 * only when CheckGame returns true. It sums the per-period scores and draws a centred title block
 * with the date and both teams' cities and totals. It then draws a line-score grid of periods; the
 * NCAAFGame variant adds a two-column team statistics table. Drawing starts at the current scroll
 * offset and walks a rectangle downward, and the final drawn height is written to
 * hiddenPanel.Height. MoveDown and MoveUp shift AutoScrollPosition by 20 pixels and report whether
 * they scrolled.
 */
using PEXShared.Data;
using PEXShared.Interfaces;
using PEXShared.Miscellaneous;
using System.Drawing;
using System.Windows.Forms;
using Data = Sports.Data;

namespace Sports.UserControls
{
    public partial class GameView : UserControl, ISupportTabbing
    {

        /// <summary>
        /// Draws the NCAAWGame scoreboard: a title block and then a line score whose column width
        /// depends on how many periods the game has. Nothing is drawn when CheckGame returns false.
        /// </summary>
        private void PaintNCAAWGame(Graphics g, Game gm)
        {
            if (CheckGame(g, gm))
            {
                // Callers must pass an NCAAWGame here, because the result of the as cast is used
                // without a null check.
                NCAAWGame game = gm as NCAAWGame;
                //--- Determine if game has been played
                short awayScore = 0;
                // Totals add every element of the period arrays, not just the first
                // NumberofPeriods entries. Periods of 20, 18, 22 and 15 give 75. The short sum is
                // computed in int and cast back on each step.
                foreach (short sc in game.AwayScoreByPeriod)
                {
                    awayScore += sc;
                }
                short homeScore = 0;
                foreach (short sc in game.HomeScoreByPeriod)
                {
                    homeScore += sc;
                }
                Pen pn = new Pen(_HeaderColor);
                SolidBrush sb = new SolidBrush(_HeaderColor);
                Rectangle rectangle = ClientRectangle;
                // AutoScrollPosition.Y is zero or negative, so starting here shifts all content up
                // as the view scrolls. After scrolling 40 pixels down, drawing begins at Y = -40.
                rectangle.Y = AutoScrollPosition.Y;
                //------   TITLE BLOCK    -------
                bool hadGame = awayScore > 0 || homeScore > 0;
                // A game counts as played only when either side has scored, so a 0-0 result passes
                // false along with Date.
                string game_title = Utility.ConvertMMDDDateToLongDateString(Date, hadGame);
                // The centred format is used only in the title block. The grid below uses the
                // default left-aligned DrawString overload.
                StringFormat sfc = new StringFormat();
                sfc.Alignment = StringAlignment.Center;
                g.DrawString(game_title, Constants.FontNormal, Constants.BlackBrush, rectangle, sfc);
                rectangle.Y += Constants.FontNormalHeight;
                string s = string.Format("{0} {1}", game.AwayTeam.City, awayScore.ToString());
                g.DrawString(s, Constants.FontBold, Constants.BlackBrush, rectangle, sfc);
                rectangle.Y += Constants.FontNormalHeight;
                g.DrawString(Data.Strings.at, Constants.FontBold, Constants.BlackBrush, rectangle, sfc);
                rectangle.Y += Constants.FontNormalHeight;
                s = string.Format("{0} {1}", game.HomeTeam.City, homeScore.ToString());
                g.DrawString(s, Constants.FontBold, Constants.BlackBrush, rectangle, sfc);
                // Leaves a gap, draws a separator rule, and then fills a header-coloured bar one
                // text line high behind the period numbers.
                rectangle.Y += Configuration.ScaleY(20);
                g.DrawLine(pn, 0, rectangle.Y, rectangle.Width, rectangle.Y);
                rectangle.Y += Configuration.ScaleY(5);
                g.FillRectangle(sb, 0, rectangle.Y, rectangle.Width, Constants.FontNormalHeight);
                //------   STATISTICS BLOCK ----------
                rectangle.X = Configuration.ScaleX(65);
                // Narrower columns are used when there are more periods. More than 4 periods gives
                // ScaleX(25), exactly 4 gives ScaleX(30), and fewer than 4 is overridden below to
                // ScaleX(40).
                int spacing = game.NumberofPeriods > 4 ? Configuration.ScaleX(25) : Configuration.ScaleX(30);
                if (game.NumberofPeriods < 4)
                {
                    spacing = Configuration.ScaleX(40);
                }
                // Period headers run from 1 to NumberofPeriods, starting at ScaleX(65). The Total
                // label lands after the last one. With 4 periods it lands at ScaleX(65) + 4 *
                // ScaleX(30).
                for (short i = 0; i < game.NumberofPeriods; i++)
                {
                    g.DrawString((i + 1).ToString(), Constants.FontNormal, Constants.BlackBrush, rectangle);
                    rectangle.X += spacing;
                }
                g.DrawString(Data.Strings.Total, Constants.FontNormal, Constants.BlackBrush, rectangle);
                rectangle.Y += Constants.FontNormalHeight;
                rectangle.X = Configuration.ScaleX(5);
                // Each city must have at least three characters, or Substring throws. The
                // three-letter upper-case codes label the grid rows.
                string away_team_name = game.AwayTeam.City.Substring(0, 3).ToUpper();
                string home_team_name = game.HomeTeam.City.Substring(0, 3).ToUpper();
                g.DrawString(away_team_name, Constants.FontNormal, Constants.BlackBrush, rectangle);
                rectangle.X = Configuration.ScaleX(65);
                for (short i = 0; i < game.NumberofPeriods; i++)
                {
                    // Each score array must hold at least NumberofPeriods entries, since it is
                    // indexed up to NumberofPeriods - 1.
                    g.DrawString(game.AwayScoreByPeriod[i].ToString(), Constants.FontNormal, Constants.BlackBrush, rectangle);
                    rectangle.X += spacing;
                }
                g.DrawString(awayScore.ToString(), Constants.FontNormal, Constants.BlackBrush, rectangle);
                rectangle.Y += Constants.FontNormalHeight;
                rectangle.X = Configuration.ScaleX(5);
                g.DrawString(home_team_name, Constants.FontNormal, Constants.BlackBrush, rectangle);
                rectangle.X = Configuration.ScaleX(65);
                for (short i = 0; i < game.NumberofPeriods; i++)
                {
                    g.DrawString(game.HomeScoreByPeriod[i].ToString(), Constants.FontNormal, Constants.BlackBrush, rectangle);
                    rectangle.X += spacing;
                }
                g.DrawString(homeScore.ToString(), Constants.FontNormal, Constants.BlackBrush, rectangle);
                rectangle.Y += Configuration.ScaleY(20);
                // Subtracting the starting scroll offset gives the content height regardless of
                // the current scroll. Starting at -40 and ending at 260 gives 300.
                hiddenPanel.Height = rectangle.Y - AutoScrollPosition.Y;
                // The pen, brush and format are disposed only at the end of the drawn branch. An
                // exception thrown earlier skips disposal.
                sb.Dispose();
                pn.Dispose();
                sfc.Dispose();
            }
        }
        /// <summary>
        /// Draws the NCAAFGame scoreboard with the same title block as PaintNCAAWGame. Its line
        /// score uses a fixed column step, and a team statistics table follows with away and home
        /// columns at ScaleX(110) and 40 units further right.
        /// </summary>
        private void PaintNCAAFGame(Graphics g, Game gm)
        {
            if (CheckGame(g, gm))
            {
                // Callers must pass an NCAAFGame here, because the result of the as cast is
                // dereferenced straight away.
                NCAAFGame game = gm as NCAAFGame;
                //--- Determine if game has been played
                short awayScore = 0;
                foreach (short sc in game.AwayScoreByPeriod)
                {
                    awayScore += sc;
                }
                short homeScore = 0;
                foreach (short sc in game.HomeScoreByPeriod)
                {
                    homeScore += sc;
                }
                Pen pn = new Pen(_HeaderColor);
                SolidBrush sb = new SolidBrush(_HeaderColor);
                Rectangle rectangle = ClientRectangle;
                rectangle.Y = AutoScrollPosition.Y;
                //------   TITLE BLOCK    -------
                bool hadGame = awayScore > 0 || homeScore > 0;
                string game_title = Utility.ConvertMMDDDateToLongDateString(Date, hadGame);
                StringFormat sfc = new StringFormat();
                sfc.Alignment = StringAlignment.Center;
                g.DrawString(game_title, Constants.FontNormal, Constants.BlackBrush, rectangle, sfc);
                rectangle.Y += Constants.FontNormalHeight;
                string s = string.Format("{0} {1}", game.AwayTeam.City, awayScore.ToString());
                g.DrawString(s, Constants.FontBold, Constants.BlackBrush, rectangle, sfc);
                rectangle.Y += Constants.FontNormalHeight;
                g.DrawString(Data.Strings.at, Constants.FontBold, Constants.BlackBrush, rectangle, sfc);
                rectangle.Y += Constants.FontNormalHeight;
                s = string.Format("{0} {1}", game.HomeTeam.City, homeScore.ToString());
                g.DrawString(s, Constants.FontBold, Constants.BlackBrush, rectangle, sfc);
                rectangle.Y += Configuration.ScaleY(20);
                g.DrawLine(pn, 0, rectangle.Y, rectangle.Width, rectangle.Y);
                rectangle.Y += Configuration.ScaleY(5);
                g.FillRectangle(sb, 0, rectangle.Y, rectangle.Width, Constants.FontNormalHeight);
                //------   STATISTICS BLOCK ----------
                rectangle.X = Configuration.ScaleX(65);
                // Columns here advance by a fixed ScaleX(20) whatever the number of periods,
                // unlike the count-dependent spacing in PaintNCAAWGame.
                for (short i = 0; i < game.NumberofPeriods; i++)
                {
                    g.DrawString((i + 1).ToString(), Constants.FontNormal, Constants.BlackBrush, rectangle);
                    rectangle.X += Configuration.ScaleX(20);
                }
                g.DrawString(Data.Strings.Total, Constants.FontNormal, Constants.BlackBrush, rectangle);
                rectangle.Y += Constants.FontNormalHeight;
                rectangle.X = Configuration.ScaleX(5);
                string away_team_name = game.AwayTeam.City.Substring(0, 3).ToUpper();
                string home_team_name = game.HomeTeam.City.Substring(0, 3).ToUpper();
                g.DrawString(away_team_name, Constants.FontNormal, Constants.BlackBrush, rectangle);
                rectangle.X = Configuration.ScaleX(65);
                for (short i = 0; i < game.NumberofPeriods; i++)
                {
                    g.DrawString(game.AwayScoreByPeriod[i].ToString(), Constants.FontNormal, Constants.BlackBrush, rectangle);
                    rectangle.X += Configuration.ScaleX(20);
                }
                g.DrawString(awayScore.ToString(), Constants.FontNormal, Constants.BlackBrush, rectangle);
                rectangle.Y += Constants.FontNormalHeight;
                rectangle.X = Configuration.ScaleX(5);
                g.DrawString(home_team_name, Constants.FontNormal, Constants.BlackBrush, rectangle);
                rectangle.X = Configuration.ScaleX(65);
                for (short i = 0; i < game.NumberofPeriods; i++)
                {
                    g.DrawString(game.HomeScoreByPeriod[i].ToString(), Constants.FontNormal, Constants.BlackBrush, rectangle);
                    rectangle.X += Configuration.ScaleX(20);
                }
                g.DrawString(homeScore.ToString(), Constants.FontNormal, Constants.BlackBrush, rectangle);
                // Closes the line score with a rule. It then fills a bar two text lines high,
                // covering both the TeamStatistics caption and the row of team codes under it.
                rectangle.X = Configuration.ScaleX(5);
                rectangle.Y += Constants.FontNormalHeight;
                g.DrawLine(pn, 0, rectangle.Y, rectangle.Width, rectangle.Y);
                rectangle.Y += Configuration.ScaleY(5);
                g.FillRectangle(sb, 0, rectangle.Y, rectangle.Width, Constants.FontNormalHeight * 2);
                g.DrawString(Data.Strings.TeamStatistics, Constants.FontBold, Constants.BlackBrush, rectangle, sfc);
                rectangle.Y += Constants.FontNormalHeight;
                //--- Table column names
                rectangle.X = Configuration.ScaleX(110);
                g.DrawString(away_team_name, Constants.FontNormal, Constants.BlackBrush, rectangle);
                rectangle.X += Configuration.ScaleX(40);
                g.DrawString(home_team_name, Constants.FontNormal, Constants.BlackBrush, rectangle);
                rectangle.Y += Constants.FontNormalHeight;
                rectangle.X = Configuration.ScaleX(5);
                // Top-level rows have labels at ScaleX(5). Related groups are separated by a
                // ScaleY(25) gap, and their sub-rows are indented to ScaleX(10) and spaced one
                // text line apart.
                g.DrawString(Data.Strings.FirstDowns, Constants.FontNormal, Constants.BlackBrush, rectangle);
                rectangle.X = Configuration.ScaleX(110);
                g.DrawString(game._AwayStats.FirstDowns.ToString(), Constants.FontNormal, Constants.BlackBrush, rectangle);
                rectangle.X += Configuration.ScaleX(40);
                g.DrawString(game._HomeStats.FirstDowns.ToString(), Constants.FontNormal, Constants.BlackBrush, rectangle);
                rectangle.Y += Constants.FontNormalHeight;
                rectangle.X = Configuration.ScaleX(5);
                g.DrawString(Data.Strings.TotalYards, Constants.FontNormal, Constants.BlackBrush, rectangle);
                rectangle.X = Configuration.ScaleX(110);
                // Total yards is rushing yards plus gross passing yards. For example, 140 rushing
                // plus 210 passing shows 350.
                g.DrawString((game._AwayStats.RushYards + game._AwayStats.GrossPassingYards).ToString(), Constants.FontNormal, Constants.BlackBrush, rectangle);
                rectangle.X += Configuration.ScaleX(40);
                g.DrawString((game._HomeStats.RushYards + game._HomeStats.GrossPassingYards).ToString(), Constants.FontNormal, Constants.BlackBrush, rectangle);
                rectangle.Y += Configuration.ScaleY(25);
                rectangle.X = Configuration.ScaleX(10);
                g.DrawString(Data.Strings.YardsRushing, Constants.FontNormal, Constants.BlackBrush, rectangle);
                rectangle.X = Configuration.ScaleX(110);
                g.DrawString(game._AwayStats.RushYards.ToString(), Constants.FontNormal, Constants.BlackBrush, rectangle);
                rectangle.X += Configuration.ScaleX(40);
                g.DrawString(game._HomeStats.RushYards.ToString(), Constants.FontNormal, Constants.BlackBrush, rectangle);
                rectangle.Y += Constants.FontNormalHeight;
                rectangle.X = Configuration.ScaleX(10);
                g.DrawString(Data.Strings.Rushes, Constants.FontNormal, Constants.BlackBrush, rectangle);
                rectangle.X = Configuration.ScaleX(110);
                g.DrawString(game._AwayStats.RushAttempts.ToString(), Constants.FontNormal, Constants.BlackBrush, rectangle);
                rectangle.X += Configuration.ScaleX(40);
                g.DrawString(game._HomeStats.RushAttempts.ToString(), Constants.FontNormal, Constants.BlackBrush, rectangle);
                rectangle.Y += Configuration.ScaleY(25);
                rectangle.X = Configuration.ScaleX(5);
                g.DrawString(Data.Strings.YardsPassing, Constants.FontNormal, Constants.BlackBrush, rectangle);
                rectangle.X = Configuration.ScaleX(110);
                g.DrawString(game._AwayStats.GrossPassingYards.ToString(), Constants.FontNormal, Constants.BlackBrush, rectangle);
                rectangle.X += Configuration.ScaleX(40);
                g.DrawString(game._HomeStats.GrossPassingYards.ToString(), Constants.FontNormal, Constants.BlackBrush, rectangle);
                rectangle.Y += Constants.FontNormalHeight;
                rectangle.X = Configuration.ScaleX(10);
                g.DrawString(Data.Strings.CompAtt, Constants.FontNormal, Constants.BlackBrush, rectangle);
                rectangle.X = Configuration.ScaleX(110);
                // Paired values are shown as "first-second". For example, 18 completions on 30
                // attempts reads 18-30. Punts, penalties and fumbles use the same pattern below.
                g.DrawString(string.Format("{0}-{1}", game._AwayStats.PassCompletions, game._AwayStats.PassAttempts), Constants.FontNormal, Constants.BlackBrush, rectangle);
                rectangle.X += Configuration.ScaleX(40);
                g.DrawString(string.Format("{0}-{1}", game._HomeStats.PassCompletions, game._HomeStats.PassAttempts), Constants.FontNormal, Constants.BlackBrush, rectangle);
                rectangle.Y += Constants.FontNormalHeight;
                rectangle.X = Configuration.ScaleX(5);
                g.DrawString(Data.Strings.Int, Constants.FontNormal, Constants.BlackBrush, rectangle);
                rectangle.X = Configuration.ScaleX(110);
                g.DrawString(game._AwayStats.PassInterceptions.ToString(), Constants.FontNormal, Constants.BlackBrush, rectangle);
                rectangle.X += Configuration.ScaleX(40);
                g.DrawString(game._HomeStats.PassInterceptions.ToString(), Constants.FontNormal, Constants.BlackBrush, rectangle);
                rectangle.Y += Configuration.ScaleY(25);
                rectangle.X = Configuration.ScaleX(5);
                g.DrawString(Data.Strings.PuntsYds, Constants.FontNormal, Constants.BlackBrush, rectangle);
                rectangle.X = Configuration.ScaleX(110);
                g.DrawString(string.Format("{0}-{1}", game._AwayStats.Punts, game._AwayStats.GrossPuntYards), Constants.FontNormal, Constants.BlackBrush, rectangle);
                rectangle.X += Configuration.ScaleX(40);
                g.DrawString(string.Format("{0}-{1}", game._HomeStats.Punts, game._HomeStats.GrossPuntYards), Constants.FontNormal, Constants.BlackBrush, rectangle);
                rectangle.Y += Configuration.ScaleY(25);
                rectangle.X = Configuration.ScaleX(5);
                g.DrawString(Data.Strings.ReturnYards, Constants.FontNormal, Constants.BlackBrush, rectangle);
                rectangle.X = Configuration.ScaleX(110);
                g.DrawString(game._AwayStats.ReturnYards.ToString(), Constants.FontNormal, Constants.BlackBrush, rectangle);
                rectangle.X += Configuration.ScaleX(40);
                g.DrawString(game._HomeStats.ReturnYards.ToString(), Constants.FontNormal, Constants.BlackBrush, rectangle);
                rectangle.Y += Configuration.ScaleY(25);
                rectangle.X = Configuration.ScaleX(5);
                g.DrawString(Data.Strings.PenaltiesYds, Constants.FontNormal, Constants.BlackBrush, rectangle);
                rectangle.X = Configuration.ScaleX(110);
                g.DrawString(string.Format("{0}-{1}", game._AwayStats.TotalPenalties, game._AwayStats.PenaltyYards), Constants.FontNormal, Constants.BlackBrush, rectangle);
                rectangle.X += Configuration.ScaleX(40);
                g.DrawString(string.Format("{0}-{1}", game._HomeStats.TotalPenalties, game._HomeStats.PenaltyYards), Constants.FontNormal, Constants.BlackBrush, rectangle);
                rectangle.Y += Configuration.ScaleY(25);
                rectangle.X = Configuration.ScaleX(5);
                g.DrawString(Data.Strings.FumblesLost, Constants.FontNormal, Constants.BlackBrush, rectangle);
                rectangle.X = Configuration.ScaleX(110);
                g.DrawString(string.Format("{0}-{1}", game._AwayStats.FumblesCommitted, game._AwayStats.FumblesLost), Constants.FontNormal, Constants.BlackBrush, rectangle);
                rectangle.X += Configuration.ScaleX(40);
                g.DrawString(string.Format("{0}-{1}", game._HomeStats.FumblesCommitted, game._HomeStats.FumblesLost), Constants.FontNormal, Constants.BlackBrush, rectangle);
                rectangle.Y += Configuration.ScaleY(25);
                // Records the content height exactly as PaintNCAAWGame does, measured from the
                // starting scroll offset.
                hiddenPanel.Height = rectangle.Y - AutoScrollPosition.Y;
                sb.Dispose();
                pn.Dispose();
                sfc.Dispose();
            }
        }
        /// <summary>
        /// Always returns false; this control performs no action of its own.
        /// </summary>
        public bool Action()
        {
            return false;
        }

        /// <summary>
        /// Always returns false, so no key is consumed here.
        /// </summary>
        public bool HandleKey(KeyEventArgs e)
        {
            return false;
        }

        /// <summary>
        /// Always returns false.
        /// </summary>
        public bool LoseFocus()
        {
            return false;
        }

        public bool MoveDown()
        {
            // The starting offset is kept so the result can be decided by whether the position
            // actually changed.
            int oldY = this.AutoScrollPosition.Y;
            int y = System.Math.Abs(this.AutoScrollPosition.Y);
            // The step is a raw 20 pixels and is not passed through Configuration.ScaleY, unlike
            // the drawing offsets. From -40 the new offset is 60, which reads back as -60 and so
            // returns true.
            y += 20;
            // AutoScrollPosition reads back negative but is set with a positive offset, hence
            // Math.Abs above. Past the bottom the control clamps, so comparing against the old
            // value oldY tells the caller whether the view moved.
            this.AutoScrollPosition = new System.Drawing.Point(this.AutoScrollPosition.X, y);
            return this.AutoScrollPosition.Y != oldY;
            
        }

        /// <summary>
        /// Horizontal moves are not supported and always return false.
        /// </summary>
        public bool MoveLeft(bool bRocker)
        {
            return false;
        }

        /// <summary>
        /// Always returns false, as MoveLeft does.
        /// </summary>
        public bool MoveRight(bool bRocker)
        {
            return false;
        }

        /// <summary>
        /// Scrolls up by 20 pixels unless the view is already at the top. At the top it returns
        /// false without moving.
        /// </summary>
        public bool MoveUp()
        {
            if (this.AutoScrollPosition.Y != 0)
            {
                // From -40 the offset becomes 20, moving the view up 20 pixels.
                int y = System.Math.Abs(this.AutoScrollPosition.Y);
                y -= 20;
                this.AutoScrollPosition = new System.Drawing.Point(this.AutoScrollPosition.X, y);
                // Reports true whenever the starting position was not at the top, without
                // re-reading the position as MoveDown does.
                return true;
            }
            return false;
        }

        /// <summary>
        /// Always returns false.
        /// </summary>
        public bool SetFocus()
        {
            return false;
        }
    }
}
