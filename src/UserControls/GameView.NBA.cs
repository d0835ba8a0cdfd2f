/*
 * Paints a basketball box score onto the supplied Graphics, top to bottom, using one rectangle r
 * as a cursor whose Y moves down after every row and whose X is reset for each column. Drawing
 * starts at AutoScrollPosition.Y, so scrolled content is shifted up. The sections are a centred
 * header with date and both scores, a per-period scoring grid, a two-column team statistics table,
 * and player tables for the away side and then the home side. At the end the final cursor height
 * is written to hiddenPanel, so the control's scroll range can follow what was drawn.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using PEXShared.Data;
using PEXShared.Miscellaneous;
using PEXShared.Interfaces;

namespace Sports.UserControls
{
	public partial class GameView : System.Windows.Forms.UserControl, ISupportTabbing
	{
		#region Private Methods

		/// <summary>
		/// Draws the box score of a basketball game.
		/// </summary>
		/// <param name="g"></param>
		/// <param name="gm"></param>
		private void PaintNBAGame(System.Drawing.Graphics g, Game gm)
		{
			// Nothing is drawn unless CheckGame approves the game; the body then treats gm as an
			// NBAGame.
			if (CheckGame(g, gm))
			{
				//
				// Variables.
				//
				NBAGame nbagame = gm as NBAGame;
				
				// Totals are summed from every entry of the period arrays rather than read from a
				// stored total; for example, periods of 25, 30, 28 and 27 give 110.
				short AwayScore = 0;
				foreach (short periodScore in nbagame.AwayScoreByPeriod)
				{
					AwayScore += periodScore;
				}
				
				short HomeScore = 0;
				foreach (short periodScore in nbagame.HomeScoreByPeriod)
				{
					HomeScore += periodScore;
				}

				// The pen draws the separator lines and the brush fills the heading bands; both
				// are disposed at the end of this block.
				Pen p = new Pen(_HeaderColor);
				SolidBrush sb = new SolidBrush(_HeaderColor);
				
				//
				// Start of drawing.
				//
				
				// Print column heading for.
				Rectangle r = ClientRectangle;
				
				// Mitigate the affects of our auto-scroll.
				r.Y = this.AutoScrollPosition.Y;  
				
				// Date and version.
				bool HasScored = (AwayScore > 0) || (HomeScore > 0);
				// Whether either side has scored is passed along with the date, so the header text
				// can depend on it.
				string dateString = PEXShared.Miscellaneous.Utility.ConvertMMDDDateToLongDateString(this.Date, HasScored);
				// This format centres text across the full width of r and is used only for the
				// header and the section titles; the other strings are left-aligned at r.X.
				StringFormat sf = new StringFormat();
				sf.Alignment = StringAlignment.Center;
				g.DrawString(dateString, Constants.FontNormal, Constants.BlackBrush, r, sf);
				// Every text row advances by FontNormalHeight, including the bold rows.
				r.Y += Constants.FontNormalHeight;

				// Score.
				string FormattedScore = string.Format("{0} {1}", nbagame.AwayTeam.City, AwayScore.ToString());
				// The away team comes first, then "at", then the home team.
				g.DrawString(FormattedScore, Constants.FontBold, Constants.BlackBrush, r, sf);
				r.Y += Constants.FontNormalHeight;

				// at.
				g.DrawString(Sports.Data.Strings.at, Constants.FontBold, Constants.BlackBrush, r, sf);
				r.Y += Constants.FontNormalHeight;

				// Score.
				FormattedScore = string.Format("{0} {1}", nbagame.HomeTeam.City, HomeScore.ToString());
				g.DrawString(FormattedScore, Constants.FontBold, Constants.BlackBrush, r, sf);
				// A larger scaled gap of 20 is left under the last score line before the
				// separator.
				r.Y += Configuration.ScaleY(20);

				// line.
				g.DrawLine(p, 0, r.Y, r.Width, r.Y);
				r.Y += Configuration.ScaleY(5);

				//
				// Scoring Summary.
				//
				g.FillRectangle(sb, 0, r.Y, r.Width, Constants.FontNormalHeight);
				// The grid columns start at scaled X 65. With more than four periods the step
				// narrows from 30 to 25 so the extra columns fit. Unscaled, six periods give
				// columns at 65, 90 … 190 and Total at 215, while four give 65 to 155 and Total at
				// 185.
				r.X = Configuration.ScaleX(65);
				int intIncrement = (nbagame.NumberofPeriods > 4 ? Configuration.ScaleX(25) : Configuration.ScaleX(30));
				for (short period = 0; period < nbagame.NumberofPeriods; period++)
				{
					// Period headings are 1-based, while the score arrays below are indexed from
					// 0.
					g.DrawString((period + 1).ToString(), Constants.FontNormal, Constants.BlackBrush, r);
					r.X += intIncrement;
				}
				// r.X has already moved one step past the last period column, so Total lands in
				// the next slot.
				g.DrawString(Sports.Data.Strings.Total, Constants.FontNormal, Constants.BlackBrush, r);
				r.Y += Constants.FontNormalHeight;
				
				// Name.
				r.X = Configuration.ScaleX(5);
				// The row labels are the first three letters of each city in upper case. Substring
				// throws if a city has fewer than three characters.
				string strAway = nbagame.AwayTeam.City.Substring(0, 3).ToUpper();
				string strHome = nbagame.HomeTeam.City.Substring(0, 3).ToUpper();

				g.DrawString(strAway, Constants.FontNormal, Constants.BlackBrush, r);
				
				// Score.
				r.X = Configuration.ScaleX(65);
				// Only the first NumberofPeriods entries are shown, so each period array must hold
				// at least that many values.
				for (short period = 0; period < nbagame.NumberofPeriods; period++)
				{
					g.DrawString(nbagame.AwayScoreByPeriod[period].ToString(), Constants.FontNormal, Constants.BlackBrush, r);
					r.X += intIncrement;
				}
				// The total drawn here is the sum computed at the top.
				g.DrawString(AwayScore.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
				r.Y += Constants.FontNormalHeight;
				
				// X returns to the label column for the home row, and the grid loop then starts
				// again at 65.
				r.X = Configuration.ScaleX(5);
				g.DrawString(strHome, Constants.FontNormal, Constants.BlackBrush, r);
				
				// Score.
				r.X = Configuration.ScaleX(65);
				for (short period = 0; period < nbagame.NumberofPeriods; period++)
				{
					g.DrawString(nbagame.HomeScoreByPeriod[period].ToString(), Constants.FontNormal, Constants.BlackBrush, r);
					r.X += intIncrement;
				}
				g.DrawString(HomeScore.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
				r.Y += Constants.FontNormalHeight;
				r.X = Configuration.ScaleX(5);
				// r.Width comes from ClientRectangle, so separators span the visible client width.
				g.DrawLine(p, 0, r.Y, r.Width, r.Y);
				r.Y += Configuration.ScaleY(5);
				
				//
				// Team Stats.
				//
				g.FillRectangle(sb, 0, r.Y, r.Width, Constants.FontNormalHeight * 2);
				g.DrawString(Sports.Data.Strings.TeamStatistics, Constants.FontBold, Constants.BlackBrush, r, sf);
				r.Y += Constants.FontNormalHeight;
				// Team values sit in two fixed columns, away at scaled 110 and home 60 further
				// right at 170. Every statistic row below resets X to 5 for its label and then
				// reuses these positions.
				r.X = Configuration.ScaleX(110);
				g.DrawString(strAway, Constants.FontNormal, Constants.BlackBrush, r);
				r.X += Configuration.ScaleX(60);
				g.DrawString(strHome, Constants.FontNormal, Constants.BlackBrush, r);
				r.Y += Constants.FontNormalHeight;
				r.X = Configuration.ScaleX(5);
				g.DrawString(Sports.Data.Strings.FieldGoals, Constants.FontNormal, Constants.BlackBrush, r);
				r.X = Configuration.ScaleX(110);
				// Shooting rows show made and attempted values joined by a hyphen, for example
				// "38-85".
				g.DrawString(string.Format("{0}-{1}", nbagame._AwayStats.FGM, nbagame._AwayStats.FGA), Constants.FontNormal, Constants.BlackBrush, r);
				r.X += Configuration.ScaleX(60);
				g.DrawString(string.Format("{0}-{1}", nbagame._HomeStats.FGM, nbagame._HomeStats.FGA), Constants.FontNormal, Constants.BlackBrush, r);
				r.Y += Constants.FontNormalHeight;
				r.X = Configuration.ScaleX(5);
				g.DrawString(Sports.Data.Strings.FreeThrows, Constants.FontNormal, Constants.BlackBrush, r);
				r.X = Configuration.ScaleX(110);
				g.DrawString(string.Format("{0}-{1}", nbagame._AwayStats.FTM, nbagame._AwayStats.FTA), Constants.FontNormal, Constants.BlackBrush, r);
				r.X += Configuration.ScaleX(60);
				g.DrawString(string.Format("{0}-{1}", nbagame._HomeStats.FTM, nbagame._HomeStats.FTA), Constants.FontNormal, Constants.BlackBrush, r);
				r.Y += Constants.FontNormalHeight;
				r.X = Configuration.ScaleX(5);
				g.DrawString(Sports.Data.Strings.ThreePTFGs, Constants.FontNormal, Constants.BlackBrush, r);
				r.X = Configuration.ScaleX(110);
				g.DrawString(string.Format("{0}-{1}", nbagame._AwayStats.ThreePtMade, nbagame._AwayStats.ThreePtAttempts), Constants.FontNormal, Constants.BlackBrush, r);
				r.X += Configuration.ScaleX(60);
				g.DrawString(string.Format("{0}-{1}", nbagame._HomeStats.ThreePtMade, nbagame._HomeStats.ThreePtAttempts), Constants.FontNormal, Constants.BlackBrush, r);
				r.Y += Constants.FontNormalHeight;
				r.X = Configuration.ScaleX(5);
				g.DrawString(Sports.Data.Strings.OffRebounds, Constants.FontNormal, Constants.BlackBrush, r);
				r.X = Configuration.ScaleX(110);
				// Single-count statistics are printed as plain numbers in the same two columns.
				g.DrawString(nbagame._AwayStats.OffRebounds.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
				r.X += Configuration.ScaleX(60);
				g.DrawString(nbagame._HomeStats.OffRebounds.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
				r.Y += Constants.FontNormalHeight;
				r.X = Configuration.ScaleX(5);
				g.DrawString(Sports.Data.Strings.TotRebounds, Constants.FontNormal, Constants.BlackBrush, r);
				r.X = Configuration.ScaleX(110);
				g.DrawString(nbagame._AwayStats.TotRebounds.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
				r.X += Configuration.ScaleX(60);
				g.DrawString(nbagame._HomeStats.TotRebounds.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
				r.Y += Constants.FontNormalHeight;
				r.X = Configuration.ScaleX(5);
				g.DrawString(Sports.Data.Strings.Assists, Constants.FontNormal, Constants.BlackBrush, r);
				r.X = Configuration.ScaleX(110);
				g.DrawString(nbagame._AwayStats.Assists.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
				r.X += Configuration.ScaleX(60);
				g.DrawString(nbagame._HomeStats.Assists.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
				r.Y += Constants.FontNormalHeight;
				r.X = Configuration.ScaleX(5);
				g.DrawString(Sports.Data.Strings.Fouls, Constants.FontNormal, Constants.BlackBrush, r);
				r.X = Configuration.ScaleX(110);
				g.DrawString(nbagame._AwayStats.PersonalFouls.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
				r.X += Configuration.ScaleX(60);
				g.DrawString(nbagame._HomeStats.PersonalFouls.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
				r.Y += Constants.FontNormalHeight;
				r.X = Configuration.ScaleX(5);
				g.DrawString(Sports.Data.Strings.Steals, Constants.FontNormal, Constants.BlackBrush, r);
				r.X = Configuration.ScaleX(110);
				g.DrawString(nbagame._AwayStats.Steals.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
				r.X += Configuration.ScaleX(60);
				g.DrawString(nbagame._HomeStats.Steals.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
				r.Y += Constants.FontNormalHeight;
				r.X = Configuration.ScaleX(5);
				g.DrawString(Sports.Data.Strings.Turnovers, Constants.FontNormal, Constants.BlackBrush, r);
				r.X = Configuration.ScaleX(110);
				g.DrawString(nbagame._AwayStats.Turnovers.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
				r.X += Configuration.ScaleX(60);
				g.DrawString(nbagame._HomeStats.Turnovers.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
				r.Y += Constants.FontNormalHeight;
				// This separator closes the team table.
				g.DrawLine(p, 0, r.Y, r.Width, r.Y);
				r.Y += Configuration.ScaleY(5);
				
				//
				// Away Player Stats.
				//
				r.X = Configuration.ScaleX(5);
				// As in the team table, the band covers the title row and the column heading row.
				g.FillRectangle(sb, 0, r.Y, r.Width, Constants.FontNormalHeight * 2);
				// PlayerStatsFormat receives the city through string.Format, so it needs a {0}
				// placeholder.
				g.DrawString(string.Format(Sports.Data.Strings.PlayerStatsFormat, nbagame.AwayTeam.City), Constants.FontBold, Constants.BlackBrush, r, sf);
				r.Y += Constants.FontNormalHeight;
				r.X = Configuration.ScaleX(5);
				g.DrawString(Sports.Data.Strings.Player, Constants.FontNormal, Constants.BlackBrush, r);
				// Player columns are Player at 5, then REB at 105, AST at 140 and PTS at 175
				// (scaled). Each player row below repeats these same offsets.
				r.X += Configuration.ScaleX(100);
				g.DrawString(Sports.Data.Strings.REB, Constants.FontNormal, Constants.BlackBrush, r);
				r.X += Configuration.ScaleX(35);
				g.DrawString(Sports.Data.Strings.AST, Constants.FontNormal, Constants.BlackBrush, r);
				r.X += Configuration.ScaleX(35);
				g.DrawString(Sports.Data.Strings.PTS, Constants.FontNormal, Constants.BlackBrush, r);
				r.Y += Constants.FontNormalHeight;
				
				// One row is drawn per entry, in list order, and each row advances Y. An empty
				// list leaves only the headings.
				foreach (NBAPlayerStats ps in nbagame._AwayStats.PlayerStats)
				{
					string Name = string.Empty;
					// The name is the first initial, a space and the last name. An empty first
					// name gives the last name alone.
					if (ps.FirstName.Length > 0)
					{
						Name = ps.FirstName.Substring(0, 1) + " ";
					}
					Name += ps.LastName;
					r.X = Configuration.ScaleX(5);
					g.DrawString(Name, Constants.FontNormal, Constants.BlackBrush, r);
					r.X += Configuration.ScaleX(100);

					g.DrawString(ps.TotalRebounds.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
					r.X += Configuration.ScaleX(35);
					g.DrawString(ps.Assists.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
					r.X += Configuration.ScaleX(35);
					g.DrawString(ps.PointsScored.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
					r.Y += Constants.FontNormalHeight;
				}

				//
				// Home Player Stats.
				//
				g.FillRectangle(sb, 0, r.Y, r.Width, Constants.FontNormalHeight * 2);
				// No separator line comes before the home band; it is drawn directly under the
				// last away player row.
				r.X = Configuration.ScaleX(5);
				g.DrawString(string.Format(Sports.Data.Strings.PlayerStatsFormat, nbagame.HomeTeam.City), Constants.FontBold, Constants.BlackBrush, r, sf);
				r.Y += Constants.FontNormalHeight;
				// X is still 5 here from the earlier reset, so the heading row starts in the
				// Player column without resetting it again.
				g.DrawString(Sports.Data.Strings.Player, Constants.FontNormal, Constants.BlackBrush, r);
				r.X += Configuration.ScaleX(100);
				g.DrawString(Sports.Data.Strings.REB, Constants.FontNormal, Constants.BlackBrush, r);
				r.X += Configuration.ScaleX(35);
				g.DrawString(Sports.Data.Strings.AST, Constants.FontNormal, Constants.BlackBrush, r);
				r.X += Configuration.ScaleX(35);
				g.DrawString(Sports.Data.Strings.PTS, Constants.FontNormal, Constants.BlackBrush, r);
				r.Y += Constants.FontNormalHeight;
				
				// The home table follows the same row layout as the away table above.
				foreach (NBAPlayerStats ps in nbagame._HomeStats.PlayerStats)
				{
					string Name = string.Empty;
					if (ps.FirstName.Length > 0)
					{
						Name = ps.FirstName.Substring(0, 1) + " ";
					}
					Name += ps.LastName;
					r.X = Configuration.ScaleX(5);
					g.DrawString(Name, Constants.FontNormal, Constants.BlackBrush, r);
					r.X += Configuration.ScaleX(100);

					g.DrawString(ps.TotalRebounds.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
					r.X += Configuration.ScaleX(35);
					g.DrawString(ps.Assists.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
					r.X += Configuration.ScaleX(35);
					g.DrawString(ps.PointsScored.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
					r.Y += Constants.FontNormalHeight;
				}
				
				// Tidy Up.
				r.Y += Configuration.ScaleY(20);
				// AutoScrollPosition.Y is zero or negative. Subtracting it turns the final cursor
				// position into the total content height whatever the current scroll; for example,
				// a start at -100 and an end at 500 give 600.
				hiddenPanel.Height = r.Y - this.AutoScrollPosition.Y;
				// The brush, pen and string format are created inside this branch, so they are
				// disposed here before leaving it.
				sb.Dispose();
				p.Dispose();
				sf.Dispose();
			}
		}
		#endregion
	}
}
