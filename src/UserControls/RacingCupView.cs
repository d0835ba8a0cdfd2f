/*
 * A view that shows driver standings or the race schedule for NASCAR or F1. A top selector row
 * holds a category combo box. Setting NASCAR the first time selects standings. Later changes
 * rescroll the lists and switch their handlers, while the combo's selection change calls
 * SetViewByCategory to show one list and hide the rest. The ISupportTabbing members forward
 * navigation to whichever child is active. When that child cannot move, focus passes between the
 * selector row and the current category's list. OnPaint draws the column headers for the selected
 * category above the lists.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using PEXShared.Controls;
using PEXShared.Controls.DataEntry;
using PEXShared.Data;
using PEXShared.Handler_Support;
using PEXShared.Interfaces;
using PEXShared.Miscellaneous;
using Sports.Handler_Support;

namespace Sports.UserControls
{
  public class RacingCupView : UserControl, ISupportTabbing
  {
    #region Properties
    /// <summary>
    /// Top row holding the category combo field; it is visible only for the standings and schedule
    /// views.
    /// </summary>
    private RenderedControl rcSelectors = new RenderedControl();
    private RenderedField rfView = new RenderedComboBox("category", string.Empty, -1, Data.Strings.Category + ":");
    /// <summary>
    /// The values double as SelCategory values and as the combo box indexes: Standings 0, Schedule
    /// 1.
    /// </summary>
    private enum CategoryTypes
    {
      STANDINGS,
      SCHEDULE,
      NEWS
    }

    /// <summary>
    /// Our tab control.
    /// </summary>
    protected ISupportTabbing activeControl = null;

    /// <summary>
    /// Sets the current active tab control.
    /// </summary>
    protected ISupportTabbing ActiveControl
    {
      get { return activeControl; }
      // The old control loses focus before the new one gains it, so only one child shows focus at
      // a time.
      set
      {
        if (activeControl != null)
          activeControl.LoseFocus();
        activeControl = value;
        activeControl.SetFocus();
      }
    }

    /// <summary>
    /// Used to store the user control components.
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// FALSE = F1, TRUE = NASCAR
    /// </summary>
    private bool _NASCAR;
    public bool NASCAR
    {
      get { return _NASCAR; }
      // Before the first assignment SelCategory is -1, so this sets up the standings view and
      // forces a load. Without the force, assigning false at first would match the default _NASCAR
      // and the handlers would never be given a mode.
      set
      {
        bool forceLoad = false;
        if (SelCategory == -1)
        {
          SelCategory = (int)CategoryTypes.STANDINGS;
          rfView.StrFieldValue = Data.Strings.Standings;
          SetViewByCategory(CategoryTypes.STANDINGS);
          forceLoad = true;
        }

        if (_NASCAR != value || forceLoad)
        {
          // Scrolling is reset before switching handlers so the new series starts at its top row.
          DriverList.AutoScrollPosition = new Point(0, 0);
          _DriverListHandler.NASCAR = value;
          ScheduleList.AutoScrollPosition = new Point(0, 0);
          _ScheduleListHandler.NASCAR = value;
          _NASCAR = value;
        }
      }
    }

    private RenderedListControl DriverList = new RenderedListControl();
    private DriverListHandler _DriverListHandler = new DriverListHandler();

    private RenderedListControl ScheduleList = new RenderedListControl();
    private RacingScheduleListHandler _ScheduleListHandler = new RacingScheduleListHandler();

    /// <summary>
    /// -1 until NASCAR is first set; after that it is a CategoryTypes value.
    /// </summary>
    private int SelCategory = -1;

    private Color _HeaderColor = Color.FromArgb(198, 195, 198);
    #endregion

    #region News
    //StoryList
    private RenderedListControl StoryList = new RenderedListControl();
    private StoryListHandler StoryListHandler;
    private StoryViewerControl StoryViewer = new StoryViewerControl();
    private StoryHandler StoryHandler = new StoryHandler();
    #endregion

    /// <summary>
    /// Cleans up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
        components.Dispose();

      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.SuspendLayout();
      // 
      // RacingCupView
      // 
      this.AutoScaleMode = AutoScaleMode.Inherit;
      this.AutoScroll = true;
      this.BackColor = Color.White;
      this.Name = "RacingCupView";
      this.Size = new Size(155, 150);
      this.ResumeLayout(false);
    }

    public RacingCupView()
    {
      InitializeComponent();

      DriverList.Visible = false;
      DriverList.Dock = DockStyle.Fill;
      DriverList.ListItemSelected += new ListItemSelected(DriverList_ListItemSelected);
      DriverList.CustomFormChangeFocus += new CustomFormChangeFocus(CustomFormChangeFocus);
      DriverList.SupportRenderedListHandler = _DriverListHandler;
      this.Controls.Add(DriverList);

      ScheduleList.Visible = false;
      ScheduleList.Dock = DockStyle.Fill;
      ScheduleList.ListItemSelected += new ListItemSelected(ScheduleList_ListItemSelected);
      ScheduleList.CustomFormChangeFocus += new CustomFormChangeFocus(CustomFormChangeFocus);
      ScheduleList.SupportRenderedListHandler = _ScheduleListHandler;
      this.Controls.Add(ScheduleList);

      StoryList.Visible = false;
      // The story handler needs its list control, so it is built here rather than in the field
      // initializer.
      StoryListHandler = new StoryListHandler(StoryList);
      StoryList.SupportRenderedListHandler = StoryListHandler;
      StoryList.Dock = DockStyle.Fill;
      StoryList.ListItemSelected += new ListItemSelected(StoryList_ListItemSelected);
      this.Controls.Add(StoryList);

      StoryViewer.Visible = false;
      StoryViewer.Dock = DockStyle.Fill;
      this.Controls.Add(StoryViewer);

      rcSelectors.Visible = false;
      rcSelectors.ShowScrollbars = false;
      rcSelectors.Dock = DockStyle.Top;
      rcSelectors.Height = Configuration.ScaleY(25);
      rcSelectors.CustomFormActivateItem += new CustomFormActivateItem(rcSelectors_CustomFormActivateItem);
      rcSelectors.CustomFormChangeFocus += new CustomFormChangeFocus(CustomFormChangeFocus);
      rcSelectors.AddField(rfView);
      // Added last, so WinForms docking lays it out first and it takes the top strip before the
      // Fill lists claim the rest.
      this.Controls.Add(rcSelectors);
    }

    /// <summary>
    /// Only repaints; the lists redraw from their handlers' current data.
    /// </summary>
    public void Reload()
    {
      DriverList.Invalidate();
      ScheduleList.Invalidate();
      this.Invalidate();
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      Graphics g = e.Graphics;
      Rectangle rc = ClientRectangle;
      // Headers start 4 below the selector row.
      rc.Y = rcSelectors.ClientRectangle.Bottom + Configuration.ScaleY(4);

      if (SelCategory == (int)CategoryTypes.STANDINGS)
      {
        rc.X = Configuration.ScaleX(7);
        g.DrawString("#", Constants.FontBold, Constants.BlackBrush, rc);

        rc.X = Configuration.ScaleX(22);
        rc.X += Configuration.ScaleX(10);
        g.DrawString(Data.Strings.Driver, Constants.FontBold, Constants.BlackBrush, rc);

        // The right-hand columns are measured from rc.Right, which moved with rc.X as the rows'
        // does in DriverListHandler, so each header starts 15 left of its column: with a 155 px
        // wide control at scale 1, Back starts at 102 and Points at 57.
        rc.X = rc.Right - Configuration.ScaleX(85);
        g.DrawString(SharedStrings.Back, Constants.FontBold, Constants.BlackBrush, rc);

        rc.X -= Configuration.ScaleX(45);
        g.DrawString(Data.Strings.Points, Constants.FontBold, Constants.BlackBrush, rc);
      }
      else if (SelCategory == (int)CategoryTypes.SCHEDULE)
      {
        rc.X = Configuration.ScaleX(5);
        g.DrawString(Data.Strings.Date, Constants.FontBold, Constants.BlackBrush, rc);

        rc.X = Configuration.ScaleX(40);
        rc.X += Configuration.ScaleX(10);
        g.DrawString(Data.Strings.Race, Constants.FontBold, Constants.BlackBrush, rc);

        // The same rc.Right shift applies as for standings: at scale 1 with a 155-wide control,
        // rc.X is 50 after the Race header, Right is 205, and Winner starts at 75. The news
        // category draws no headers.
        rc.X = rc.Right - Configuration.ScaleX(130);
        g.DrawString(Data.Strings.Winner, Constants.FontBold, Constants.BlackBrush, rc);
      }
    }

    #region News
    void StoryList_ListItemSelected(object sender, RenderedListEventArgs e)
    {
      NewsItem story = e.Item as NewsItem;
      if (story != null)
      {
        // The open action is tracked only the first time an unread story is opened.
        if (!story.ReadStory)
          ChannelManagement.TrackAction("SPORTS", "OPEN_UNIQUE_" + story.Category);
        StoryHandler.Category = StoryListHandler.CategoryItem;
        StoryHandler.Story = story;
      }
    }
    #endregion

    #region Events and Callbacks
    /// <summary>
    /// The item type depends on the current mode. An item that does not match the mode, or a click
    /// while NASCAR is false and the item is a NASCAR event, opens nothing.
    /// </summary>
    void ScheduleList_ListItemSelected(object sender, RenderedListEventArgs e)
    {
		Forms.MainForm f = Parent as Forms.MainForm;
		if (NASCAR)
		{
			NASCAREvent Event = e.Item as NASCAREvent;
			if (Event != null)
				f.LoadNascarRaceDetails(Event);
		}
		else
		{
			FormulaEvent Event = e.Item as FormulaEvent;
			if (Event != null)
				f.LoadFormulaRaceDetails(Event);
		}
    }

    void DriverList_ListItemSelected(object sender, RenderedListEventArgs e)
    {
		Forms.MainForm f = Parent as Forms.MainForm;
		if (NASCAR)
		{
			Driver Driver = e.Item as Driver;
			if (Driver != null)
				f.LoadNascarDriverDetails(e.SelectedIndex);
		}
		else
		{
			FormulaDriver Driver = e.Item as FormulaDriver;
			if (Driver != null)
				f.LoadFormulaDriverDetails(e.SelectedIndex);
		}
    }

    /// <summary>
    /// Handle callback to open combo box for selection.
    /// </summary>
    /// <param name="e"></param>
    private void rcSelectors_CustomFormActivateItem(object sender, CustomFormEventArgs e)
    {
      ExpressComboBox cb = e.EditableControl as ExpressComboBox;
      switch (e.Item.Index)
      {
        // Field 0 is the category combo. Its items are refilled on each activation and it is
        // preselected from SelCategory, so the dropdown shows the current view.
        case 0:
          {
            cb.Items.Clear();
            cb.Items.Add(Data.Strings.Standings);
            cb.Items.Add(Data.Strings.Schedule);

            cb.SelectedIndex = SelCategory;
            cb.SelectedIndexChanged += new EventHandler(Category_SelectedIndexChanged);
          }
          break;
      }
    }

    private void CustomFormChangeFocus(object sender, CustomFormChangeFocusArgs e)
    {
      // Null focus targets are ignored; the repaint refreshes any header drawing that depends on
      // the new focus.
      if (e.Item != null)
      {
        ActiveControl = e.Item;
        this.Invalidate();
      }
    }

    /// <summary>
    /// Handle callback for selecting a category.
    /// </summary>
    private void Category_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Get combo box.  Since it is a dropdown, the selected index is the new index the user selected.
      ExpressComboBox cb = sender as ExpressComboBox;
      // SelCategory must be stored before HandleCategorySelect, which reads it rather than the
      // combo box.
      SelCategory = cb.SelectedIndex; // Current selected index.
      HandleCategorySelect(cb);
      this.Invalidate();
    }

    /// <summary>
    /// Handle category selection and update UI accordingly.
    /// </summary>
    /// <param name="cb">Category combo box.</param>
    private void HandleCategorySelect(ExpressComboBox cb)
    {
      // Values outside the three categories leave the current view unchanged.
      if (SelCategory == (int)CategoryTypes.STANDINGS)
      {
        SetViewByCategory(CategoryTypes.STANDINGS);
        return;
      }
      else if (SelCategory == (int)CategoryTypes.SCHEDULE)
      {
        SetViewByCategory(CategoryTypes.SCHEDULE);
        return;
      }
      else if (SelCategory == (int)CategoryTypes.NEWS)
      {
        SetViewByCategory(CategoryTypes.NEWS);
        return;
      }
    }

    /// <summary>
    /// Prepares the display for the standings, schedule, or news.
    /// </summary>
    /// <param name="category">Which data view to use.</param>
    private void SetViewByCategory(CategoryTypes Category)
    {
      // Every child is hidden first, so exactly one list is shown afterwards; the news view also
      // keeps the selector row hidden.
      rcSelectors.Visible = false;
      ScheduleList.Visible = false;
      DriverList.Visible = false;
      StoryList.Visible = false;
      StoryViewer.Visible = false;

      if (Category == CategoryTypes.STANDINGS)
      {
        ActiveControl = DriverList;
        rcSelectors.Visible = true;
        DriverList.Visible = true;
      }
      else if (Category == CategoryTypes.SCHEDULE)
      {
        ActiveControl = ScheduleList;
        rcSelectors.Visible = true;
        ScheduleList.Visible = true;
      }
      else if (Category == CategoryTypes.NEWS)
      {
        ActiveControl = StoryList;
        StoryList.Visible = true;
      }
    }

    /// <summary>
    /// Hides the control without changing focus.
    /// </summary>
    public void SafeHide()
    {
      // An open combo edit is ended first so no dropdown stays active after the view is hidden.
      if (ActiveControl == rcSelectors)
        rcSelectors.EndEditMode();
      this.Visible = false;
    }
    #endregion

    #region ISupportTabbing Members
    public bool Action() // TAB only - select an item
    {
      if (ActiveControl == null)
        return true;

      // With a control active, a false result is reported as true, so the caller treats the tab
      // action as handled.
      bool bResult = ActiveControl.Action();
      if (!bResult)
      {
        return true;
      }

      return bResult;
    }

    public bool HandleKey(KeyEventArgs e)
    {
      // Passes the key straight to the active child.
      return ActiveControl.HandleKey(e);
    }

    public bool MoveUp()
    {
      if (ActiveControl == null)
        return true;

      bool bResult = ActiveControl.MoveUp();

      if (!bResult) // This means the control is not in the Item Control Mode
      {
        // When a list cannot move further up, focus moves to the selector row, and the key counts
        // as handled.
        if (ActiveControl != rcSelectors)
        {
          ActiveControl = rcSelectors;
          bResult = true;
        }
      }

      return bResult;
    }

    public bool MoveDown()
    {
      if (ActiveControl == null)
        return true;

      bool bResult = ActiveControl.MoveDown();

      if (!bResult)
      {
        // Moving down from the selector row hands focus to the list for the current category. If
        // SelCategory is still -1 focus stays put, yet the move is still reported as handled.
        if (ActiveControl == rcSelectors)
        {
          switch (SelCategory)
          {
            case (int)CategoryTypes.STANDINGS:
              {
                ActiveControl = DriverList;
              }
              break;

            case (int)CategoryTypes.SCHEDULE:
              {
                ActiveControl = ScheduleList;
              }
              break;

            case (int)CategoryTypes.NEWS:
              {
                ActiveControl = StoryList;
              }
              break;
          }

          bResult = true;
        }
      }

      return bResult;
    }

    public bool MoveLeft(bool bRocker) // FALSE means combo box navigation.
    {
      if (ActiveControl == null)
        return true;

      bool bResult = ActiveControl.MoveLeft(bRocker);

      // Any left move the child cannot make lands on the selector row and is reported as handled,
      // even when the selector row is already active.
      if (!bResult)
      {
        if (ActiveControl != rcSelectors)
          ActiveControl = rcSelectors;

        bResult = true;
      }

      return bResult;
    }

    public bool MoveRight(bool bRocker) // FALSE means combo box navigation.
    {
      if (ActiveControl == null)
        return true;

      bool bResult = ActiveControl.MoveRight(bRocker);

      if (!bResult)
      {
        // Right moves the child cannot make leave focus in place unless the selector row is
        // active; then focus goes to the current category's list, as with MoveDown.
        if (ActiveControl == rcSelectors)
        {
          switch (SelCategory)
          {
            case (int)CategoryTypes.STANDINGS:
              {
                ActiveControl = DriverList;
              }
              break;

            case (int)CategoryTypes.SCHEDULE:
              {
                ActiveControl = ScheduleList;
              }
              break;

            case (int)CategoryTypes.NEWS:
              {
                ActiveControl = StoryList;
              }
              break;
          }

          bResult = true;
        }
      }

      return bResult;
    }

    public bool SetFocus()
    {
      // Refresh repaints at once so the headers are drawn before focus is passed to the child.
      Refresh();
      if (ActiveControl == null)
        return true;

      return ActiveControl.SetFocus();
    }

    public bool LoseFocus()
    {
      if (ActiveControl == null)
        return true;

      // Ends any combo editing before the selector row gives up focus.
      if (ActiveControl == rcSelectors)
        rcSelectors.EndEditMode();

      return ActiveControl.LoseFocus();
    }
    #endregion
  }
}
