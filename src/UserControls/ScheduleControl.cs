/*
 * Shows one team's schedule as a vertically scrolling list of fixed-height rows, past games with
 * scores followed by future games with times, painted by hand through an off-screen buffer.
 * Setting SelectedTeam rebuilds the row list from the sports cache for the current SportMode. It
 * then sizes a one-pixel-wide hidden panel to the list's total height so AutoScroll supplies the
 * scrollbar, and scrolls the preselected row into view. Navigation arrives through the tabbing
 * interface methods, and mouse clicks pick a row by dividing the scrolled y by the row height.
 * Action asks the grandparent form to open the game view for the selected row. SportMode must be
 * set before SelectedTeam, because rows are looked up by sport.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using PEXShared.Controls;
using PEXShared.Data;
using PEXShared.Interfaces;
using PEXShared.Miscellaneous;

using Sports.Forms;

namespace Sports.UserControls
{
public class ScheduleControl : UserControl, ISupportTabbing 
{
   /// <summary>
   /// Changing this through SportMode discards the team and rows.
   /// </summary>
   private SportsConstants.Sport _SportMode = SportsConstants.Sport.NONE;
   /// <summary>
   /// Public field; writing it directly skips the row rebuild and scrolling that the SelectedTeam
   /// setter performs.
   /// </summary>
   public   string               _SelectedTeam = string.Empty;
   /// <summary>
   /// Holds ScheduleItemPast entries followed by ScheduleItemFuture entries; drawing and Action
   /// tell them apart by type.
   /// </summary>
   List<Object>                  Items = new List<Object>();
   /// <summary>
   /// Index into Items of the highlighted row; a click below the last row can leave it past the
   /// end, which Action checks.
   /// </summary>
   int                           _SelectedRow;
   /// <summary>
   /// Off-screen buffer the paint handler draws into when double buffering is available; released
   /// in Dispose.
   /// </summary>
   private DBGraphics            _memGraphics = new DBGraphics();
   /// <summary>
   /// Has no content; its height tells AutoScroll how tall the list is, so the scrollbar range
   /// matches the rows.
   /// </summary>
   private Panel                 hiddenPanel = new Panel();
   /// <summary>
   /// Row count times row height, as computed by the last CalcTotalHeight.
   /// </summary>
   int                           TotalHeight;
   /// <summary>
   /// Set by SetFocus and LoseFocus; picks the shading brush for the selected row and whether a
   /// click raises the focus-change event.
   /// </summary>
   private bool                  _HasFocus;

   /////////////////////////////////////////////////////////////////////////////////////////
   public SportsConstants.Sport SportMode
   {
      get 
      { 
         return _SportMode; 
      }
      set
      {
         // Only a real change resets; assigning the same sport keeps the team and rows.
         if (_SportMode != value)
         {
            // Sets the field, not the property, so nothing is rebuilt here; the next non-empty
            // SelectedTeam will differ and trigger the rebuild.
            _SelectedTeam = string.Empty;
            Items.Clear();
         }
         _SportMode = value;
      }
   }

   /////////////////////////////////////////////////////////////////////////////////////////
   public string SelectedTeam
   {
      get 
      { 
         return _SelectedTeam; 
      }
      set
      {
         // Rebuild only for a new team; the same team just re-scrolls below.
         if (_SelectedTeam != value) 
         { 
            _SelectedTeam = value;
            // Reset before CalcTotalHeight, which moves it to the last game dated today or
            // earlier; if none qualifies it stays on row 0.
            _SelectedRow = 0;
            TotalHeight = CalcTotalHeight();
            // Width 1 keeps the panel out of sight while its height drives the vertical scroll
            // range.
            hiddenPanel.Size = new Size(1, TotalHeight);
         }
         // Runs even when the team is unchanged, so reassigning the same team brings the selected
         // row back into view.
         EnsureSelectedItemVisible();
      }
   }
   public int ContentHeight
   {
      get { return TotalHeight; }
   }

   /////////////////////////////////////////////////////////////////////////////////////////
   public event CustomFormChangeFocus CustomFormChangeFocus;
   protected virtual void OnCustomFormChangeFocus(CustomFormChangeFocusArgs e)
   {
      // Raised only when a handler is attached.
      if (CustomFormChangeFocus != null)
      {
         CustomFormChangeFocus(this, e);
      }
   }
 
   /////////////////////////////////////////////////////////////////////////////////////////
   public ScheduleControl()
   {
      InitializeComponent();

      // The hidden panel marks the top of the scrollable content.
      hiddenPanel.Location = new Point(0, 0);
      hiddenPanel.Size = new Size(1, 1);
      this.Controls.Add(hiddenPanel);
      this.AutoScroll = true;
   }

   protected override void Dispose(bool disposing)
   {
      // The buffer is released only on explicit disposal.
      if (disposing)
         _memGraphics.Dispose();
      base.Dispose(disposing);
   }

   /////////////////////////////////////////////////////////////////////////////////////////
   private void InitializeComponent()
   {
      this.SuspendLayout();
      // 
      // ScheduleControl
      //
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      this.AutoScroll = true;
      this.BackColor = Color.White;
      this.Name = "ScheduleControl";
      this.Paint += new System.Windows.Forms.PaintEventHandler(this.ScheduleControl_Paint);
      this.ResumeLayout(false);
   }

   /////////////////////////////////////////////////////////////////////////////////////////
   private int CalcTotalHeight()
   {
      // Stays null for NONE or any unlisted sport, giving height 0 and no rows.
      TeamSchedules teamSchedules = null;

      // Cleared first so every early return leaves an empty list rather than the previous team's
      // rows.
      Items.Clear();
      switch (SportMode)
      {
         case SportsConstants.Sport.MLB:
            teamSchedules = SportsCache.Instance.MLBTeamSchedules;
            break;
         case SportsConstants.Sport.NBA:
            teamSchedules = SportsCache.Instance.NBATeamSchedules;
            break;
         case SportsConstants.Sport.NHL:
            teamSchedules = SportsCache.Instance.NHLTeamSchedules;
            break;
         case SportsConstants.Sport.NFL:
            teamSchedules = SportsCache.Instance.NFLTeamSchedules;
            break;
         case SportsConstants.Sport.NCAAB:
            teamSchedules = SportsCache.Instance.NCAABTeamSchedules;
            break;
         case SportsConstants.Sport.NCAAW:
            teamSchedules = SportsCache.Instance.NCAAWTeamSchedules;
            break;
         case SportsConstants.Sport.NCAAF:
            teamSchedules = SportsCache.Instance.NCAAFTeamSchedules;
            break;
      }
      if (teamSchedules == null)
      {
         return 0;
      }
      if (teamSchedules.TeamSchedulesList.Count == 0)
      {
         return 0;
      }

      // Sync up the scroll position with the selected row.
      TeamSchedule teamSchedule = teamSchedules.GetTeamSchedule(SelectedTeam);
      if (teamSchedule == null)
      {
         return 0;
      }

      DateTime date;
      // Each row dated on or before today moves the selection to it, so after both loops it rests
      // on the last such row. Example: rows dated the 1st, 3rd and 6th with today the 4th end with
      // row 1 selected.
      foreach (ScheduleItemPast schedItem in teamSchedule.ScheduleItemsPast)
      {
         date = Utility.ParseDateTime(schedItem.Date);
         if (date <= DateTime.Today)
         {
            _SelectedRow = Items.Count;
         }
         Items.Add(schedItem);
      }
      // Future games are checked the same way, so a game later today in this list can take the
      // selection.
      foreach (ScheduleItemFuture schedItem in teamSchedule.ScheduleItemsFuture)
      {
         date = Utility.ParseDateTime(schedItem.Date);
         if (date <= DateTime.Today)
         {
            _SelectedRow = Items.Count;
         }
         Items.Add(schedItem);
      }
      // Example: 10 rows with a font height of 14 and ScaleY(5) of 5 give 10 × 19 = 190 pixels.
      return Items.Count * (Constants.FontNormalHeight + Configuration.ScaleY(5));
   } // CalcTotalHeight()

   /////////////////////////////////////////////////////////////////////////////////////////
   protected override void OnPaintBackground(PaintEventArgs e) 
   {
   }  

   /////////////////////////////////////////////////////////////////////////////////////////
   protected void ScheduleControl_Paint(object sender, PaintEventArgs e)
   {
      // The buffer is requested at the current client size on every paint.
      _memGraphics.CreateDoubleBuffer(e.Graphics, ClientRectangle.Width, ClientRectangle.Height) ;

      Graphics g = e.Graphics;
      // Falls back to drawing straight onto the screen when no buffer could be made.
      if (_memGraphics.CanDoubleBuffer())
      {
         g = _memGraphics.g;
      }

      // Clears the whole area itself, since background painting is suppressed.
      g.FillRectangle(Constants.WhiteBrush, 0, 0, ClientRectangle.Width, ClientRectangle.Height);

      // Show the items that were loaded.
      Rectangle rc = this.ClientRectangle;
      // AutoScrollPosition.Y is zero or negative, so the first row starts above the client area by
      // the scrolled amount.
      rc.Y = this.AutoScrollPosition.Y;
      rc.Height = Constants.FontNormalHeight + Configuration.ScaleY(5);
      // Rows whose bottom is above the top edge are skipped, and the loop stops once the next row
      // would start below the bottom.
      for (int i = 0, iTotal = Items.Count; i < iTotal; i++)
      {
         // Only show what is visible.
         if (rc.Bottom > 0)
         {
            DrawItem(g, rc, i);
         }
         rc.Y += Constants.FontNormalHeight + Configuration.ScaleY(5);

         if (rc.Top > this.ClientRectangle.Bottom)
         {
            // No need to attempt to draw off the screen.
            break;
         }
      }

      if (_memGraphics.CanDoubleBuffer())
      {
         // Copies the finished frame to the screen in one step.
         _memGraphics.Render(e.Graphics);
      }
   }   

   /////////////////////////////////////////////////////////////////////////////////////////
   protected void DrawItem(Graphics g, Rectangle rc, int ndx)
   {
      // Shade boxes
      if (ndx == _SelectedRow)
      {
         // The selected row gets the active shading only while the control has focus.
         if (_HasFocus)
         {
            g.FillRectangle(Constants.ShadingBrush, rc); 
         }
         else
         {
            g.FillRectangle(Constants.InactiveShadingBrush, rc); 
         }           
      }
      // Rectangle is a struct, so this indent changes only this call's copy.
      rc.X += 5;

      // Draw the row.
      ScheduleItemPast schedItemPast = Items[ndx] as ScheduleItemPast;
      if (schedItemPast != null)
      {                                                                           
         // The date fills the row rectangle; score and opponent are drawn at scaled offsets 45 and
         // 125 from the indented left.
         g.DrawString(schedItemPast.Date,      Constants.FontNormal, Constants.BlackBrush, rc); 
         g.DrawString(schedItemPast.Score,     Constants.FontNormal, Constants.BlackBrush, rc.X + Configuration.ScaleX(45), rc.Y);  
         // Home games show the opponent's city; away games prefix it with "at ".
         g.DrawString(schedItemPast.HomeGame ? schedItemPast.Opponent.City : "at " + schedItemPast.Opponent.City, Constants.FontNormal, Constants.BlackBrush, rc.X + Configuration.ScaleX(125), rc.Y); 
         // Draw a thin gray line under each row.
         g.DrawLine(Constants.SeparatorLinePen, 0, rc.Bottom - 1, rc.Right, rc.Bottom - 1);
      }
      else
      {
         // An item of any other type gets shading but no text.
         ScheduleItemFuture schedItemFuture = Items[ndx] as ScheduleItemFuture;
         if (schedItemFuture != null)
         {
            g.DrawString(schedItemFuture.Date,   Constants.FontNormal, Constants.BlackBrush, rc); 
            g.DrawString(schedItemFuture.Time,   Constants.FontNormal, Constants.BlackBrush, rc.X + Configuration.ScaleX(45), rc.Y);  
            g.DrawString(schedItemFuture.HomeGame ? schedItemFuture.Opponent.City : "at " + schedItemFuture.Opponent.City, Constants.FontNormal, Constants.BlackBrush, rc.X + Configuration.ScaleX(125), rc.Y); 
            // Draw a thin gray line under each row.
            g.DrawLine(Constants.SeparatorLinePen, 0, rc.Bottom - 1, rc.Right, rc.Bottom - 1);
         }
      }
   }

   /////////////////////////////////////////////////////////////////////////////////////
   private bool SelectedItemVisible()
   {
      // Top of the selected row in content coordinates, compared against the view shifted down by
      // the scroll amount.
      int top       = _SelectedRow * (Constants.FontNormalHeight + Configuration.ScaleY(5));
      Rectangle RowRect       = new Rectangle(this.ClientRectangle.Left, top, this.ClientRectangle.Width, Constants.FontNormalHeight + Configuration.ScaleY(5));
      Rectangle VisibleRect   = this.ClientRectangle;
      VisibleRect.Y           = Math.Abs(this.AutoScrollPosition.Y);
      // Contains needs the whole row inside, so a partly visible row counts as hidden.
      return VisibleRect.Contains(RowRect);
   }

   /////////////////////////////////////////////////////////////////////////////////////
   private void EnsureSelectedItemVisible()
   {
      if (!this.SelectedItemVisible())
      {
         // A row above the view is scrolled to the top; otherwise it is brought in from below.
         if ((_SelectedRow * (Constants.FontNormalHeight + Configuration.ScaleY(5))) < Math.Abs(this.AutoScrollPosition.Y))
         {
            this.MoveUpEnsureSelectedItemVisible();                
         }
         else
         {
            this.MoveDownEnsureSelectedItemVisible();
         }
      }  
   }

   /////////////////////////////////////////////////////////////////////////////////////
   private void MoveUpEnsureSelectedItemVisible()
   {
      int top = _SelectedRow * (Constants.FontNormalHeight + Configuration.ScaleY(5));
      // The setter takes a positive offset, unlike the negative value the getter returns.
      this.AutoScrollPosition   = new Point(this.AutoScrollPosition.X, top);
   }

   /////////////////////////////////////////////////////////////////////////////////////
   private void MoveDownEnsureSelectedItemVisible()
   {
      int top         = _SelectedRow * (Constants.FontNormalHeight + Configuration.ScaleY(5));
      // Places the selected row one row below the top of the view.
      this.AutoScrollPosition = new Point(this.AutoScrollPosition.X,  top - (Constants.FontNormalHeight + Configuration.ScaleY(5)));
   }

   /////////////////////////////////////////////////////////////////////////////////////
   protected override void OnMouseDown(MouseEventArgs e)
   {
      // The first click on an unfocused control raises the focus-change event before selecting.
      if (!_HasFocus)
      {
         CustomFormChangeFocusArgs args = new CustomFormChangeFocusArgs(this);
         OnCustomFormChangeFocus(args);
      }
      // Example: row height 19, scrolled 38 pixels, click at y 10 gives (10 + 38) / 19 = 2, the
      // third row. The result is not capped at the row count.
      int iRow = (e.Y + Math.Abs(this.AutoScrollPosition.Y)) / (Constants.FontNormalHeight + Configuration.ScaleY(5));
      if (_SelectedRow != iRow)
      {
         _SelectedRow = iRow;
         Invalidate();
      }
      // A click both selects and opens the row's game, even when it was already selected.
      this.Action();
   }

   /////////////////////////////////////////////////////////////////////////////////////
   /// <summary>
   /// This is for if the user in some way actually selects the control,
   /// Not just moving over to the control for browsing.
   /// </summary>
   public bool Action()
   {
      // An index past the end, such as after a click below the last row, does nothing and returns
      // false.
      if (_SelectedRow < Items.Count)
      {
         if (Items[_SelectedRow] is ScheduleItemPast)
         {
            ScheduleItemPast schedItemPast = Items[_SelectedRow] as ScheduleItemPast;
            // Expects the control to sit two levels below the main form.
            MainForm mf = this.Parent.Parent as MainForm;
            // For a home game the opponent is passed first and this team second; away games swap
            // them. The final true marks a played game.
            if (schedItemPast.HomeGame)
            {
               mf.LoadGameView(schedItemPast.Opponent, SportsCache.Instance.GetTeamFromID(SportMode, SelectedTeam), schedItemPast.Date, true);
            }
            else
            {
               mf.LoadGameView(SportsCache.Instance.GetTeamFromID(SportMode, SelectedTeam), schedItemPast.Opponent, schedItemPast.Date, true);
            }
            return true;
         }
         else 
         {
            if (Items[_SelectedRow] is ScheduleItemFuture)
            {
               ScheduleItemFuture schedItemFuture = Items[_SelectedRow] as ScheduleItemFuture;
               MainForm mf = this.Parent.Parent as MainForm;
               if (schedItemFuture.HomeGame)
               {
                  // Same ordering as past games; false marks an upcoming game.
                  mf.LoadGameView(schedItemFuture.Opponent, SportsCache.Instance.GetTeamFromID(SportMode, SelectedTeam), schedItemFuture.Date, false);
               }
               else
               {
                  mf.LoadGameView(SportsCache.Instance.GetTeamFromID(SportMode, SelectedTeam), schedItemFuture.Opponent, schedItemFuture.Date, false);
               }
               return true;
            }
         }         
      }
      return false;
   }

   /////////////////////////////////////////////////////////////////////////////////////
   public bool HandleKey(KeyEventArgs e)
   {
      // Keys are not consumed here, leaving them to the caller.
      return false;
   }

   /////////////////////////////////////////////////////////////////////////////////////
   public bool MoveDown()
   {
      // Returns false on the last row so the caller can move elsewhere.
      if (_SelectedRow < Items.Count - 1) 
      { 
         // Move to next Game.
         _SelectedRow++;
         Invalidate();
         EnsureSelectedItemVisible();
         return true;
      }
      return false;
   }

   /////////////////////////////////////////////////////////////////////////////////////
   public bool MoveLeft(bool bRocker)
   {
      // The list has no horizontal movement.
      return false;
   }

   /////////////////////////////////////////////////////////////////////////////////////
   public bool MoveRight(bool bRocker)
   {
      // The list has no horizontal movement.
      return false;
   }

   /////////////////////////////////////////////////////////////////////////////////////
   public bool MoveUp()
   {
      //  Move to previous Game.
      if (_SelectedRow > 0) 
      {
         // Returns false on the first row so the caller can move elsewhere.
         _SelectedRow--;
         Invalidate();
         EnsureSelectedItemVisible();
         return true;
      }
      return false;
   }

   /////////////////////////////////////////////////////////////////////////////////////
   public bool SetFocus()
   {
      // Repaints so the selected row switches to the active shading.
      _HasFocus    = true;
      this.Invalidate();
      return true;
   }

   /////////////////////////////////////////////////////////////////////////////////////
   public bool LoseFocus()
   {
      // Repaints so the selected row switches to the inactive shading.
      _HasFocus    = false;
      this.Invalidate();
      return true;
   }
} // class
} // namespace
