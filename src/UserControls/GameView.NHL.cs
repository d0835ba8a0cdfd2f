/*
 * Renders an NHL game summary by drawing directly on a supplied Graphics surface. PaintNHLGame,
 * guarded by CheckGame, moves a single layout rectangle down the page. It draws a centered date
 * and score header, then a per-period scoring grid and a team statistics table. After that come
 * penalty, scoring and goaltending lists for the away team, then the same three lists for the home
 * team. Each row adds the normal font height to the rectangle's Y and resets X to a scaled left
 * margin, so sections stack in the order they are drawn. The final Y is stored as hiddenPanel's
 * height.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Sports.UserControls
{
	/// <summary>
	/// Summary description for GameView.
	/// </summary>
	public partial class GameView : UserControl,PEXShared.Interfaces.ISupportTabbing
	{
		#region NHL

		/// <summary>
		/// Draws the whole box score for gm onto g in one top-to-bottom pass. gm must actually be
		/// an NHLGame: the as-cast yields null for any other type, and the member accesses that
		/// follow depend on it. The pen, brush and string format are created here for each paint
		/// and released at the end. The Graphics is only borrowed from the caller and is not
		/// disposed here.
		/// </summary>
		private void PaintNHLGame(Graphics g,PEXShared.Data.Game gm)
		{
			// Nothing is drawn, and hiddenPanel keeps its old height, when CheckGame returns
			// false.
			if(CheckGame(g,gm))
			{
				PEXShared.Data.NHLGame nhlGame;
				short awayTotal;
				short homeTotal;
				int iWidth;
				short iCtr;
				string playerName;
				bool hasScored;
			
				nhlGame = gm as PEXShared.Data.NHLGame;

				
				// Totals add every entry in each score array, not only the first NumberofPeriods
				// entries that the grid below displays. Short compound addition wraps silently
				// instead of throwing.
				awayTotal = 0;
				foreach(short score in nhlGame.AwayScoreByPeriod)
					awayTotal += score;
				
				homeTotal = 0;
				foreach(short score in nhlGame.HomeScoreByPeriod)
					homeTotal += score;

				Pen pen = new Pen(_HeaderColor);
				SolidBrush headerBrush = new SolidBrush(_HeaderColor);
				// The layout rectangle keeps the full client width throughout. Only its X and Y
				// are moved as the drawing proceeds.
				Rectangle rtf = ClientRectangle;
				// AutoScrollPosition.Y is zero or negative, so starting here shifts everything up
				// by the scrolled amount. Content drawn below this point therefore moves with the
				// scroll bar.
				rtf.Y = AutoScrollPosition.Y;
				// The date text changes once either side has a goal, for example a 0–1 score gives
				// true.
				hasScored = awayTotal>0 || homeTotal >0;
				
				// The header lines below use the centered format, so each one is centered across
				// the full rectangle width.
				string dateString = PEXShared.Miscellaneous.Utility.ConvertMMDDDateToLongDateString(this.Date,hasScored);

				// Header
				StringFormat format = new StringFormat();
				format.Alignment = StringAlignment.Center;
				g.DrawString(dateString,PEXShared.Miscellaneous.Constants.FontNormal,
					PEXShared.Miscellaneous.Constants.BlackBrush,rtf,format);
				// Each header line moves down by one normal font height, even the bold lines, so
				// rows keep a fixed spacing.
				rtf.Y += PEXShared.Miscellaneous.Constants.FontNormalHeight;
				string label = string.Format("{0} {1}",nhlGame.AwayTeam.City,awayTotal.ToString());
				g.DrawString(label,PEXShared.Miscellaneous.Constants.FontBold,
					PEXShared.Miscellaneous.Constants.BlackBrush,rtf,format);
				rtf.Y += PEXShared.Miscellaneous.Constants.FontNormalHeight;
				g.DrawString(Sports.Data.Strings.at,PEXShared.Miscellaneous.Constants.FontBold,
					PEXShared.Miscellaneous.Constants.BlackBrush,rtf,format);
				rtf.Y += PEXShared.Miscellaneous.Constants.FontNormalHeight;
				label = string.Format("{0} {1}",nhlGame.HomeTeam.City,homeTotal.ToString());
				g.DrawString(label,PEXShared.Miscellaneous.Constants.FontBold,
					PEXShared.Miscellaneous.Constants.BlackBrush,rtf,format);
				// A larger scaled gap separates the header from the divider line drawn next.
				rtf.Y += PEXShared.Miscellaneous.Configuration.ScaleY(20);
			
				g.DrawLine(pen,0,rtf.Y,rtf.Width,rtf.Y);
				rtf.Y += PEXShared.Miscellaneous.Configuration.ScaleY(5);

				// Teams per period
				g.FillRectangle(headerBrush,0,rtf.Y,rtf.Width,PEXShared.Miscellaneous.Constants.FontNormalHeight);

				// Period columns begin at a scaled X of 65, leaving the space to their left for
				// the three-letter team abbreviation.
				rtf.X = PEXShared.Miscellaneous.Configuration.ScaleX(65);

				// Narrower columns are used above four periods so the extra columns still fit.
				// With 4 periods, the Total column starts at 65 + 4×30 = 185 scaled units. With 5
				// periods it starts at 65 + 5×25 = 190.
				iWidth = nhlGame.NumberofPeriods>4 ? 
							PEXShared.Miscellaneous.Configuration.ScaleX(25) :
							PEXShared.Miscellaneous.Configuration.ScaleX(30);
				
				// Header cells are the period numbers starting at 1, each one iWidth to the right
				// of the last.
				for(iCtr=0;iCtr<nhlGame.NumberofPeriods;iCtr++)
				{
					g.DrawString((iCtr + 1).ToString(),PEXShared.Miscellaneous.Constants.FontNormal,
						PEXShared.Miscellaneous.Constants.BlackBrush,rtf);
					
					rtf.X += iWidth;
				}

				// After the loop, rtf.X already sits one column past the last period, which is
				// where the Total heading lands.
				g.DrawString(Sports.Data.Strings.Total,PEXShared.Miscellaneous.Constants.FontNormal,
					PEXShared.Miscellaneous.Constants.BlackBrush,rtf);

				rtf.Y += PEXShared.Miscellaneous.Constants.FontNormalHeight;
				rtf.X = PEXShared.Miscellaneous.Configuration.ScaleX(5);

				// Each city name must have at least three characters, otherwise Substring throws.
				// These abbreviations label both the period grid and the team statistics table.
				string awayAbbr = nhlGame.AwayTeam.City.Substring(0,3).ToUpper();
				string homeAbbr = nhlGame.HomeTeam.City.Substring(0,3).ToUpper();

				g.DrawString(awayAbbr,PEXShared.Miscellaneous.Constants.FontNormal,
					PEXShared.Miscellaneous.Constants.BlackBrush,rtf);
				
				rtf.X = PEXShared.Miscellaneous.Configuration.ScaleX(65);
				// Indexing up to NumberofPeriods needs both score arrays to hold at least that
				// many entries. Each score is placed under its period heading using the same 65
				// start and iWidth step.
				for(iCtr=0;iCtr<nhlGame.NumberofPeriods;iCtr++)
				{

					g.DrawString(nhlGame.AwayScoreByPeriod[iCtr].ToString(),PEXShared.Miscellaneous.Constants.FontNormal,
						PEXShared.Miscellaneous.Constants.BlackBrush,rtf);
					rtf.X += iWidth;
				}
			
				// The total is drawn in the column that follows the last period, matching the
				// Total heading.
				g.DrawString(awayTotal.ToString(),PEXShared.Miscellaneous.Constants.FontNormal,
					PEXShared.Miscellaneous.Constants.BlackBrush,rtf);

				rtf.Y += PEXShared.Miscellaneous.Constants.FontNormalHeight;
				rtf.X = PEXShared.Miscellaneous.Configuration.ScaleX(5);

				g.DrawString(homeAbbr,PEXShared.Miscellaneous.Constants.FontNormal,
					PEXShared.Miscellaneous.Constants.BlackBrush,rtf);
				rtf.X = PEXShared.Miscellaneous.Configuration.ScaleX(65);
				for(iCtr=0;iCtr<nhlGame.NumberofPeriods;iCtr++)
				{

					g.DrawString(nhlGame.HomeScoreByPeriod[iCtr].ToString(),PEXShared.Miscellaneous.Constants.FontNormal,
						PEXShared.Miscellaneous.Constants.BlackBrush,rtf);
					rtf.X += iWidth;
				}
			
				g.DrawString(homeTotal.ToString(),PEXShared.Miscellaneous.Constants.FontNormal,
					PEXShared.Miscellaneous.Constants.BlackBrush,rtf);

				// The divider closes the period grid. X goes back to the left margin for the
				// statistics section.
				rtf.X = PEXShared.Miscellaneous.Configuration.ScaleX(5);
				rtf.Y += PEXShared.Miscellaneous.Constants.FontNormalHeight;
				g.DrawLine(pen,0,rtf.Y,rtf.Width,rtf.Y);
				
				// Team Game Stats
				rtf.Y += PEXShared.Miscellaneous.Configuration.ScaleY(5);

				// The band is two font heights tall so it shades both the centered title and the
				// row of team abbreviations beneath it.
				g.FillRectangle(headerBrush,0,rtf.Y,rtf.Width,
					PEXShared.Miscellaneous.Constants.FontNormalHeight * 2);

				g.DrawString(Sports.Data.Strings.TeamStatistics,PEXShared.Miscellaneous.Constants.FontBold,
					PEXShared.Miscellaneous.Constants.BlackBrush,rtf,format);

				rtf.Y += PEXShared.Miscellaneous.Constants.FontNormalHeight;
				// The statistics table has fixed scaled columns: labels at 5, away values at 110,
				// home values at 170 (110 + 60).
				rtf.X = PEXShared.Miscellaneous.Configuration.ScaleX(110);
				g.DrawString(awayAbbr,PEXShared.Miscellaneous.Constants.FontNormal,
					PEXShared.Miscellaneous.Constants.BlackBrush,rtf);
				
				rtf.X += PEXShared.Miscellaneous.Configuration.ScaleX(60);
				g.DrawString(homeAbbr,PEXShared.Miscellaneous.Constants.FontNormal,
					PEXShared.Miscellaneous.Constants.BlackBrush,rtf);

				rtf.Y += PEXShared.Miscellaneous.Constants.FontNormalHeight;
				rtf.X = PEXShared.Miscellaneous.Configuration.ScaleX(5);
				// The shots rows for periods one to three and the power play row share one
				// pattern. The label goes at the margin, then the away value at 110 and the home
				// value 60 further right. After that, Y moves down one line.
				g.DrawString(Sports.Data.Strings.Period1Shots,PEXShared.Miscellaneous.Constants.FontNormal,
					PEXShared.Miscellaneous.Constants.BlackBrush,rtf);

				rtf.X = PEXShared.Miscellaneous.Configuration.ScaleX(110);
				g.DrawString(nhlGame._AwayStats.FirstPeriodShots.ToString(),PEXShared.Miscellaneous.Constants.FontNormal,
					PEXShared.Miscellaneous.Constants.BlackBrush,rtf);

				rtf.X += PEXShared.Miscellaneous.Configuration.ScaleX(60);
				g.DrawString(nhlGame._HomeStats.FirstPeriodShots.ToString(),PEXShared.Miscellaneous.Constants.FontNormal,
					PEXShared.Miscellaneous.Constants.BlackBrush,rtf);

				rtf.Y += PEXShared.Miscellaneous.Constants.FontNormalHeight;
				rtf.X = PEXShared.Miscellaneous.Configuration.ScaleX(5);
				g.DrawString(Sports.Data.Strings.Period2Shots,PEXShared.Miscellaneous.Constants.FontNormal,
					PEXShared.Miscellaneous.Constants.BlackBrush,rtf);

				rtf.X = PEXShared.Miscellaneous.Configuration.ScaleX(110);
				g.DrawString(nhlGame._AwayStats.SecondPeriodShots.ToString(),PEXShared.Miscellaneous.Constants.FontNormal,
					PEXShared.Miscellaneous.Constants.BlackBrush,rtf);

				rtf.X += PEXShared.Miscellaneous.Configuration.ScaleX(60);
				g.DrawString(nhlGame._HomeStats.SecondPeriodShots.ToString(),PEXShared.Miscellaneous.Constants.FontNormal,
					PEXShared.Miscellaneous.Constants.BlackBrush,rtf);

				rtf.Y += PEXShared.Miscellaneous.Constants.FontNormalHeight;
				rtf.X = PEXShared.Miscellaneous.Configuration.ScaleX(5);
				g.DrawString(Sports.Data.Strings.Period3Shots,PEXShared.Miscellaneous.Constants.FontNormal,
					PEXShared.Miscellaneous.Constants.BlackBrush,rtf);

				rtf.X = PEXShared.Miscellaneous.Configuration.ScaleX(110);
				g.DrawString(nhlGame._AwayStats.ThirdPeriodShots.ToString(),PEXShared.Miscellaneous.Constants.FontNormal,
					PEXShared.Miscellaneous.Constants.BlackBrush,rtf);

				rtf.X += PEXShared.Miscellaneous.Configuration.ScaleX(60);
				g.DrawString(nhlGame._HomeStats.ThirdPeriodShots.ToString(),PEXShared.Miscellaneous.Constants.FontNormal,
					PEXShared.Miscellaneous.Constants.BlackBrush,rtf);

				rtf.Y += PEXShared.Miscellaneous.Constants.FontNormalHeight;
				rtf.X = PEXShared.Miscellaneous.Configuration.ScaleX(5);
				// Power plays is the last statistics row before the closing divider.
				g.DrawString(Sports.Data.Strings.PowerPlays,PEXShared.Miscellaneous.Constants.FontNormal,
					PEXShared.Miscellaneous.Constants.BlackBrush,rtf);

				rtf.X = PEXShared.Miscellaneous.Configuration.ScaleX(110);
				g.DrawString(nhlGame._AwayStats.PowerPlays.ToString(),PEXShared.Miscellaneous.Constants.FontNormal,
					PEXShared.Miscellaneous.Constants.BlackBrush,rtf);

				rtf.X += PEXShared.Miscellaneous.Configuration.ScaleX(60);
				g.DrawString(nhlGame._HomeStats.PowerPlays.ToString(),PEXShared.Miscellaneous.Constants.FontNormal,
					PEXShared.Miscellaneous.Constants.BlackBrush,rtf);

				rtf.Y += PEXShared.Miscellaneous.Constants.FontNormalHeight;
				rtf.X = PEXShared.Miscellaneous.Configuration.ScaleX(5);
				// Setting X back to the margin leaves the team title below centered slightly off
				// the full width, because the rectangle is shifted 5 units right.
				g.DrawLine(pen,0,rtf.Y,rtf.Width,rtf.Y);

				// Away Player Stats
				rtf.Y += PEXShared.Miscellaneous.Configuration.ScaleY(5);
				// PlayerStatsFormat receives the away city as its only format argument.
				g.DrawString(string.Format(Sports.Data.Strings.PlayerStatsFormat,nhlGame.AwayTeam.City),
					PEXShared.Miscellaneous.Constants.FontBold,
					PEXShared.Miscellaneous.Constants.BlackBrush,rtf,format);

				rtf.Y += PEXShared.Miscellaneous.Constants.FontNormalHeight;
				rtf.X = PEXShared.Miscellaneous.Configuration.ScaleX(5);

				// The shaded band is filled before the column headings, so the text is drawn on
				// top of it.
				g.FillRectangle(headerBrush,0,rtf.Y,rtf.Width,
					PEXShared.Miscellaneous.Constants.FontNormalHeight);

				// Penalty columns sit at scaled X positions 5 (player), 85 (period), 110 (time)
				// and 155 (reason). The loop below repeats the same offsets so each value lines up
				// with its heading.
				g.DrawString(Sports.Data.Strings.Penalties,PEXShared.Miscellaneous.Constants.FontNormal,
					PEXShared.Miscellaneous.Constants.BlackBrush,rtf);

				rtf.X += PEXShared.Miscellaneous.Configuration.ScaleX(80);
				g.DrawString(Sports.Data.Strings.Per,PEXShared.Miscellaneous.Constants.FontNormal,
					PEXShared.Miscellaneous.Constants.BlackBrush,rtf);

				rtf.X += PEXShared.Miscellaneous.Configuration.ScaleX(25);
				g.DrawString(Sports.Data.Strings.Time,PEXShared.Miscellaneous.Constants.FontNormal,
					PEXShared.Miscellaneous.Constants.BlackBrush,rtf);

				rtf.X += PEXShared.Miscellaneous.Configuration.ScaleX(45);
				g.DrawString(Sports.Data.Strings.Reason,PEXShared.Miscellaneous.Constants.FontNormal,
					PEXShared.Miscellaneous.Constants.BlackBrush,rtf);

				rtf.X = PEXShared.Miscellaneous.Configuration.ScaleX(5);
				rtf.Y += PEXShared.Miscellaneous.Constants.FontNormalHeight;
				
				// Each penalty takes one row. An empty list leaves only the heading band, and the
				// next band starts right below it.
				foreach(PEXShared.Data.NHLPenalty penalty in nhlGame._AwayStats.Penalties)
				{

					// Names are shown as first initial, a space and the last name, for example
					// "Jane" and "Doe" become "J Doe". An empty first name gives only the last
					// name.
					playerName = string.Empty;
					if(penalty.FirstName.Length > 0)
						playerName = penalty.FirstName.Substring(0,1) + " ";
					playerName += penalty.LastName;
					g.DrawString(playerName,PEXShared.Miscellaneous.Constants.FontNormal,
						PEXShared.Miscellaneous.Constants.BlackBrush,rtf);

					rtf.X += PEXShared.Miscellaneous.Configuration.ScaleX(80);
					// Period and TimeElapsed are drawn as they are, with no formatting.
					g.DrawString(penalty.Period,PEXShared.Miscellaneous.Constants.FontNormal,
						PEXShared.Miscellaneous.Constants.BlackBrush,rtf);

					rtf.X += PEXShared.Miscellaneous.Configuration.ScaleX(25);
					g.DrawString(penalty.TimeElapsed,PEXShared.Miscellaneous.Constants.FontNormal,
						PEXShared.Miscellaneous.Constants.BlackBrush,rtf);

					rtf.X += PEXShared.Miscellaneous.Configuration.ScaleX(45);
					g.DrawString(penalty.PenaltyName,PEXShared.Miscellaneous.Constants.FontNormal,
						PEXShared.Miscellaneous.Constants.BlackBrush,rtf);

					rtf.X = PEXShared.Miscellaneous.Configuration.ScaleX(5);
					rtf.Y += PEXShared.Miscellaneous.Constants.FontNormalHeight;
				}

				// The scoring band begins right after the last penalty row, with no extra gap.
				g.FillRectangle(headerBrush,0,rtf.Y,rtf.Width,
					PEXShared.Miscellaneous.Constants.FontNormalHeight);

				rtf.X = PEXShared.Miscellaneous.Configuration.ScaleX(5);
				g.DrawString(Sports.Data.Strings.Scoring,PEXShared.Miscellaneous.Constants.FontNormal,
					PEXShared.Miscellaneous.Constants.BlackBrush,rtf);

				// Goals are drawn at scaled X 105, 100 units past the margin. The player rows
				// below use the same offset.
				rtf.X += PEXShared.Miscellaneous.Configuration.ScaleX(100);
				g.DrawString(Sports.Data.Strings.Goals,PEXShared.Miscellaneous.Constants.FontNormal,
					PEXShared.Miscellaneous.Constants.BlackBrush,rtf);

				rtf.X = PEXShared.Miscellaneous.Configuration.ScaleX(5);
				rtf.Y += PEXShared.Miscellaneous.Constants.FontNormalHeight;
				
				// One row per player entry in PlayerStats, using the same initial-plus-last-name
				// format as the penalties.
				foreach(PEXShared.Data.NHLPlayerStats statistics in nhlGame._AwayStats.PlayerStats)
				{

					playerName = string.Empty;
					if(statistics.FirstName.Length > 0)
						playerName = statistics.FirstName.Substring(0,1) + " ";
					playerName += statistics.LastName;
					g.DrawString(playerName,PEXShared.Miscellaneous.Constants.FontNormal,
						PEXShared.Miscellaneous.Constants.BlackBrush,rtf);

					rtf.X += PEXShared.Miscellaneous.Configuration.ScaleX(100);
					g.DrawString(statistics.Goals.ToString(),PEXShared.Miscellaneous.Constants.FontNormal,
						PEXShared.Miscellaneous.Constants.BlackBrush,rtf);

					rtf.X = PEXShared.Miscellaneous.Configuration.ScaleX(5);
					rtf.Y += PEXShared.Miscellaneous.Constants.FontNormalHeight;
				}

				g.FillRectangle(headerBrush,0,rtf.Y,rtf.Width,
					PEXShared.Miscellaneous.Constants.FontNormalHeight);

				rtf.X = PEXShared.Miscellaneous.Configuration.ScaleX(5);
				g.DrawString(Sports.Data.Strings.Goaltending,PEXShared.Miscellaneous.Constants.FontNormal,
					PEXShared.Miscellaneous.Constants.BlackBrush,rtf);

				rtf.X += PEXShared.Miscellaneous.Configuration.ScaleX(100);
				g.DrawString(Sports.Data.Strings.Saves,PEXShared.Miscellaneous.Constants.FontNormal,
					PEXShared.Miscellaneous.Constants.BlackBrush,rtf);

				rtf.X = PEXShared.Miscellaneous.Configuration.ScaleX(5);
				rtf.Y += PEXShared.Miscellaneous.Constants.FontNormalHeight;
				
				// Goaltending rows follow the same layout as scoring, showing Saves in place of
				// Goals.
				foreach(PEXShared.Data.NHLGoalTenderStats statistics in nhlGame._AwayStats.GoalTenderStats)
				{

					playerName = string.Empty;
					if(statistics.FirstName.Length > 0)
						playerName = statistics.FirstName.Substring(0,1) + " ";
					playerName += statistics.LastName;
					g.DrawString(playerName,PEXShared.Miscellaneous.Constants.FontNormal,
						PEXShared.Miscellaneous.Constants.BlackBrush,rtf);

					rtf.X += PEXShared.Miscellaneous.Configuration.ScaleX(100);
					g.DrawString(statistics.Saves.ToString(),PEXShared.Miscellaneous.Constants.FontNormal,
						PEXShared.Miscellaneous.Constants.BlackBrush,rtf);

					rtf.X = PEXShared.Miscellaneous.Configuration.ScaleX(5);
					rtf.Y += PEXShared.Miscellaneous.Constants.FontNormalHeight;
				}

				// The extra gap and the divider separate the away team's lists from the home
				// team's lists.
				rtf.Y += PEXShared.Miscellaneous.Configuration.ScaleY(20);

				g.DrawLine(pen,0,rtf.Y,rtf.Width,rtf.Y);
				rtf.Y += PEXShared.Miscellaneous.Configuration.ScaleY(5);

				// Home Player Stats
				g.DrawString(string.Format(Sports.Data.Strings.PlayerStatsFormat,nhlGame.HomeTeam.City),
					PEXShared.Miscellaneous.Constants.FontBold,
					PEXShared.Miscellaneous.Constants.BlackBrush,rtf,format);

				// The home team section repeats the away layout exactly, reading from _HomeStats,
				// so column offsets changed in one section must also be changed in the other.
				rtf.Y += PEXShared.Miscellaneous.Constants.FontNormalHeight;
				rtf.X = PEXShared.Miscellaneous.Configuration.ScaleX(5);

				g.FillRectangle(headerBrush,0,rtf.Y,rtf.Width,
					PEXShared.Miscellaneous.Constants.FontNormalHeight);

				g.DrawString(Sports.Data.Strings.Penalties,PEXShared.Miscellaneous.Constants.FontNormal,
					PEXShared.Miscellaneous.Constants.BlackBrush,rtf);

				rtf.X += PEXShared.Miscellaneous.Configuration.ScaleX(80);
				g.DrawString(Sports.Data.Strings.Per,PEXShared.Miscellaneous.Constants.FontNormal,
					PEXShared.Miscellaneous.Constants.BlackBrush,rtf);

				rtf.X += PEXShared.Miscellaneous.Configuration.ScaleX(25);
				g.DrawString(Sports.Data.Strings.Time,PEXShared.Miscellaneous.Constants.FontNormal,
					PEXShared.Miscellaneous.Constants.BlackBrush,rtf);

				rtf.X += PEXShared.Miscellaneous.Configuration.ScaleX(45);
				g.DrawString(Sports.Data.Strings.Reason,PEXShared.Miscellaneous.Constants.FontNormal,
					PEXShared.Miscellaneous.Constants.BlackBrush,rtf);

				rtf.X = PEXShared.Miscellaneous.Configuration.ScaleX(5);
				rtf.Y += PEXShared.Miscellaneous.Constants.FontNormalHeight;
				
				// Home penalties are one row each, with the same four columns as the away list.
				foreach(PEXShared.Data.NHLPenalty penalty in nhlGame._HomeStats.Penalties)
				{

					playerName = string.Empty;
					if(penalty.FirstName.Length > 0)
						playerName = penalty.FirstName.Substring(0,1) + " ";
					playerName += penalty.LastName;
					g.DrawString(playerName,PEXShared.Miscellaneous.Constants.FontNormal,
						PEXShared.Miscellaneous.Constants.BlackBrush,rtf);

					rtf.X += PEXShared.Miscellaneous.Configuration.ScaleX(80);
					g.DrawString(penalty.Period,PEXShared.Miscellaneous.Constants.FontNormal,
						PEXShared.Miscellaneous.Constants.BlackBrush,rtf);

					rtf.X += PEXShared.Miscellaneous.Configuration.ScaleX(25);
					g.DrawString(penalty.TimeElapsed,PEXShared.Miscellaneous.Constants.FontNormal,
						PEXShared.Miscellaneous.Constants.BlackBrush,rtf);

					rtf.X += PEXShared.Miscellaneous.Configuration.ScaleX(45);
					g.DrawString(penalty.PenaltyName,PEXShared.Miscellaneous.Constants.FontNormal,
						PEXShared.Miscellaneous.Constants.BlackBrush,rtf);

					rtf.X = PEXShared.Miscellaneous.Configuration.ScaleX(5);
					rtf.Y += PEXShared.Miscellaneous.Constants.FontNormalHeight;
				}

				g.FillRectangle(headerBrush,0,rtf.Y,rtf.Width,
					PEXShared.Miscellaneous.Constants.FontNormalHeight);

				rtf.X = PEXShared.Miscellaneous.Configuration.ScaleX(5);
				g.DrawString(Sports.Data.Strings.Scoring,PEXShared.Miscellaneous.Constants.FontNormal,
					PEXShared.Miscellaneous.Constants.BlackBrush,rtf);

				rtf.X += PEXShared.Miscellaneous.Configuration.ScaleX(100);
				g.DrawString(Sports.Data.Strings.Goals,PEXShared.Miscellaneous.Constants.FontNormal,
					PEXShared.Miscellaneous.Constants.BlackBrush,rtf);


				rtf.X = PEXShared.Miscellaneous.Configuration.ScaleX(5);
				rtf.Y += PEXShared.Miscellaneous.Constants.FontNormalHeight;
				
				// Home scorers, one row per PlayerStats entry.
				foreach(PEXShared.Data.NHLPlayerStats statistics in nhlGame._HomeStats.PlayerStats)
				{

					playerName = string.Empty;
					if(statistics.FirstName.Length > 0)
						playerName = statistics.FirstName.Substring(0,1) + " ";
					playerName += statistics.LastName;
					g.DrawString(playerName,PEXShared.Miscellaneous.Constants.FontNormal,
						PEXShared.Miscellaneous.Constants.BlackBrush,rtf);

					rtf.X += PEXShared.Miscellaneous.Configuration.ScaleX(100);
					g.DrawString(statistics.Goals.ToString(),PEXShared.Miscellaneous.Constants.FontNormal,
						PEXShared.Miscellaneous.Constants.BlackBrush,rtf);

					rtf.X = PEXShared.Miscellaneous.Configuration.ScaleX(5);
					rtf.Y += PEXShared.Miscellaneous.Constants.FontNormalHeight;
				}

				g.FillRectangle(headerBrush,0,rtf.Y,rtf.Width,
					PEXShared.Miscellaneous.Constants.FontNormalHeight);

				rtf.X = PEXShared.Miscellaneous.Configuration.ScaleX(5);
				g.DrawString(Sports.Data.Strings.Goaltending,PEXShared.Miscellaneous.Constants.FontNormal,
					PEXShared.Miscellaneous.Constants.BlackBrush,rtf);

				rtf.X += PEXShared.Miscellaneous.Configuration.ScaleX(100);
				g.DrawString(Sports.Data.Strings.Saves,PEXShared.Miscellaneous.Constants.FontNormal,
					PEXShared.Miscellaneous.Constants.BlackBrush,rtf);

				rtf.X = PEXShared.Miscellaneous.Configuration.ScaleX(5);
				rtf.Y += PEXShared.Miscellaneous.Constants.FontNormalHeight;
				
				// Home goaltenders are the final rows drawn.
				foreach(PEXShared.Data.NHLGoalTenderStats statistics in nhlGame._HomeStats.GoalTenderStats)
				{

					playerName = string.Empty;
					if(statistics.FirstName.Length > 0)
						playerName = statistics.FirstName.Substring(0,1) + " ";
					playerName += statistics.LastName;
					g.DrawString(playerName,PEXShared.Miscellaneous.Constants.FontNormal,
						PEXShared.Miscellaneous.Constants.BlackBrush,rtf);

					rtf.X += PEXShared.Miscellaneous.Configuration.ScaleX(100);
					g.DrawString(statistics.Saves.ToString(),PEXShared.Miscellaneous.Constants.FontNormal,
						PEXShared.Miscellaneous.Constants.BlackBrush,rtf);

					rtf.X = PEXShared.Miscellaneous.Configuration.ScaleX(5);
					rtf.Y += PEXShared.Miscellaneous.Constants.FontNormalHeight;
				}

				// Bottom padding is added before the content height is measured.
				rtf.Y += PEXShared.Miscellaneous.Configuration.ScaleY(20);

				// Subtracting the non-positive scroll offset turns the last screen Y back into a
				// height measured from the top of the content. For example, scrolled by 100
				// (AutoScrollPosition.Y = -100) with a final Y of 500, the height becomes 600. The
				// result is the same at any scroll position.
				hiddenPanel.Height = rtf.Y - AutoScrollPosition.Y;
				// These three objects are created anew on every paint and disposed here once all
				// drawing is finished.
				headerBrush.Dispose();
				pen.Dispose();
				format.Dispose();
			}
		}




		#endregion
	}
}
