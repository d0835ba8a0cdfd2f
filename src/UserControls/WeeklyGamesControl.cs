/*
 * Shows a scrollable, owner-drawn list of one week's games for the chosen sport, with date
 * headings between days. Assigning SportMode rebuilds the row list from SportsCache through
 * CalcTotalHeight. It also stretches an invisible one-pixel-wide panel to the list's height, so
 * the control's AutoScroll supplies the scroll range. The Paint handler draws only the rows in
 * view into a double buffer, and DrawItem lays out each heading or game row. Painting, mouse
 * clicks and the MoveUp/MoveDown methods share one selected row, which is kept in view by
 * adjusting AutoScrollPosition, and Action opens the selected game on the parent MainForm.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using PEXShared.Miscellaneous;
using Sports.Data;
using Sports.Forms;
using PEXShared.Data;
using PEXShared.Controls;
using PEXShared.Interfaces;

namespace Sports.UserControls
{
	/// <summary>
	/// Implements ISupportTabbing: focus and up/down movement arrive through SetFocus, LoseFocus,
	/// MoveUp and MoveDown, while HandleKey, MoveLeft and MoveRight decline every request.
	/// </summary>
	public class WeeklyGamesControl : System.Windows.Forms.UserControl,ISupportTabbing
	{
		SportsConstants.Sport _SportMode = SportsConstants.Sport.MLB;
		/// <summary>
		/// Index into Items of the highlighted row, shared by painting, clicks and Action; a click
		/// can set it past the last item, in which case no row is highlighted and Action does
		/// nothing.
		/// </summary>
		int _SelectedRow = 0;
		public SportsConstants.Sport SportMode
		{
			get 
			{  
				return _SportMode;
			}
			set
			{
				// Order matters: CalcTotalHeight reads SportMode, so the field is stored first,
				// then the row index returns to the top, the panel takes the new list height and
				// Reset scrolls up. SelectedCollegeConference is a plain field, so changing it has
				// no effect until SportMode is assigned again.
				_SportMode = value;
				_SelectedRow = 0;
				TotalHeight = CalcTotalHeight();
				hiddenPanel.Size = new Size(1, TotalHeight);
				this.Reset();
			}
		}
		/// <summary>
		/// Raised by a click while the control is unfocused, passing this control in
		/// CustomFormChangeFocusArgs.
		/// </summary>
		public event CustomFormChangeFocus CustomFormChangeFocus;
		protected virtual void OnCustomFormChangeFocus(CustomFormChangeFocusArgs e)
		{
			if( CustomFormChangeFocus != null)
				CustomFormChangeFocus(this,e);
		}


		/// <summary>
		/// Conference name that limits college sports to one conference; empty means all
		/// conferences merged. Read only when CalcTotalHeight runs.
		/// </summary>
		public string SelectedCollegeConference = string.Empty;

		/// <summary>
		/// Rows in display order: a string is a date heading, a WeeklyLitePreviousItem a finished
		/// game, a WeeklyLiteCurrentFutureItem a current or upcoming game; row i is drawn at i
		/// times the row height.
		/// </summary>
		List<Object> Items = new List<Object>();
		DBGraphics _memGraphics = new DBGraphics();
		/// <summary>
		/// Never drawn on; its height, set to TotalHeight, is what makes AutoScroll offer a
		/// vertical range covering every row.
		/// </summary>
		Panel hiddenPanel = new Panel();

		public WeeklyGamesControl()
		{
			InitializeComponent();

			this.hiddenPanel.Location = new Point(0, 0);
			this.hiddenPanel.Size = new Size(1, 1); ;
			this.Controls.Add(this.hiddenPanel);
			this.AutoScroll = true;
		}

		public void Reset()
		{
			// Setting AutoScrollPosition takes positive offsets; (0,0) brings the first row to the
			// top.
			this.AutoScrollPosition = new Point(0,0);
		}

		protected override void Dispose(bool disposing)
		{
			// Only the buffer is released here, and only on an explicit dispose rather than
			// finalization.
			if (disposing)
				_memGraphics.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// this control
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.White;
			this.Name = "WeeklyGamesControl";
			this.Paint += new PaintEventHandler(WeeklyGamesControl_Paint);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Pixel height of all rows, used to size hiddenPanel.
		/// </summary>
		int TotalHeight = 0;

		/// <summary>
		/// Rebuilds Items from the cached weekly data for SportMode and returns their total height.
		/// Each game visited gets its day's Date copied onto it so sorting, drawing and Action can
		/// read it. A sport with no case below leaves Items empty and returns 0.
		/// </summary>
		private int CalcTotalHeight()
		{
			string dayCurrentOrFuturePrev = string.Empty;

			WeeklyLitePro wlPro = null;
			WeeklyLiteCollege wlCollege = null;

			// empty out Items
			Items.Clear();

			switch(this.SportMode)
			{
				case SportsConstants.Sport.MLB:
					wlPro = SportsCache.Instance.MLBWeeklyLite;
					break;

				case SportsConstants.Sport.NBA:
					wlPro = SportsCache.Instance.NBAWeeklyLite;
					break;

				case SportsConstants.Sport.NHL:
					wlPro = SportsCache.Instance.NHLWeeklyLite;
					break;

				case SportsConstants.Sport.NFL:
					wlPro = SportsCache.Instance.NFLWeeklyLite;
					break;

				case SportsConstants.Sport.NCAAB:
					wlCollege = SportsCache.Instance.NCAABWeeklyLite;
					break;

				case SportsConstants.Sport.NCAAW:
					wlCollege = SportsCache.Instance.NCAAWWeeklyLite;
					break;

				case SportsConstants.Sport.NCAAF:
					wlCollege = SportsCache.Instance.NCAAFWeeklyLite;
					break;
			}
				

            // Each previous day gets a heading, and a current/future day gets one only when its
            // date differs from the last previous day's. With previous days A and B followed by
            // current day B, headings appear for A and B only, so finished and pending games of B
            // share one heading.
            if (wlPro != null)
			{
				// add previous day games
                foreach (WeeklyLiteDayPrevious previousDay in wlPro.WeeklyPreviousList)
				{
					Items.Add(Utility.ConvertMMDDDateToLongDateString(previousDay.Date, true));
					dayCurrentOrFuturePrev = previousDay.Date;

                    foreach (WeeklyLitePreviousItem previousItem in previousDay.WeeklyLitePreviousItems)
					{
						previousItem.Date = previousDay.Date;
						Items.Add(previousItem);
					}
				}
				
				// add current and future day games
                foreach (WeeklyLiteDayCurrentFuture currentFuture in wlPro.WeeklyCurrentFutureList)
				{
					if (currentFuture.Date != dayCurrentOrFuturePrev)
					{
						Items.Add(Utility.ConvertMMDDDateToLongDateString(currentFuture.Date, false));
					}

					foreach (WeeklyLiteCurrentFutureItem currentFutureItem in currentFuture.WeeklyLiteCurrentFutureItems)
					{
						currentFutureItem.Date = currentFuture.Date;
						Items.Add(currentFutureItem);
					}
				}
			}

			// add college games
            if (wlCollege != null)
            {
				// An empty conference name merges the games of all conferences.
				if (this.SelectedCollegeConference == string.Empty)
				{

					/* Compile games from all conferences


					1. put games from all conferences in a list (use flag to signal prev or current/future)
					2. sort the list chronologically
					3. iterate
						if game date != current date then add a heading before adding game to items
					*/

					List<WeeklyLiteItemBase> gamesList = new List<WeeklyLiteItemBase>();

					// get list of prev games
					foreach (WeeklyLiteCollegeConference wlCollegeConference in wlCollege.WeeklyConferenceList)
					{
						foreach (WeeklyLiteDayPrevious previousDay in wlCollegeConference.WeeklyPreviousList)
						{
							foreach (WeeklyLitePreviousItem previousItem in previousDay.WeeklyLitePreviousItems)
							{
								previousItem.Date = previousDay.Date;

								// A matchup already collected, by away team, home team and date,
								// is dropped, so one listed under several conferences appears
								// once, the first copy kept.
								if (!GameItemExists(previousItem,gamesList))
								{
									gamesList.Add(previousItem);
								}
							}
						}
					}

					// get list of current future games
					foreach (WeeklyLiteCollegeConference wlCollegeConference in wlCollege.WeeklyConferenceList)
					{
						foreach(WeeklyLiteDayCurrentFuture currentFuture in wlCollegeConference.WeeklyCurrentFutureList)
						{
							foreach(WeeklyLiteCurrentFutureItem currentFutureItem in currentFuture.WeeklyLiteCurrentFutureItems)
							{
								currentFutureItem.Date = currentFuture.Date;

								if (!GameItemExists(currentFutureItem,gamesList))
								{
									gamesList.Add(currentFutureItem);
								}
							}
						}
					}

					// sort
					gamesList.Sort(CompareItemsByDate);

					// iterate
					foreach(WeeklyLiteItemBase gameItem in gamesList)
					{
						// After sorting, a heading goes in whenever the date changes;
						// dayCurrentOrFuturePrev is still empty here, so the first game always
						// gets one. The heading's previous/current style comes from the first game
						// of that date in sort order.
						if (gameItem.Date != dayCurrentOrFuturePrev)
						{
							bool isPrevious = false;
							if (gameItem is WeeklyLitePreviousItem)
			                {
								isPrevious = true;
							}

							Items.Add(Utility.ConvertMMDDDateToLongDateString(gameItem.Date, isPrevious));

							dayCurrentOrFuturePrev = gameItem.Date;
						}

						Items.Add(gameItem);
					}

				}
				else // User is interested in games for one college conference only
				{
					// Each conference whose name matches is added with the same heading rules as
					// the pro sports.
					foreach (WeeklyLiteCollegeConference wlCollegeConference in wlCollege.WeeklyConferenceList)
					{
						if (this.SelectedCollegeConference == wlCollegeConference.Conference)
						{
							// add previous day games
							foreach (WeeklyLiteDayPrevious previousDay in wlCollegeConference.WeeklyPreviousList)
							{
								Items.Add(Utility.ConvertMMDDDateToLongDateString(previousDay.Date, true));
								dayCurrentOrFuturePrev = previousDay.Date;

								foreach (WeeklyLitePreviousItem previousItem in previousDay.WeeklyLitePreviousItems)
								{
									previousItem.Date = previousDay.Date;
									Items.Add(previousItem);
								}
							}
				
							// add current and future day games
							foreach (WeeklyLiteDayCurrentFuture currentFuture in wlCollegeConference.WeeklyCurrentFutureList)
							{
								if (currentFuture.Date != dayCurrentOrFuturePrev)
								{
									Items.Add(Utility.ConvertMMDDDateToLongDateString(currentFuture.Date, false));
								}

								foreach (WeeklyLiteCurrentFutureItem currentFutureItem in currentFuture.WeeklyLiteCurrentFutureItems)
								{
									currentFutureItem.Date = currentFuture.Date;
									Items.Add(currentFutureItem);
								}
							}
						}
					}
				}
			}


			// Each row is the font height plus 5 scaled pixels, as painted. For example, 12 items
			// at a font height of 14 give 12 * 19 = 228 at scale 1.
			return Items.Count * (Constants.FontNormalHeight + Configuration.ScaleY(5));
		}

		/// <summary>
		/// Comparison for List.Sort, by day and then by parsed time, returning negative, zero or
		/// positive.
		/// </summary>
		private int CompareItemsByDate(WeeklyLiteItemBase item1, WeeklyLiteItemBase item2)
		{
			int result = 0;

			// Dates are compared as days, the year taken as the headings take it, so a week that
			// runs into January sorts after December. Within one date, an empty Time becomes
			// DateTime.MinValue and sorts before timed games. "ET" is removed before the time is
			// parsed.
			result = Utility.ParseDateTime(Utility.ConvertMMDDDateToLongDateString(item1.Date, item1 is WeeklyLitePreviousItem))
				.CompareTo(Utility.ParseDateTime(Utility.ConvertMMDDDateToLongDateString(item2.Date, item2 is WeeklyLitePreviousItem)));
			if (result == 0)
			{
				// sort by time
				DateTime time1 = DateTime.MinValue;
				DateTime time2 = DateTime.MinValue;

				if (item1.Time != string.Empty)
				{
					time1 = Utility.ParseDateTime(item1.Time.Replace("ET", string.Empty));
				}

				if (item2.Time != string.Empty)
				{
					time2 = Utility.ParseDateTime(item2.Time.Replace("ET", string.Empty));
				}

				result = time1.CompareTo(time2);
			}

			return result;
		}

		/// <summary>
		/// Linear scan, so merging n games costs on the order of n squared comparisons; gm's Date
		/// must already be set, which both callers do just before.
		/// </summary>
		protected bool GameItemExists(WeeklyLiteItemBase gm, List<WeeklyLiteItemBase> items)
		{
			for (int i = 0; i < items.Count; i++)
			{
				WeeklyLiteItemBase gm2 = items[i];

				if ((gm.AwayTeam.TeamID.Equals(gm2.AwayTeam.TeamID)) && 
					(gm.HomeTeam.TeamID.Equals(gm2.HomeTeam.TeamID)) && 
					(gm.Date.Equals(gm2.Date)))
				{
					return true;
				}
			}

			return false;
		}


		protected override void OnPaintBackground(PaintEventArgs e)
		{
			// do nothing here. Draw all background with double buffer Paint event of control.
		}

		private void WeeklyGamesControl_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// The buffer is requested at the client size on each paint; when CanDoubleBuffer is
			// false, rows go straight onto the screen Graphics and Render is skipped.
			_memGraphics.CreateDoubleBuffer(e.Graphics,this.ClientRectangle.Width, this.ClientRectangle.Height);
			Graphics g = e.Graphics;

			if (_memGraphics.CanDoubleBuffer())
			{
				g = _memGraphics.g;
			}

			int ROW_HEIGHT = Constants.FontNormalHeight + Configuration.ScaleY(5);

			// do background
			g.FillRectangle(Constants.WhiteBrush, 0, 0, this.ClientRectangle.Width, this.ClientRectangle.Height);

			Rectangle rc = this.ClientRectangle;
			// AutoScrollPosition.Y reads as zero or negative, so row 0 starts above the client
			// area by the scrolled amount. With 19-pixel rows and a scroll of -57, row 0 spans -57
			// to -38 and is skipped, and row 3 is the first drawn, at 0.
			rc.Y = this.AutoScrollPosition.Y;

			rc.Height = ROW_HEIGHT;
			int count = Items.Count;
			for (int i = 0; i < count; i++)
			{
				if (rc.Bottom > 0) // only do visible rows
					this.DrawItem(g,rc, i);
				rc.Y += ROW_HEIGHT;
				if (rc.Top > this.ClientRectangle.Bottom) // stop if past bottom of visible region
					break;
			}

			if (_memGraphics.CanDoubleBuffer())
			{
				_memGraphics.Render(e.Graphics);
			}

		}

		protected void DrawItem(Graphics g, Rectangle rc, int ndx)
		{
			// Centres text vertically: with rc.Y 38, row height 19 and font height 14, textY is 38
			// + 9 - 7 = 40.
			int textY = rc.Y + rc.Height/2 - Constants.FontNormalHeight/2;

			// The highlight brush depends on focus, which is why SetFocus and LoseFocus
			// invalidate.
			if (ndx == _SelectedRow)
			{
				if (_HasFocus == true)
					g.FillRectangle(Constants.ShadingBrush, rc);
				else
					g.FillRectangle(Constants.InactiveShadingBrush, rc);
			}

			// rc is a struct copy, so shifting X here leaves the caller's rectangle untouched.
			rc.X += Configuration.ScaleX(5);

			string heading = Items[ndx] as string;
			if (heading != null)
			{
				g.DrawString(heading, Constants.FontBold, Constants.BlackBrush, rc.X + Configuration.ScaleX(50), textY);
				g.DrawLine(Constants.SeparatorLinePen, 0, rc.Bottom, rc.Right, rc.Bottom);	
				return;
			}

			StringFormat sfNear = new StringFormat();
			sfNear.Alignment = System.Drawing.StringAlignment.Near;

			// defaults
			int awayOffset = Configuration.ScaleX(67);
			int homeOffset = Configuration.ScaleX(130);
			int awayWidth = Configuration.ScaleX(60);

			// Landscape widens the away column and moves the home column right; the unscaled
			// values for a square screen apply only at that exact screen width.
			if (Configuration.IsLandscapeScreen)
			{
				homeOffset = Configuration.ScaleX(150);
				awayWidth = Configuration.ScaleX(80);
			}
			else if (Configuration.IsSquareScreen)
			{
				if (Screen.PrimaryScreen.Bounds.Width == 320)
				{
					awayOffset = 90;
					homeOffset = 175;
					awayWidth = 80;
				}
			}

			WeeklyLitePreviousItem wlPrevItem = Items[ndx] as WeeklyLitePreviousItem;
			if (wlPrevItem != null)
			{
				// The away city is drawn into a bounded rectangle so a long name is confined to
				// awayWidth instead of running into the home column.
				Rectangle awayRect = new Rectangle(rc.X + awayOffset, textY, awayWidth,Constants.FontNormalHeight);

				// The first column shows the score for finished games.
				g.DrawString(wlPrevItem.Score, Constants.FontNormal, Constants.BlackBrush, rc.X, textY);
				g.DrawString(wlPrevItem.AwayTeam.City, Constants.FontNormal, Constants.BlackBrush, awayRect, sfNear);
				g.DrawString(Sports.Data.Strings.at + " " + wlPrevItem.HomeTeam.City, Constants.FontNormal, Constants.BlackBrush, rc.X + homeOffset, textY);
				g.DrawLine(Constants.SeparatorLinePen, 0, rc.Bottom, rc.Right, rc.Bottom);
				sfNear.Dispose();
				return;
			}

			WeeklyLiteCurrentFutureItem wlCurrFutureItem = Items[ndx] as WeeklyLiteCurrentFutureItem;
			if (wlCurrFutureItem != null)
			{
				Rectangle awayRect = new Rectangle(rc.X + awayOffset, textY, awayWidth,Constants.FontNormalHeight);

				// The first column shows the start time for current and upcoming games.
				g.DrawString(wlCurrFutureItem.Time, Constants.FontNormal, Constants.BlackBrush, rc.X, textY);
				g.DrawString(wlCurrFutureItem.AwayTeam.City, Constants.FontNormal, Constants.BlackBrush, awayRect, sfNear);
				g.DrawString(Sports.Data.Strings.at + " " + wlCurrFutureItem.HomeTeam.City, Constants.FontNormal, Constants.BlackBrush, rc.X + homeOffset, textY);
				g.DrawLine(Constants.SeparatorLinePen, 0, rc.Bottom, rc.Right, rc.Bottom);
				sfNear.Dispose();
				return;
			}
			sfNear.Dispose();
		}

		private bool SelectedItemVisible()
		{
			// Row top in content coordinates, independent of scrolling.
			int selectedRowTop = _SelectedRow * (Constants.FontNormalHeight + Configuration.ScaleY(5));
			Rectangle rcSmall, rcLarge;

			// selected row bounding box
			rcSmall = new Rectangle(this.ClientRectangle.Left, selectedRowTop, this.ClientRectangle.Width, Constants.FontNormalHeight + Configuration.ScaleY(5));

			// visible bounding box
			rcLarge = this.ClientRectangle;
			// rcLarge is the visible slice of the content, offset by the positive scroll distance;
			// the row counts as visible only if it fits entirely inside.
			rcLarge.Y = Math.Abs(this.AutoScrollPosition.Y);

			return rcLarge.Contains(rcSmall);
		}

		private void EnsureSelectedItemVisible()
		{
			if (!SelectedItemVisible())
			{
				int selectedRowTop = _SelectedRow * (Constants.FontNormalHeight + Configuration.ScaleY(5));
				
				// A row above the view scrolls up to it; any other hidden row scrolls down.
				if (selectedRowTop < Math.Abs(this.AutoScrollPosition.Y))
				{
					MoveUpEnsureSelectedItemVisible();
				}
				else
				{
					MoveDownEnsureSelectedItemVisible();
				}
			}
		}

		private void MoveUpEnsureSelectedItemVisible()
		{
			int selectedRowTop = _SelectedRow * (Constants.FontNormalHeight + Configuration.ScaleY(5));
			// Puts the selected row's top at the top of the view; WinForms clamps the value to the
			// scroll range.
			this.AutoScrollPosition = new Point(this.AutoScrollPosition.X, selectedRowTop);
		}

		private void MoveDownEnsureSelectedItemVisible()
		{
			int selectedRowTop = _SelectedRow * (Constants.FontNormalHeight + Configuration.ScaleY(5));
			// Puts the row before the selected one at the top: selected row 10 with 19-pixel rows
			// gives 190 - 19 = 171.
			int scrollPos = selectedRowTop - (Constants.FontNormalHeight + Configuration.ScaleY(5));
			this.AutoScrollPosition = new Point(this.AutoScrollPosition.X, scrollPos);
		}


		protected override void OnMouseDown(MouseEventArgs e)
		{
			// if we don't have focus then set focus
			if (this._HasFocus == false)
			{
				CustomFormChangeFocusArgs args = new CustomFormChangeFocusArgs(this);
				OnCustomFormChangeFocus(args);
			}

			// Converts the click to a content row: y 30 with scroll -57 and 19-pixel rows gives
			// (30 + 57) / 19 = 4. The result is not capped at Items.Count.
			int newSelectedRow = (e.Y + Math.Abs(this.AutoScrollPosition.Y)) / (Constants.FontNormalHeight + Configuration.ScaleY(5));

			// only redraw if it has changed
			if (this._SelectedRow != newSelectedRow)
			{
				this._SelectedRow = newSelectedRow;
				this.Invalidate();
			}
			
			
			// always do action
			this.Action();
		}

		/// <summary>
		/// Opens the game view on the MainForm two parents up; the last argument is true for
		/// finished games and false for current or upcoming ones. Headings and rows past the end
		/// return false.
		/// </summary>
		public bool Action()
		{
			if (this._SelectedRow < this.Items.Count)
			{
				WeeklyLitePreviousItem wlItem = Items[_SelectedRow] as WeeklyLitePreviousItem;
				if (wlItem != null)
				{
					MainForm mainForm = this.Parent.Parent as MainForm;
					mainForm.LoadGameView(wlItem.AwayTeam, wlItem.HomeTeam, wlItem.Date, true);
					return true;
				}

				WeeklyLiteCurrentFutureItem cfItem = Items[_SelectedRow] as WeeklyLiteCurrentFutureItem;
				if (cfItem != null)
				{
					MainForm mainForm = this.Parent.Parent as MainForm;
					mainForm.LoadGameView(cfItem.AwayTeam, cfItem.HomeTeam, cfItem.Date, false);
					return true;
				}
			}
				
			return false;
		}

	
		/// <summary>
		/// Declines every key, so the caller keeps handling them.
		/// </summary>
		public bool HandleKey( KeyEventArgs e )
		{
			return false;
		}

		public bool MoveDown()
		{
			// Stops at the last row, returning false so the caller knows no move happened.
			if (this._SelectedRow < this.Items.Count - 1)
			{
				_SelectedRow++;
				this.Invalidate();

				this.EnsureSelectedItemVisible();

				return true;
			}

			return false;
		}


		public bool MoveLeft(bool bRocker)
		{
			return false;
		}

		public bool MoveRight(bool bRocker)
		{
			return false;
		}

		public bool MoveUp()
		{
			// Stops at the first row, returning false so the caller knows no move happened.
			if (this._SelectedRow > 0)
			{
				_SelectedRow--;
				this.Invalidate();

				this.EnsureSelectedItemVisible();

				return true;
			}

			return false;
		}

		/// <summary>
		/// Changed only by SetFocus and LoseFocus; a click raises CustomFormChangeFocus instead of
		/// setting it.
		/// </summary>
		bool _HasFocus = false;
		public bool SetFocus()
		{
			// tabbing changes focus
			_HasFocus = true;
			this.Invalidate();
			return true;
		}

		public bool LoseFocus()
		{
			// tabbing changes focus
			_HasFocus = false;
			this.Invalidate();
			return true;
		}

	}
}
