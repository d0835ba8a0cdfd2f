/*
 * Paints one game's summary in a scrollable control, in either a details view or a full-story
 * view. A caller sets SportMode, Date, AwayTeam and HomeTeam, then calls DisplayDetails or
 * DisplayFullStory. Each of those resets the scroll, records the view and invalidates the control.
 * The Paint handler then looks the game up in GameCache and dispatches on SportMode to a per-sport
 * painter, drawing through _memGraphics when it can double buffer. Each story painter lays text
 * out from the current scroll offset and then sizes hiddenPanel to the drawn height, which gives
 * AutoScroll its range.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Sports.Data;
using Sports.Forms;

using PEXShared.Data;
using PEXShared.Interfaces;
using PEXShared.Miscellaneous;

namespace Sports.UserControls
{
	public partial class GameView : UserControl, ISupportTabbing
	{
		#region Fields
		private IContainer components;

		/// <summary>
		/// Lookup keys for GetGame. All four must be set before the control paints, and both teams
		/// must be non-null because their TeamID is read on every paint.
		/// </summary>
		public SportsConstants.Sport	SportMode;
		public Team		AwayTeam;
		public Team		HomeTeam;
		public String	Date;
		
		/// <summary>
		/// Off-screen buffer, recreated at client size on each paint and released in Dispose.
		/// </summary>
		DBGraphics		_memGraphics = new DBGraphics();

		enum ViewMode
		{
			DETAILS,
			FULLSTORY
		};

		/// <summary>
		/// Chooses which painter GameView_Paint runs. It starts in the details view and changes
		/// only through DisplayDetails or DisplayFullStory.
		/// </summary>
		ViewMode		_ViewMode = ViewMode.DETAILS; // View Mode

		Panel		hiddenPanel = new Panel();	//used to scroll size
		#endregion

		#region Constructor
        public GameView()
        {
            InitializeComponent();
			// Pinned at the origin with a 1 by 1 size; the story painters only ever change its
			// Height.
			hiddenPanel.Location	= new Point(0, 0);
			hiddenPanel.Size		= new Size(1, 1);
			// Added as a child so AutoScroll counts its bounds when working out the scrollable
			// area.
			this.Controls.Add(hiddenPanel);

            // enable scrolling
            this.AutoScroll = true;
		}
		#endregion

		#region Dispose
		/// <summary>
		/// Releases _memGraphics whether or not disposing is true, and nulls it so a second call
		/// skips it. Designer components are released only when disposing is true.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( _memGraphics != null )
			{
				_memGraphics.Dispose();
				_memGraphics = null;
			}

			if( disposing && (components != null) )
			{
				components.Dispose();
			}
					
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
			// GameView
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.White;
			this.Name = "GameView";
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.GameView_Paint);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
		
        /// <summary>
        /// Fetches the game from GameCache on every call, keyed by sport, date and the two team
        /// IDs. The story painters treat a null result as nothing to draw.
        /// </summary>
        private Game GetGame()
        {
            return GameCache.GetGame(SportMode, Date, AwayTeam.TeamID, HomeTeam.TeamID);
        }


		#region Details
		/// <summary>
		/// Switches to the details view. The scroll returns to the top so the view starts at its
		/// first line, the hosting MainForm is told, and Invalidate queues a repaint that picks up
		/// the new mode.
		/// </summary>
		public void DisplayDetails()
		{
			
            this.AutoScrollPosition = new Point(0, 0); //reset scroll
			
			// information -> details and full stories tied together
            MainForm frm = this.Parent as MainForm;
            // The cast yields null when the parent is not a MainForm, and the notification is then
            // skipped.
            if( frm != null )
                frm.CheckGameViewDetails();
				

			// display view
            _ViewMode = ViewMode.DETAILS;
            this.Invalidate();
		}
		#endregion
		
		#region Full Story
		/// <summary>
		/// Follows the same sequence as DisplayDetails, but selects the story view and notifies the
		/// form through CheckGameViewStory.
		/// </summary>
		public void DisplayFullStory()
		{
			this.AutoScrollPosition = new Point(0, 0); //reset scroll
			
			// information -> details and full stories tied together
			MainForm frm = this.Parent as MainForm;
			if( frm != null )
				frm.CheckGameViewStory();

			// display view
			_ViewMode = ViewMode.FULLSTORY;
			this.Invalidate();	
		}
		#endregion				
				
		#region Paint Mode
		/// <summary>
		/// Left empty so the base class does not erase the background. Each paint path fills the
		/// whole client area with white itself.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
		}

		/// <summary>
		/// Runs on every repaint and reads the mode here, so a mode change shows only after a
		/// repaint.
		/// </summary>
		private void GameView_Paint(object sender, PaintEventArgs e)
		{
			if(_ViewMode == ViewMode.DETAILS)
			{	
				Paint_Details(e);
			}
			else if (_ViewMode == ViewMode.FULLSTORY)
			{
				Paint_FullStory(e);
			}
		}
		
		#region FullStory
		/// <summary>
		/// Paints the story view: it sets up the buffer, clears to white, then hands the chosen
		/// Graphics to the painter for SportMode. A sport with no case gets only the white
		/// background. Render copies the buffer to e.Graphics only when buffering was used;
		/// otherwise the painter already drew directly on e.Graphics.
		/// </summary>
		void Paint_FullStory(PaintEventArgs e)
		{	
			// create buffer
			_memGraphics.CreateDoubleBuffer(e.Graphics, this.ClientRectangle.Width, this.ClientRectangle.Height);

			Graphics gfx = e.Graphics;
			// Falls back to drawing straight on the paint surface when the buffer cannot be used.
			if(_memGraphics.CanDoubleBuffer())
				gfx = _memGraphics.g;
	
			// background
			gfx.FillRectangle(Constants.WhiteBrush, 0, 0, this.ClientRectangle.Width, this.ClientRectangle.Height);
										
			switch(SportMode)
			{
				case SportsConstants.Sport.MLB:
                    PaintMLBGameStory(gfx, GetGame());	
					break;
				case SportsConstants.Sport.NBA:
					PaintNBAGameStory(gfx, GetGame());
					break;
				case SportsConstants.Sport.NHL:
					PaintNHLGameStory(gfx, GetGame());
					break;
				case SportsConstants.Sport.NFL:
					PaintNFLGameStory(gfx, GetGame());
					break;
				case SportsConstants.Sport.NCAAB:
					PaintNCAABGameStory(gfx, GetGame());
					break;
				case SportsConstants.Sport.NCAAW:
					PaintNCAAWGameStory(gfx, GetGame());
					break;
				case SportsConstants.Sport.NCAAF:
					PaintNCAAFGameStory(gfx, GetGame());
					break;
			}

			if(_memGraphics.CanDoubleBuffer())
				_memGraphics.Render(e.Graphics);
		}

		/// <summary>
		/// Draws a centered header block, then a separator line, then the story text. The header
		/// holds the date, the away city and total, the at line, and the home city and total. This
		/// relies on GetGame returning an NBAGame in NBA mode.
		/// </summary>
		void PaintNBAGameStory(Graphics g, Game gm)
		{
			// With no cached game only the caller's white fill remains, and hiddenPanel keeps its
			// previous height.
			if (!CheckGame(g, gm)) { return; }

			NBAGame game = gm as NBAGame;
			short awayScore = 0;
			// Each total is the sum of the per-period scores, so periods 25, 30, 20 and 28 give
			// 103. The compound += keeps the sum a short.
			foreach(short s in game.AwayScoreByPeriod)
				awayScore += s;
			short homeScore = 0;
			foreach(short s in game.HomeScoreByPeriod)
				homeScore += s;		

			// item
			Pen pn = new Pen(_HeaderColor);
			Rectangle rcItem = this.ClientRectangle;
			// Starting at the scroll offset, which is zero or negative, shifts everything up by
			// the scrolled amount. At the end hiddenPanel.Height is rcItem.Y minus that offset,
			// which is the unscrolled content height. For example, scrolled 100 down, Y starts at
			// -100, and ending at 400 gives a height of 500.
			rcItem.Y = this.AutoScrollPosition.Y;
			// A positive total on either side counts as a played game, and this flag is passed on
			// to the date conversion.
			bool hadGame = (awayScore > 0) || (homeScore > 0);
			String date = Utility.ConvertMMDDDateToLongDateString(Date, hadGame);
			// top m
			StringFormat sf = new StringFormat();
			sf.Alignment = StringAlignment.Center;
			g.DrawString(date, Constants.FontNormal, Constants.BlackBrush, rcItem, sf);
			// Each header line, bold or not, advances by FontNormalHeight.
			rcItem.Y += Constants.FontNormalHeight;
			// away team	- bold
			String scoreLine = String.Format("{0} {1}", game.AwayTeam.City, awayScore.ToString());
			g.DrawString(scoreLine, Constants.FontBold, Constants.BlackBrush, rcItem, sf);
			rcItem.Y += Constants.FontNormalHeight;
			// at	- bold
			g.DrawString(Strings.at, Constants.FontBold, Constants.BlackBrush, rcItem, sf);
			rcItem.Y += Constants.FontNormalHeight;
			// home team - bold
			scoreLine = String.Format("{0} {1}", game.HomeTeam.City, homeScore.ToString());
			g.DrawString(scoreLine, Constants.FontBold, Constants.BlackBrush, rcItem, sf);
			// The gap after the home line and the gaps around the separator go through
			// Configuration.ScaleY, so spacing follows the display scale.
			rcItem.Y += Configuration.ScaleY(20);

			// header
			g.DrawLine(pn, 0, rcItem.Y, rcItem.Width, rcItem.Y);
			rcItem.Y += Configuration.ScaleY(20);

			// common
			Paint_FullStoryCommon(g, game, ref rcItem);

			// update width & height
			hiddenPanel.Height = rcItem.Y - this.AutoScrollPosition.Y;

			// dispose
			pn.Dispose();
			sf.Dispose();
		}

		/// <summary>
		/// Hockey story painter. It draws the same header as the NBA one but no separator, so the
		/// story follows the home line after a single scaled gap.
		/// </summary>
		void PaintNHLGameStory(Graphics g, Game gm)
		{
			if (!CheckGame(g, gm)) { return; }

			NHLGame game = gm as NHLGame;
			short awayScore = 0;
			foreach(short s in game.AwayScoreByPeriod)
				awayScore += s;
			short homeScore = 0;
			foreach(short s in game.HomeScoreByPeriod)
				homeScore += s;		

			// item
			Rectangle rcItem = this.ClientRectangle;
			rcItem.Y = this.AutoScrollPosition.Y;
			bool hadGame = (awayScore > 0) || (homeScore > 0);
			String date = Utility.ConvertMMDDDateToLongDateString(Date, hadGame);
			// top m
			StringFormat sf = new StringFormat();
			sf.Alignment = StringAlignment.Center;
			g.DrawString(date, Constants.FontNormal, Constants.BlackBrush, rcItem, sf);
			rcItem.Y += Constants.FontNormalHeight;
			// away team	- bold
			String scoreLine = String.Format("{0} {1}", game.AwayTeam.City, awayScore.ToString());
			g.DrawString(scoreLine, Constants.FontBold, Constants.BlackBrush, rcItem, sf);
			rcItem.Y += Constants.FontNormalHeight;
			// at	- bold
			g.DrawString(Strings.at, Constants.FontBold, Constants.BlackBrush, rcItem, sf);
			rcItem.Y += Constants.FontNormalHeight;
			// home team - bold
			scoreLine = String.Format("{0} {1}", game.HomeTeam.City, homeScore.ToString());
			g.DrawString(scoreLine, Constants.FontBold, Constants.BlackBrush, rcItem, sf);
			rcItem.Y += Configuration.ScaleY(20);

			// common
			Paint_FullStoryCommon(g, game, ref rcItem);

			// update width & height
			hiddenPanel.Height = rcItem.Y - this.AutoScrollPosition.Y;
			sf.Dispose();
		}

		/// <summary>
		/// Football story painter, with the same layout as the NBA one, separator included.
		/// </summary>
		void PaintNFLGameStory(Graphics g, Game gm)
		{
			if (!CheckGame(g, gm)) { return; }

			NFLGame game = gm as NFLGame;
			short awayScore = 0;
			foreach(short s in game.AwayScoreByPeriod)
				awayScore += s;
			short homeScore = 0;
			foreach(short s in game.HomeScoreByPeriod)
				homeScore += s;		

			// item
			Pen pn = new Pen(_HeaderColor);
			Rectangle rcItem = this.ClientRectangle;
			rcItem.Y = this.AutoScrollPosition.Y;
			bool hadGame = (awayScore > 0) || (homeScore > 0);
			String date = Utility.ConvertMMDDDateToLongDateString(Date, hadGame);
			// top m
			StringFormat sf = new StringFormat();
			sf.Alignment = StringAlignment.Center;
			g.DrawString(date, Constants.FontNormal, Constants.BlackBrush, rcItem, sf);
			rcItem.Y += Constants.FontNormalHeight;
			// away team	- bold
			String scoreLine = String.Format("{0} {1}", game.AwayTeam.City, awayScore.ToString());
			g.DrawString(scoreLine, Constants.FontBold, Constants.BlackBrush, rcItem, sf);
			rcItem.Y += Constants.FontNormalHeight;
			// at	- bold
			g.DrawString(Strings.at, Constants.FontBold, Constants.BlackBrush, rcItem, sf);
			rcItem.Y += Constants.FontNormalHeight;
			// home team - bold
			scoreLine = String.Format("{0} {1}", game.HomeTeam.City, homeScore.ToString());
			g.DrawString(scoreLine, Constants.FontBold, Constants.BlackBrush, rcItem, sf);
			rcItem.Y += Configuration.ScaleY(20);

			// header
			g.DrawLine(pn, 0, rcItem.Y, rcItem.Width, rcItem.Y);
			rcItem.Y += Configuration.ScaleY(20);

			// common
			Paint_FullStoryCommon(g, game, ref rcItem);

			// update width & height
			hiddenPanel.Height = rcItem.Y - this.AutoScrollPosition.Y;

			// dispose
			pn.Dispose();
			sf.Dispose();
		}

		/// <summary>
		/// College basketball story painter, with the header and no separator, like the NHL
		/// version.
		/// </summary>
		void PaintNCAABGameStory(Graphics g, Game gm)
		{
			if (!CheckGame(g, gm)) { return; }

			NCAABGame game = gm as NCAABGame;
			short awayScore = 0;
			foreach(short s in game.AwayScoreByPeriod)
				awayScore += s;
			short homeScore = 0;
			foreach(short s in game.HomeScoreByPeriod)
				homeScore += s;		

			// item
			Rectangle rcItem = this.ClientRectangle;
			rcItem.Y = this.AutoScrollPosition.Y;
			bool hadGame = (awayScore > 0) || (homeScore > 0);
			String date = Utility.ConvertMMDDDateToLongDateString(Date, hadGame);
			// top m
			StringFormat sf = new StringFormat();
			sf.Alignment = StringAlignment.Center;
			g.DrawString(date, Constants.FontNormal, Constants.BlackBrush, rcItem, sf);
			rcItem.Y += Constants.FontNormalHeight;
			// away team	- bold
			String scoreLine = String.Format("{0} {1}", game.AwayTeam.City, awayScore.ToString());
			g.DrawString(scoreLine, Constants.FontBold, Constants.BlackBrush, rcItem, sf);
			rcItem.Y += Constants.FontNormalHeight;
			// at	- bold
			g.DrawString(Strings.at, Constants.FontBold, Constants.BlackBrush, rcItem, sf);
			rcItem.Y += Constants.FontNormalHeight;
			// home team - bold
			scoreLine = String.Format("{0} {1}", game.HomeTeam.City, homeScore.ToString());
			g.DrawString(scoreLine, Constants.FontBold, Constants.BlackBrush, rcItem, sf);
			rcItem.Y += Configuration.ScaleY(20);

			// common
			Paint_FullStoryCommon(g, game, ref rcItem);

			// update width & height
			hiddenPanel.Height = rcItem.Y - this.AutoScrollPosition.Y;
			sf.Dispose();
		}

		/// <summary>
		/// Uses the same layout as the NCAAB painter, applied to an NCAAWGame.
		/// </summary>
		void PaintNCAAWGameStory(Graphics g, Game gm)
		{
			if (!CheckGame(g, gm)) { return; }

			NCAAWGame game = gm as NCAAWGame;
			short awayScore = 0;
			foreach(short s in game.AwayScoreByPeriod)
				awayScore += s;
			short homeScore = 0;
			foreach(short s in game.HomeScoreByPeriod)
				homeScore += s;		

			// item
			Rectangle rcItem = this.ClientRectangle;
			rcItem.Y = this.AutoScrollPosition.Y;
			bool hadGame = (awayScore > 0) || (homeScore > 0);
			String date = Utility.ConvertMMDDDateToLongDateString(Date, hadGame);
			// top m
			StringFormat sf = new StringFormat();
			sf.Alignment = StringAlignment.Center;
			g.DrawString(date, Constants.FontNormal, Constants.BlackBrush, rcItem, sf);
			rcItem.Y += Constants.FontNormalHeight;
			// away team	- bold
			String scoreLine = String.Format("{0} {1}", game.AwayTeam.City, awayScore.ToString());
			g.DrawString(scoreLine, Constants.FontBold, Constants.BlackBrush, rcItem, sf);
			rcItem.Y += Constants.FontNormalHeight;
			// at	- bold
			g.DrawString(Strings.at, Constants.FontBold, Constants.BlackBrush, rcItem, sf);
			rcItem.Y += Constants.FontNormalHeight;
			// home team - bold
			scoreLine = String.Format("{0} {1}", game.HomeTeam.City, homeScore.ToString());
			g.DrawString(scoreLine, Constants.FontBold, Constants.BlackBrush, rcItem, sf);
			rcItem.Y += Configuration.ScaleY(20);

			// common
			Paint_FullStoryCommon(g, game, ref rcItem);

			// update width & height
			hiddenPanel.Height = rcItem.Y - this.AutoScrollPosition.Y;
			sf.Dispose();
		}

		/// <summary>
		/// Uses the same layout as the NCAAB painter, applied to an NCAAFGame.
		/// </summary>
		void PaintNCAAFGameStory(Graphics g, Game gm)
		{
			if (!CheckGame(g, gm)) { return; }

			NCAAFGame game = gm as NCAAFGame;
			short awayScore = 0;
			foreach(short s in game.AwayScoreByPeriod)
				awayScore += s;
			short homeScore = 0;
			foreach(short s in game.HomeScoreByPeriod)
				homeScore += s;		

			// item
			Rectangle rcItem = this.ClientRectangle;
			rcItem.Y = this.AutoScrollPosition.Y;
			bool hadGame = (awayScore > 0) || (homeScore > 0);
			String date = Utility.ConvertMMDDDateToLongDateString(Date, hadGame);
			// top m
			StringFormat sf = new StringFormat();
			sf.Alignment = StringAlignment.Center;
			g.DrawString(date, Constants.FontNormal, Constants.BlackBrush, rcItem, sf);
			rcItem.Y += Constants.FontNormalHeight;
			// away team	- bold
			String scoreLine = String.Format("{0} {1}", game.AwayTeam.City, awayScore.ToString());
			g.DrawString(scoreLine, Constants.FontBold, Constants.BlackBrush, rcItem, sf);
			rcItem.Y += Constants.FontNormalHeight;
			// at	- bold
			g.DrawString(Strings.at, Constants.FontBold, Constants.BlackBrush, rcItem, sf);
			rcItem.Y += Constants.FontNormalHeight;
			// home team - bold
			scoreLine = String.Format("{0} {1}", game.HomeTeam.City, homeScore.ToString());
			g.DrawString(scoreLine, Constants.FontBold, Constants.BlackBrush, rcItem, sf);
			rcItem.Y += Configuration.ScaleY(20);

			// common
			Paint_FullStoryCommon(g, game, ref rcItem);

			// update width & height
			hiddenPanel.Height = rcItem.Y - this.AutoScrollPosition.Y;
			sf.Dispose();
		}

		/// <summary>
		/// Baseball story painter. Instead of summing periods it takes each side's RunsScored from
		/// the team stats, and it draws the separator line.
		/// </summary>
		void PaintMLBGameStory(Graphics g, Game gm)
		{
			if (!CheckGame(g, gm)) { return; }

			MLBGame game = gm as MLBGame;

			// item
			Pen pn = new Pen(_HeaderColor);
			Rectangle rcItem = this.ClientRectangle;
			rcItem.Y = this.AutoScrollPosition.Y;
			// Applies the same played-game test as the other sports, using runs, so a 0 to 0 game
			// counts as not played.
			bool hadGame = (game._AwayStats.RunsScored > 0) || (game._HomeStats.RunsScored > 0);
			String date = Utility.ConvertMMDDDateToLongDateString(Date, hadGame);
			// top m
			StringFormat sf = new StringFormat();
			sf.Alignment = StringAlignment.Center;
			g.DrawString(date, Constants.FontNormal, Constants.BlackBrush, rcItem, sf);
			rcItem.Y += Constants.FontNormalHeight;
			// away team	- bold
			String scoreLine = String.Format("{0} {1}", 
				game.AwayTeam.City, 
				game._AwayStats.RunsScored.ToString());
			g.DrawString(scoreLine, Constants.FontBold, Constants.BlackBrush, rcItem, sf);
			rcItem.Y += Constants.FontNormalHeight;
			// at	- bold
			g.DrawString(Strings.at, Constants.FontBold, Constants.BlackBrush, rcItem, sf);
			rcItem.Y += Constants.FontNormalHeight;
			// home team - bold
			scoreLine = String.Format("{0} {1}", 
				game.HomeTeam.City, 
				game._HomeStats.RunsScored.ToString());
			g.DrawString(scoreLine, Constants.FontBold, Constants.BlackBrush, rcItem, sf);
			rcItem.Y += Configuration.ScaleY(20);

			// header
			g.DrawLine(pn, 0, rcItem.Y, rcItem.Width, rcItem.Y);
			rcItem.Y += Configuration.ScaleY(20);

			// common
			Paint_FullStoryCommon(g, game, ref rcItem);

			// update width & height
			hiddenPanel.Height = rcItem.Y - this.AutoScrollPosition.Y;
			
			// dispose
			pn.Dispose();
			sf.Dispose();
		}

		/// <summary>
		/// Draws the game's story text below the header and moves rcItem.Y past it. rcItem is
		/// passed by reference, so the caller's final Y, and with it hiddenPanel's height, includes
		/// the story.
		/// </summary>
		void Paint_FullStoryCommon(Graphics g, Game game, ref Rectangle rcItem)
		{
            // Indents the text. The drawing width below is reduced by ScaleX(10), while
            // rcItem.Width itself is left unchanged.
            rcItem.X = Configuration.ScaleX(5);

			String storyText = game.GameText;
            // The literal "no-text" marks a missing story and is replaced by a placeholder string.
            // GameText must be non-null for this comparison.
            if (storyText.Equals("no-text")) { storyText = Strings.NoStoryAvailable; }
            // Measuring with a width limit returns the wrapped height, so the drawing rectangle is
            // tall enough for the whole text.
            SizeF sz = g.MeasureString(storyText, Constants.FontNormal, rcItem.Width - Configuration.ScaleX(10));
            // The text starts ScaleY(10) below the current Y, inside a rectangle exactly as tall
            // as the measured text.
            g.DrawString(storyText, Constants.FontNormal, Constants.BlackBrush, new Rectangle(rcItem.X, rcItem.Y + Configuration.ScaleY(10), rcItem.Width - Configuration.ScaleX(10), (int)sz.Height));
            // Advances by the text height plus ScaleY(70). The text ends at Y plus ScaleY(10) plus
            // its height, so roughly 60 scaled units of margin remain below it in the scroll
            // range.
            rcItem.Y += (int)sz.Height + Configuration.ScaleY(70);
		}
		#endregion


		#region Details
		/// <summary>
		/// Paints the details view with the same buffer setup, white fill and SportMode dispatch as
		/// Paint_FullStory, but calls the per-sport detail painters.
		/// </summary>
		void Paint_Details(PaintEventArgs e)
		{
			// create buffer
			_memGraphics.CreateDoubleBuffer(e.Graphics, this.ClientRectangle.Width, this.ClientRectangle.Height);

			Graphics gfx = e.Graphics;
			if(_memGraphics.CanDoubleBuffer())
				gfx = _memGraphics.g;
	
			// background
			gfx.FillRectangle(Constants.WhiteBrush, 0, 0, this.ClientRectangle.Width, this.ClientRectangle.Height);
										
			switch(SportMode)
			{
				case SportsConstants.Sport.MLB:
					PaintMLBGame(gfx, GetGame());
					break;
				case SportsConstants.Sport.NBA:
					PaintNBAGame(gfx, GetGame());
					break;
				case SportsConstants.Sport.NHL:
					PaintNHLGame(gfx, GetGame());
					break;
				case SportsConstants.Sport.NFL:
					PaintNFLGame(gfx, GetGame());
					break;
				case SportsConstants.Sport.NCAAB:
					PaintNCAABGame(gfx, GetGame());
					break;
				case SportsConstants.Sport.NCAAW:
					PaintNCAAWGame(gfx, GetGame());
					break;
				case SportsConstants.Sport.NCAAF:
					PaintNCAAFGame(gfx, GetGame());
					break;
			}	

			if(_memGraphics.CanDoubleBuffer())
				_memGraphics.Render(e.Graphics);
		}
		#endregion
				
		/// <summary>
		/// Returns false only when the cache had no game for the current keys.
		/// </summary>
		bool CheckGame(Graphics g, Game gm)
		{
			if (gm == null)
			{
				return false;
			}
			return true;
		}
		#endregion

        /// <summary>
        /// Pen color for the separator line drawn by the NBA, NFL and MLB story painters.
        /// </summary>
        Color _HeaderColor = Color.FromArgb(198, 195, 198);
    }
}
