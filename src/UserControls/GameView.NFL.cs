/*
 * Paints an American-football box score onto the control's surface for one game: a date line, the
 * two city names with final scores, a per-period scoring grid, a two-column team-statistics table,
 * and then each team's own statistics block. Drawing runs top to bottom through a single rectangle
 * whose Y is moved down after every row, so the order of the steps is the layout. The painting
 * runs only when CheckGame accepts the game. When it ends, the hidden panel is resized to the
 * drawn height, which sets how far the control can scroll.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using PEXShared;
using PEXShared.Data;
using PEXShared.Miscellaneous;
using PEXShared.Interfaces;
using Sports.Data;

namespace Sports.UserControls {
    public partial class GameView : UserControl, ISupportTabbing {
        #region Private helpers

        /// <summary>
        /// Draws only when CheckGame returns true, and treats the game as an NFLGame. It reads the
        /// period scores, team cities and the two _AwayStats/_HomeStats blocks, then passes the
        /// running rectangle to PaintNflStats twice, once per team, so the rows it draws follow on
        /// below the shared table.
        /// </summary>
        private void PaintNFLGame(Graphics g, Game gm) {
            // Everything below, including creating and disposing the pen, brush and StringFormat,
            // happens only inside this branch, so a rejected game paints nothing here and leaves
            // hiddenPanel.Height unchanged.
            if (CheckGame(g, gm)) {
                // The 'as' cast is not checked for null, so the members read below assume the game
                // passed in is an NFLGame.
                NFLGame ng = gm as NFLGame;
                // The total is the sum of every entry in the period array, not just the first
                // NumberofPeriods entries. For example, periods 7, 3, 0 and 14 add up to 24, the
                // figure drawn next to the city and in the Total column.
                short awayScore = 0;
                foreach (short s in ng.AwayScoreByPeriod) {
                    awayScore += s;
                }
                // Summed the same way as the away total, over the whole HomeScoreByPeriod array.
                short homeScore = 0;
                foreach (short s in ng.HomeScoreByPeriod) {
                    homeScore += s;
                }
                // Make a pen.
                Pen pen = new Pen(_HeaderColor);
                // Make a brush.
                SolidBrush brush = new SolidBrush(_HeaderColor);
                // Make a Rectangle
                Rectangle r = this.ClientRectangle;
                // AutoScrollPosition.Y is zero or negative once the user scrolls down, so starting
                // every row from it shifts the whole drawing up by the scrolled distance. Scrolled
                // 100 pixels, rows start at -100.
                r.Y = this.AutoScrollPosition.Y;
                // Draw date
                bool showscore = awayScore > 0 || homeScore > 0;
                // showscore is false only when both totals are zero, for example a 0-0 game or one
                // with no scores entered yet. That flag is handed to the date formatter along with
                // this.Date.
                String sdate = Utility.ConvertMMDDDateToLongDateString(this.Date, showscore);
                // Only the centered lines use this format: the date, the two score lines, the "at"
                // line and the statistics heading. Every other call passes just the rectangle and
                // so draws left-aligned from r.X.
                StringFormat stringFormat = new StringFormat();
                stringFormat.Alignment = StringAlignment.Center;
                g.DrawString(sdate, Constants.FontNormal, Constants.BlackBrush, r, stringFormat);
                // Each text row moves the cursor down by one normal font height. The bold lines
                // also move by that same height.
                r.Y += Constants.FontNormalHeight;
                String sscore = String.Format("{0} {1}", ng.AwayTeam.City, awayScore.ToString());
                g.DrawString(sscore, Constants.FontBold, Constants.BlackBrush, r, stringFormat);
                r.Y += Constants.FontNormalHeight;
                g.DrawString(Strings.at, Constants.FontBold, Constants.BlackBrush, r, stringFormat);
                r.Y += Constants.FontNormalHeight;
                sscore = String.Format("{0} {1}", ng.HomeTeam.City, homeScore.ToString());
                g.DrawString(sscore, Constants.FontBold, Constants.BlackBrush, r, stringFormat);
                // A scaled 20-pixel gap separates the score lines from the scoring grid. All
                // offsets go through Configuration.ScaleX/ScaleY so the layout follows the display
                // scaling.
                r.Y += Configuration.ScaleY(20);
                // Draw header.
                g.DrawLine(pen, 0, r.Y, r.Width, r.Y);
                // The header band is filled after the rule line and before its text, so the period
                // numbers drawn next appear on top of the header color.
                r.Y += Configuration.ScaleY(5);
                g.FillRectangle(brush, 0, r.Y, r.Width, Constants.FontNormalHeight);
                // Period columns start at scaled x 65 and are 20 apart. With four periods the
                // labels 1 to 4 sit at 65, 85, 105 and 125, and Total lands at 145. A fifth period
                // moves Total to 165.
                r.X = Configuration.ScaleX(65);
                for (short s = 0; s < ng.NumberofPeriods; s++) {
                    g.DrawString((s + 1).ToString(), Constants.FontNormal, Constants.BlackBrush, r);
                    r.X += Configuration.ScaleX(20);
                }
                // After the loop, r.X is already one column past the last period, which is where
                // Total goes.
                g.DrawString(Strings.Total, Constants.FontNormal, Constants.BlackBrush, r);
                // r.X is set back to the left margin before each team row because the period loop
                // leaves it far to the right.
                r.Y += Constants.FontNormalHeight;
                r.X = Configuration.ScaleX(5);
                // The grid and the statistics table label each team by the first three letters of
                // its city in upper case. This expects every city name to have at least three
                // characters, because Substring throws when the string is shorter.
                String away = ng.AwayTeam.City.Substring(0, 3).ToUpper();
                String home = ng.HomeTeam.City.Substring(0, 3).ToUpper();
                g.DrawString(away, Constants.FontNormal, Constants.BlackBrush, r);
                r.X = Configuration.ScaleX(65);
                // Indexes the period array from 0 to NumberofPeriods - 1, so the array must hold
                // at least that many entries.
                for (short s = 0; s < ng.NumberofPeriods; s++) {
                    g.DrawString(ng.AwayScoreByPeriod[s].ToString(), Constants.FontNormal, Constants.BlackBrush, r);
                    r.X += Configuration.ScaleX(20);
                }
                // The row ends with the sum computed at the top, so the Total column matches the
                // score line above.
                g.DrawString(awayScore.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
                r.Y += Constants.FontNormalHeight;
                r.X = Configuration.ScaleX(5);
                g.DrawString(home, Constants.FontNormal, Constants.BlackBrush, r);
                r.X = Configuration.ScaleX(65);
                // Same column positions as the header and away rows, so each home score lines up
                // under its period number.
                for (short s = 0; s < ng.NumberofPeriods; s++) {
                    g.DrawString(ng.HomeScoreByPeriod[s].ToString(), Constants.FontNormal, Constants.BlackBrush, r);
                    r.X += Configuration.ScaleX(20);
                }
                g.DrawString(homeScore.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
                r.X = Configuration.ScaleX(5);
                r.Y += Constants.FontNormalHeight;
                g.DrawLine(pen, 0, r.Y, r.Width, r.Y);
                r.Y += Configuration.ScaleY(5);
                // This band is two font heights tall because it sits behind two lines: the
                // centered heading and the row of team abbreviations.
                g.FillRectangle(brush, 0, r.Y, r.Width, Constants.FontNormalHeight * 2);
                // Team Stats
                g.DrawString(Strings.TeamStatistics, Constants.FontBold, Constants.BlackBrush, r, stringFormat);
                r.Y += Constants.FontNormalHeight;
                // The table uses fixed columns: labels at scaled x 5, away values at 110, home
                // values 40 further right at 150. Every statistic below resets r.X to one of these
                // before drawing.
                r.X = Configuration.ScaleX(110);
                g.DrawString(away, Constants.FontNormal, Constants.BlackBrush, r);
                r.X += Configuration.ScaleX(40);
                g.DrawString(home, Constants.FontNormal, Constants.BlackBrush, r);
                r.Y += Constants.FontNormalHeight;
                r.X = Configuration.ScaleX(5);
                // Main statistics start at x 5 and their breakdown rows start at x 10. That
                // 5-pixel indent marks passing, rushing and penalty as parts of the first-down
                // total.
                g.DrawString(Strings.FirstDowns, Constants.FontNormal, Constants.BlackBrush, r);
                r.X = Configuration.ScaleX(110);
                g.DrawString(ng._AwayStats.FirstDowns.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
                r.X += Configuration.ScaleX(40);
                g.DrawString(ng._HomeStats.FirstDowns.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
                r.Y += Constants.FontNormalHeight;
                r.X = Configuration.ScaleX(10);
                g.DrawString(Strings.Passing, Constants.FontNormal, Constants.BlackBrush, r);
                r.X = Configuration.ScaleX(110);
                g.DrawString(ng._AwayStats.FirstDownsByPass.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
                r.X += Configuration.ScaleX(40);
                g.DrawString(ng._HomeStats.FirstDownsByPass.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
                r.Y += Constants.FontNormalHeight;
                r.X = Configuration.ScaleX(10);
                g.DrawString(Strings.Rushing, Constants.FontNormal, Constants.BlackBrush, r);
                r.X = Configuration.ScaleX(110);
                g.DrawString(ng._AwayStats.FirstDownsByRun.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
                r.X += Configuration.ScaleX(40);
                g.DrawString(ng._HomeStats.FirstDownsByRun.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
                r.Y += Constants.FontNormalHeight;
                r.X = Configuration.ScaleX(10);
                g.DrawString(Strings.Penalty, Constants.FontNormal, Constants.BlackBrush, r);
                r.X = Configuration.ScaleX(110);
                g.DrawString(ng._AwayStats.FirstDownsByPenalty.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
                r.X += Configuration.ScaleX(40);
                g.DrawString(ng._HomeStats.FirstDownsByPenalty.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
                r.Y += Constants.FontNormalHeight;
                r.X = Configuration.ScaleX(5);
                g.DrawString(Strings.DownEff3, Constants.FontNormal, Constants.BlackBrush, r);
                r.X = Configuration.ScaleX(110);
                // Paired values are drawn as "first-second" with no spaces. Here 5 conversions on
                // 12 attempts shows as 5-12.
                g.DrawString(String.Format("{0}-{1}", ng._AwayStats.ThirdDownConversions, ng._AwayStats.ThirdDownAttempts), Constants.FontNormal, Constants.BlackBrush, r);
                r.X += Configuration.ScaleX(40);
                g.DrawString(String.Format("{0}-{1}", ng._HomeStats.ThirdDownConversions, ng._HomeStats.ThirdDownAttempts), Constants.FontNormal, Constants.BlackBrush, r);
                r.Y += Constants.FontNormalHeight;
                r.X = Configuration.ScaleX(5);
                g.DrawString(Strings.DownEff4, Constants.FontNormal, Constants.BlackBrush, r);
                r.X = Configuration.ScaleX(110);
                g.DrawString(String.Format("{0}-{1}", ng._AwayStats.FourthDownConversions, ng._AwayStats.FourthDownAttempts), Constants.FontNormal, Constants.BlackBrush, r);
                r.X += Configuration.ScaleX(40);
                g.DrawString(String.Format("{0}-{1}", ng._HomeStats.FourthDownConversions, ng._HomeStats.FourthDownAttempts), Constants.FontNormal, Constants.BlackBrush, r);
                // A scaled 25-pixel step, rather than one font height, leaves a blank gap between
                // groups of statistics. The same step is used between each of the later groups.
                r.Y += Configuration.ScaleY(25);
                r.X = Configuration.ScaleX(5);
                g.DrawString(Strings.TotalYards, Constants.FontNormal, Constants.BlackBrush, r);
                r.X = Configuration.ScaleX(110);
                g.DrawString(ng._AwayStats.OffensiveYards.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
                r.X += Configuration.ScaleX(40);
                g.DrawString(ng._HomeStats.OffensiveYards.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
                r.Y += Constants.FontNormalHeight;
                r.X = Configuration.ScaleX(10);
                g.DrawString(Strings.Plays, Constants.FontNormal, Constants.BlackBrush, r);
                r.X = Configuration.ScaleX(110);
                g.DrawString(ng._AwayStats.NumberOffensivePlays.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
                r.X += Configuration.ScaleX(40);
                g.DrawString(ng._HomeStats.NumberOffensivePlays.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
                r.Y += Constants.FontNormalHeight;
                r.X = Configuration.ScaleX(10);
                g.DrawString(Strings.AvgGain, Constants.FontNormal, Constants.BlackBrush, r);
                r.X = Configuration.ScaleX(110);
                // The average is printed with its default ToString, so no rounding or fixed number
                // of decimals is applied here.
                g.DrawString(ng._AwayStats.AvgYardsPerOffensivePlay.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
                r.X += Configuration.ScaleX(40);
                g.DrawString(ng._HomeStats.AvgYardsPerOffensivePlay.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
                r.Y += Configuration.ScaleY(25);
                r.X = Configuration.ScaleX(5);
                g.DrawString(Strings.YardsRushing, Constants.FontNormal, Constants.BlackBrush, r);
                r.X = Configuration.ScaleX(110);
                g.DrawString(ng._AwayStats.RushYards.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
                r.X += Configuration.ScaleX(40);
                g.DrawString(ng._HomeStats.RushYards.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
                r.Y += Constants.FontNormalHeight;
                r.X = Configuration.ScaleX(10);
                g.DrawString(Strings.Rushes, Constants.FontNormal, Constants.BlackBrush, r);
                r.X = Configuration.ScaleX(110);
                g.DrawString(ng._AwayStats.RushAttempts.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
                r.X += Configuration.ScaleX(40);
                g.DrawString(ng._HomeStats.RushAttempts.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
                r.Y += Constants.FontNormalHeight;
                r.X = Configuration.ScaleX(10);
                r.X = Configuration.ScaleX(10);
                g.DrawString(Strings.AvgRush, Constants.FontNormal, Constants.BlackBrush, r);
                r.X = Configuration.ScaleX(110);
                g.DrawString(ng._AwayStats.AvgYardsPerRush.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
                r.X += Configuration.ScaleX(40);
                g.DrawString(ng._HomeStats.AvgYardsPerRush.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
                r.Y += Configuration.ScaleY(25);
                r.X = Configuration.ScaleX(5);
                g.DrawString(Strings.YardsPassing, Constants.FontNormal, Constants.BlackBrush, r);
                r.X = Configuration.ScaleX(110);
                g.DrawString(ng._AwayStats.GrossPassingYards.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
                r.X += Configuration.ScaleX(40);
                g.DrawString(ng._HomeStats.GrossPassingYards.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
                r.Y += Constants.FontNormalHeight;
                r.X = Configuration.ScaleX(10);
                g.DrawString(Strings.CompAtt, Constants.FontNormal, Constants.BlackBrush, r);
                r.X = Configuration.ScaleX(110);
                g.DrawString(String.Format("{0}-{1}", ng._AwayStats.PassCompletions, ng._AwayStats.PassAttempts), Constants.FontNormal, Constants.BlackBrush, r);
                r.X += Configuration.ScaleX(40);
                g.DrawString(String.Format("{0}-{1}", ng._HomeStats.PassCompletions, ng._HomeStats.PassAttempts), Constants.FontNormal, Constants.BlackBrush, r);
                r.Y += Constants.FontNormalHeight;
                r.X = Configuration.ScaleX(10);
                g.DrawString(Strings.AvgPass, Constants.FontNormal, Constants.BlackBrush, r);
                r.X = Configuration.ScaleX(110);
                g.DrawString(ng._AwayStats.AvgYardsPerPass.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
                r.X += Configuration.ScaleX(40);
                g.DrawString(ng._HomeStats.AvgYardsPerPass.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
                r.Y += Constants.FontNormalHeight;
                r.X = Configuration.ScaleX(5);
                // Written at the main-label indent of 5 even though it follows the passing
                // breakdown rows.
                g.DrawString(Strings.SacksYdsLost, Constants.FontNormal, Constants.BlackBrush, r);
                r.X = Configuration.ScaleX(110);
                g.DrawString(String.Format("{0}-{1}", ng._AwayStats.SacksAgainst, ng._AwayStats.SacksAgainstYards), Constants.FontNormal, Constants.BlackBrush, r);
                r.X += Configuration.ScaleX(40);
                g.DrawString(String.Format("{0}-{1}", ng._HomeStats.SacksAgainst, ng._HomeStats.SacksAgainstYards), Constants.FontNormal, Constants.BlackBrush, r);
                r.Y += Constants.FontNormalHeight;
                r.X = Configuration.ScaleX(10);
                g.DrawString(Strings.Int, Constants.FontNormal, Constants.BlackBrush, r);
                r.X = Configuration.ScaleX(110);
                g.DrawString(ng._AwayStats.Interceptions.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
                r.X += Configuration.ScaleX(40);
                g.DrawString(ng._HomeStats.Interceptions.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
                r.Y += Configuration.ScaleY(25);
                r.X = Configuration.ScaleX(5);
                g.DrawString(Strings.PuntsAvg, Constants.FontNormal, Constants.BlackBrush, r);
                r.X = Configuration.ScaleX(110);
                // Shows the punt count and the punt average joined by a dash, for example 4 punts
                // averaging 41 as 4-41. The average is formatted without any rounding.
                g.DrawString(String.Format("{0}-{1}", ng._AwayStats.Punts, ng._AwayStats.PuntAverage), Constants.FontNormal, Constants.BlackBrush, r);
                r.X += Configuration.ScaleX(40);
                g.DrawString(String.Format("{0}-{1}", ng._HomeStats.Punts, ng._HomeStats.PuntAverage), Constants.FontNormal, Constants.BlackBrush, r);
                r.Y += Configuration.ScaleY(25);
                r.X = Configuration.ScaleX(5);
                g.DrawString(Strings.ReturnYards, Constants.FontNormal, Constants.BlackBrush, r);
                r.X = Configuration.ScaleX(110);
                g.DrawString(ng._AwayStats.ReturnYards.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
                r.X += Configuration.ScaleX(40);
                g.DrawString(ng._HomeStats.ReturnYards.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
                r.Y += Constants.FontNormalHeight;
                r.X = Configuration.ScaleX(10);
                g.DrawString(Strings.PuntReturns, Constants.FontNormal, Constants.BlackBrush, r);
                r.X = Configuration.ScaleX(110);
                g.DrawString(String.Format("{0}-{1}", ng._AwayStats.PuntReturns, ng._AwayStats.PuntReturnYards), Constants.FontNormal, Constants.BlackBrush, r);
                r.X += Configuration.ScaleX(40);
                g.DrawString(String.Format("{0}-{1}", ng._HomeStats.PuntReturns, ng._HomeStats.PuntReturnYards), Constants.FontNormal, Constants.BlackBrush, r);
                r.Y += Constants.FontNormalHeight;
                r.X = Configuration.ScaleX(10);
                g.DrawString(Strings.KickoffRtrnYds, Constants.FontNormal, Constants.BlackBrush, r);
                r.X = Configuration.ScaleX(110);
                g.DrawString(String.Format("{0}-{1}", ng._AwayStats.KickoffReturns, ng._AwayStats.KickoffReturnYards), Constants.FontNormal, Constants.BlackBrush, r);
                r.X += Configuration.ScaleX(40);
                g.DrawString(String.Format("{0}-{1}", ng._HomeStats.KickoffReturns, ng._HomeStats.KickoffReturnYards), Constants.FontNormal, Constants.BlackBrush, r);
                r.Y += Constants.FontNormalHeight;
                r.X = Configuration.ScaleX(10);
                g.DrawString(Strings.IntRtrnYds, Constants.FontNormal, Constants.BlackBrush, r);
                r.X = Configuration.ScaleX(110);
                // Interceptions appear again here, this time paired with interception yards. The
                // same counter therefore feeds both the Int row and this return row.
                g.DrawString(String.Format("{0}-{1}", ng._AwayStats.Interceptions, ng._AwayStats.InterceptionYards), Constants.FontNormal, Constants.BlackBrush, r);
                r.X += Configuration.ScaleX(40);
                g.DrawString(String.Format("{0}-{1}", ng._HomeStats.Interceptions, ng._HomeStats.InterceptionYards), Constants.FontNormal, Constants.BlackBrush, r);
                r.Y += Configuration.ScaleY(25);
                r.X = Configuration.ScaleX(5);
                g.DrawString(Strings.PenaltiesYdsLost, Constants.FontNormal, Constants.BlackBrush, r);
                r.X = Configuration.ScaleX(110);
                g.DrawString(String.Format("{0}-{1}", ng._AwayStats.Penalties, ng._AwayStats.PenaltyYards), Constants.FontNormal, Constants.BlackBrush, r);
                r.X += Configuration.ScaleX(40);
                g.DrawString(String.Format("{0}-{1}", ng._HomeStats.Penalties, ng._HomeStats.PenaltyYards), Constants.FontNormal, Constants.BlackBrush, r);
                r.Y += Constants.FontNormalHeight;
                r.X = Configuration.ScaleX(5);
                g.DrawString(Strings.FumblesLost, Constants.FontNormal, Constants.BlackBrush, r);
                r.X = Configuration.ScaleX(110);
                // Shows fumbles committed, then fumbles lost.
                g.DrawString(String.Format("{0}-{1}", ng._AwayStats.FumblesCommitted, ng._AwayStats.FumblesLost), Constants.FontNormal, Constants.BlackBrush, r);
                r.X += Configuration.ScaleX(40);
                g.DrawString(String.Format("{0}-{1}", ng._HomeStats.FumblesCommitted, ng._HomeStats.FumblesLost), Constants.FontNormal, Constants.BlackBrush, r);
                r.Y += Configuration.ScaleY(25);
                // PaintNflStats receives r by reference and moves it past whatever it draws. That
                // is why the home team's block starts below the away team's and why the final r.Y
                // covers both.
                r.X = Configuration.ScaleX(5);
                PaintNflStats(ref r, g, ng.AwayTeam, ng._AwayStats);
                PaintNflStats(ref r, g, ng.HomeTeam, ng._HomeStats);
                // A scaled 20-pixel bottom margin is added before the height is measured.
                r.Y += Configuration.ScaleY(20);
                // Update scroll
                this.hiddenPanel.Height = r.Y - this.AutoScrollPosition.Y;
                // These objects were created at the start of this call and are not used after it,
                // so they are disposed here. Objects taken from Constants are shared and are not
                // disposed.
                brush.Dispose();
                pen.Dispose();
                stringFormat.Dispose();
            }
        }
        #endregion
    }
}
