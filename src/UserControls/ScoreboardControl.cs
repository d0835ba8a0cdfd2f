/*
 * A scrollable list that draws one sport's cached scoreboard, one row per game or race, with a
 * date header wherever the date changes. Reset and Reload load the cache and rebuild the rows
 * through CalcTotalHeight. They then size a hidden one-pixel panel to the total height, so
 * AutoScroll has a range to scroll over. Each paint walks the rows from the scroll offset,
 * rendering the visible ones and recording their rectangles and the first and last visible
 * indices. Hit testing and EnsureSelectedItemVisible rely on those values, so they reflect the
 * last paint. Selection moves by MoveUp/MoveDown or a mouse press and raises GameItemChanged;
 * Action or a click that is released on the selected row raises GameItemSelected.
 */
namespace Sports.UserControls
{
  using System;
  using System.Collections.Generic;
  using System.Windows.Forms;
  using System.Drawing;

  using PEXShared.Data;
  using PEXShared.Miscellaneous;
  using PEXShared.Interfaces;

  /// <summary>
  /// Raised when a row is activated; the args carry the scoreboard item and its index.
  /// </summary>
  public delegate void SBGameItemSelected(object sender, SBListEventArgs e);
  /// <summary>
  /// Raised each time the selection moves to another row.
  /// </summary>
  public delegate void SBGameItemChanged(object sender, SBListEventArgs e);

  public class ScoreboardControl : System.Windows.Forms.UserControl, ISupportTabbing
  {
    /// <summary>
    /// Index into Items of the highlighted row. Reset sets it to TodaysIndex; Reload clamps it and
    /// can leave it at -1 when the list is empty.
    /// </summary>
    private int SelectedIndex;
    /// <summary>
    /// Set by CalcTotalHeight to the first active or future game dated today or later, or 0 when
    /// there is none.
    /// </summary>
    private int TodaysIndex;
    /// <summary>
    /// Set during paint to the first row whose bottom lies below the top of the client area;
    /// HitTarget starts searching here.
    /// </summary>
    private int FirstVisibleIndex;
    /// <summary>
    /// Set during paint only when the loop breaks past the client bottom; if every row fits, it
    /// keeps its earlier value.
    /// </summary>
    private int LastVisibleIndex;
    private int TotalHeight;
    private bool ControlHasFocus;
    /// <summary>
    /// Pairs a mouse press with its release, so Action fires only for a press that started on this
    /// control.
    /// </summary>
    private bool inMouseDown;
    private System.ComponentModel.IContainer components;

    private List<ScoreboardDrawItemData> Items = new List<ScoreboardDrawItemData>();
    private DBGraphics memGraphics = new DBGraphics();
    /// <summary>
    /// The rows are painted rather than hosted as child controls, so this panel's height is what
    /// gives AutoScroll its vertical range.
    /// </summary>
    private Panel hiddenPanel = new Panel();
    private SportsConstants.Sport _SportMode = SportsConstants.Sport.NONE;

    public event SBGameItemSelected GameItemSelected;
    public virtual void OnSBGameItemSelected(SBListEventArgs e)
    {
      if (GameItemSelected != null)
        GameItemSelected(this, e);
    }

    public event SBGameItemChanged GameItemChanged;
    public virtual void OnSBGameItemChanged(SBListEventArgs e)
    {
      if (GameItemChanged != null)
        GameItemChanged(this, e);
    }

		/// <summary>
		/// Sport type.
		/// </summary>
		public SportsConstants.Sport SportMode
		{
			get
			{
				return this._SportMode;
			}
			set
			{
				// Only a real change reloads; assigning the current sport keeps the list and
				// selection as they are.
				if (this._SportMode != value)
				{
					this._SportMode = value;
					// Reset rebuilds the rows and moves the selection back to today's first live
					// or upcoming game.
					Reset();
				}
			}
		}

    public ScoreboardControl()
    {
      InitializeComponent();

      // The panel stays one pixel wide at the origin; only its height, set later to TotalHeight,
      // matters.
      hiddenPanel.Location = new Point(0, 0);
      hiddenPanel.Size = new Size(1, 1);
      this.Controls.Add(hiddenPanel);
      // With the panel added, AutoScroll shows a vertical scrollbar once TotalHeight exceeds the
      // client height.
      this.AutoScroll = true;
    }

    public void Reset()
    {
      Cursor.Current = Cursors.WaitCursor;
      // The cache must be loaded for the current sport before CalcTotalHeight reads its scores.
      SportsCache.Instance.LoadFromCache(_SportMode);
      TotalHeight = CalcTotalHeight();
      if (TotalHeight != hiddenPanel.Size.Height)
        hiddenPanel.Size = new Size(1, TotalHeight);
      // TodaysIndex is freshly computed by CalcTotalHeight just above.
      SelectedIndex = TodaysIndex;
      Cursor.Current = Cursors.Default;
      // Scrolls so the selected row's top sits at the top of the view.
      SetInitialScrollPosition();
    }

    /// <summary>
    /// Rebuilds like Reset but keeps the current selection index instead of jumping back to today.
    /// </summary>
    public void Reload()
    {
      Cursor.Current = Cursors.WaitCursor;
      SportsCache.Instance.LoadFromCache(_SportMode);
      TotalHeight = CalcTotalHeight();
      if (TotalHeight != hiddenPanel.Size.Height)
        hiddenPanel.Size = new Size(1, TotalHeight);
      // A reload can shrink the list. The selection is clamped to the last item, and becomes -1
      // when the list is empty, until a reload fills it again.
      if (SelectedIndex >= Items.Count)
        SelectedIndex = Items.Count - 1;
      // Covers a selection of -1 left by an earlier empty reload once rows exist again.
      if (SelectedIndex < 0 && Items.Count > 0)
        SelectedIndex = 0;
      Cursor.Current = Cursors.Default;
      SetInitialScrollPosition();
    }

    private int CalcTotalHeight()
    {
      // Starts at DateTime.MinValue so the first row gets a date header unless its date parses to
      // that same value.
      DateTime lastDate = DateTime.MinValue;
      bool foundToday = false;
      int totalHeight = 0;
      int index = 0;

      TodaysIndex = 0;
      Items.Clear();

      List<ScoreboardItem> scores = SportsCache.Instance.GetScoreboardScores(_SportMode);
      foreach (ScoreboardItem item in scores)
      {
        ScoreboardDrawItemData data = new ScoreboardDrawItemData();
        data.sbItem = item;

        DateTime date = Utility.ParseDateTime(item.Date);
        // Compares the full parsed value, so rows dated Mon, Mon, Tue get headers on rows 0 and 2
        // only.
        if (date != lastDate)
        {
          data.DrawDate = true;
          lastDate = date;
        }

        // Completed games today are skipped: for [yesterday completed, today completed, today
        // active], TodaysIndex becomes 2.
        if (date.Date >= DateTime.Today.Date && !foundToday)
        {
          if (item.DayType == ScoreboardItem.DayTypes.ActiveGame
           || item.DayType == ScoreboardItem.DayTypes.FutureGame)
          {
            foundToday = true;
            TodaysIndex = index;
          }
        }

        // Height is computed and cached on its first read, so DrawDate must already be set here or
        // the header height would be left out.
        totalHeight += data.Height;
        Items.Add(data);
        index++;
      }
      return totalHeight;
    }

    /// <summary>
    /// Left empty because the Paint handler fills the whole client area itself.
    /// </summary>
    protected override void OnPaintBackground(PaintEventArgs e)
    {
    }

    protected void ScoreboardControl_Paint(object sender, PaintEventArgs e)
    {
      // The buffer matches the client area; when it cannot be made, drawing falls back to
      // e.Graphics.
      memGraphics.CreateDoubleBuffer(e.Graphics, this.ClientRectangle.Width, this.ClientRectangle.Height);
      Graphics g = e.Graphics;
      if (memGraphics.CanDoubleBuffer())
        g = memGraphics.g;

      g.FillRectangle(Constants.WhiteBrush, 0, 0, this.ClientRectangle.Width, this.ClientRectangle.Height);

      Rectangle rcItem = this.ClientRectangle;
      // AutoScrollPosition.Y is zero or negative, so after scrolling down 100 pixels the first row
      // starts at Y = -100.
      rcItem.Y = this.AutoScrollPosition.Y;
      rcItem.Height = 0;

      int count = Items.Count;
      bool foundFirstVisible = false;
      for (int i = 0; i < count; i++)
      {
        ScoreboardDrawItemData item = Items[i];
        rcItem.Height = item.Height;

        bool selected = false;
        if (SelectedIndex == i)
          selected = true;

        // Rows entirely above the view are not drawn but still advance Y.
        if (rcItem.Bottom > 0)
        {
          if (!foundFirstVisible)
          {
            foundFirstVisible = true;
            FirstVisibleIndex = i;
          }
          // Render also stores rcItem, which hit testing and scrolling use afterwards.
          item.Render(g, rcItem, selected, ControlHasFocus);
        }

        rcItem.Y += item.Height;
        // After the advance, Top is the next row's top; once it passes the client bottom, row i
        // was the last one drawn.
        if (rcItem.Top > this.ClientRectangle.Bottom)
        {
          LastVisibleIndex = i;
          break;
        }
      }

      // Copies the finished off-screen image to the screen in one step.
      if (memGraphics.CanDoubleBuffer())
        memGraphics.Render(e.Graphics);
    }

    /// <summary>
    /// Puts the selected row's top at the top of the view; a selection of -1 yields offset 0.
    /// </summary>
    protected void SetInitialScrollPosition()
    {
      int scrollPos = CalcItemScrollPosition(SelectedIndex);
      this.AutoScrollPosition = new Point(this.AutoScrollPosition.X, scrollPos);
      this.Invalidate();
    }

    /// <summary>
    /// Sums the heights of the rows before ndx: with heights 60, 40, 40 and ndx 2 the result is
    /// 100. Any ndx of 0 or less gives 0.
    /// </summary>
    protected int CalcItemScrollPosition(int ndx)
    {
      int scrollPos = 0;
      for (int i = 0; i < ndx; i++)
        scrollPos += Items[i].Height;
      return scrollPos;
    }

    protected bool EnsureSelectedItemVisible()
    {
      // The getter reports a negative offset, while the setter below takes the positive one, hence
      // Math.Abs.
      int scrollPos = Math.Abs(this.AutoScrollPosition.Y);
      Rectangle rcSelected = Rectangle.Empty;
      bool scrolled = false;

      if (SelectedIndex >= 0)
      {
        // This rectangle comes from the last paint, in client coordinates, and stays
        // Rectangle.Empty for a row never painted.
        if (SelectedIndex < Items.Count)
          rcSelected = Items[SelectedIndex].rcItem;

        // A selection outside the last painted range jumps straight to that row's top.
        if (SelectedIndex < FirstVisibleIndex || SelectedIndex > LastVisibleIndex)
        {
          scrollPos = CalcItemScrollPosition(SelectedIndex);
          scrolled = true;
        }
      }

      // These checks run in order, and the first match overrides any offset chosen above. The
      // first row always scrolls fully to the top.
      if (SelectedIndex == 0 && scrollPos != 0)
      {
        scrollPos = 0;
        scrolled = true;
      }
      else if (SelectedIndex == Items.Count - 1 && SelectedIndex > LastVisibleIndex)
      {
        // The last row beyond the painted range scrolls to the end: panel height minus client
        // height, plus one.
        scrollPos = hiddenPanel.Size.Height - this.ClientRectangle.Height + 1;
        scrolled = true;
      }
      else if (rcSelected.Top < this.ClientRectangle.Top)
      {
        scrollPos = CalcItemScrollPosition(SelectedIndex);
        scrolled = true;
      }
      else if (rcSelected.Bottom > this.ClientRectangle.Bottom)
      {
        // A row cut off at the bottom scrolls by its overhang: bottom 310, client bottom 300 and
        // offset 50 give 60.
        scrollPos += rcSelected.Bottom - this.ClientRectangle.Bottom;
        scrolled = true;
      }

      if (scrolled)
      {
        this.AutoScrollPosition = new Point(this.AutoScrollPosition.X, scrollPos);
        this.Invalidate();
      }
      return scrolled;
    }

    public bool MoveDown()
    {
      if (SelectedIndex < Items.Count - 1)
      {
        SelectedIndex++;
        // EnsureSelectedItemVisible invalidates only when it scrolls, so the next line still
        // repaints the moved highlight.
        EnsureSelectedItemVisible();
        this.Invalidate();
        // The event is raised after the selection and scroll position have changed.
        OnSBGameItemChanged(new SBListEventArgs(Items[SelectedIndex].sbItem, SelectedIndex));
        return true;
      }
      return false;
    }

    public bool MoveUp()
    {
      if (SelectedIndex > 0)
      {
        SelectedIndex--;
        EnsureSelectedItemVisible();
        this.Invalidate();
        // Same order as MoveDown: move, scroll into view, repaint, then notify.
        OnSBGameItemChanged(new SBListEventArgs(Items[SelectedIndex].sbItem, SelectedIndex));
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

    public bool Action()
    {
      if (Items.Count > 0)
      {
        // Raises the activation event for the current row; with no rows, nothing is raised and
        // false is returned.
        OnSBGameItemSelected(new SBListEventArgs(Items[SelectedIndex].sbItem, SelectedIndex));
        return true;
      }
      return false;
    }

    public bool SetFocus()
    {
      // The flag picks the shading brush for the selected row; a repaint is requested only while
      // the control is visible.
      ControlHasFocus = true;
      if (this.Visible)
        this.Invalidate();
      return true;
    }

    public bool LoseFocus()
    {
      ControlHasFocus = false;
      if (this.Visible)
        this.Invalidate();
      return true;
    }

    public bool HandleKey(KeyEventArgs e)
    {
      // No key is consumed here; navigation comes through MoveUp, MoveDown and Action.
      return false;
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
      // Ignores a second press that arrives before the first one is released.
      if (inMouseDown)
        return;

      inMouseDown = true;
      int index = HitTarget(e);
      // Pressing the row that is already selected changes nothing here; the release then activates
      // it.
      if (index != -1 && SelectedIndex != index)
      {
        SelectedIndex = index;
        this.Invalidate();
        OnSBGameItemChanged(new SBListEventArgs(Items[SelectedIndex].sbItem, SelectedIndex));
      }
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
      if (inMouseDown)
      {
        inMouseDown = false;
        int index = HitTarget(e);
        // Because a press selects its row first, one click on any row both selects and activates
        // it. Pressing one row and releasing on another activates nothing.
        if (index != -1 && SelectedIndex == index)
          Action();
      }
    }

    /// <summary>
    /// Tests against the rectangles stored by the last paint, starting at FirstVisibleIndex; a miss
    /// returns -1.
    /// </summary>
    protected int HitTarget(MouseEventArgs e)
    {
      Point pt = new Point(e.X, e.Y);
      for (int i = FirstVisibleIndex; i < Items.Count; i++)
      {
        if (Items[i].rcItem.Contains(pt))
          return i;
      }
      return -1;
    }

    protected override void Dispose(bool disposing)
    {
      // The buffer is released whatever the disposing flag is, and cleared so a second Dispose
      // skips it.
      if (memGraphics != null)
      {
        memGraphics.Dispose();
        memGraphics = null;
      }
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.SuspendLayout();
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      this.Name = "ScoreboardControl";
      this.Paint += new System.Windows.Forms.PaintEventHandler(this.ScoreboardControl_Paint);
      this.ResumeLayout(false);
    }
	}

  /// <summary>
  /// One row of the list: the scoreboard item, whether it starts a date group, its cached height
  /// and its rectangle from the last paint. It draws itself.
  /// </summary>
  internal class ScoreboardDrawItemData
  {
		/// <summary>
		/// Shared by all rows to mark a winner; each use checks it for null first.
		/// </summary>
		protected static System.Drawing.Image imgTriangle = Utility.LoadImage("ExpressResources.Sports.scoreboard_triangle.png");

    /// <summary>
    /// Pixels added for a date header, unscaled.
    /// </summary>
    protected int dateHeight  = 20;
    public bool DrawDate = false;
    public Rectangle rcItem = Rectangle.Empty;
    public PEXShared.Data.ScoreboardItem sbItem;

    protected int _Height = 0;
    public int Height
    {
      get
      {
        if (sbItem == null)
          return 0;

        // Computed once on the first read and cached. A racing row takes three text lines; a team
        // game takes two when completed or future and three when active. With a header and a
        // FontNormalHeight of 15, a completed game is 20 + 30 = 50.
        if (_Height == 0)
        {
          if (DrawDate)
            _Height += dateHeight;

          if ((sbItem.SportCategory == SportsConstants.Sport.MotorSports)
            || (sbItem.SportCategory == SportsConstants.Sport.Horse))
            _Height += (3 * Constants.FontNormalHeight);
          else
          {
            if (sbItem.DayType == ScoreboardItem.DayTypes.CompletedGame
             || sbItem.DayType == ScoreboardItem.DayTypes.FutureGame)
              _Height += (2 * Constants.FontNormalHeight);
            else
              _Height += (3 * Constants.FontNormalHeight);
          }
        }
        return _Height;
      }
    }

    /// <summary>
    /// For CFB, TimeRemaining gives a top, bottom or middle prefix, then the period number and its
    /// suffix: "top" with period "3" gives Top + "3rd". Listed sports get only the unit text; every
    /// other sport gives an empty string.
    /// </summary>
    private string FormatPeriod(ScoreboardItem sbItem)
    {
      string periodText = string.Empty;
      switch (sbItem.SportCategory)
      {
        case SportsConstants.Sport.CFB:
          switch (sbItem.TimeRemaining)
          {
            case "top":
              periodText += Data.Strings.Top;
              break;
            case "bottom":
              periodText += Data.Strings.Bottom;
              break;
            case "middle":
              periodText += Data.Strings.Middle;
              break;
          }
          periodText += (sbItem.Period + GetPeriodUnits(sbItem.SportCategory, sbItem.Period));
          break;
        case SportsConstants.Sport.NFL:
        case SportsConstants.Sport.CFB1A:
        case SportsConstants.Sport.CBK:
        case SportsConstants.Sport.MENS_COLL_BASKETBALL:
        case SportsConstants.Sport.MENS_COLL_HOCKEY:
        case SportsConstants.Sport.MLB:
          periodText += GetPeriodUnits(sbItem.SportCategory, sbItem.Period);
          break;
        case SportsConstants.Sport.MENS_COLL_SOCCER:
          break;
        case SportsConstants.Sport.MotorSports:
          break;
        case SportsConstants.Sport.Horse:
          break;
      }
      return periodText;
    }

    /// <summary>
    /// Maps the period string to a suffix or label by sport. In the NFL branch, an unlisted period
    /// falls through to string.Empty, while the later groups map unlisted periods to Overtime.
    /// </summary>
    private string GetPeriodUnits(SportsConstants.Sport sport, string period)
    {
      if (sport == SportsConstants.Sport.CFB)
      {
        switch (period)
        {
          case "1":
            return "st";
          case "2":
            return "nd";
          case "3":
            return "rd";
          default:
            return "th";
        }
      }
      else if (sport == SportsConstants.Sport.NFL)
      {
        switch (period)
        {
          case "1":
            return Data.Strings.FirstPeriod;
          case "2":
            return Data.Strings.SecondPeriod;
          case "3":
            return Data.Strings.ThirdPeriod;
          case "4":
            return Data.Strings.Overtime;
          case "S":
            return Data.Strings.Shootout;
        }
      }
      else if (sport == SportsConstants.Sport.MENS_COLL_BASKETBALL || sport == SportsConstants.Sport.MLB)
      {
        switch (period)
        {
          case "1":
            return Data.Strings.FirstHalf;
          case "2":
            return Data.Strings.SecondHalf;
          default:
            return Data.Strings.Overtime;
        }
      }
      else if (sport == SportsConstants.Sport.MENS_COLL_HOCKEY || sport == SportsConstants.Sport.CFB1A || sport == SportsConstants.Sport.CBK)
      {
        switch (period)
        {
          case "1":
            return Data.Strings.FirstQuarter;
          case "2":
            return Data.Strings.SecondQuarter;
          case "3":
            return Data.Strings.ThirdQuarter;
          case "4":
            return Data.Strings.FourthQuarter;
          default:
            return Data.Strings.Overtime;
        }
      }
      return string.Empty;
    }

    public void Render(Graphics g, Rectangle rc, bool Selected, bool HasFocus)
    {
      // The shading is drawn first so the text lands on top of it.
      if (Selected)
      {
        if (HasFocus)
          g.FillRectangle(Constants.ShadingBrush, rc);
        else
          g.FillRectangle(Constants.InactiveShadingBrush, rc);
      }
      // Stores the whole item, date header included, so HitTarget and EnsureSelectedItemVisible
      // work with it in client coordinates as of the last paint. Items that were never painted
      // keep Rectangle.Empty.
      this.rcItem = rc;
      if (DrawDate)
      {
        Rectangle rcLocalDateText = rc;
        rcLocalDateText.Height = this.dateHeight;

        StringFormat format = new StringFormat();
        format.Alignment = StringAlignment.Center;
        format.LineAlignment = StringAlignment.Center;

        g.FillRectangle(Constants.InactiveShadingBrush, rcLocalDateText);
        g.DrawString(sbItem.Date, Constants.FontBold, Constants.BlackBrush, rcLocalDateText, format);
        format.Dispose();

        // The rest of the row starts below the header band.
        rc.Height -= rcLocalDateText.Height;
        rc.Y += rcLocalDateText.Height;
      }
      // A racing row has three lines: race name, track, then start time, or the winner with a
      // triangle once completed.
      if (sbItem.SportCategory == SportsConstants.Sport.Horse || sbItem.SportCategory == SportsConstants.Sport.MotorSports)
      {
        StringFormat format = new StringFormat();
        Rectangle rcLocalText = rc;
        rcLocalText.Height = Constants.FontNormalHeight;
        rcLocalText.X += Configuration.ScaleX(5);
        rcLocalText.Width -= Configuration.ScaleX(5);

        format.Alignment = StringAlignment.Near;
        format.LineAlignment = StringAlignment.Center;
        g.DrawString(sbItem.RaceName, Constants.FontNormal, Constants.BlackBrush, rcLocalText, format);

        rcLocalText.Y += Constants.FontNormalHeight;
        g.DrawString(sbItem.Track, Constants.FontNormal, Constants.BlackBrush, rcLocalText, format);

        rcLocalText.Y += Constants.FontNormalHeight;
        string startTimeOrWinner = sbItem.StartTime;
        if (sbItem.DayType == ScoreboardItem.DayTypes.CompletedGame)
        {
          // Draw Triangle Icon at start of text
          if (imgTriangle != null)
          {
            Utility.DrawImageTransparent(g, imgTriangle, rcLocalText.X, rcLocalText.Y);
            // Shifts the winner text right past the icon.
            rcLocalText.X += imgTriangle.Width + Configuration.ScaleX(10);
          }
          startTimeOrWinner = sbItem.Winner;
        }
        g.DrawString(startTimeOrWinner, Constants.FontNormal, Constants.BlackBrush, rcLocalText, format);
        format.Dispose();
      }
      else
      {
        string awayTeamScore = string.Empty;
				string homeTeamScore = string.Empty;
				StringFormat format = new StringFormat();

        Rectangle rcLocalText = rc;
        int nAwayScore = 0, nHomeScore = 0;
        rcLocalText.Height = Constants.FontNormalHeight;
        // The 30-pixel left margin leaves room for the triangle drawn before a team name; 20
        // pixels are also kept on the right.
        rcLocalText.X += Configuration.ScaleX(30);
        rcLocalText.Width -= Configuration.ScaleX(30);
        rcLocalText.Width -= Configuration.ScaleX(20);
        format.Alignment = StringAlignment.Near;
				format.LineAlignment = StringAlignment.Center;

				// Hack for supporting score types with missing scores
				if (sbItem.DayType == ScoreboardItem.DayTypes.FutureGame)
					homeTeamScore = sbItem.StartTime;
				else if (sbItem.Score.Length > 0)
        {
          // Expects the form away-home: "21-14" gives away 21 and home 14.
          string[] scoreBreakout = System.Text.RegularExpressions.Regex.Split(sbItem.Score, "-");
          awayTeamScore = scoreBreakout[0];
          nAwayScore = Utility.ParseInteger(awayTeamScore);
          homeTeamScore = scoreBreakout[1];
          nHomeScore = Utility.ParseInteger(homeTeamScore);
        }
        Team team = SportsCache.Instance.GetTeamFromID(this.sbItem.SportCategory, this.sbItem.AwayTeamCode);
        if (team != null)
        {
					// College teams show City and others show Name; an unknown team code draws no
					// name.
					string teamName = team.IsCollegeTeam ? team.City : team.Name;
					format.Alignment = StringAlignment.Near;
					g.DrawString(teamName, Constants.FontNormal, Constants.BlackBrush, rcLocalText, format);
        }
        if ( awayTeamScore != string.Empty)
        {
          // The winner mark appears only for completed games and sits in the left margin; a tie
          // marks neither team.
          if ((nAwayScore > nHomeScore) && (imgTriangle != null) && (sbItem.DayType == ScoreboardItem.DayTypes.CompletedGame))
          {
            // Draw Triangle Icon before team name
            Utility.DrawImageTransparent(g, imgTriangle, rcLocalText.X - imgTriangle.Width - Configuration.ScaleX(10), rcLocalText.Y);
          }
					format.Alignment = StringAlignment.Far;
					g.DrawString(awayTeamScore, Constants.FontNormal, Constants.BlackBrush, rcLocalText, format);
        }
        rcLocalText.Y += Constants.FontNormalHeight;
        team = SportsCache.Instance.GetTeamFromID(this.sbItem.SportCategory, this.sbItem.HomeTeamCode);
        if (team != null)
        {
          if ((nHomeScore > nAwayScore) && (imgTriangle != null) && (sbItem.DayType == ScoreboardItem.DayTypes.CompletedGame))
          {
            // Draw Triangle Icon before team name
            Utility.DrawImageTransparent(g, imgTriangle, rcLocalText.X - imgTriangle.Width - Configuration.ScaleX(10), rcLocalText.Y);
          }
          string teamName = team.IsCollegeTeam ? team.City : team.Name;
					format.Alignment = StringAlignment.Near;
					g.DrawString(teamName, Constants.FontNormal, Constants.BlackBrush, rcLocalText, format);
        }
        if (homeTeamScore != string.Empty)
        {
					format.Alignment = StringAlignment.Far;
					g.DrawString(homeTeamScore, Constants.FontNormal, Constants.BlackBrush, rcLocalText, format);
        }
				rcLocalText.Y += Constants.FontNormalHeight;
        // Only active games use the third line. CFB shows its combined period text right-aligned;
        // other sports show the period on the left and the clock on the right.
        if (sbItem.DayType == ScoreboardItem.DayTypes.ActiveGame)
        {
          if (sbItem.SportCategory == SportsConstants.Sport.CFB)
          {
						format.Alignment = StringAlignment.Far;
            g.DrawString(FormatPeriod(sbItem), Constants.FontNormal, Constants.BlackBrush, rcLocalText, format);
          }
          else
          {
						format.Alignment = StringAlignment.Near;
            g.DrawString(FormatPeriod(sbItem), Constants.FontNormal, Constants.BlackBrush, rcLocalText, format);
						format.Alignment = StringAlignment.Far;
            g.DrawString(sbItem.TimeRemaining, Constants.FontNormal, Constants.BlackBrush, rcLocalText, format);
          }
        }
        format.Dispose();
      }
      // Moving the top past the header leaves rc.Bottom unchanged, so the separator runs along the
      // bottom edge of the whole row.
      g.DrawLine(Constants.SeparatorLinePen, 0, rc.Bottom - 1, rc.Right, rc.Bottom - 1);
    }
  }

  /// <summary>
  /// Item holds the ScoreboardItem as an object; SelectedIndex is its position in the list.
  /// </summary>
  public class SBListEventArgs : EventArgs
  {
    public int SelectedIndex;
    public object Item;

    public SBListEventArgs(object item, int selectedIndex)
    {
      this.Item = item;
      this.SelectedIndex = selectedIndex;
    }
  }
}
