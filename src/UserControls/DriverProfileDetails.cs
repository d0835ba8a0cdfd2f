/*
 * Draws a scrollable statistics sheet for one driver, taken from either the NASCAR or the Formula
 * ranking held in SportsCache, and scrolls it in response to navigation calls. The caller picks
 * the list with the NASCAR field and the driver with DriverIndex. On each paint, OnPaint checks
 * the index with CheckDriver and draws a header and two-column label/value rows, into an
 * off-screen buffer when one is available, then copies the result to the screen. Painting also
 * sets the height of a hidden 1x1 child panel to the height of the drawn content; with AutoScroll
 * on, that panel's bounds define the scroll range. MoveUp and MoveDown step AutoScrollPosition by
 * 20 pixels within that range and return false when there is nowhere left to go.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PEXShared.Miscellaneous;
using PEXShared.Data;
using Sports.Data;

namespace Sports.UserControls
{
	/// <summary>
	/// Summary description for DriverProfileDetails.
	/// </summary>
    public class DriverProfileDetails : System.Windows.Forms.UserControl, PEXShared.Interfaces.ISupportTabbing
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Off-screen buffer shared by every paint: OnPaint calls CreateDoubleBuffer with the
        /// current client size at the start of each paint, and Dispose releases it and sets it to
        /// null.
        /// </summary>
        private PEXShared.Miscellaneous.DBGraphics _memGraphics = new PEXShared.Miscellaneous.DBGraphics();
        /// <summary>
        /// Invisible child whose height OnPaint sets to the content height. AutoScroll takes the
        /// scrollable extent from child controls, so this panel is what gives the control a scroll
        /// range. MoveDown also reads its height as the bottom of the content.
        /// </summary>
        private Panel hiddenPanel = new Panel();
        /// <summary>
        /// Chooses both the data source and the layout: true reads NASCARDriversRank and draws the
        /// NASCAR rows, false reads FormulaDriversRank and draws the Formula rows. Changing it
        /// neither resets the scroll position nor repaints.
        /// </summary>
        public bool NASCAR = false;
        /// <summary>
        /// Colour of the header underline and of the vertical divider between the label and value
        /// columns.
        /// </summary>
        private Color _HeaderColor = Color.FromArgb(198, 195, 198);
        /// <summary>
        /// Fill colour for every second stat row, starting with the previous-rank row.
        /// </summary>
        private Color _AltColor = Color.FromArgb(232, 235, 255);
        /// <summary>
        /// Position in the selected ranking's Drivers list. The starting value of -1 means no
        /// driver, and OnPaint then draws only the white fill.
        /// </summary>
        private int _DriverIndex = -1;

		/// <summary>
		/// Adds the hidden panel after designer setup so it exists before the first paint. Its
		/// starting height of 1 gives no scroll range until OnPaint has measured the content.
		/// </summary>
		public DriverProfileDetails()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
            hiddenPanel.Location = new Point(0, 0);
            hiddenPanel.Size = new Size(1, 1);
            this.Controls.Add(hiddenPanel);
            this.AutoScroll = true;
        }
        /// <summary>
        /// Left empty so nothing is erased before OnPaint runs. OnPaint covers the whole client
        /// area with white itself, so there is no separate erase step to flash between frames.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
		{
            // Do not paint the background, because we want it to be smooth.
		}
        /// <summary>
        /// The paint buffer is released whether or not disposing is true. Setting the field to null
        /// makes a second Dispose call skip it. Designer components are only disposed on the
        /// explicit path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (_memGraphics != null)
            {
                _memGraphics.Dispose();
                _memGraphics = null;
            }
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Returns true only when _DriverIndex is a valid position in the list that NASCAR selects.
        /// Example: with 43 drivers, indices 0 to 42 pass, while -1 and 43 fail. The check runs on
        /// every paint, so an index that was valid stops passing if the cached list shrinks, and
        /// the sheet then shows only the white fill.
        /// </summary>
        private bool CheckDriver()
        {
            if (NASCAR == true)
            {
                if (_DriverIndex >= 0 && _DriverIndex < SportsCache.Instance.NASCARDriversRank.Drivers.Count)
                    return true;
            }
            else
            {
                if (_DriverIndex >= 0 && _DriverIndex < SportsCache.Instance.FormulaDriversRank.Drivers.Count)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// All drawing goes through g. It is the buffer's Graphics when CanDoubleBuffer reports
        /// one, and otherwise the screen Graphics from the event. When a buffer is used, the
        /// finished frame is copied out at the end.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            _memGraphics.CreateDoubleBuffer(e.Graphics, ClientRectangle.Width, ClientRectangle.Height);
            Graphics g = e.Graphics;
            if (_memGraphics.CanDoubleBuffer())
                g = _memGraphics.g;

            // This full white fill replaces the skipped background paint and clears the previous
            // frame from a reused buffer.
            g.FillRectangle(Constants.WhiteBrush, 0, 0, ClientRectangle.Width, ClientRectangle.Height);

            if (CheckDriver() == true)
            {
                // The pen and brush are created for this paint only and disposed after the hidden
                // panel has been sized.
                Pen LinePen = new Pen(_HeaderColor);
                SolidBrush AltBackBrush = new SolidBrush(_AltColor);

                Rectangle Rect = ClientRectangle;
                // AutoScrollPosition.Y is zero or negative, so starting the layout there shifts
                // all content up by the scroll offset. Example: scrolled 40 pixels down, drawing
                // starts at Y = -40 and the header is partly above the visible area.
                Rect.Y = AutoScrollPosition.Y;

                if (NASCAR == true)
                {
                    // Indexing here is within range because CheckDriver passed earlier in this
                    // same paint.
                    Driver Driver = SportsCache.Instance.NASCARDriversRank.Drivers[_DriverIndex];

                    StringFormat CenterFormat = new StringFormat();
                    CenterFormat.Alignment = StringAlignment.Center;

                    // The header is centred across the full client width in the tall font. The row
                    // cursor then moves down by the tall font height.
                    g.DrawString(Driver.FirstName + " " + Driver.LastName + " #" + Driver.Number, Constants.FontTallBold, Constants.BlackBrush, Rect, CenterFormat);
                    Rect.Y += Constants.FontTallHeight;
                    
                    g.DrawLine(LinePen, 0, Rect.Y, Rect.Width, Rect.Y);

                    // Remembers where the header underline sits so the vertical divider can start
                    // from it after all rows are drawn.
                    int iStartLineY = Rect.Y;

                    // Small gap between the underline and the first row.
                    Rect.Y += Configuration.ScaleY(5);

                    // Every row draws its label at ScaleX(5) and its value at ScaleX(130), then
                    // advances one bold-font line. The divider later drawn at ScaleX(120) falls
                    // between the two columns.
                    Rect.X = Configuration.ScaleX(5);
                    g.DrawString(Strings.Rank, Constants.FontBold, Constants.BlackBrush, Rect);
                    Rect.X = Configuration.ScaleX(130);
                    g.DrawString(Driver.Rank, Constants.FontBold, Constants.BlackBrush, Rect);

                    Rect.X = Configuration.ScaleX(5);
                    Rect.Y += Constants.FontBoldHeight;
                    // Shaded rows are filled before their text so the text lands on top. The fill
                    // starts at the label column and is Rect.Width wide, so it reaches the right
                    // edge and is clipped there.
                    g.FillRectangle(AltBackBrush, Rect.X, Rect.Y, Rect.Width, Constants.FontBoldHeight);
                    g.DrawString(Strings.PreviousRank, Constants.FontBold, Constants.BlackBrush, Rect);
                    Rect.X = Configuration.ScaleX(130);
                    g.DrawString(Driver.PrevRank, Constants.FontBold, Constants.BlackBrush, Rect);

                    Rect.X = Configuration.ScaleX(5);
                    Rect.Y += Constants.FontBoldHeight;
                    g.DrawString(Strings.Points, Constants.FontBold, Constants.BlackBrush, Rect);
                    Rect.X = Configuration.ScaleX(130);
                    // On the NASCAR sheet the points row shows CupPoints.
                    g.DrawString(Driver.CupPoints, Constants.FontBold, Constants.BlackBrush, Rect);

                    Rect.X = Configuration.ScaleX(5);
                    Rect.Y += Constants.FontBoldHeight;
                    g.FillRectangle(AltBackBrush, Rect.X, Rect.Y, Rect.Width, Constants.FontBoldHeight);
                    g.DrawString(Strings.PointsBack, Constants.FontBold, Constants.BlackBrush, Rect);
                    Rect.X = Configuration.ScaleX(130);
                    g.DrawString(Driver.PointsBack, Constants.FontBold, Constants.BlackBrush, Rect);

                    Rect.X = Configuration.ScaleX(5);
                    Rect.Y += Constants.FontBoldHeight;
                    g.DrawString(Strings.Winnings, Constants.FontBold, Constants.BlackBrush, Rect);
                    Rect.X = Configuration.ScaleX(130);
                    // Only the NASCAR sheet has a winnings row. The dollar sign is put in front of
                    // the value exactly as the value is given.
                    g.DrawString("$" + Driver.Dollars, Constants.FontBold, Constants.BlackBrush, Rect);

                    Rect.X = Configuration.ScaleX(5);
                    Rect.Y += Constants.FontBoldHeight;
                    g.FillRectangle(AltBackBrush, Rect.X, Rect.Y, Rect.Width, Constants.FontBoldHeight);
                    g.DrawString(Strings.Starts, Constants.FontBold, Constants.BlackBrush, Rect);
                    Rect.X = Configuration.ScaleX(130);
                    g.DrawString(Driver.Starts, Constants.FontBold, Constants.BlackBrush, Rect);

                    Rect.X = Configuration.ScaleX(5);
                    Rect.Y += Constants.FontBoldHeight;
                    g.DrawString(Strings.Wins, Constants.FontBold, Constants.BlackBrush, Rect);
                    Rect.X = Configuration.ScaleX(130);
                    g.DrawString(Driver.Wins, Constants.FontBold, Constants.BlackBrush, Rect);

                    Rect.X = Configuration.ScaleX(5);
                    Rect.Y += Constants.FontBoldHeight;
                    g.FillRectangle(AltBackBrush, Rect.X, Rect.Y, Rect.Width, Constants.FontBoldHeight);
                    g.DrawString(Strings.Poles, Constants.FontBold, Constants.BlackBrush, Rect);
                    Rect.X = Configuration.ScaleX(130);
                    g.DrawString(Driver.Poles, Constants.FontBold, Constants.BlackBrush, Rect);

                    Rect.X = Configuration.ScaleX(5);
                    Rect.Y += Constants.FontBoldHeight;
                    g.DrawString(Strings.Top5, Constants.FontBold, Constants.BlackBrush, Rect);
                    Rect.X = Configuration.ScaleX(130);
                    g.DrawString(Driver.Top5, Constants.FontBold, Constants.BlackBrush, Rect);

                    Rect.X = Configuration.ScaleX(5);
                    Rect.Y += Constants.FontBoldHeight;
                    g.FillRectangle(AltBackBrush, Rect.X, Rect.Y, Rect.Width, Constants.FontBoldHeight);
                    g.DrawString(Strings.Top10, Constants.FontBold, Constants.BlackBrush, Rect);
                    Rect.X = Configuration.ScaleX(130);
                    g.DrawString(Driver.Top10, Constants.FontBold, Constants.BlackBrush, Rect);

                    Rect.X = Configuration.ScaleX(5);
                    Rect.Y += Constants.FontBoldHeight;
                    g.DrawString(Strings.Top15, Constants.FontBold, Constants.BlackBrush, Rect);
                    Rect.X = Configuration.ScaleX(130);
                    g.DrawString(Driver.Top15, Constants.FontBold, Constants.BlackBrush, Rect);

                    Rect.X = Configuration.ScaleX(5);
                    Rect.Y += Constants.FontBoldHeight;
                    g.FillRectangle(AltBackBrush, Rect.X, Rect.Y, Rect.Width, Constants.FontBoldHeight);
                    g.DrawString(Strings.Top20, Constants.FontBold, Constants.BlackBrush, Rect);
                    Rect.X = Configuration.ScaleX(130);
                    g.DrawString(Driver.Top20, Constants.FontBold, Constants.BlackBrush, Rect);

                    Rect.X = Configuration.ScaleX(5);
                    Rect.Y += Constants.FontBoldHeight;
                    g.DrawString(Strings.DidNotFinish, Constants.FontBold, Constants.BlackBrush, Rect);
                    Rect.X = Configuration.ScaleX(130);
                    g.DrawString(Driver.DidNotFinish, Constants.FontBold, Constants.BlackBrush, Rect);

                    Rect.X = Configuration.ScaleX(5);
                    Rect.Y += Constants.FontBoldHeight;
                    g.FillRectangle(AltBackBrush, Rect.X, Rect.Y, Rect.Width, Constants.FontBoldHeight);
                    g.DrawString(Strings.LapsLed, Constants.FontBold, Constants.BlackBrush, Rect);
                    Rect.X = Configuration.ScaleX(130);
                    g.DrawString(Driver.LapsLed, Constants.FontBold, Constants.BlackBrush, Rect);

                    Rect.X = Configuration.ScaleX(5);
                    Rect.Y += Constants.FontBoldHeight;
                    g.DrawString(Strings.LapsCompleted, Constants.FontBold, Constants.BlackBrush, Rect);
                    Rect.X = Configuration.ScaleX(130);
                    g.DrawString(Driver.LapsCompleted, Constants.FontBold, Constants.BlackBrush, Rect);

                    Rect.X = Configuration.ScaleX(5);
                    Rect.Y += Constants.FontBoldHeight;
                    g.FillRectangle(AltBackBrush, Rect.X, Rect.Y, Rect.Width, Constants.FontBoldHeight);
                    g.DrawString(Strings.Bonus, Constants.FontBold, Constants.BlackBrush, Rect);
                    Rect.X = Configuration.ScaleX(130);
                    g.DrawString(Driver.Bonus, Constants.FontBold, Constants.BlackBrush, Rect);

                    Rect.X = Configuration.ScaleX(5);
                    Rect.Y += Constants.FontBoldHeight;
                    g.DrawString(Strings.PointsPenalized, Constants.FontBold, Constants.BlackBrush, Rect);
                    Rect.X = Configuration.ScaleX(130);
                    g.DrawString(Driver.PointsPenalized, Constants.FontBold, Constants.BlackBrush, Rect);

                    // The divider runs from the header underline to the bottom of the penalty row.
                    // Rect.Y still holds the top of that last row, so one row height is added
                    // here.
                    g.DrawLine(LinePen, Configuration.ScaleX(120), iStartLineY, Configuration.ScaleX(120), Rect.Y + Constants.FontBoldHeight);
                    // This StringFormat is used only for the centred header and is disposed at the
                    // end of each branch.
                    CenterFormat.Dispose();
                }
                else
                {
		    // The Formula sheet uses the same layout but shows grand-prix points and has no
		    // winnings or penalty rows. That makes it 15 rows against 17 for NASCAR. Shading still
		    // falls on every second row, starting with previous rank.
		    PEXShared.Data.FormulaDriver Driver = SportsCache.Instance.FormulaDriversRank.Drivers[_DriverIndex];

                    StringFormat CenterFormat = new StringFormat();
                    CenterFormat.Alignment = StringAlignment.Center;

                    g.DrawString(Driver.FirstName + " " + Driver.LastName + " #" + Driver.Number, Constants.FontTallBold, Constants.BlackBrush, Rect, CenterFormat);
                    Rect.Y += Constants.FontTallHeight;

                    g.DrawLine(LinePen, 0, Rect.Y, Rect.Width, Rect.Y);

                    int iStartLineY = Rect.Y;

                    Rect.Y += Configuration.ScaleY(5);

                    Rect.X = Configuration.ScaleX(5);
                    g.DrawString(Strings.Rank, Constants.FontBold, Constants.BlackBrush, Rect);
                    Rect.X = Configuration.ScaleX(130);
                    g.DrawString(Driver.Rank, Constants.FontBold, Constants.BlackBrush, Rect);

                    Rect.X = Configuration.ScaleX(5);
                    Rect.Y += Constants.FontBoldHeight;
                    g.FillRectangle(AltBackBrush, Rect.X, Rect.Y, Rect.Width, Constants.FontBoldHeight);
                    g.DrawString(Strings.PreviousRank, Constants.FontBold, Constants.BlackBrush, Rect);
                    Rect.X = Configuration.ScaleX(130);
                    g.DrawString(Driver.PrevRank, Constants.FontBold, Constants.BlackBrush, Rect);

                    Rect.X = Configuration.ScaleX(5);
                    Rect.Y += Constants.FontBoldHeight;
                    g.DrawString(Strings.Points, Constants.FontBold, Constants.BlackBrush, Rect);
                    Rect.X = Configuration.ScaleX(130);
                    g.DrawString(Driver.GrandPrixPoints, Constants.FontBold, Constants.BlackBrush, Rect);

                    Rect.X = Configuration.ScaleX(5);
                    Rect.Y += Constants.FontBoldHeight;
                    g.FillRectangle(AltBackBrush, Rect.X, Rect.Y, Rect.Width, Constants.FontBoldHeight);                    
                    g.DrawString(Strings.PointsBack, Constants.FontBold, Constants.BlackBrush, Rect);
                    Rect.X = Configuration.ScaleX(130);
                    g.DrawString(Driver.PointsBack, Constants.FontBold, Constants.BlackBrush, Rect);

                    Rect.X = Configuration.ScaleX(5);
                    Rect.Y += Constants.FontBoldHeight;                    
                    g.DrawString(Strings.Starts, Constants.FontBold, Constants.BlackBrush, Rect);
                    Rect.X = Configuration.ScaleX(130);
                    g.DrawString(Driver.Starts, Constants.FontBold, Constants.BlackBrush, Rect);

                    Rect.X = Configuration.ScaleX(5);
                    Rect.Y += Constants.FontBoldHeight;
                    g.FillRectangle(AltBackBrush, Rect.X, Rect.Y, Rect.Width, Constants.FontBoldHeight);
                    g.DrawString(Strings.Wins, Constants.FontBold, Constants.BlackBrush, Rect);
                    Rect.X = Configuration.ScaleX(130);
                    g.DrawString(Driver.Wins, Constants.FontBold, Constants.BlackBrush, Rect);

                    Rect.X = Configuration.ScaleX(5);
                    Rect.Y += Constants.FontBoldHeight;
                    g.DrawString(Strings.Poles, Constants.FontBold, Constants.BlackBrush, Rect);
                    Rect.X = Configuration.ScaleX(130);
                    g.DrawString(Driver.Poles, Constants.FontBold, Constants.BlackBrush, Rect);

                    Rect.X = Configuration.ScaleX(5);
                    Rect.Y += Constants.FontBoldHeight;
                    g.FillRectangle(AltBackBrush, Rect.X, Rect.Y, Rect.Width, Constants.FontBoldHeight);
                    g.DrawString(Strings.Top5, Constants.FontBold, Constants.BlackBrush, Rect);
                    Rect.X = Configuration.ScaleX(130);
                    g.DrawString(Driver.Top5, Constants.FontBold, Constants.BlackBrush, Rect);

                    Rect.X = Configuration.ScaleX(5);
                    Rect.Y += Constants.FontBoldHeight;
                    g.DrawString(Strings.Top10, Constants.FontBold, Constants.BlackBrush, Rect);
                    Rect.X = Configuration.ScaleX(130);
                    g.DrawString(Driver.Top10, Constants.FontBold, Constants.BlackBrush, Rect);

                    Rect.X = Configuration.ScaleX(5);
                    Rect.Y += Constants.FontBoldHeight;
                    g.FillRectangle(AltBackBrush, Rect.X, Rect.Y, Rect.Width, Constants.FontBoldHeight);
                    g.DrawString(Strings.Top15, Constants.FontBold, Constants.BlackBrush, Rect);
                    Rect.X = Configuration.ScaleX(130);
                    g.DrawString(Driver.Top15, Constants.FontBold, Constants.BlackBrush, Rect);

                    Rect.X = Configuration.ScaleX(5);
                    Rect.Y += Constants.FontBoldHeight;
                    g.DrawString(Strings.Top20, Constants.FontBold, Constants.BlackBrush, Rect);
                    Rect.X = Configuration.ScaleX(130);
                    g.DrawString(Driver.Top20, Constants.FontBold, Constants.BlackBrush, Rect);

                    Rect.X = Configuration.ScaleX(5);
                    Rect.Y += Constants.FontBoldHeight;
                    g.FillRectangle(AltBackBrush, Rect.X, Rect.Y, Rect.Width, Constants.FontBoldHeight);
                    g.DrawString(Strings.DidNotFinish, Constants.FontBold, Constants.BlackBrush, Rect);
                    Rect.X = Configuration.ScaleX(130);
                    g.DrawString(Driver.DidNotFinish, Constants.FontBold, Constants.BlackBrush, Rect);

                    Rect.X = Configuration.ScaleX(5);
                    Rect.Y += Constants.FontBoldHeight;
                    g.DrawString(Strings.LapsLed, Constants.FontBold, Constants.BlackBrush, Rect);
                    Rect.X = Configuration.ScaleX(130);
                    g.DrawString(Driver.LapsLed, Constants.FontBold, Constants.BlackBrush, Rect);

                    Rect.X = Configuration.ScaleX(5);
                    Rect.Y += Constants.FontBoldHeight;
                    g.FillRectangle(AltBackBrush, Rect.X, Rect.Y, Rect.Width, Constants.FontBoldHeight);
                    g.DrawString(Strings.LapsCompleted, Constants.FontBold, Constants.BlackBrush, Rect);
                    Rect.X = Configuration.ScaleX(130);
                    g.DrawString(Driver.LapsCompleted, Constants.FontBold, Constants.BlackBrush, Rect);

                    Rect.X = Configuration.ScaleX(5);
                    Rect.Y += Constants.FontBoldHeight;
                    g.DrawString(Strings.Bonus, Constants.FontBold, Constants.BlackBrush, Rect);
                    Rect.X = Configuration.ScaleX(130);
                    g.DrawString(Driver.Bonus, Constants.FontBold, Constants.BlackBrush, Rect);

                    Rect.X = Configuration.ScaleX(5);
                    // This extra row step moves Rect.Y to the bottom of the last row, so the
                    // divider ends there.
                    Rect.Y += Constants.FontBoldHeight;

                    g.DrawLine(LinePen, Configuration.ScaleX(120), iStartLineY, Configuration.ScaleX(120), Rect.Y);
                    CenterFormat.Dispose();
                }

                // Adds a scaled bottom margin of 20 below the last row, so the sheet can scroll
                // slightly past the final line.
                Rect.Y += Configuration.ScaleY(20);
                // Removes the scroll offset to turn the scrolled bottom back into content height.
                // Example: AutoScrollPosition.Y = -40 and Rect.Y = 260 give a height of 300, the
                // same value as when unscrolled.
                hiddenPanel.Height = Rect.Y - AutoScrollPosition.Y;

                LinePen.Dispose();
                AltBackBrush.Dispose();
            }
            
            // Copies the finished frame to the screen. This is skipped when drawing already went
            // straight to e.Graphics.
            if (_memGraphics.CanDoubleBuffer())
                _memGraphics.Render(e.Graphics);
		}
        #region ISupportTabbing Members
        /// <summary>
        /// Does nothing and reports true.
        /// </summary>
        public bool Action()
        {
            return true;
        }
        /// <summary>
        /// Takes no action for any key and reports true.
        /// </summary>
        public bool HandleKey(KeyEventArgs e)
        {
            return true;
        }
        /// <summary>
        /// Keeps no focus state; it only reports true.
        /// </summary>
        public bool LoseFocus()
        {
            return true;
        }
        /// <summary>
        /// Scrolls down 20 pixels per call. It measures the offset as the positive Math.Abs of
        /// AutoScrollPosition.Y and the content height as hiddenPanel.Height. Example with client
        /// height 200 and content 300: at 0 it moves to 20. At 80, a full step would end at 300,
        /// which is not below 300, so it snaps to 100. At 100 it returns false.
        /// </summary>
        public bool MoveDown()
        {
            // Check to see if we can move the picture window.
            if (Math.Abs(AutoScrollPosition.Y) + 20 + ClientRectangle.Height < hiddenPanel.Height)
            {
                // The setter takes a positive offset while the getter reports a negative one,
                // which is why Math.Abs is used when reading it.
                AutoScrollPosition = new Point(0, Math.Abs(AutoScrollPosition.Y) + 20);

                // Repaints with the new offset. The snap-to-bottom branch below does not call
                // Invalidate.
                Invalidate();
            }
            else if (Math.Abs(AutoScrollPosition.Y) + ClientRectangle.Height < hiddenPanel.Height)
            {
                // Less than one step is left: snap to the bottom. Content shorter than the client
                // area has nothing to scroll and ends here.
                AutoScrollPosition = new Point(0, hiddenPanel.Height - ClientRectangle.Height);
            }
            else
            {
                // False reports that the bottom of the content is already visible.
                return false;
            }
            return true;
        }
        /// <summary>
        /// Left is reported as handled without scrolling.
        /// </summary>
        public bool MoveLeft(bool bRocker)
        {
            return true;
        }
        /// <summary>
        /// Right returns false and does not scroll.
        /// </summary>
        public bool MoveRight(bool bRocker)
        {
            return false;
        }
        /// <summary>
        /// Scrolls up 20 pixels per call and clamps at the top. Example: at offset 30 it moves to
        /// 10. At 10 the step would reach -10, so it snaps to 0. At 0 it returns false. Both moving
        /// branches repaint.
        /// </summary>
        public bool MoveUp()
        {
            // Check to see if we can move the picture window.
            if ((Math.Abs(AutoScrollPosition.Y) - 20) <= 0)
            {
                // As long as we didn't move to 0 originally bounce the screen up.
                if (AutoScrollPosition.Y != 0)
                {
                    AutoScrollPosition = new Point(0, 0);
                }
                else
                {
                    return false;
                }
            }
            else
            {
                AutoScrollPosition = new Point(0, Math.Abs(AutoScrollPosition.Y) - 20);
                
            }
            Invalidate();
            return true;
        }
        /// <summary>
        /// Repaints when focus arrives and always reports true.
        /// </summary>
        public bool SetFocus()
        {
            Invalidate();

            return true;
        }
        #endregion
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.White;
			this.Name = "DriverProfileDetails";
			this.ResumeLayout(false);

		}

    #endregion

        /// <summary>
        /// Selects which driver to show from the list chosen by NASCAR. The setter does not
        /// validate the value; CheckDriver rejects out-of-range values at paint time. The setter
        /// does not repaint either, so the new driver appears on the next paint.
        /// </summary>
        public int DriverIndex
        {
            get
            {
                return _DriverIndex;
            }
            set
            {
                // Scrolls back to the top before storing the index, so a newly chosen driver never
                // opens partway down the sheet.
                AutoScrollPosition = new Point(0, 0);
                _DriverIndex = value;
            }
        }
	}
}
