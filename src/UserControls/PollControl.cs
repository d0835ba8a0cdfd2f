/*
 * Shows poll standings for the current sport as a scrollable list of text lines on a white
 * control. Setting SportMode rebuilds the line list from the sports cache and sizes a
 * one-pixel-wide hidden panel to the text's total height, so that AutoScroll has a scroll range.
 * It then scrolls back to the top and repaints. OnPaint draws only the visible lines, offset by
 * the scroll position, through a double buffer when one is available. Up and down tabbing steps
 * move the view 20 pixels; the other tabbing calls do nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using PEXShared.Data;
using PEXShared.Interfaces;
using PEXShared.Miscellaneous;

namespace Sports.UserControls
{
    public class PollControl : UserControl, ISupportTabbing
    {
        /// <summary>
        /// Pixel height of all lines in Items, as returned by CalcTotalHeight.
        /// </summary>
        private int TotalHeight;
        private IContainer components;

        private SportsConstants.Sport _SportMode = SportsConstants.Sport.NONE;
        public SportsConstants.Sport SportMode
        {
            get
            {
                return _SportMode;
            }
            set
            {
                if (_SportMode != value)
                {
                    _SportMode = value;
                    // CalcTotalHeight must run first, because it refills Items and returns the
                    // height that the hidden panel takes.
                    TotalHeight = CalcTotalHeight();
                    hiddenPanel.Size = new Size(1, TotalHeight);
                    Reset();
                    Invalidate();
                }
            }
        }
        
        private List<string> Items = new List<string>();
        private DBGraphics _memGraphics = new DBGraphics();
        /// <summary>
        /// Holds no content; its height alone sets how far AutoScroll can scroll.
        /// </summary>
        private Panel hiddenPanel = new Panel();
    
        public PollControl()
        {
            InitializeComponent();
            
            hiddenPanel.Location = new Point(0, 0);
            hiddenPanel.Size = new Size(1, 1);
            Controls.Add(hiddenPanel);
        
            AutoScroll = true;
        }

        #region Members
        
        public void Reset()
        {
            AutoScrollPosition = new Point(0, 0);
        }
        
        /// <summary>
        /// Chooses the poll lists by SportMode; NONE or any sport not handled leaves them all null,
        /// so Items ends empty and the result is 0. Each poll with a non-empty PollID adds a header
        /// line, one line per entry and a blank separator. For example, one poll with 25 entries
        /// gives 27 lines and a height of 27 * FontNormalHeight.
        /// </summary>
        protected int CalcTotalHeight()
        {
            List<NCAAFAPUSPoll> NCAAF_AP = null;
            List<NCAAFBCSPoll> NCAAF_BCS = null;
            List<NCAABWAPPoll> NCAAB_WAP = null;

            Items.Clear();
            switch (SportMode)
            {
                case SportsConstants.Sport.NCAAB:
                    NCAAB_WAP = SportsCache.Instance.NCAABPolls.PollItems;
                    break;
                case SportsConstants.Sport.NCAAW:
                    NCAAB_WAP = SportsCache.Instance.NCAAWPolls.PollItems;
                    break;
                case SportsConstants.Sport.NCAAF:
                    NCAAF_AP = SportsCache.Instance.NCAAFPolls.APPollItems;
                    NCAAF_BCS = SportsCache.Instance.NCAAFPolls.BCSPollItems;
                    break;
            }

            if (NCAAF_AP != null)
            {
                foreach (NCAAFAPUSPoll poll in NCAAF_AP)
                {
                    if (!poll.PollID.Equals(string.Empty))
                    {
                        Items.Add(string.Format("{0} on {1}", poll.PollID, poll.Date));
                        for (short i = 0; i < poll.PollItems.Count; i++)
                        {
                            NCAAFAPUSPollItem pi = poll.PollItems[i];
                            Items.Add(string.Format("{0}. {1} ({2})", pi.Rank, pi._Team.City, pi.Record));
                        }
                        // The blank line separates polls and also counts toward the height.
                        Items.Add(string.Empty);
                    }
                }
            }

            if (NCAAF_BCS != null)
            {
                foreach (NCAAFBCSPoll poll in NCAAF_BCS)
                {
                    if (!poll.PollID.Equals(string.Empty))
                    {
                        Items.Add(string.Format("{0} on {1}", poll.PollID, poll.Date));
                        for (short i = 0; i < poll.PollItems.Count; i++)
                        {
                            NCAAFBCSPollItem pi = poll.PollItems[i];
                            // BCS entries show their position in the list rather than a stored
                            // rank, so index 0 prints as "1".
                            Items.Add(string.Format("{0}. {1}", (i + 1).ToString("##"), pi._Team.City));
                        }
                        Items.Add(string.Empty);
                    }
                }
            }

            if (NCAAB_WAP != null)
            {
                foreach (NCAABWAPPoll poll in NCAAB_WAP)
                {
                    if (!poll.PollID.Equals(string.Empty))
                    {
                        Items.Add(string.Format("{0} on {1}", poll.PollID, poll.Date));
                        for (short i = 0; i < poll.PollItems.Count; i++)
                        {
                            NCAABWAPUSPollItem pi = poll.PollItems[i];
                            Items.Add(string.Format("{0}. {1} ({2})", pi.Rank, pi._Team.City, pi.Record));
                        }
                        Items.Add(string.Empty);
                    }
                }
            }

            // Height assumes every line, blank ones included, takes exactly FontNormalHeight.
            return Items.Count * Constants.FontNormalHeight;
        }
        
        #endregion
        
        #region Protected Members
        
        #region Painting
        /// <summary>
        /// Left empty because OnPaint fills the whole client area itself.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The buffer matches the current client size, so paint after a resize draws at the new
            // size.
            _memGraphics.CreateDoubleBuffer(e.Graphics, ClientRectangle.Width, ClientRectangle.Height);
            Graphics g = e.Graphics;
            if (_memGraphics.CanDoubleBuffer()) g = _memGraphics.g;
            g.FillRectangle(Constants.WhiteBrush, 0, 0, ClientRectangle.Width, ClientRectangle.Height);
            
            Rectangle drawBounds = ClientRectangle;
            drawBounds.Y = AutoScrollPosition.Y;
            drawBounds.Height = Constants.FontNormalHeight;

            for (int i = 0, max = Items.Count; i < max; i++)
            {
                // Lines wholly above the view are skipped but still advance Y; the loop stops once
                // a line starts below the client area.
                if (drawBounds.Bottom > 0)
                {
                    g.DrawString(Items[i], Constants.FontBold, Constants.BlackBrush, drawBounds);
                }

                drawBounds.Y += Constants.FontNormalHeight;

                if (drawBounds.Top > ClientRectangle.Bottom)
                {
                    break;
                }
            }

            // Copies the buffer to the screen only when drawing went to it; otherwise drawing
            // already went straight to e.Graphics.
            if (_memGraphics.CanDoubleBuffer()) _memGraphics.Render(e.Graphics);
        }
        
        #endregion
        
        #region ISupportTabbing
        
        /// <summary>
        /// This and the other false-returning tabbing members report that the control does not
        /// handle the request.
        /// </summary>
        public bool Action()
        {
            return false;
        }

        public bool HandleKey(KeyEventArgs e)
        {
            return false;
        }

        public bool LoseFocus()
        {
            return false;
        }

        /// <summary>
        /// The getter gives a negative offset but the setter takes a positive one, hence Math.Abs.
        /// For example, Y of -40 becomes 60 and is set as the new offset. The result is true only
        /// if the position actually changed.
        /// </summary>
        public bool MoveDown()
        {
            int oldY = AutoScrollPosition.Y;
            int y = Math.Abs(AutoScrollPosition.Y);
            y += 20;
            AutoScrollPosition = new Point(AutoScrollPosition.X, y);

            return (AutoScrollPosition.Y != oldY);
        }

        public bool MoveLeft(bool bRocker)
        {
            return false;
        }

        public bool MoveRight(bool bRocker)
        {
            return false;
        }

        /// <summary>
        /// Moves 20 px up from the current offset and returns true whenever the view was not
        /// already at the top.
        /// </summary>
        public bool MoveUp()
        {
            if (AutoScrollPosition.Y != 0)
            {
                int y = Math.Abs(AutoScrollPosition.Y);
                y -= 20;
                AutoScrollPosition = new Point(AutoScrollPosition.X, y);
                return true;
            }
            return false;
        }

        public bool SetFocus()
        {
            return false;
        }

        #endregion
        
        /// <summary>
        /// The double buffer is released whatever the value of disposing, then nulled so a repeated
        /// call skips it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (_memGraphics != null)
            {
                _memGraphics.Dispose();
                _memGraphics = null;
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets scrolling and the white back color for the designer; the constructor adds the
        /// hidden panel afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PollControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.Name = "PollControl";
            this.ResumeLayout(false);
        }
        
        #endregion
    }
}
