/*
 * Draws the standings tables for one selected league directly onto a scrolling WinForms user
 * control, reading the data from per-league singletons each time it paints. The Paint handler
 * clears the surface to white and calls one painter for the current SportMode. It draws into
 * _memGraphics's buffer when CanDoubleBuffer allows it. Each painter walks conferences, divisions
 * and teams in order, moving a running y coordinate that starts at the scroll offset (zero or
 * negative), and draws only rows whose top falls inside the client area. Each painter then sets
 * the height of a hidden one-pixel panel to the total content height, which gives AutoScroll its
 * range. Up and down navigation through ISupportTabbing moves the scroll position in 40-pixel
 * steps, and a change of SportMode returns the view to the top.
 */
namespace Sports.UserControls
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	using Sports.Data;
	using PEXShared.Data;
	using PEXShared.Miscellaneous;
	using PEXShared.Interfaces;

	/// <summary>
	/// Paints every row itself instead of using child controls for the table. Its only child is
	/// hiddenPanel, whose size sets the scroll range. Of the ISupportTabbing members it implements,
	/// only MoveUp and MoveDown change anything.
	/// </summary>
	public class StandingsControl : System.Windows.Forms.UserControl, ISupportTabbing
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Starts as NONE, which matches none of the branches in StandingsControl_Paint, so until a
		/// sport is set a paint only fills the client area with white.
		/// </summary>
		private SportsConstants.Sport _SportMode = SportsConstants.Sport.NONE;
		/// <summary>
		/// Selects whose data the next paint draws. The setter does not ask for a repaint itself.
		/// </summary>
		public SportsConstants.Sport SportMode
		{ 
			get { return _SportMode; }
			set 	
			{ 
				// Assigning the sport that is already selected does nothing, so the current scroll
				// position is kept. Only a real change calls Reset.
				if (_SportMode != value) 
				{
					_SportMode = value; 
					// Scrolls back to the top, because the old offset belongs to another league's
					// table and may lie beyond the end of the new one.
					Reset();
				}
			}
		}
		/// <summary>
		/// Off-screen drawing helper shared by every paint. CreateDoubleBuffer is called on it with
		/// the current client size on each paint, and Dispose releases it and sets the field to
		/// null.
		/// </summary>
		DBGraphics _memGraphics = new DBGraphics();
		/// <summary>
		/// Never drawn on. The painters set its height to the height of the drawn table, and
		/// because AutoScroll works out the scrollable area from the bounds of child controls, this
		/// panel alone sets how far the view can scroll.
		/// </summary>
		System.Windows.Forms.Panel hiddenPanel = new Panel();
		/// <summary>
		/// InitializeComponent hooks the Paint event to StandingsControl_Paint and sets a white
		/// background. The constructor then adds hiddenPanel as the single child control.
		/// </summary>
		public StandingsControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// At 1x1 at the origin the panel adds no scroll range until a painter sets its height.
			hiddenPanel.Location = new Point(0,0);
			hiddenPanel.Size = new Size(1, 1);
			// The panel must be a child control for its height to count toward the scrollable
			// area.
			this.Controls.Add(hiddenPanel);
			this.AutoScroll = true;
		}

		public void Reset()
		{
			// Zeroes both axes. The painters read only the vertical part of AutoScrollPosition.
			this.AutoScrollPosition = new Point(0, 0);
		}
		
		/// <summary>
		/// Left empty so the framework does not erase the background before Paint.
		/// StandingsControl_Paint fills the whole client rectangle with white itself, so every
		/// pixel is still covered on each paint.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e) 
		{
		}

		/// <summary>
		/// Paint handler wired up in InitializeComponent. It picks the drawing surface, clears it,
		/// calls the painter that matches SportMode and, when buffering is in use, calls Render
		/// with the screen Graphics at the end.
		/// </summary>
		private void StandingsControl_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
            // Called on every paint with the current client size, so the buffer follows resizes.
            // Whether the buffer can be used is asked afterwards through CanDoubleBuffer.
            _memGraphics.CreateDoubleBuffer(e.Graphics, this.ClientRectangle.Width, this.ClientRectangle.Height);
            Graphics graphic = e.Graphics;
            // When buffering is not available, the painters draw straight onto e.Graphics.
            if (_memGraphics.CanDoubleBuffer())
            {

                graphic = _memGraphics.g;
            }
            // This fill is needed because OnPaintBackground does nothing. Without it, rows from
            // the previous scroll position would stay visible under the new ones.
            graphic.FillRectangle(Constants.WhiteBrush, 0, 0,
                this.ClientRectangle.Width, this.ClientRectangle.Height);
            // At most one branch runs. Any other SportMode, such as NONE, draws nothing beyond the
            // white fill and leaves hiddenPanel's height as it was.
            if (SportMode == SportsConstants.Sport.MLB)
            {
                PaintMLB(graphic);
            }
            else if (SportMode == SportsConstants.Sport.NBA)
            {
                PaintNBA(graphic);
            }
            else if (SportMode == SportsConstants.Sport.NHL)
            {
                PaintNHL(graphic);
            }
            else if (SportMode == SportsConstants.Sport.NFL)
            {
                PaintNFL(graphic);
            }
            else if (SportMode == SportsConstants.Sport.NCAAB)
            {
                PaintNCAAB(graphic);
            }
            else if (SportMode == SportsConstants.Sport.NCAAW)
            {
                PaintNCAAW(graphic);
            }
            else if (SportMode == SportsConstants.Sport.NCAAF)
            {
                PaintNCAAF(graphic);
            }

            // Asked again after painting, so Render runs only when the buffered surface was the
            // one drawn on.
            if (_memGraphics.CanDoubleBuffer())
            {
                _memGraphics.Render(e.Graphics);
            }
		}

        /// <summary>
        /// Returns false only when both timestamps are null or empty. One non-empty timestamp is
        /// enough to draw the tables: (null, "x") gives true and ("", null) gives false. The
        /// college painters pass string.Empty as the second value, so for them the result depends
        /// on the conference timestamp alone.
        /// </summary>
        private bool CheckStandings(Graphics g, string confTimeStamp, string wildCardTimeStamp)
        {
            if (confTimeStamp == null || confTimeStamp == string.Empty)
            {
                if (wildCardTimeStamp == null || wildCardTimeStamp == string.Empty)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Draws the MLB view. It starts with a title row. Then, for each division of each
        /// conference, it draws a heading, a header with the Team, W, L, % and GB columns, and one
        /// row per team. The wildcard groups follow in the same form. Unlike the other painters,
        /// every separator line here is drawn only when its row is visible.
        /// </summary>
        private void PaintMLB(System.Drawing.Graphics g)
        {
            // Both timestamps are read from the singleton on every paint. The title shows the
            // conference timestamp even when only the wildcard timestamp is set, in which case the
            // text after Strings.StandingsOn is empty.
            string confTimeStamp = MLBConferenceStandings.Instance.MLBConferenceStandingsTimeStamp;
            string wildCardTimeStamp = MLBConferenceStandings.Instance.MLBWildCardStandingsTimeStamp;
            // lineHeight is how far below a row's top its underline is drawn. textHeight is the
            // row pitch: the font height plus a scaled 5-pixel gap. With a 13-pixel font and no
            // scaling, rows fall every 18 pixels and each underline sits 13 pixels below its row's
            // top.
            int lineHeight = Constants.FontNormalHeight;
            int textHeight = Constants.FontNormalHeight + Configuration.ScaleY(5);

            // Copying ClientRectangle gives the text box its width. Only X and Y change after
            // this, and X moves 5 scaled pixels in as a left margin.
            System.Drawing.Rectangle rect = this.ClientRectangle;
            rect.X += Configuration.ScaleX(5);

            // With no data, the league singleton's error text is drawn at the top instead and
            // hiddenPanel keeps its previous height.
            if (!CheckStandings(g, confTimeStamp, wildCardTimeStamp))
            {
                g.DrawString(MLBConferenceStandings.Instance.ErrorString,
                    Constants.FontNormal, Constants.BlackBrush, rect);
                return;
            }

            // The lists are read only after the data check passes. If both lists are empty, only
            // the title is drawn and hiddenPanel shrinks to one row's height.
            List<ConferenceStandings> conferenceStandings = MLBConferenceStandings.Instance.ConferenceStandings;
            List<ConferenceStandings> wildCardStandings = MLBConferenceStandings.Instance.WildCardStandings;
            int indent;

            // Starts at the scroll offset, which is zero or negative. Scrolled 100 pixels down,
            // the title sits at -100 and every later row is placed relative to it, so the first
            // rows end up above the viewport.
            rect.Y = this.AutoScrollPosition.Y;
            // Only rows whose top lies in the client area are drawn. A row partly scrolled off the
            // top is skipped whole; one partly past the bottom is drawn and clipped. The y
            // coordinate still advances for skipped rows, which keeps the layout the same at every
            // scroll position.
            if (rect.Y >= 0 && rect.Y < this.ClientRectangle.Bottom)
            {
                g.DrawString(Strings.StandingsOn + confTimeStamp, Constants.FontBold, Constants.BlackBrush, rect);
                g.DrawLine(Constants.SeparatorLinePen, 0, rect.Y + lineHeight, rect.Right, rect.Y + lineHeight);
            }

            // The numeric columns are placed relative to indent, which leaves room for the team
            // name. Landscape and square screens get 30 more scaled pixels. Unscaled, rect.X is 5,
            // so in portrait indent is 75 (columns at 75, 100, 120 and 160), and otherwise 105.
            indent = rect.X + Configuration.ScaleX(70);
            if (Configuration.IsLandscapeScreen || Configuration.IsSquareScreen)
            {
                indent += Configuration.ScaleX(30);
            }

            // The first division block starts one row below the title. MLB has no separate section
            // heading row, unlike PaintNBA.
            rect.Y += textHeight;
            foreach (ConferenceStandings confStandings in conferenceStandings)
            {
                foreach (DivisionStandings divStandings in confStandings.DivisionStandingList)
                {
                    if (rect.Y >= 0 && rect.Y < this.ClientRectangle.Bottom)
                    {
                        g.DrawString(confStandings.Name + Strings.LeagueDash + divStandings.Name,
                            Constants.FontBold, Constants.BlackBrush, rect);
                        g.DrawLine(Constants.SeparatorLinePen, 0, rect.Y + lineHeight, rect.Right, rect.Y + lineHeight);
                    }
                    rect.Y += textHeight;

                    if (rect.Y >= 0 && rect.Y < this.ClientRectangle.Bottom)
                    {
                        g.DrawString(Strings.Team, Constants.FontBold, Constants.BlackBrush, rect);
                        g.DrawString("W", Constants.FontBold, Constants.BlackBrush, indent, rect.Y);
                        g.DrawString("L", Constants.FontBold, Constants.BlackBrush, indent + Configuration.ScaleX(25), rect.Y);
                        g.DrawString("%", Constants.FontBold, Constants.BlackBrush, indent + Configuration.ScaleX(45), rect.Y);
                        g.DrawString("GB", Constants.FontBold, Constants.BlackBrush, indent + Configuration.ScaleX(85), rect.Y);
                        g.DrawLine(Constants.SeparatorLinePen, 0, rect.Y + lineHeight, rect.Right, rect.Y + lineHeight);
                    }
                    rect.Y += textHeight;

                    // Each team row reuses the header's column offsets so the values line up under
                    // W, L, % and GB. Percentage and GamesBehind are drawn exactly as the standing
                    // gives them, with no formatting here.
                    foreach (StandingBase standing in divStandings.StandingList)
                    {
                        if (rect.Y >= 0 && rect.Y < this.ClientRectangle.Bottom)
                        {
                            g.DrawString(standing._Team.Name, Constants.FontNormal, Constants.BlackBrush, rect);
                            g.DrawString(standing.Wins.ToString(), Constants.FontNormal, Constants.BlackBrush, indent, rect.Y);
                            g.DrawString(standing.Losses.ToString(), Constants.FontNormal, Constants.BlackBrush,
                                indent + Configuration.ScaleX(25), rect.Y);
                            g.DrawString(standing.Percentage, Constants.FontNormal, Constants.BlackBrush,
                                indent + Configuration.ScaleX(45), rect.Y);
                            g.DrawString(standing.GamesBehind, Constants.FontNormal, Constants.BlackBrush,
                                indent + Configuration.ScaleX(85), rect.Y);
                            g.DrawLine(Constants.SeparatorLinePen, 0, rect.Y + lineHeight, rect.Right, rect.Y + lineHeight);
                        }
                        rect.Y += textHeight;
                    }

                    // One blank row of spacing after each division.
                    rect.Y += textHeight;
                }
            }

            // Wildcard groups follow all the divisions and use the same columns as the division
            // tables.
            foreach (ConferenceStandings wcStandings in wildCardStandings)
            {
                if (rect.Y >= 0 && rect.Y < this.ClientRectangle.Bottom)
                {
                    g.DrawString(wcStandings.Name + Strings.LeagueWildcard, Constants.FontBold, Constants.BlackBrush, rect);
                    g.DrawLine(Constants.SeparatorLinePen, 0, rect.Y + lineHeight, rect.Right, rect.Y + lineHeight);
                }
                rect.Y += textHeight;

                if (rect.Y >= 0 && rect.Y < this.ClientRectangle.Bottom)
                {
                    g.DrawString(Strings.Team, Constants.FontBold, Constants.BlackBrush, rect);
                    g.DrawString("W", Constants.FontBold, Constants.BlackBrush, indent, rect.Y);
                    g.DrawString("L", Constants.FontBold, Constants.BlackBrush, indent + Configuration.ScaleX(25), rect.Y);
                    g.DrawString("%", Constants.FontBold, Constants.BlackBrush, indent + Configuration.ScaleX(45), rect.Y);
                    g.DrawString("GB", Constants.FontBold, Constants.BlackBrush, indent + Configuration.ScaleX(85), rect.Y);
                    g.DrawLine(Constants.SeparatorLinePen, 0, rect.Y + lineHeight, rect.Right, rect.Y + lineHeight);
                }
                rect.Y += textHeight;

                // Only WildCardStandingList is read from each wildcard entry. DivisionStandingList
                // is used just for the entries in conferenceStandings.
                foreach (StandingBase standing in wcStandings.WildCardStandingList)
                {
                    if (rect.Y >= 0 && rect.Y < this.ClientRectangle.Bottom)
                    {
                        g.DrawString(standing._Team.Name, Constants.FontNormal, Constants.BlackBrush, rect);
                        g.DrawString(standing.Wins.ToString(), Constants.FontNormal, Constants.BlackBrush, indent, rect.Y);
                        g.DrawString(standing.Losses.ToString(), Constants.FontNormal, Constants.BlackBrush,
                            indent + Configuration.ScaleX(25), rect.Y);
                        g.DrawString(standing.Percentage, Constants.FontNormal, Constants.BlackBrush,
                            indent + Configuration.ScaleX(45), rect.Y);
                        g.DrawString(standing.GamesBehind, Constants.FontNormal, Constants.BlackBrush,
                            indent + Configuration.ScaleX(85), rect.Y);
                        g.DrawLine(Constants.SeparatorLinePen, 0, rect.Y + lineHeight, rect.Right, rect.Y + lineHeight);
                    }
                    rect.Y += textHeight;
                }
                rect.Y += textHeight;
            }
            // rect.Y ends at the scroll offset plus the content height, so subtracting the offset
            // leaves the full height at any scroll position. Scrolled to -100 with rect.Y ending
            // at 900, the panel becomes 1000 pixels tall, and AutoScroll uses that as the scroll
            // range.
            hiddenPanel.Height = rect.Y - this.AutoScrollPosition.Y;
        }

        /// <summary>
        /// Draws the NBA view: a title row and a division standings heading, then the division
        /// tables, then a conference standings section built from the wildcard lists. Each division
        /// table has a conference line, a division line and the team rows. Separator lines here are
        /// drawn even for rows outside the client area, and the Graphics clips anything that falls
        /// off its surface.
        /// </summary>
        private void PaintNBA(System.Drawing.Graphics g)
        {
            string confTimeStamp = NBAConferenceStandings.Instance.NBAConferenceStandingsTimeStamp;
            string wildCardTimeStamp = NBAConferenceStandings.Instance.NBAWildCardStandingsTimeStamp;

            // Unlike PaintMLB, the lists are read before the data check, so they are fetched even
            // when only the error text is drawn.
            List<ConferenceStandings> conferenceStandings = NBAConferenceStandings.Instance.ConferenceStandings;
            List<ConferenceStandings> wildCardStandings = NBAConferenceStandings.Instance.WildCardStandings;
            int lineHeight = Constants.FontNormalHeight;
            int textHeight = Constants.FontNormalHeight + Configuration.ScaleY(5);

            System.Drawing.Rectangle rect = this.ClientRectangle;
            rect.X += Configuration.ScaleX(5);

            if (!CheckStandings(g, confTimeStamp, wildCardTimeStamp))
            {
                g.DrawString(NBAConferenceStandings.Instance.ErrorString, Constants.FontNormal, Constants.BlackBrush, rect);
                return;
            }

            int indent;

            // The title and the section heading take two rows before the first division table
            // begins.
            rect.Y = this.AutoScrollPosition.Y;
            if (rect.Y >= 0 && rect.Y < this.ClientRectangle.Bottom)
            {
                g.DrawString(Strings.StandingsOn + confTimeStamp, Constants.FontBold, Constants.BlackBrush, rect);
            }

            rect.Y += textHeight;
            if (rect.Y >= 0 && rect.Y < this.ClientRectangle.Bottom)
            {
                g.DrawString(Strings.DivisionStandings, Constants.FontBold,
                    Constants.BlackBrush, rect);
            }

            // NBA columns start 80 scaled pixels in, and each column adds its own offset from 10
            // to 95. Unscaled in portrait, rect.X 5 plus 80 gives 85, so W lands at 95 and GB at
            // 180.
            indent = rect.X + Configuration.ScaleX(80);
            if (Configuration.IsLandscapeScreen || Configuration.IsSquareScreen)
            {
                indent += Configuration.ScaleX(30);
            }

            rect.Y += textHeight;
            foreach (ConferenceStandings confStandings in conferenceStandings)
            {
                foreach (DivisionStandings divStandings in confStandings.DivisionStandingList)
                {
                    // Each division repeats its conference name on its own row before the division
                    // name, so a conference with three divisions shows its name three times.
                    if (rect.Y >= 0 && rect.Y < this.ClientRectangle.Bottom)
                    {
                        g.DrawString(confStandings.Name + " " + Strings.Conference,
                            Constants.FontBold, Constants.BlackBrush, rect);
                    }
                    rect.Y += textHeight;

                    if (rect.Y >= 0 && rect.Y < this.ClientRectangle.Bottom)
                    {
                        g.DrawString(divStandings.Name + " " + Strings.Division,
                            Constants.FontBold, Constants.BlackBrush, rect);
                    }
                    g.DrawLine(Constants.SeparatorLinePen, 0, rect.Y + lineHeight, rect.Right, rect.Y + lineHeight);
                    rect.Y += textHeight;

                    if (rect.Y >= 0 && rect.Y < this.ClientRectangle.Bottom)
                    {
                        g.DrawString(Strings.Team, Constants.FontBold, Constants.BlackBrush, rect);
                        g.DrawString("W", Constants.FontBold, Constants.BlackBrush, indent + Configuration.ScaleX(10), rect.Y);
                        g.DrawString("L", Constants.FontBold, Constants.BlackBrush, indent + Configuration.ScaleX(35), rect.Y);
                        g.DrawString("%", Constants.FontBold, Constants.BlackBrush, indent + Configuration.ScaleX(60), rect.Y);
                        g.DrawString("GB", Constants.FontBold, Constants.BlackBrush, indent + Configuration.ScaleX(95), rect.Y);
                    }
                    g.DrawLine(Constants.SeparatorLinePen, 0, rect.Y + lineHeight, rect.Right, rect.Y + lineHeight);
                    rect.Y += textHeight;

                    foreach (StandingBase standing in divStandings.StandingList)
                    {
                        if (rect.Y >= 0 && rect.Y < this.ClientRectangle.Bottom)
                        {
                            g.DrawString(standing._Team.Name, Constants.FontNormal, Constants.BlackBrush, rect);
                            g.DrawString(standing.Wins.ToString(), Constants.FontNormal, Constants.BlackBrush, indent + Configuration.ScaleX(10), rect.Y);
                            g.DrawString(standing.Losses.ToString(), Constants.FontNormal, Constants.BlackBrush,
                                indent + Configuration.ScaleX(35), rect.Y);
                            g.DrawString(standing.Percentage, Constants.FontNormal, Constants.BlackBrush,
                                indent + Configuration.ScaleX(60), rect.Y);
                            g.DrawString(standing.GamesBehind, Constants.FontNormal, Constants.BlackBrush,
                                indent + Configuration.ScaleX(95), rect.Y);
                        }
                        g.DrawLine(Constants.SeparatorLinePen, 0, rect.Y + lineHeight, rect.Right, rect.Y + lineHeight);
                        rect.Y += textHeight;
                    }

                    rect.Y += textHeight;
                }
            }
            // Heading for the second section, which lists each wildcard entry as a conference
            // table.
            if (rect.Y >= 0 && rect.Y < this.ClientRectangle.Bottom)
            {
                g.DrawString(Strings.ConferenceStandings, Constants.FontBold,
                    Constants.BlackBrush, rect);
            }

            rect.Y += textHeight;
            foreach (ConferenceStandings wcStandings in wildCardStandings)
            {
                if (rect.Y >= 0 && rect.Y < this.ClientRectangle.Bottom)
                {
                    g.DrawString(wcStandings.Name + " " + Strings.Conference,
                        Constants.FontBold, Constants.BlackBrush, rect);
                }
                g.DrawLine(Constants.SeparatorLinePen, 0, rect.Y + lineHeight, rect.Right, rect.Y + lineHeight);
                rect.Y += textHeight;

                if (rect.Y >= 0 && rect.Y < this.ClientRectangle.Bottom)
                {
                    g.DrawString(Strings.Team, Constants.FontBold, Constants.BlackBrush, rect);
                    g.DrawString("W", Constants.FontBold, Constants.BlackBrush, indent + Configuration.ScaleX(10), rect.Y);
                    g.DrawString("L", Constants.FontBold, Constants.BlackBrush, indent + Configuration.ScaleX(25), rect.Y);
                    g.DrawString("%", Constants.FontBold, Constants.BlackBrush, indent + Configuration.ScaleX(60), rect.Y);
                    g.DrawString("GB", Constants.FontBold, Constants.BlackBrush, indent + Configuration.ScaleX(95), rect.Y);
                }
                g.DrawLine(Constants.SeparatorLinePen, 0, rect.Y + lineHeight, rect.Right, rect.Y + lineHeight);
                rect.Y += textHeight;

                // Uses an index instead of foreach because a row's position decides which line
                // goes under it.
                for (int index = 0; index < wcStandings.WildCardStandingList.Count; index++)
                {
                    StandingBase standing = wcStandings.WildCardStandingList[index];

                    if (rect.Y >= 0 && rect.Y < this.ClientRectangle.Bottom)
                    {
                        g.DrawString(standing._Team.Name, Constants.FontNormal, Constants.BlackBrush, rect);
                        g.DrawString(standing.Wins.ToString(), Constants.FontNormal, Constants.BlackBrush,
                            indent + Configuration.ScaleX(10), rect.Y);
                        g.DrawString(standing.Losses.ToString(), Constants.FontNormal, Constants.BlackBrush,
                            indent + Configuration.ScaleX(25), rect.Y);
                        g.DrawString(standing.Percentage, Constants.FontNormal, Constants.BlackBrush,
                            indent + Configuration.ScaleX(60), rect.Y);
                        g.DrawString(standing.GamesBehind, Constants.FontNormal, Constants.BlackBrush,
                            indent + Configuration.ScaleX(95), rect.Y);
                    }
                    // Every row gets the usual separator except index 7, the eighth row. That row
                    // is underlined with DkBluePen 17 scaled pixels below its top instead of at
                    // lineHeight. A list shorter than eight rows gets no blue line.
                    if (index != 7)
                    {
                        g.DrawLine(Constants.SeparatorLinePen, 0, rect.Y + lineHeight, rect.Right, rect.Y + lineHeight);
                    }
                    else
                    {
                        g.DrawLine(Constants.DkBluePen, 0, rect.Y + Configuration.ScaleY(17),
                            rect.Right, rect.Y + Configuration.ScaleY(17));
                    }
                    rect.Y += textHeight;
                }
                rect.Y += textHeight;
            }
            // Same height calculation as the other painters. It sets the scroll range that
            // AutoScroll uses.
            hiddenPanel.Height = rect.Y - this.AutoScrollPosition.Y;
        }

        /// <summary>
        /// Draws the NHL view. Division tables show points, wins, losses and overtime losses;
        /// wildcard tables show points, wins and losses only. The title's separator is drawn
        /// whether or not the title row is visible.
        /// </summary>
        private void PaintNHL(System.Drawing.Graphics g)
        {
            string confTimeStamp = NHLConferenceStandings.Instance.NHLConferenceStandingsTimeStamp;
            string wildCardTimeStamp = NHLConferenceStandings.Instance.NHLWildCardStandingsTimeStamp;
            List<ConferenceStandings> conferenceStandings = NHLConferenceStandings.Instance.ConferenceStandings;
            List<ConferenceStandings> wildCardStandings = NHLConferenceStandings.Instance.WildCardStandings;
            int lineHeight = Constants.FontNormalHeight;
            int textHeight = Constants.FontNormalHeight + Configuration.ScaleY(5);

            System.Drawing.Rectangle rect = this.ClientRectangle;
            rect.X += Configuration.ScaleX(5);

            if (!CheckStandings(g, confTimeStamp, wildCardTimeStamp))
            {
                g.DrawString(NHLConferenceStandings.Instance.ErrorString, Constants.FontNormal, Constants.BlackBrush, rect);
                return;
            }

            int indent;

            rect.Y = this.AutoScrollPosition.Y;
            if (rect.Y >= 0 && rect.Y < this.ClientRectangle.Bottom)
            {
                g.DrawString(Strings.StandingsOn + confTimeStamp, Constants.FontBold, Constants.BlackBrush, rect);
            }
            g.DrawLine(Constants.SeparatorLinePen, 0, rect.Y + lineHeight, rect.Right, rect.Y + lineHeight);

            // Points sit at indent, with W, L and OL 40, 65 and 90 scaled pixels later. Unscaled
            // in portrait that puts them at 85, 125, 150 and 175.
            indent = rect.X + Configuration.ScaleX(80);
            if (Configuration.IsLandscapeScreen || Configuration.IsSquareScreen)
            {
                indent += Configuration.ScaleX(30);
            }

            rect.Y += textHeight;
            foreach (ConferenceStandings confStandings in conferenceStandings)
            {
                foreach (DivisionStandings divStandings in confStandings.DivisionStandingList)
                {
                    if (rect.Y >= 0 && rect.Y < this.ClientRectangle.Bottom)
                    {
                        g.DrawString(confStandings.Name + Strings.ConfDash + divStandings.Name,
                            Constants.FontBold, Constants.BlackBrush, rect);
                    }
                    g.DrawLine(Constants.SeparatorLinePen, 0, rect.Y + lineHeight, rect.Right, rect.Y + lineHeight);
                    rect.Y += textHeight;

                    if (rect.Y >= 0 && rect.Y < this.ClientRectangle.Bottom)
                    {
                        g.DrawString(Strings.Team, Constants.FontBold, Constants.BlackBrush, rect);
                        g.DrawString(Strings.PTS, Constants.FontBold, Constants.BlackBrush, indent, rect.Y);
                        g.DrawString("W", Constants.FontBold, Constants.BlackBrush, indent + Configuration.ScaleX(40), rect.Y);
                        g.DrawString("L", Constants.FontBold, Constants.BlackBrush, indent + Configuration.ScaleX(65), rect.Y);
                        g.DrawString("OL", Constants.FontBold, Constants.BlackBrush, indent + Configuration.ScaleX(90), rect.Y);
                    }
                    g.DrawLine(Constants.SeparatorLinePen, 0, rect.Y + lineHeight, rect.Right, rect.Y + lineHeight);
                    rect.Y += textHeight;

                    // foreach casts each entry to NHLDivisionStanding, so every item in
                    // StandingList must be of that type or derived from it, or an
                    // InvalidCastException is thrown partway through the paint.
                    foreach (NHLDivisionStanding nhlStanding in divStandings.StandingList)
                    {
                        if (rect.Y >= 0 && rect.Y < this.ClientRectangle.Bottom)
                        {
                            g.DrawString(nhlStanding._Team.Name, Constants.FontNormal, Constants.BlackBrush, rect);
                            g.DrawString(nhlStanding.StandingPoints.ToString(), Constants.FontNormal, Constants.BlackBrush, indent, rect.Y);
                            g.DrawString(nhlStanding.Wins.ToString(), Constants.FontNormal, Constants.BlackBrush,
                                indent + Configuration.ScaleX(40), rect.Y);
                            g.DrawString(nhlStanding.Losses.ToString(), Constants.FontNormal, Constants.BlackBrush,
                                indent + Configuration.ScaleX(65), rect.Y);
                            g.DrawString(nhlStanding.OverTimeLosses.ToString(), Constants.FontNormal, Constants.BlackBrush,
                                indent + Configuration.ScaleX(90), rect.Y);
                        }
                        g.DrawLine(Constants.SeparatorLinePen, 0, rect.Y + lineHeight, rect.Right, rect.Y + lineHeight);
                        rect.Y += textHeight;
                    }
                    rect.Y += textHeight;
                }
            }

            // Wildcard tables have no OL column. The header and the rows below must keep the same
            // three numeric columns to stay aligned.
            foreach (ConferenceStandings wcStandings in wildCardStandings)
            {
                if (rect.Y >= 0 && rect.Y < this.ClientRectangle.Bottom)
                {
                    g.DrawString(wcStandings.Name + Strings.ConfWildcard, Constants.FontBold, Constants.BlackBrush, rect);
                }
                g.DrawLine(Constants.SeparatorLinePen, 0, rect.Y + lineHeight, rect.Right, rect.Y + lineHeight);
                rect.Y += textHeight;

                if (rect.Y >= 0 && rect.Y < this.ClientRectangle.Bottom)
                {
                    g.DrawString(Strings.Team, Constants.FontBold, Constants.BlackBrush, rect);
                    g.DrawString(Strings.PTS, Constants.FontBold, Constants.BlackBrush, indent, rect.Y);
                    g.DrawString("W", Constants.FontBold, Constants.BlackBrush, indent + Configuration.ScaleX(40), rect.Y);
                    g.DrawString("L", Constants.FontBold, Constants.BlackBrush, indent + Configuration.ScaleX(65), rect.Y);
                }
                g.DrawLine(Constants.SeparatorLinePen, 0, rect.Y + lineHeight, rect.Right, rect.Y + lineHeight);
                rect.Y += textHeight;

                // Each entry is cast to NHLWildCardStanding, so a different standing type in this
                // list throws InvalidCastException during painting.
                foreach (NHLWildCardStanding standing in wcStandings.WildCardStandingList)
                {
                    if (rect.Y >= 0 && rect.Y < this.ClientRectangle.Bottom)
                    {
                        g.DrawString(standing._Team.Name, Constants.FontNormal, Constants.BlackBrush, rect);
                        g.DrawString(standing.StandingPoints.ToString(), Constants.FontNormal, Constants.BlackBrush, indent, rect.Y);
                        g.DrawString(standing.Wins.ToString(), Constants.FontNormal, Constants.BlackBrush,
                            indent + Configuration.ScaleX(40), rect.Y);
                        g.DrawString(standing.Losses.ToString(), Constants.FontNormal, Constants.BlackBrush,
                            indent + Configuration.ScaleX(65), rect.Y);
                    }
                    g.DrawLine(Constants.SeparatorLinePen, 0, rect.Y + lineHeight, rect.Right, rect.Y + lineHeight);
                    rect.Y += textHeight;
                }
                rect.Y += textHeight;
            }
            hiddenPanel.Height = rect.Y - this.AutoScrollPosition.Y;
        }

        /// <summary>
        /// Draws the NFL view. Division tables show W, L, T, points for and points against. Each
        /// conference then gets a wildcard table with W, L and percentage. The visibility and
        /// separator rules match PaintNHL.
        /// </summary>
        private void PaintNFL(System.Drawing.Graphics g)
        {
            string confTimeStamp = NFLConferenceStandings.Instance.NFLConferenceStandingsTimeStamp;
            string wildCardTimeStamp = NFLConferenceStandings.Instance.NFLWildCardStandingsTimeStamp;
            List<ConferenceStandings> conferenceStandings = NFLConferenceStandings.Instance.ConferenceStandings;
            List<ConferenceStandings> wildCardStandings = NFLConferenceStandings.Instance.WildCardStandings;
            int lineHeight = Constants.FontNormalHeight;
            int textHeight = Constants.FontNormalHeight + Configuration.ScaleY(5);

            System.Drawing.Rectangle rect = this.ClientRectangle;
            rect.X += Configuration.ScaleX(5);

            if (!CheckStandings(g, confTimeStamp, wildCardTimeStamp))
            {
                g.DrawString(NFLConferenceStandings.Instance.ErrorString, Constants.FontNormal, Constants.BlackBrush, rect);
                return;
            }

            int indent;

            rect.Y = this.AutoScrollPosition.Y;
            if (rect.Y >= 0 && rect.Y < this.ClientRectangle.Bottom)
            {
                g.DrawString(Strings.StandingsOn + confTimeStamp, Constants.FontBold, Constants.BlackBrush, rect);
            }
            g.DrawLine(Constants.SeparatorLinePen, 0, rect.Y + lineHeight, rect.Right, rect.Y + lineHeight);

            // indent starts at 70, as in PaintMLB. Unscaled in portrait, the five columns fall at
            // 75, 100, 120, 140 and 170.
            indent = rect.X + Configuration.ScaleX(70);
            if (Configuration.IsLandscapeScreen || Configuration.IsSquareScreen)
            {
                indent += Configuration.ScaleX(30);
            }

            rect.Y += textHeight;
            foreach (ConferenceStandings confStandings in conferenceStandings)
            {
                foreach (DivisionStandings divStandings in confStandings.DivisionStandingList)
                {
                    if (rect.Y >= 0 && rect.Y < this.ClientRectangle.Bottom)
                    {
                        g.DrawString(confStandings.Name + Strings.ConfDash + divStandings.Name,
                            Constants.FontBold, Constants.BlackBrush, rect);
                    }
                    g.DrawLine(Constants.SeparatorLinePen, 0, rect.Y + lineHeight, rect.Right, rect.Y + lineHeight);
                    rect.Y += textHeight;

                    if (rect.Y >= 0 && rect.Y < this.ClientRectangle.Bottom)
                    {
                        g.DrawString(Strings.Team, Constants.FontBold, Constants.BlackBrush, rect);
                        g.DrawString("W", Constants.FontBold, Constants.BlackBrush, indent, rect.Y);
                        g.DrawString("L", Constants.FontBold, Constants.BlackBrush, indent + Configuration.ScaleX(25), rect.Y);
                        g.DrawString("T", Constants.FontBold, Constants.BlackBrush, indent + Configuration.ScaleX(45), rect.Y);
                        g.DrawString("PF", Constants.FontBold, Constants.BlackBrush, indent + Configuration.ScaleX(65), rect.Y);
                        g.DrawString("PA", Constants.FontBold, Constants.BlackBrush, indent + Configuration.ScaleX(95), rect.Y);
                    }
                    g.DrawLine(Constants.SeparatorLinePen, 0, rect.Y + lineHeight, rect.Right, rect.Y + lineHeight);
                    rect.Y += textHeight;

                    // The cast to NFLDivisionStanding means every entry in StandingList must be of
                    // that type; any other type throws InvalidCastException while painting.
                    foreach (NFLDivisionStanding nflStanding in divStandings.StandingList)
                    {
                        if (rect.Y >= 0 && rect.Y < this.ClientRectangle.Bottom)
                        {
                            g.DrawString(nflStanding._Team.Name, Constants.FontNormal, Constants.BlackBrush, rect);
                            g.DrawString(nflStanding.Wins.ToString(), Constants.FontNormal, Constants.BlackBrush, indent, rect.Y);
                            g.DrawString(nflStanding.Losses.ToString(), Constants.FontNormal, Constants.BlackBrush,
                                indent + Configuration.ScaleX(25), rect.Y);
                            g.DrawString(nflStanding.Ties.ToString(), Constants.FontNormal, Constants.BlackBrush,
                                indent + Configuration.ScaleX(45), rect.Y);
                            g.DrawString(nflStanding.PointsFor.ToString(), Constants.FontNormal, Constants.BlackBrush,
                                indent + Configuration.ScaleX(65), rect.Y);
                            g.DrawString(nflStanding.PointsAgainst.ToString(), Constants.FontNormal, Constants.BlackBrush,
                                indent + Configuration.ScaleX(95), rect.Y);
                        }
                        g.DrawLine(Constants.SeparatorLinePen, 0, rect.Y + lineHeight, rect.Right, rect.Y + lineHeight);
                        rect.Y += textHeight;
                    }
                    rect.Y += textHeight;
                }
            }

            foreach (ConferenceStandings wcStandings in wildCardStandings)
            {
                if (rect.Y >= 0 && rect.Y < this.ClientRectangle.Bottom)
                {
                    g.DrawString(wcStandings.Name + Strings.ConfWildcard, Constants.FontBold, Constants.BlackBrush, rect);
                }
                g.DrawLine(Constants.SeparatorLinePen, 0, rect.Y + lineHeight, rect.Right, rect.Y + lineHeight);
                rect.Y += textHeight;

                if (rect.Y >= 0 && rect.Y < this.ClientRectangle.Bottom)
                {
                    g.DrawString(Strings.Team, Constants.FontBold, Constants.BlackBrush, rect);
                    g.DrawString("W", Constants.FontBold, Constants.BlackBrush, indent, rect.Y);
                    g.DrawString("L", Constants.FontBold, Constants.BlackBrush, indent + Configuration.ScaleX(25), rect.Y);
                    g.DrawString("%", Constants.FontBold, Constants.BlackBrush, indent + Configuration.ScaleX(45), rect.Y);
                }
                g.DrawLine(Constants.SeparatorLinePen, 0, rect.Y + lineHeight, rect.Right, rect.Y + lineHeight);
                rect.Y += textHeight;

                // Entries are cast to NFLWildCardStanding, which gives access to Percentage; any
                // other type in the list throws InvalidCastException.
                foreach (NFLWildCardStanding standing in wcStandings.WildCardStandingList)
                {
                    if (rect.Y >= 0 && rect.Y < this.ClientRectangle.Bottom)
                    {
                        g.DrawString(standing._Team.Name, Constants.FontNormal, Constants.BlackBrush, rect);
                        g.DrawString(standing.Wins.ToString(), Constants.FontNormal, Constants.BlackBrush, indent, rect.Y);
                        g.DrawString(standing.Losses.ToString(), Constants.FontNormal, Constants.BlackBrush,
                            indent + Configuration.ScaleX(25), rect.Y);
                        g.DrawString(standing.Percentage, Constants.FontNormal, Constants.BlackBrush,
                            indent + Configuration.ScaleX(45), rect.Y);
                    }
                    g.DrawLine(Constants.SeparatorLinePen, 0, rect.Y + lineHeight, rect.Right, rect.Y + lineHeight);
                    rect.Y += textHeight;
                }
                rect.Y += textHeight;
            }
            hiddenPanel.Height = rect.Y - this.AutoScrollPosition.Y;
        }

        /// <summary>
        /// Draws the NCAAB view: conference tables only, with conference wins and losses followed
        /// by overall wins and losses. There is no wildcard section, so CheckStandings gets
        /// string.Empty as the second timestamp, and the conference timestamp alone decides between
        /// the tables and the error text.
        /// </summary>
        private void PaintNCAAB(System.Drawing.Graphics g)
        {
            string confTimeStamp = NCAABConferenceStandings.Instance.NCAABConferenceStandingsTimeStamp;
            List<ConferenceStandings> conferenceStandings = NCAABConferenceStandings.Instance.ConferenceStandings;
            int lineHeight = Constants.FontNormalHeight;
            int textHeight = Constants.FontNormalHeight + Configuration.ScaleY(5);

            System.Drawing.Rectangle rect = this.ClientRectangle;
            rect.X += Configuration.ScaleX(5);

            if (!CheckStandings(g, confTimeStamp, string.Empty))
            {
                g.DrawString(NCAABConferenceStandings.Instance.ErrorString, Constants.FontNormal, Constants.BlackBrush, rect);
                return;
            }

            int indent;

            rect.Y = this.AutoScrollPosition.Y;
            if (rect.Y >= 0 && rect.Y < this.ClientRectangle.Bottom)
            {
                g.DrawString(Strings.StandingsOn + confTimeStamp, Constants.FontBold, Constants.BlackBrush, rect);
            }
            g.DrawLine(Constants.SeparatorLinePen, 0, rect.Y + lineHeight, rect.Right, rect.Y + lineHeight);

            rect.Y += textHeight;

            // College columns start 90 scaled pixels in. Unscaled in portrait, CW is at 95, CL at
            // 125, W at 155 and L at 185; landscape and square screens add 30 to each.
            indent = rect.X + Configuration.ScaleX(90);
            if (Configuration.IsLandscapeScreen || Configuration.IsSquareScreen)
            {
                indent += Configuration.ScaleX(30);
            }

            foreach (ConferenceStandings confStandings in conferenceStandings)
            {
                foreach (DivisionStandings divStandings in confStandings.DivisionStandingList)
                {
                    if (rect.Y >= 0 && rect.Y < this.ClientRectangle.Bottom)
                    {
                        // A division with an empty name shows just the conference name; otherwise
                        // " - " and the division name are added. Name must not be null, since its
                        // Length is read.
                        g.DrawString(confStandings.Name + (divStandings.Name.Length > 0 ? " - " + divStandings.Name : string.Empty),
                            Constants.FontBold, Constants.BlackBrush, rect);
                    }
                    g.DrawLine(Constants.SeparatorLinePen, 0, rect.Y + lineHeight, rect.Right, rect.Y + lineHeight);
                    rect.Y += textHeight;

                    if (rect.Y >= 0 && rect.Y < this.ClientRectangle.Bottom)
                    {
                        g.DrawString(Strings.Team, Constants.FontBold, Constants.BlackBrush, rect);
                        g.DrawString("CW", Constants.FontBold, Constants.BlackBrush, indent, rect.Y);
                        g.DrawString("CL", Constants.FontBold, Constants.BlackBrush, indent + Configuration.ScaleX(30), rect.Y);
                        g.DrawString("W", Constants.FontBold, Constants.BlackBrush, indent + Configuration.ScaleX(60), rect.Y);
                        g.DrawString("L", Constants.FontBold, Constants.BlackBrush, indent + Configuration.ScaleX(90), rect.Y);
                    }
                    g.DrawLine(Constants.SeparatorLinePen, 0, rect.Y + lineHeight, rect.Right, rect.Y + lineHeight);
                    rect.Y += textHeight;

                    // Entries are cast to NCAABDivisionStanding for the conference win and loss
                    // fields, so any other type in StandingList throws InvalidCastException.
                    foreach (NCAABDivisionStanding ncaabStanding in divStandings.StandingList)
                    {
                        if (rect.Y >= 0 && rect.Y < this.ClientRectangle.Bottom)
                        {
                            // College rows show the team's City, not Name as in the professional
                            // leagues.
                            g.DrawString(ncaabStanding._Team.City, Constants.FontNormal, Constants.BlackBrush, rect);
                            g.DrawString(ncaabStanding.ConferenceWins.ToString(), Constants.FontNormal, Constants.BlackBrush, indent, rect.Y);
                            g.DrawString(ncaabStanding.ConferenceLosses.ToString(), Constants.FontNormal, Constants.BlackBrush,
                                indent + Configuration.ScaleX(30), rect.Y);
                            g.DrawString(ncaabStanding.Wins.ToString(), Constants.FontNormal, Constants.BlackBrush,
                                indent + Configuration.ScaleX(60), rect.Y);
                            g.DrawString(ncaabStanding.Losses.ToString(), Constants.FontNormal, Constants.BlackBrush,
                                indent + Configuration.ScaleX(90), rect.Y);
                        }
                        g.DrawLine(Constants.SeparatorLinePen, 0, rect.Y + lineHeight, rect.Right, rect.Y + lineHeight);
                        rect.Y += textHeight;
                    }
                    rect.Y += textHeight;
                }
            }
            hiddenPanel.Height = rect.Y - this.AutoScrollPosition.Y;
        }

        /// <summary>
        /// Draws the NCAAW view with the same layout, columns and data check as PaintNCAAB, reading
        /// from NCAAWConferenceStandings instead.
        /// </summary>
        private void PaintNCAAW(System.Drawing.Graphics g)
        {
            string confTimeStamp = NCAAWConferenceStandings.Instance.NCAAWConferenceStandingsTimeStamp;
            List<ConferenceStandings> conferenceStandings = NCAAWConferenceStandings.Instance.ConferenceStandings;
            int lineHeight = Constants.FontNormalHeight;
            int textHeight = Constants.FontNormalHeight + Configuration.ScaleY(5);

            System.Drawing.Rectangle rect = this.ClientRectangle;
            rect.X += Configuration.ScaleX(5);

            if (!CheckStandings(g, confTimeStamp, string.Empty))
            {
                g.DrawString(NCAAWConferenceStandings.Instance.ErrorString, Constants.FontNormal, Constants.BlackBrush, rect);
                return;
            }

            int indent;

            rect.Y = this.AutoScrollPosition.Y;
            if (rect.Y >= 0 && rect.Y < this.ClientRectangle.Bottom)
            {
                g.DrawString(Strings.StandingsOn + confTimeStamp, Constants.FontBold, Constants.BlackBrush, rect);
            }
            g.DrawLine(Constants.SeparatorLinePen, 0, rect.Y + lineHeight, rect.Right, rect.Y + lineHeight);

            rect.Y += textHeight;

            indent = rect.X + Configuration.ScaleX(90);
            if (Configuration.IsLandscapeScreen || Configuration.IsSquareScreen)
            {
                indent += Configuration.ScaleX(30);
            }

            foreach (ConferenceStandings confStandings in conferenceStandings)
            {
                foreach (DivisionStandings divStandings in confStandings.DivisionStandingList)
                {
                    if (rect.Y >= 0 && rect.Y < this.ClientRectangle.Bottom)
                    {
                        g.DrawString(confStandings.Name + (divStandings.Name.Length > 0 ? " - " + divStandings.Name : string.Empty),
                            Constants.FontBold, Constants.BlackBrush, rect);
                    }
                    g.DrawLine(Constants.SeparatorLinePen, 0, rect.Y + lineHeight, rect.Right, rect.Y + lineHeight);
                    rect.Y += textHeight;

                    if (rect.Y >= 0 && rect.Y < this.ClientRectangle.Bottom)
                    {
                        g.DrawString(Strings.Team, Constants.FontBold, Constants.BlackBrush, rect);
                        g.DrawString("CW", Constants.FontBold, Constants.BlackBrush, indent, rect.Y);
                        g.DrawString("CL", Constants.FontBold, Constants.BlackBrush, indent + Configuration.ScaleX(30), rect.Y);
                        g.DrawString("W", Constants.FontBold, Constants.BlackBrush, indent + Configuration.ScaleX(60), rect.Y);
                        g.DrawString("L", Constants.FontBold, Constants.BlackBrush, indent + Configuration.ScaleX(90), rect.Y);
                    }
                    g.DrawLine(Constants.SeparatorLinePen, 0, rect.Y + lineHeight, rect.Right, rect.Y + lineHeight);
                    rect.Y += textHeight;

                    // Each entry must be an NCAAWDivisionStanding, or the foreach cast throws
                    // InvalidCastException.
                    foreach (NCAAWDivisionStanding ncaawStanding in divStandings.StandingList)
                    {
                        if (rect.Y >= 0 && rect.Y < this.ClientRectangle.Bottom)
                        {
                            g.DrawString(ncaawStanding._Team.City, Constants.FontNormal, Constants.BlackBrush, rect);
                            g.DrawString(ncaawStanding.ConferenceWins.ToString(), Constants.FontNormal, Constants.BlackBrush, indent, rect.Y);
                            g.DrawString(ncaawStanding.ConferenceLosses.ToString(), Constants.FontNormal, Constants.BlackBrush,
                                indent + Configuration.ScaleX(30), rect.Y);
                            g.DrawString(ncaawStanding.Wins.ToString(), Constants.FontNormal, Constants.BlackBrush,
                                indent + Configuration.ScaleX(60), rect.Y);
                            g.DrawString(ncaawStanding.Losses.ToString(), Constants.FontNormal, Constants.BlackBrush,
                                indent + Configuration.ScaleX(90), rect.Y);
                        }
                        g.DrawLine(Constants.SeparatorLinePen, 0, rect.Y + lineHeight, rect.Right, rect.Y + lineHeight);
                        rect.Y += textHeight;
                    }
                    rect.Y += textHeight;
                }
            }
            hiddenPanel.Height = rect.Y - this.AutoScrollPosition.Y;
        }

        /// <summary>
        /// Draws the NCAAF view with the same layout as PaintNCAAB, except the L column sits 80
        /// scaled pixels past indent instead of 90, so it is 20 after W rather than 30.
        /// </summary>
        private void PaintNCAAF(System.Drawing.Graphics g)
        {
            string confTimeStamp = NCAAFConferenceStandings.Instance.NCAAFConferenceStandingsTimeStamp;
            List<ConferenceStandings> conferenceStandings = NCAAFConferenceStandings.Instance.ConferenceStandings;
            int lineHeight = Constants.FontNormalHeight;
            int textHeight = Constants.FontNormalHeight + Configuration.ScaleY(5);

            System.Drawing.Rectangle rect = this.ClientRectangle;
            rect.X += Configuration.ScaleX(5);

            if (!CheckStandings(g, confTimeStamp, string.Empty))
            {
                g.DrawString(NCAAFConferenceStandings.Instance.ErrorString, Constants.FontNormal, Constants.BlackBrush, rect);
                return;
            }

            int indent;

            rect.Y = this.AutoScrollPosition.Y;
            if (rect.Y >= 0 && rect.Y < this.ClientRectangle.Bottom)
            {
                g.DrawString(Strings.StandingsOn + confTimeStamp, Constants.FontBold, Constants.BlackBrush, rect);
            }
            g.DrawLine(Constants.SeparatorLinePen, 0, rect.Y + lineHeight, rect.Right, rect.Y + lineHeight);

            rect.Y += textHeight;

            indent = rect.X + Configuration.ScaleX(90);
            if (Configuration.IsLandscapeScreen || Configuration.IsSquareScreen)
            {
                indent += Configuration.ScaleX(30);
            }

            foreach (ConferenceStandings confStandings in conferenceStandings)
            {
                foreach (DivisionStandings divStandings in confStandings.DivisionStandingList)
                {
                    if (rect.Y >= 0 && rect.Y < this.ClientRectangle.Bottom)
                    {
                        g.DrawString(confStandings.Name + (divStandings.Name.Length > 0 ? " - " + divStandings.Name : string.Empty),
                            Constants.FontBold, Constants.BlackBrush, rect);
                    }
                    g.DrawLine(Constants.SeparatorLinePen, 0, rect.Y + lineHeight, rect.Right, rect.Y + lineHeight);
                    rect.Y += textHeight;

                    if (rect.Y >= 0 && rect.Y < this.ClientRectangle.Bottom)
                    {
                        g.DrawString(Strings.Team, Constants.FontBold, Constants.BlackBrush, rect);
                        g.DrawString("CW", Constants.FontBold, Constants.BlackBrush, indent, rect.Y);
                        g.DrawString("CL", Constants.FontBold, Constants.BlackBrush, indent + Configuration.ScaleX(30), rect.Y);
                        g.DrawString("W", Constants.FontBold, Constants.BlackBrush, indent + Configuration.ScaleX(60), rect.Y);
                        // L sits at indent plus 80 here, and the row code below uses the same
                        // offset. The header and the rows must change together to stay aligned.
                        g.DrawString("L", Constants.FontBold, Constants.BlackBrush, indent + Configuration.ScaleX(80), rect.Y);
                    }
                    g.DrawLine(Constants.SeparatorLinePen, 0, rect.Y + lineHeight, rect.Right, rect.Y + lineHeight);
                    rect.Y += textHeight;

                    // Each entry is cast to NCAAFDivisionStanding, so any other type in
                    // StandingList throws InvalidCastException during painting.
                    foreach (NCAAFDivisionStanding ncaafStanding in divStandings.StandingList)
                    {
                        if (rect.Y >= 0 && rect.Y < this.ClientRectangle.Bottom)
                        {
                            g.DrawString(ncaafStanding._Team.City, Constants.FontNormal, Constants.BlackBrush, rect);
                            g.DrawString(ncaafStanding.ConferenceWins.ToString(), Constants.FontNormal, Constants.BlackBrush, indent, rect.Y);
                            g.DrawString(ncaafStanding.ConferenceLosses.ToString(), Constants.FontNormal, Constants.BlackBrush,
                                indent + Configuration.ScaleX(30), rect.Y);
                            g.DrawString(ncaafStanding.Wins.ToString(), Constants.FontNormal, Constants.BlackBrush,
                                indent + Configuration.ScaleX(60), rect.Y);
                            g.DrawString(ncaafStanding.Losses.ToString(), Constants.FontNormal, Constants.BlackBrush,
                                indent + Configuration.ScaleX(80), rect.Y);
                        }
                        g.DrawLine(Constants.SeparatorLinePen, 0, rect.Y + lineHeight, rect.Right, rect.Y + lineHeight);
                        rect.Y += textHeight;
                    }
                    rect.Y += textHeight;
                }
            }
            hiddenPanel.Height = rect.Y - this.AutoScrollPosition.Y;
        }
        #region ISupportTabbing Members

        /// <summary>
        /// Always returns false and changes nothing.
        /// </summary>
        public bool Action()
        {
            return false;
        }

        /// <summary>
        /// Always returns false and ignores the key, so scrolling happens only through MoveUp and
        /// MoveDown.
        /// </summary>
        public bool HandleKey(KeyEventArgs e)
        {
            return false;
        }

        /// <summary>
        /// Always returns false and keeps no focus state.
        /// </summary>
        public bool LoseFocus()
        {
            return false;
        }

        /// <summary>
        /// Scrolls down 40 pixels. AutoScrollPosition reads back as a negative offset but is set
        /// with a positive one, so the value is made positive with Math.Abs first. From -80 it sets
        /// 120 and reads back -120. It returns true only when the position read back has changed,
        /// so at the bottom, where the framework holds the position within the scroll range, it
        /// returns false.
        /// </summary>
        public bool MoveDown()
        {
            int oldY = this.AutoScrollPosition.Y;
            // oldY keeps the raw negative reading for the comparison at the end.
            int newY = Math.Abs(this.AutoScrollPosition.Y);

            newY += 40;
            this.AutoScrollPosition = new Point(this.AutoScrollPosition.X, newY);
            return this.AutoScrollPosition.Y != oldY;
        }

        /// <summary>
        /// Always returns false; there is no horizontal movement.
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
        /// Scrolls up 40 pixels unless the view is already at the top, and returns false only in
        /// that case. From -120 it sets 80. It returns true without checking whether the position
        /// actually changed.
        /// </summary>
        public bool MoveUp()
        {
            if (this.AutoScrollPosition.Y != 0)
            {
                int newY = Math.Abs(this.AutoScrollPosition.Y);

                newY -= 40;
                this.AutoScrollPosition = new Point(this.AutoScrollPosition.X, newY);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Always returns false and changes nothing.
        /// </summary>
        public bool SetFocus()
        {
            return false;
        }

        #endregion
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
            // _memGraphics is released whether or not disposing is true, and set to null so a
            // second Dispose call skips it. components is disposed only on the disposing path.
            if (_memGraphics != null)
            {
                _memGraphics.Dispose();
                _memGraphics = null;
            }
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Base disposal runs last, after this control's own resources have been released.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// StandingsControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.White;
			this.Name = "StandingsControl";
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.StandingsControl_Paint);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
