/*
 * The window keeps one instance of each view as a docked child and tracks the visible one in
 * _Current. ShowView is the single path that switches views. It pushes the view being left onto
 * _History when asked, and GoBack pops it again. Menu items, list selections and the public Load
 * methods set up a view, show it, then call HandleUpdate when the caches hold nothing for it.
 * HandleUpdate fetches through one proxy, reloads the affected view and reports in the status bar.
 * Keys reach _Current through ISupportTabbing unless a combo box inside a view has the focus.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PEXShared.Controls;
using PEXShared.Data;
using PEXShared.Handler_Support;
using PEXShared.Interfaces;
using PEXShared.Miscellaneous;
using PEXShared.Server.Supercall;
using Sports.Handler_Support;
using Sports.UserControls;
using Strings = Sports.Data.Strings;

namespace Sports.Forms
{
    /// <summary>
    /// The program's window. It creates every view once, docks each as its own direct child and
    /// shows one at a time; the menu, the keys and the updates go to the visible view. A view
    /// opened with nothing in the cache for it is updated at once.
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// The kinds of view an update fetches feeds for.
        /// </summary>
        public enum ViewTypes { SCOREBOARD, SPORT, GAME, RACING, NEWS, SETTINGS }

        /// <summary>
        /// Set by the constructor, so it holds the most recently constructed form and gives static
        /// access to its public members.
        /// </summary>
        public static MainForm Instance;

        private RenderedListControl   _ScoreboardList        = new RenderedListControl();
        private ScoreboardListHandler _ScoreboardListHandler = new ScoreboardListHandler();
        private ScoreboardControl     _Scoreboard            = new ScoreboardControl();
        private SportView             _SportView             = new SportView();
        private GameView              _GameView              = new GameView();
        private RenderedListControl   _RacingList            = new RenderedListControl();
        private RacingCupView         _RacingCupView         = new RacingCupView();
        private RaceDetailsView       _RaceDetails           = new RaceDetailsView();
        private DriverProfileDetails  _DriverDetails         = new DriverProfileDetails();
        private SettingsView          _Settings              = new SettingsView();
        private RenderedListControl   _StoryList             = new RenderedListControl();
        /// <summary>
        /// Created in the constructor rather than in an initializer, because it takes _StoryList
        /// and a field initializer cannot refer to another instance field.
        /// </summary>
        private StoryListHandler      _StoryListHandler;
        private StoryViewerControl    _StoryViewer           = new StoryViewerControl();
        private StoryHandler          _StoryHandler          = new StoryHandler();
        private StatusBar             _Status                = new StatusBar();

        private MenuItem _MenuBack     = new MenuItem();
        private MenuItem _MenuSports   = new MenuItem();
        private MenuItem _MenuUpdate   = new MenuItem();
        private MenuItem _MenuSettings = new MenuItem();
        private MenuItem _MenuDetails  = new MenuItem();
        private MenuItem _MenuStory    = new MenuItem();

        /// <summary>
        /// Null until the constructor's ShowView. StoryList_ListItemSelected and GoBack also assign
        /// it directly, without going through ShowView.
        /// </summary>
        private Control        _Current;
        /// <summary>
        /// Views left through ShowView with remember set. Nothing removes duplicates, so the same
        /// view can appear several times.
        /// </summary>
        private Stack<Control> _History = new Stack<Control>();

        public MainForm()
        {
            Instance = this;
            Text = Strings.ExpressSports;
            BackColor = Color.White;
            // Lets OnKeyDown here see a key before the focused child does.
            KeyPreview = true;
            // In landscape the client area is 320 by 240, scaled, plus the status bar's height so
            // the views keep their full area; portrait swaps the two numbers.
            ClientSize = Configuration.IsLandscapeScreen
                ? new Size(Configuration.ScaleX(320), Configuration.ScaleY(240) + _Status.Height)
                : new Size(Configuration.ScaleX(240), Configuration.ScaleY(320) + _Status.Height);

            _ScoreboardList.SupportRenderedListHandler = _ScoreboardListHandler;
            _ScoreboardList.ListItemSelected += new ListItemSelected(ScoreboardList_ListItemSelected);
            _Scoreboard.GameItemSelected += new SBGameItemSelected(Scoreboard_GameItemSelected);
            _RacingList.SupportRenderedListHandler = new RacingEntryListHandler();
            _RacingList.ListItemSelected += new ListItemSelected(RacingList_ListItemSelected);
            _StoryListHandler = new StoryListHandler(_StoryList);
            _StoryList.SupportRenderedListHandler = _StoryListHandler;
            _StoryList.ListItemSelected += new ListItemSelected(StoryList_ListItemSelected);

            // Every view starts hidden and filling the client area; ShowView later makes one
            // visible and brings it to the front.
            foreach (Control view in new Control[] { _ScoreboardList, _Scoreboard, _SportView, _GameView, _RacingList,
                _RacingCupView, _RaceDetails, _DriverDetails, _Settings, _StoryList, _StoryViewer })
            {
                view.Visible = false;
                view.Dock = DockStyle.Fill;
                Controls.Add(view);
            }
            // Added last so it is docked first, at the bottom, and the views fill the rest.
            Controls.Add(_Status);

            _MenuBack.Text = SharedStrings.Back;
            _MenuBack.Click += delegate { GoBack(); };
            _MenuSports.Text = Strings.ExpressSports;
            _MenuUpdate.Text = SharedStrings.Update;
            // The update targets whichever view is current at the moment of the click, not the one
            // shown when the menu was built.
            _MenuUpdate.Click += delegate { HandleUpdate(CurrentViewType()); };
            _MenuSettings.Text = Strings.SportsSettings;
            _MenuSettings.Click += delegate { ShowSettings(); };
            _MenuDetails.Text = Strings.Details;
            _MenuDetails.Click += delegate { _GameView.DisplayDetails(); };
            // This item gets no text here; LoadGameView sets it to Recap or Preview before the
            // game view is shown.
            _MenuStory.Click += delegate { _GameView.DisplayFullStory(); };
            // Only three top-level items; the categories, Details, the story item and Settings
            // live in the submenu of _MenuSports.
            Menu = new MainMenu(new MenuItem[] { _MenuBack, _MenuSports, _MenuUpdate });
            BuildSportsMenu();

            // The list is loaded from the cache before it is first shown.
            _ScoreboardListHandler.Reload();
            ShowView(_ScoreboardList, false);
            // Checked after ShowView, because ShowView clears the status text.
            if (_ScoreboardListHandler.GetNumItems() == 0)
                _Status.Text = Strings.PleaseUpdate;
        }

        #region Menu
        /// <summary>
        /// The scoreboard and every category the settings mark visible, then the game's Details
        /// and Recap or Preview (on a game only) and the settings.
        /// </summary>
        private void BuildSportsMenu()
        {
            // Cleared first because the menu is rebuilt after the settings are left and after
            // every scoreboard update; without this the items would pile up.
            _MenuSports.MenuItems.Clear();
            _MenuSports.MenuItems.Add(Strings.Scoreboard, delegate { ShowView(_ScoreboardList, true); });
            foreach (SportsItem item in SportsSettings.Instance.GetAllItems())
            {
                if (!item.Visible)
                    continue;
                // A fresh local on each pass, so each anonymous delegate captures its own category
                // rather than sharing one loop variable.
                string category = item.CategoryID;
                _MenuSports.MenuItems.Add(CategoryTitle(category), delegate { OpenCategory(category); });
            }
            // The "-" item is a separator. Details and the story item are always added; ShowView
            // toggles their Visible flag.
            _MenuSports.MenuItems.AddRange(new MenuItem[] { new MenuItem("-"), _MenuDetails, _MenuStory, _MenuSettings });
        }

        private static string CategoryTitle(string category)
        {
            // An ID that is not listed is shown as it stands. The two featured IDs take their
            // titles from the settings.
            switch (category)
            {
                case "NFL":            return Strings.FootballNFL;
                case "MLB":            return Strings.BaseballMLB;
                case "NBA":            return Strings.BasketballNBA;
                case "NHL":            return Strings.HockeyNHL;
                case "NCAAF":          return Strings.FootballNCAA;
                case "NCAAB":          return Strings.BasketballNCAAM;
                case "NCAAW":          return Strings.BasketballNCAAW;
                case "PGA":            return Strings.GolfPGA;
                case "RACING":         return Strings.AutoRacing;
                case "SPORTS":         return Strings.SportsNews;
                case "AUTORACING":     return Strings.AutoRacingNews;
                case "NASCARINSIDER":  return Strings.NASCARInsiderNews;
                case "F1":             return Strings.FormulaOne;
                case "REDSPORTS":      return SportsSettings.Instance.FeaturedRedsTitle;
                case "FEATURESSPORTS": return SportsSettings.Instance.FeaturedNewsTitle;
                default:               return category;
            }
        }

        /// <summary>
        /// A sport opens its SportView, RACING the racing entry list, any other category its
        /// story list.
        /// </summary>
        private void OpenCategory(string category)
        {
            switch (category)
            {
                case "MLB":
                case "NBA":
                case "NHL":
                case "NFL":
                case "NCAAB":
                case "NCAAF":
                case "NCAAW":
                    // Enum.Parse throws unless the category string names a member of
                    // SportsConstants.Sport, so each of the seven cases must match one exactly.
                    _SportView.SportMode = (SportsConstants.Sport)Enum.Parse(typeof(SportsConstants.Sport), category);
                    // Shown before the update, so the status text the update writes is not cleared
                    // by ShowView.
                    ShowView(_SportView, true);
                    if (SportsSettings.Instance.TeamListNeeded(_SportView.SportMode))
                        HandleUpdate(ViewTypes.SPORT);
                    break;
                case "RACING":
                    ShowView(_RacingList, true);
                    break;
                default:
                    OpenStoryList(category);
                    break;
            }
        }

        private void OpenStoryList(string category)
        {
            // The category is set before the repaint and the item counts, so both of them see the
            // new category's stories.
            _StoryListHandler.CategoryItem = category;
            _StoryList.Invalidate();
            ShowView(_StoryList, true);
            // Comes after ShowView, which would otherwise put back the generic title.
            Text = CategoryTitle(category);
            if (_StoryListHandler.GetNumItems() == 0)
                HandleUpdate(ViewTypes.NEWS);
            // Checked again after the update: a failed fetch, or a category with no stories, still
            // leaves the list at zero items and replaces the update message.
            if (_StoryListHandler.GetNumItems() == 0)
                _Status.Text = Strings.NoStoriesExist;
        }

        private void ShowSettings()
        {
            // Returning here keeps the mode of the settings already open unchanged.
            if (_Current == _Settings)
                return;
            // From a sport's page the settings open for that sport; from anywhere else they open
            // as the general sports settings.
            if (_Current == _SportView)
            {
                _Settings.SportMode = _SportView.SportMode;
                _Settings.SportsSettingsView = false;
            }
            else
            {
                _Settings.SportMode = SportsConstants.Sport.NONE;
                _Settings.SportsSettingsView = true;
            }
            ShowView(_Settings, true);
        }

        /// <summary>
        /// Keeps exactly one of Details and Recap/Preview checked, marking the game view's current
        /// pane.
        /// </summary>
        public void CheckGameViewDetails()
        {
            _MenuDetails.Checked = true;
            _MenuStory.Checked = false;
        }

        public void CheckGameViewStory()
        {
            _MenuDetails.Checked = false;
            _MenuStory.Checked = true;
        }
        #endregion

        #region Views
        /// <summary>
        /// Shows one view and hides the others; remember keeps the view left for Back.
        /// </summary>
        private void ShowView(Control view, bool remember)
        {
            // Leaving the settings by any route saves them before the next view appears.
            if (_Current == _Settings && view != _Settings)
                LeaveSettings();
            // Showing the current view again pushes and hides nothing, but its title, status and
            // focus are still reset.
            if (_Current != null && _Current != view)
            {
                if (remember)
                    _History.Push(_Current);
                Hide(_Current);
            }
            _Current = view;
            view.Visible = true;
            view.BringToFront();
            view.Focus();
            ISupportTabbing tabbing = view as ISupportTabbing;
            if (tabbing != null)
                tabbing.SetFocus();

            // OpenStoryList overrides this title with the category's name right afterwards.
            Text = view == _Scoreboard ? Strings.ExpressScoreboard
                 : view == _Settings ? Strings.SportsSettings
                 : Strings.ExpressSports;
            // Every switch clears the status, so callers write their messages after ShowView.
            _Status.Text = string.Empty;
            // Details and the story item appear in the menu only while a game is shown.
            _MenuDetails.Visible = _MenuStory.Visible = view == _GameView;
        }

        private void Hide(Control view)
        {
            // The sport page and the racing cup view are hidden through their own SafeHide; every
            // other view just becomes invisible.
            if (view == _SportView)
                _SportView.SafeHide();
            else if (view == _RacingCupView)
                _RacingCupView.SafeHide();
            else
                view.Visible = false;
        }

        /// <summary>
        /// Back closes an open story first, then returns to the view shown before.
        /// </summary>
        private void GoBack()
        {
            // A story is entered by setting _Current alone, with nothing pushed, so leaving it
            // resets _Current the same way and leaves _History untouched.
            if (_Current == _StoryViewer)
            {
                _StoryViewer.CloseStory();
                _Current = _StoryList;
                _StoryList.Invalidate();
                return;
            }
            // With an empty history, Back does nothing.
            if (_History.Count == 0)
                return;
            Control previous = _History.Pop();
            // Not remembered, so going back does not push the view being left and the history
            // shrinks by one.
            ShowView(previous, false);
            if (previous == _RacingList || previous == _StoryList)
                previous.Invalidate();
        }

        /// <summary>
        /// Stores the choices and lets the menu and the sport's page follow them.
        /// </summary>
        private void LeaveSettings()
        {
            // Order: the view stores its choices, the settings are persisted, then the menu and
            // the sport page are rebuilt from them, since category visibility may have changed.
            _Settings.SaveAndNavigate();
            SportsSettings.Instance.Save();
            BuildSportsMenu();
            _SportView.Reload();
        }

        /// <summary>
        /// The scoreboard list, the scoreboard and anything unmatched all map to SCOREBOARD.
        /// </summary>
        private ViewTypes CurrentViewType()
        {
            if (_Current == _SportView)
                return ViewTypes.SPORT;
            if (_Current == _GameView)
                return ViewTypes.GAME;
            if (_Current == _RacingList || _Current == _RacingCupView || _Current == _RaceDetails || _Current == _DriverDetails)
                return ViewTypes.RACING;
            if (_Current == _StoryList || _Current == _StoryViewer)
                return ViewTypes.NEWS;
            if (_Current == _Settings)
                return ViewTypes.SETTINGS;
            return ViewTypes.SCOREBOARD;
        }

        /// <summary>
        /// Fetches the feeds the view needs, reloads it and tells the time of the update; with the
        /// server out of reach the view keeps what the cache holds.
        /// </summary>
        public void HandleUpdate(ViewTypes view)
        {
            // One proxy serves every fetch of this update.
            SupercallProxyServer ps = new SupercallProxyServer();
            // Each case assigns, then combines further results with &=, so a single failed fetch
            // marks the whole update as failed. For example, channels true and scoreboard false
            // yields UpdateFailed.
            bool updated = true;
            Cursor.Current = Cursors.WaitCursor;
            switch (view)
            {
                case ViewTypes.SCOREBOARD:
                    updated = SportsSettings.Instance.UpdateChannels(ps);
                    // Rebuilt after the channel update, whose results may change which categories
                    // are visible.
                    BuildSportsMenu();
                    // NONE fetches the general scoreboard; the open sport's scores follow below
                    // only while the scoreboard view is shown.
                    updated &= SportsCache.Instance.UpdateScoreboard(SportsConstants.Sport.NONE, ps);
                    // Team lists must be there before any scores are fetched.
                    _ScoreboardListHandler.CheckRequiredTeamLists(ps);
                    if (_Current == _Scoreboard)
                        updated &= SportsCache.Instance.UpdateScoreboard(_Scoreboard.SportMode, ps);
                    _ScoreboardListHandler.Reload();
                    _ScoreboardList.Invalidate();
                    if (_Current == _Scoreboard)
                        _Scoreboard.Reload();
                    break;
                case ViewTypes.SPORT:
                    updated = SportsCache.Instance.UpdateSport(_SportView.SportMode, ps);
                    _SportView.Reload();
                    break;
                case ViewTypes.GAME:
                    // A game is keyed by sport, date and both team IDs, the same key LoadGameView
                    // checks in the cache.
                    updated = GameCache.UpdateGame(_GameView.SportMode, _GameView.Date, _GameView.AwayTeam.TeamID, _GameView.HomeTeam.TeamID, ps);
                    _GameView.Invalidate();
                    break;
                case ViewTypes.RACING:
                    // The racing entry list refreshes its two news categories. Any other racing
                    // view refreshes the NASCAR or F1 standings according to the cup view's flag,
                    // even when race or driver details are shown.
                    if (_Current == _RacingList)
                    {
                        updated = NewsItemsCache.Instance.UpdateCategory("AUTORACING", ps);
                        updated &= NewsItemsCache.Instance.UpdateCategory("NASCARINSIDER", ps);
                    }
                    else
                    {
                        updated = SportsCache.Instance.UpdateRacing(_RacingCupView.NASCAR, ps);
                        _RacingCupView.Reload();
                    }
                    // Passing true repaints the view's child controls as well.
                    _Current.Invalidate(true);
                    break;
                case ViewTypes.NEWS:
                    updated = NewsItemsCache.Instance.UpdateCategory((string)_StoryListHandler.CategoryItem, ps);
                    _StoryList.Invalidate();
                    break;
                case ViewTypes.SETTINGS:
                    updated = SportsSettings.Instance.UpdateChannels(ps);
                    _Settings.Reload();
                    break;
            }
            Cursor.Current = Cursors.Default;
            // Written last, after any ShowView, for example "updated" followed by the short time
            // of the moment the update finished.
            _Status.Text = updated ? string.Format(Strings.SportsUpdatedFormat, DateTime.Now.ToShortTimeString())
                                   : SharedStrings.UpdateFailed;
        }

        public void LoadGameView(Team awayTeam, Team homeTeam, string date, bool previousGame)
        {
            // A team missing from the cache leaves the current view in place.
            if (awayTeam == null || homeTeam == null)
                return;
            // A scoreboard game takes its sport from the scoreboard, any other from the sport's page.
            _GameView.SportMode = _Current == _Scoreboard ? SportsCache.TeamSport(_Scoreboard.SportMode) : _SportView.SportMode;
            _GameView.AwayTeam = awayTeam;
            _GameView.HomeTeam = homeTeam;
            _GameView.Date = date;
            // A completed game gets Recap; any other gets Preview.
            _MenuStory.Text = previousGame ? Strings.Recap : Strings.Preview;
            ShowView(_GameView, true);
            // Fetched only on a cache miss, and after ShowView so HandleUpdate sees GAME as
            // current.
            if (GameCache.GetGame(_GameView.SportMode, date, awayTeam.TeamID, homeTeam.TeamID) == null)
                HandleUpdate(ViewTypes.GAME);
            // Each newly opened game starts on its details pane.
            _GameView.DisplayDetails();
        }

        public void LoadNascarRaceDetails(NASCAREvent raceEvent)
        {
            // The flag tells the details view which of its two event fields to display.
            _RaceDetails.NASCAR = true;
            _RaceDetails.NascarEvent = raceEvent;
            ShowView(_RaceDetails, true);
        }

        public void LoadFormulaRaceDetails(FormulaEvent raceEvent)
        {
            _RaceDetails.NASCAR = false;
            _RaceDetails.FormulaEvent = raceEvent;
            ShowView(_RaceDetails, true);
        }

        public void LoadNascarDriverDetails(int driverIndex)
        {
            _DriverDetails.NASCAR = true;
            _DriverDetails.DriverIndex = driverIndex;
            ShowView(_DriverDetails, true);
        }

        public void LoadFormulaDriverDetails(int driverIndex)
        {
            _DriverDetails.NASCAR = false;
            _DriverDetails.DriverIndex = driverIndex;
            ShowView(_DriverDetails, true);
        }
        #endregion

        #region List selections
        private void ScoreboardList_ListItemSelected(object sender, RenderedListEventArgs e)
        {
            // Anything other than a ScoreboardCategory entry is ignored.
            ScoreboardCategory category = e.Item as ScoreboardCategory;
            if (category == null)
                return;
            // Set before ShowView, because HandleUpdate(SCOREBOARD) fetches _Scoreboard.SportMode
            // once the scoreboard is current.
            _Scoreboard.SportMode = category.Category;
            ShowView(_Scoreboard, true);
            // A scoreboard not fetched yet is fetched on opening; either way today's game is selected.
            if (SportsCache.Instance.GetScoreboardScores(category.Category).Count == 0)
                HandleUpdate(ViewTypes.SCOREBOARD);
            _Scoreboard.Reset();
        }

        private void Scoreboard_GameItemSelected(object sender, SBListEventArgs e)
        {
            ScoreboardItem item = e.Item as ScoreboardItem;
            if (item == null)
                return;
            // Teams are looked up by each item's codes; DayType CompletedGame makes previousGame
            // true, which yields the Recap item.
            LoadGameView(SportsCache.Instance.GetTeamFromID(item.SportCategory, item.AwayTeamCode),
                SportsCache.Instance.GetTeamFromID(item.SportCategory, item.HomeTeamCode),
                item.Date, item.DayType == ScoreboardItem.DayTypes.CompletedGame);
        }

        private void RacingList_ListItemSelected(object sender, RenderedListEventArgs e)
        {
            string entry = e.Item as string;
            // NASCAR and F1 open the cup view. Any other string entry is treated as a news
            // category, such as AUTORACING.
            if (entry == "NASCAR" || entry == "F1")
            {
                _RacingCupView.NASCAR = entry == "NASCAR";
                _RacingCupView.Reload();
                ShowView(_RacingCupView, true);
                // An empty driver ranking means nothing is cached yet, which triggers a fetch
                // after the view is shown.
                int drivers = _RacingCupView.NASCAR ? SportsCache.Instance.NASCARDriversRank.Drivers.Count : SportsCache.Instance.FormulaDriversRank.Drivers.Count;
                if (drivers == 0)
                    HandleUpdate(ViewTypes.RACING);
            }
            else if (entry != null)
            {
                // Opened through OpenStoryList, so the racing list is pushed and Back returns to
                // it.
                OpenStoryList(entry);
            }
        }

        /// <summary>
        /// As RacingCupView does: the story is counted, marked read and shown in the viewer.
        /// </summary>
        private void StoryList_ListItemSelected(object sender, RenderedListEventArgs e)
        {
            NewsItem story = e.Item as NewsItem;
            if (story == null)
                return;
            // Counted only while the story is unread, under an action such as "OPEN_UNIQUE_NFL"
            // for category NFL.
            if (!story.ReadStory)
                ChannelManagement.TrackAction("SPORTS", "OPEN_UNIQUE_" + story.Category);
            // The story handler gets the list's category and the story before _Current switches.
            // No ShowView runs, so the title stays the same and nothing is pushed.
            _StoryHandler.Category = _StoryListHandler.CategoryItem;
            _StoryHandler.Story = story;
            _Current = _StoryViewer;
        }
        #endregion

        #region Keys
        /// <summary>
        /// The arrows and Enter drive the visible view, unless a combo box of a view is open.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Only views implementing ISupportTabbing take the arrows and Enter; for the rest,
            // keys take the default path.
            ISupportTabbing view = _Current as ISupportTabbing;
            if (view != null && !ComboBoxOpen())
            {
                switch (keyData)
                {
                    // Returning true consumes the key, whether or not the view could move.
                    case Keys.Up:    view.MoveUp();          return true;
                    case Keys.Down:  view.MoveDown();        return true;
                    case Keys.Left:  view.MoveLeft(true);    return true;
                    case Keys.Right: view.MoveRight(true);   return true;
                    case Keys.Enter: view.Action();          return true;
                }
            }
            // Other keys, and every key while a combo box is open, go the default way.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            ISupportTabbing view = _Current as ISupportTabbing;
            // Keys that are not command keys are offered to the view; one it accepts is marked
            // handled.
            if (view != null && !ComboBoxOpen() && view.HandleKey(e))
                e.Handled = true;
            base.OnKeyDown(e);
        }

        /// <summary>
        /// True while a view's combo box has the keys (a closed one may still be the active control
        /// of its former parent).
        /// </summary>
        private bool ComboBoxOpen()
        {
            Control focused = FocusedControl();
            // A combo box counts only while it still has a parent and holds the focus; one
            // detached by EndEditMode does not.
            return focused is ComboBox && focused.Parent != null && focused.ContainsFocus;
        }

        private Control FocusedControl()
        {
            // Descends through nested containers to the innermost active control, for example
            // form, then view, then the combo box laid over the view.
            Control focused = ActiveControl;
            ContainerControl container = focused as ContainerControl;
            while (container != null && container.ActiveControl != null)
            {
                focused = container.ActiveControl;
                container = focused as ContainerControl;
            }
            return focused;
        }
        #endregion
    }
}
