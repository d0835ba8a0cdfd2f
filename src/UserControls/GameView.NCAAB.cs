/*
 * Draws a college basketball box score for the GameView control: a date and final-score header, a
 * line score by period, a two-column team statistics table, and then one player table for each
 * team. All drawing runs top to bottom through a single rectangle. Its Y is moved down after each
 * row, and its X is reset to fixed scaled column offsets. The starting Y comes from
 * AutoScrollPosition, and the height of everything drawn is written to hiddenPanel at the end. The
 * pen, brush and StringFormat are created on each call and disposed once drawing is done.
 */
namespace Sports.UserControls {
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;
	using PEXShared.Data;
	using PEXShared.Interfaces;
	using PEXShared.Miscellaneous;
	using Sports.Data;

	public partial class GameView : System.Windows.Forms.UserControl, ISupportTabbing {
		/// <summary>
		/// Nothing is drawn unless CheckGame returns true. After that check, the game is read
		/// through an as cast to NCAABGame.
		/// </summary>
		private void PaintNCAABGame(Graphics g, Game gm) {
			if (CheckGame(g, gm) == true) {
				NCAABGame	game = gm as NCAABGame;

				// Totals are summed from the per-period arrays rather than read from a stored
				// total, so periods of 35 and 40 give 75. Every entry in the array counts toward
				// the total.
				short	awayScore = 0;
				foreach (short periodScore in game.AwayScoreByPeriod)
					awayScore += periodScore;

				short	homeScore = 0;
				foreach (short periodScore in game.HomeScoreByPeriod)
					homeScore += periodScore;

				Pen	p = new Pen(_HeaderColor);
				SolidBrush bBrush = new SolidBrush(_HeaderColor);
				Rectangle	r = this.ClientRectangle;
				// AutoScrollPosition.Y is zero or negative when the control is scrolled, so
				// starting here moves the whole drawing up by the scroll offset.
				r.Y = this.AutoScrollPosition.Y;

				// A score of 0 to 0 counts as no game played, and that flag is passed to the date
				// formatter along with Date.
				bool	hadGame = awayScore > 0 || homeScore > 0;
				string	dateString = Utility.ConvertMMDDDateToLongDateString(Date, hadGame);
				StringFormat sf = new StringFormat();
				sf.Alignment = StringAlignment.Center;
				g.DrawString(dateString, Constants.FontNormal, Constants.BlackBrush, r, sf);
				r.Y += Constants.FontNormalHeight;
				// The team city and its total score share one centered line.
				g.DrawString(String.Format("{0} {1}", game.AwayTeam.City, awayScore.ToString()), Constants.FontBold, Constants.BlackBrush, r, sf);
				r.Y += Constants.FontNormalHeight;
				g.DrawString(Strings.at, Constants.FontBold, Constants.BlackBrush, r, sf);
				r.Y += Constants.FontNormalHeight;
				g.DrawString(String.Format("{0} {1}", game.HomeTeam.City, homeScore.ToString()), Constants.FontBold, Constants.BlackBrush, r, sf);
				r.Y += (Configuration.ScaleY(20));

				g.DrawLine(p, 0, r.Y, r.Width, r.Y); 
				r.Y += (Configuration.ScaleY(5));
				// This band is filled in the header colour before the period numbers are drawn on
				// top of it, so the numbers stay visible.
				g.FillRectangle(bBrush, 0, r.Y, r.Width, Constants.FontNormalHeight);

				r.X = Configuration.ScaleX(65);
				// Column width depends on the number of periods: 25 scaled units for more than 4,
				// 30 for exactly 4, and 40 for fewer than 4 after the override below. With 2
				// periods, the columns sit at 65 and 105, and Total lands at 145.
				int	scoreWidth = game.NumberofPeriods > 4 ? Configuration.ScaleX(25) : Configuration.ScaleX(30);
				if (game.NumberofPeriods < 4)
					scoreWidth = Configuration.ScaleX(40);
				for (short i = 0; i < game.NumberofPeriods; i++) {
					g.DrawString((i + 1).ToString(), Constants.FontNormal, Constants.BlackBrush, r);
					r.X += scoreWidth;
				}
				g.DrawString(Strings.Total, Constants.FontNormal, Constants.BlackBrush, r);
				r.Y += (Constants.FontNormalHeight);

				r.X = (Configuration.ScaleX(5));
				// Substring(0, 3) needs a city name of at least three characters; a shorter name
				// throws ArgumentOutOfRangeException.
				string	visit = game.AwayTeam.City.Substring(0, 3).ToUpper();
				string	home = game.HomeTeam.City.Substring(0, 3).ToUpper();
				g.DrawString(visit, Constants.FontNormal, Constants.BlackBrush, r);
				r.X = (Configuration.ScaleX(65));
				// Only the first NumberofPeriods entries are drawn, so each per-period array must
				// hold at least that many.
				for (short i = 0; i < game.NumberofPeriods; i++) {
					g.DrawString(game.AwayScoreByPeriod[i].ToString(), Constants.FontNormal, Constants.BlackBrush, r);
					r.X += scoreWidth;
				}
				// The total column sits one scoreWidth after the last period, lining up with the
				// Total header drawn above.
				g.DrawString(awayScore.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
				r.Y += (Constants.FontNormalHeight);

				r.X = (Configuration.ScaleX(5));
				g.DrawString(home, Constants.FontNormal, Constants.BlackBrush, r);
				r.X = (Configuration.ScaleX(65));
				for (short i = 0; i < game.NumberofPeriods; i++) {
					g.DrawString(game.HomeScoreByPeriod[i].ToString(), Constants.FontNormal, Constants.BlackBrush, r);
					r.X += scoreWidth;
				}
				g.DrawString(homeScore.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
				r.X = Configuration.ScaleX(5);

				r.Y += Constants.FontNormalHeight;
				g.DrawLine(p, 0, r.Y, r.Width, r.Y); 
				r.Y += Configuration.ScaleY(5);
				// The band is two font heights tall because it covers both the title row and the
				// row of team abbreviations beneath it.
				g.FillRectangle(bBrush, 0, r.Y, r.Width, Constants.FontNormalHeight * 2);
				g.DrawString(Strings.TeamStatistics, Constants.FontBold, Constants.BlackBrush, r, sf);
				r.Y += Constants.FontNormalHeight;
				// The away column is at 110 scaled units and the home column 60 further along at
				// 170. Every statistics row below reuses these two offsets.
				r.X = Configuration.ScaleX(110);
				g.DrawString(visit, Constants.FontNormal, Constants.BlackBrush, r);
				r.X += Configuration.ScaleX(60);
				g.DrawString(home, Constants.FontNormal, Constants.BlackBrush, r);
				r.Y += Constants.FontNormalHeight;

				r.X = Configuration.ScaleX(5);
				g.DrawString(Strings.FieldGoals, Constants.FontNormal, Constants.BlackBrush, r);
				r.X = Configuration.ScaleX(110);
				// Shooting stats are shown as made-attempted pairs, such as 25-60.
				g.DrawString(String.Format("{0}-{1}", game._AwayStats.FGM, game._AwayStats.FGA), Constants.FontNormal, Constants.BlackBrush, r);
				r.X += Configuration.ScaleX(60);
				g.DrawString(String.Format("{0}-{1}", game._HomeStats.FGM, game._HomeStats.FGA), Constants.FontNormal, Constants.BlackBrush, r);
				r.Y += Constants.FontNormalHeight;

				r.X = Configuration.ScaleX(5);
				g.DrawString(Strings.FreeThrows, Constants.FontNormal, Constants.BlackBrush, r);
				r.X = Configuration.ScaleX(110);
				g.DrawString(String.Format("{0}-{1}", game._AwayStats.FTM, game._AwayStats.FTA), Constants.FontNormal, Constants.BlackBrush, r);
				r.X += Configuration.ScaleX(60);
				g.DrawString(String.Format("{0}-{1}", game._HomeStats.FTM, game._HomeStats.FTA), Constants.FontNormal, Constants.BlackBrush, r);
				r.Y += Constants.FontNormalHeight;

				r.X = Configuration.ScaleX(5);
				g.DrawString(Strings.ThreePTFGs, Constants.FontNormal, Constants.BlackBrush, r);
				r.X = Configuration.ScaleX(110);
				g.DrawString(String.Format("{0}-{1}", game._AwayStats.ThreePtMade, game._AwayStats.ThreePtAttempts), Constants.FontNormal, Constants.BlackBrush, r);
				r.X += Configuration.ScaleX(60);
				g.DrawString(String.Format("{0}-{1}", game._HomeStats.ThreePtMade, game._HomeStats.ThreePtAttempts), Constants.FontNormal, Constants.BlackBrush, r);
				r.Y += Constants.FontNormalHeight;

				r.X = Configuration.ScaleX(5);
				g.DrawString(Strings.Rebounds, Constants.FontNormal, Constants.BlackBrush, r);
				r.X = Configuration.ScaleX(110);
				g.DrawString(game._AwayStats.Rebounds.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
				r.X += Configuration.ScaleX(60);
				g.DrawString(game._HomeStats.Rebounds.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
				r.Y += Constants.FontNormalHeight;

				r.X = Configuration.ScaleX(5);
				g.DrawString(Strings.Assists, Constants.FontNormal, Constants.BlackBrush, r);
				r.X = Configuration.ScaleX(110);
				g.DrawString(game._AwayStats.Assists.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
				r.X += Configuration.ScaleX(60);
				g.DrawString(game._HomeStats.Assists.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
				r.Y += Constants.FontNormalHeight;

				r.X = Configuration.ScaleX(5);
				g.DrawString(Strings.Fouls, Constants.FontNormal, Constants.BlackBrush, r);
				r.X = Configuration.ScaleX(110);
				// The fouls row shows TeamPlayerPersonalFouls.
				g.DrawString(game._AwayStats.TeamPlayerPersonalFouls.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
				r.X += Configuration.ScaleX(60);
				g.DrawString(game._HomeStats.TeamPlayerPersonalFouls.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
				r.Y += Constants.FontNormalHeight;

				r.X = Configuration.ScaleX(5);
				g.DrawString(Strings.Steals, Constants.FontNormal, Constants.BlackBrush, r);
				r.X = Configuration.ScaleX(110);
				g.DrawString(game._AwayStats.Steals.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
				r.X += Configuration.ScaleX(60);
				g.DrawString(game._HomeStats.Steals.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
				r.Y += Constants.FontNormalHeight;

				r.X = Configuration.ScaleX(5);
				g.DrawString(Strings.Turnovers, Constants.FontNormal, Constants.BlackBrush, r);
				r.X = Configuration.ScaleX(110);
				g.DrawString(game._AwayStats.Turnovers.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
				r.X += Configuration.ScaleX(60);
				g.DrawString(game._HomeStats.Turnovers.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
				r.Y += Constants.FontNormalHeight;

				// A separator line ends the team table before the away player section starts.
				r.X = Configuration.ScaleX(5);
				g.DrawLine(p, 0, r.Y, r.Width, r.Y); 
				r.Y += Configuration.ScaleY(5);
				g.FillRectangle(bBrush, 0, r.Y, r.Width, Constants.FontNormalHeight * 2);
				// The city is put into the {0} placeholder of PlayerStatsFormat.
				g.DrawString(String.Format(Strings.PlayerStatsFormat, game.AwayTeam.City), Constants.FontBold, Constants.BlackBrush, r, sf);
				r.Y += Constants.FontNormalHeight;

				// The header columns sit at 5, 105, 140 and 175 scaled units. The player rows
				// below step through the same offsets so the values line up under the headers.
				r.X = Configuration.ScaleX(5);
				g.DrawString(Strings.Player, Constants.FontNormal, Constants.BlackBrush, r);
				r.X += Configuration.ScaleX(100);
				g.DrawString(Strings.REB, Constants.FontNormal, Constants.BlackBrush, r);
				r.X += Configuration.ScaleX(35);
				g.DrawString(Strings.AST, Constants.FontNormal, Constants.BlackBrush, r);
				r.X += Configuration.ScaleX(35);
				g.DrawString(Strings.PTS, Constants.FontNormal, Constants.BlackBrush, r);
				r.X = Configuration.ScaleX(5);
				r.Y += Constants.FontNormalHeight;

				foreach (NCAABPlayerStats stats in game._AwayStats.PlayerStats) {
					string	name = String.Empty;
					// A player's name is shown as a first initial and the last name, so John and
					// Smith become "J Smith". An empty first name leaves only the last name.
					if (stats.FirstName.Length > 0)
						name = stats.FirstName.Substring(0, 1) + " ";
					name += stats.LastName;
					g.DrawString(name, Constants.FontNormal, Constants.BlackBrush, r);
					r.X += Configuration.ScaleX(100);
					g.DrawString(stats.TotalRebounds.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
					r.X += Configuration.ScaleX(35);
					g.DrawString(stats.Assists.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
					r.X += Configuration.ScaleX(35);
					g.DrawString(stats.PointsScored.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
					// X goes back to the left margin after each player so the next row starts
					// under the Player header.
					r.X = Configuration.ScaleX(5);
					r.Y += Constants.FontNormalHeight;
				}

				// The home section's band starts right after the last away player row, with no
				// separator line in between.
				g.FillRectangle(bBrush, 0, r.Y, r.Width, Constants.FontNormalHeight * 2);
				g.DrawString(String.Format(Strings.PlayerStatsFormat, game.HomeTeam.City), Constants.FontBold, Constants.BlackBrush, r, sf);
				r.Y += Constants.FontNormalHeight;

				r.X = Configuration.ScaleX(5);
				g.DrawString(Strings.Player, Constants.FontNormal, Constants.BlackBrush, r);
				r.X += Configuration.ScaleX(100);
				g.DrawString(Strings.REB, Constants.FontNormal, Constants.BlackBrush, r);
				r.X += Configuration.ScaleX(35);
				g.DrawString(Strings.AST, Constants.FontNormal, Constants.BlackBrush, r);
				r.X += Configuration.ScaleX(35);
				g.DrawString(Strings.PTS, Constants.FontNormal, Constants.BlackBrush, r);
				r.X = Configuration.ScaleX(5);
				r.Y += Constants.FontNormalHeight;

				// Home players use the same name format and column offsets as the away loop above.
				foreach (NCAABPlayerStats stats in game._HomeStats.PlayerStats) {
					string	name = String.Empty;
					if (stats.FirstName.Length > 0)
						name = stats.FirstName.Substring(0, 1) + " ";
					name += stats.LastName;
					g.DrawString(name, Constants.FontNormal, Constants.BlackBrush, r);
					r.X += Configuration.ScaleX(100);
					g.DrawString(stats.TotalRebounds.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
					r.X += Configuration.ScaleX(35);
					g.DrawString(stats.Assists.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
					r.X += Configuration.ScaleX(35);
					g.DrawString(stats.PointsScored.ToString(), Constants.FontNormal, Constants.BlackBrush, r);
					r.X = Configuration.ScaleX(5);
					r.Y += Constants.FontNormalHeight;
				}

				// A bottom margin of 20 scaled units is added after the last row.
				r.Y += (Configuration.ScaleY(20));
				// Subtracting the scroll offset gives the height of everything drawn, whatever the
				// scroll position. For example, with a scroll of -100 and a final Y of 500, the
				// height is 600.
				hiddenPanel.Height = (r.Y - this.AutoScrollPosition.Y);

				bBrush.Dispose();
				p.Dispose();
				sf.Dispose();
			}
		}
	}
}
