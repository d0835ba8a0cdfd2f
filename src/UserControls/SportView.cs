/*
 * Hosts a sport screen made of a top strip with two combo fields (category, then team or
 * conference) above four content controls that fill the rest. Only one content control is made
 * visible at a time. Setting SportMode pushes the sport into the child controls and returns to the
 * Standings view. Choosing in the first field runs HandleCategorySelect, which shows the matching
 * control and, where it applies, the second field; choosing in the second field narrows the
 * schedule to a team or the weekly games to a conference. Focus is tracked in activeControl, every
 * ISupportTabbing call is forwarded to it, and unhandled moves pass focus between the strip and
 * the visible content control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using PEXShared.Controls.DataEntry;
using PEXShared.Interfaces;
using PEXShared.Data;
using PEXShared.Miscellaneous;

namespace Sports.UserControls {
    public class SportView : UserControl, ISupportTabbing {
        /// <summary>
        /// Rendered form that holds both selector fields. Field index 0 is rfView and index 1 is
        /// rfTeamConf, matching the e.Item.Index cases in rcSelectors_CustomFormActivateItem.
        /// </summary>
        private RenderedControl rcSelectors               = new RenderedControl();
        private RenderedComboBox rfView                   = new RenderedComboBox("Category", string.Empty, -1, string.Concat(Data.Strings.Category, ":"));
        /// <summary>
        /// Shared field whose label switches between Team and Conference depending on the category.
        /// It is hidden when neither applies, which also shrinks the strip through SelectorHeight.
        /// </summary>
        private RenderedComboBox rfTeamConf               = new RenderedComboBox("Team", string.Empty, -1, string.Concat(Data.Strings.Team, ":"));
        /// <summary>
        /// The child that receives forwarded ISupportTabbing calls. It is assigned through the
        /// ActiveControl property so that the previous child loses focus first.
        /// </summary>
        protected ISupportTabbing activeControl;

        private ScheduleControl _ScheduleControl          = new ScheduleControl();
        private WeeklyGamesControl _WeeklyGamesControl    = new WeeklyGamesControl();
        private StandingsControl _StandingsControl        = new StandingsControl();
        private PollControl _PollControl                  = new PollControl();

        /// <summary>
        /// Category index chosen in the first field: 0 Schedule, 1 Weekly games, 2 Standings, 3
        /// Polls. The value -1 means nothing has been chosen since the last sport change, and field
        /// activation then falls back to rfView.IntFieldValue.
        /// </summary>
        private int SelCategory = -1;
        /// <summary>
        /// Starts at NONE so that the first real sport assignment always takes the reset branch of
        /// SportMode.
        /// </summary>
        private SportsConstants.Sport _SportMode          = SportsConstants.Sport.NONE;

        private System.ComponentModel.IContainer components;

        public SportView() {
            InitializeComponent();

            rcSelectors.ShowScrollbars                    = false;
            // Activation fills a field's combo and deactivation empties it. The strip's
            // focus-change event goes to OnCustomFormChangeFocus, as do the events of the schedule
            // and weekly games controls.
            rcSelectors.CustomFormActivateItem           += new PEXShared.Controls.CustomFormActivateItem(rcSelectors_CustomFormActivateItem);
            rcSelectors.CustomFormDeactivateItem         += new PEXShared.Controls.CustomFormDeactivateItem(rcSelectors_CustomFormDeactivateItem);
            rcSelectors.CustomFormChangeFocus            += new PEXShared.Controls.CustomFormChangeFocus(OnCustomFormChangeFocus);
            rcSelectors.AddField(rfView);
            rcSelectors.AddField(rfTeamConf);
            // Starts hidden, so the strip begins one row tall.
            rfTeamConf.Hidden                             = true;

            _ScheduleControl.Visible                      = false;
            _ScheduleControl.Dock                         = DockStyle.Fill;
            _ScheduleControl.CustomFormChangeFocus       += new PEXShared.Controls.CustomFormChangeFocus(OnCustomFormChangeFocus);
            Controls.Add(_ScheduleControl);

            _StandingsControl.Visible                     = false;
            _StandingsControl.Dock                        = DockStyle.Fill;
            Controls.Add(_StandingsControl);

            _WeeklyGamesControl.Visible                   = false;
            _WeeklyGamesControl.Dock                      = DockStyle.Fill;
            _WeeklyGamesControl.CustomFormChangeFocus    += new PEXShared.Controls.CustomFormChangeFocus(OnCustomFormChangeFocus);
            Controls.Add(_WeeklyGamesControl);

            _PollControl.Visible                          = false;
            _PollControl.Dock                             = DockStyle.Fill;
            Controls.Add(_PollControl);

            // Height is read after the team field is hidden, which gives the one-row height.
            // HandleCategorySelect recomputes it whenever the field's visibility changes.
            rcSelectors.Height                            = SelectorHeight;
            rcSelectors.Dock                              = DockStyle.Top;
            Controls.Add(rcSelectors);

            // activeControl is still null at this point, so the setter only gives focus to the
            // strip.
            ActiveControl                                 = rcSelectors;
        }

        /// <summary>
        /// Disposes the designer container when one exists, then lets the base class release the
        /// control and its children.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if( disposing && components != null )
                components.Dispose();

            base.Dispose( disposing );
        }

        #region Component Designer generated code
        
        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // SportView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Name = "SportView";
            this.Size = new System.Drawing.Size(227, 150);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Allows 24 units per visible selector row before scaling: 24 with the team/conference
        /// field hidden, 48 with it shown.
        /// </summary>
        protected int SelectorHeight {
            get {
                int nHeight = 48;
                if (rfTeamConf.Hidden)
                    nHeight = 24;

                return Configuration.ScaleY(nHeight);
            }
        }

        /// <summary>
        /// Shares its name with the inherited ContainerControl.ActiveControl but is a separate
        /// ISupportTabbing property. The setter ends any open edit in the strip, takes focus from
        /// the old child, then focuses the new one. The value must not be null, because SetFocus is
        /// called on it.
        /// </summary>
        protected ISupportTabbing ActiveControl {
            get { 
                return activeControl; 
            }
            set {
                if (activeControl == rcSelectors)
                    rcSelectors.EndEditMode();

                if (activeControl != null)
                    activeControl.LoseFocus();

                activeControl = value;
                activeControl.SetFocus();
            }
        }

        public SportsConstants.Sport SportMode {
            get {
                return _SportMode;
            }
            set {
                // A new sport resets the screen to standings, the default category at index 2, and
                // clears the team and conference filters.
                if (_SportMode != value) {
                    // The conference filter is cleared before the weekly control receives the new
                    // sport. The poll control is not updated here; it receives the sport when
                    // Polls is chosen in HandleCategorySelect.
                    _ScheduleControl.SportMode                = value;
                    _WeeklyGamesControl.SelectedCollegeConference = string.Empty;
                    _WeeklyGamesControl.SportMode             = value;
                    _StandingsControl.SportMode               = value;
                    _SportMode                                = value;

                    // Text and index are set together; index 2 is the Standings position in the
                    // category list built on activation.
                    rfView.StrFieldValue                      = Data.Strings.Standings;
                    rfView.IntFieldValue                      = 2;
                    rfTeamConf.StrFieldValue                  = string.Empty;
                    rfTeamConf.Hidden                         = true;

                    _PollControl.Visible                      = false;
                    _WeeklyGamesControl.Visible               = false;
                    _ScheduleControl.Visible                  = false;
                    _StandingsControl.Visible                 = true;

                    rcSelectors.SelectedNdx                   = 0;
                    ActiveControl                             = rcSelectors;
                    // Resetting to -1 makes the next activation of the category field preselect
                    // rfView's index 2.
                    SelCategory                               = -1;
                }
                else if (SelCategory == 0) {
                    // When the sport is unchanged and the schedule view is showing, blanking the
                    // team and restoring it re-applies the current team to the schedule control.
                    string strSave                            = _ScheduleControl.SelectedTeam;
                    _ScheduleControl.SelectedTeam             = string.Empty;
                    _ScheduleControl.SelectedTeam             = strSave;                    
                }
            }
        }


        /// <summary>
        /// Builds display names for the teams picked in settings, sorted with List.Sort's default
        /// string order. College sports use "City Name" and others use Name alone. These same
        /// strings are later used as lookup keys: GetTeam for college sports and GetTeamByName for
        /// the rest.
        /// </summary>
        private List<string> GetSortedTeamList() {
            List<string> teamList = SportsSettings.Instance.GetSelectedTeamList(_SportMode);
            List<string> sortedNames = new List<string>();
            foreach( string teamID in teamList ) {
                Team team = SportsCache.Instance.GetTeamFromID(_SportMode, teamID);
                string strName = string.Empty;
                if( _SportMode == SportsConstants.Sport.NCAAB || 
                    _SportMode == SportsConstants.Sport.NCAAF || 
                    _SportMode == SportsConstants.Sport.NCAAW )
                    strName = string.Format("{0} {1}", team.City, team.Name);
                else
                    strName = team.Name;
                sortedNames.Add(strName);
            }
            sortedNames.Sort();

            return sortedNames;
        }

        /// <summary>
        /// Fills the combo with the names in sorted order, so the combo's positions match
        /// GetSortedTeamList.
        /// </summary>
        private void LoadTeamList(ExpressComboBox cb) {
            List<string> sortedNames = GetSortedTeamList();
            cb.Items.Clear();
            foreach( string strName in sortedNames )
                cb.Items.Add(strName);
        }
        /// <summary>
        /// With no conference list the combo stays empty. Otherwise "All" is entry 0, followed by
        /// Conference objects whose text TeamConf_SelectedIndexChanged compares and casts. IDs that
        /// the cache cannot resolve are skipped.
        /// </summary>
        private void LoadConferenceList(ExpressComboBox cb) {
            cb.Items.Clear();
            List<string> confList = SportsSettings.Instance.GetSelectedConferenceList(_SportMode);
            if( confList == null )
                return;
            
            cb.Items.Add(SharedStrings.All);
            foreach( string confID in confList ) {
                Conference conf = SportsCache.Instance.GetConferenceFromID(_SportMode, confID);
                if( conf != null )
                    cb.Items.Add(conf);
            }
        }
        
        /// <summary>
        /// Hides every content control and the second field first, so only the branch for the
        /// chosen index shows anything; an index outside 0 to 3 leaves the content area empty. It
        /// finishes by resizing the strip to match the new state of the second field.
        /// </summary>
        private void HandleCategorySelect(ExpressComboBox cb) {
            _StandingsControl.Visible                     = false;
            _WeeklyGamesControl.Visible                   = false;
            _ScheduleControl.Visible                      = false;
            _PollControl.Visible                          = false;
            rfTeamConf.Hidden                             = true;

            SelCategory = cb.SelectedIndex;

            // Schedule: when no team is chosen yet, the first name in the sorted list becomes the
            // default, resolved back to an ID the same way the name was built. If the ID resolves
            // to no team, the field text and schedule team are left as they were, but the schedule
            // control is still shown.
            if( cb.SelectedIndex == 0 ) {
                rfTeamConf.StrFieldLabel                  = string.Concat(Data.Strings.Team, ":");
                rfTeamConf.Hidden                         = false;

                _ScheduleControl.SportMode                = _SportMode;

                string strTeamID                          = _ScheduleControl.SelectedTeam;
                if( strTeamID.Equals(string.Empty) ) {
                    List<string> teams                    = GetSortedTeamList();
                    if( teams.Count > 0 ) {
                        Team defTeam                      = null;
                        if( _SportMode == SportsConstants.Sport.NCAAB || 
                            _SportMode == SportsConstants.Sport.NCAAF || 
                            _SportMode == SportsConstants.Sport.NCAAW )
                            defTeam                       = SportsCache.Instance.GetTeam(_SportMode, teams[0]);
                        else
                            defTeam                       = SportsCache.Instance.GetTeamByName(_SportMode, teams[0]);
                        if( defTeam != null )
                            strTeamID                     = defTeam.TeamID;
                    }
                }
                Team team                                 = SportsCache.Instance.GetTeamFromID(_SportMode, strTeamID);
                if( team != null ) {
                    rfTeamConf.StrFieldValue              = team.IsCollegeTeam ? string.Format("{0} {1}", team.City, team.Name) : team.Name;
                    _ScheduleControl.SelectedTeam         = strTeamID;
                }
                _ScheduleControl.Visible                  = true;
            }
            else if( cb.SelectedIndex == 1 ) {
                if( _SportMode == SportsConstants.Sport.NCAAB || 
                    _SportMode == SportsConstants.Sport.NCAAF || 
                    _SportMode == SportsConstants.Sport.NCAAW ) {
                    if( !_WeeklyGamesControl.SelectedCollegeConference.Equals(string.Empty) ) {
                        rfTeamConf.StrFieldValue          = _WeeklyGamesControl.SelectedCollegeConference;
                    }
                    else {
                        rfTeamConf.StrFieldValue          = SharedStrings.All;
                        rfTeamConf.IntFieldValue          = 0;
                    }
                    rfTeamConf.StrFieldLabel              = string.Concat(Data.Strings.Conference, ":");
                    rfTeamConf.Hidden                     = false;
                }

                _WeeklyGamesControl.SportMode             = _SportMode;
                _WeeklyGamesControl.Reset();
                _WeeklyGamesControl.Visible               = true;
            }
            else if( cb.SelectedIndex == 2 ) {
                _StandingsControl.SportMode               = _SportMode;
                _StandingsControl.Reset();
                _StandingsControl.Visible                 = true;
            }
            else if( cb.SelectedIndex == 3 ) {
                _PollControl.SportMode                    = _SportMode;
                _PollControl.Reset();
                _PollControl.Visible                      = true;
            }

            rcSelectors.Height                            = SelectorHeight;
            rcSelectors.Invalidate();
        }

        /// <summary>
        /// Runs when the second field changes. Category 1 is treated as a conference choice and any
        /// other category as a team choice. A null selection changes nothing.
        /// </summary>
        private void TeamConf_SelectedIndexChanged(object sender, System.EventArgs e) {
            ExpressComboBox cb = sender as ExpressComboBox;

            if( SelCategory != 1 ) {
                if( cb.SelectedItem == null )
                    return;

                string teamName                           = cb.SelectedItem.ToString();
                Team team                                 = null;
                if( _SportMode == SportsConstants.Sport.NCAAB || 
                    _SportMode == SportsConstants.Sport.NCAAF || 
                    _SportMode == SportsConstants.Sport.NCAAW )
                    team                                  = SportsCache.Instance.GetTeam(_SportMode, teamName);
                else
                    team                                  = SportsCache.Instance.GetTeamByName(_SportMode, teamName);
                if( team != null ) {
                    _ScheduleControl.SportMode            = _SportMode;
                    _ScheduleControl.SelectedTeam         = team.TeamID;
                    _ScheduleControl.Invalidate();
                    // If the schedule has no content height after a team is selected,
                    // MainForm.HandleUpdate is called for the SPORT view.
                    if( _ScheduleControl.ContentHeight == 0 )
                        Forms.MainForm.Instance.HandleUpdate(Forms.MainForm.ViewTypes.SPORT);
                }
                
            }
            else {                
                if( cb.SelectedItem == null )
                    return;

                string confName                           = cb.SelectedItem.ToString();
                // "All" clears the weekly games conference filter; any other item is a Conference,
                // and its ConferenceID becomes the filter.
                if( confName == SharedStrings.All ) {
                    _WeeklyGamesControl.SelectedCollegeConference = string.Empty;
                }
                else {                    
                    Conference conf                       = cb.SelectedItem as Conference;
                    _WeeklyGamesControl.SelectedCollegeConference = conf.ConferenceID;
                }
                _WeeklyGamesControl.SportMode             = _SportMode;
                _WeeklyGamesControl.Invalidate();
            }

            rcSelectors.Invalidate();
        }


        /// <summary>
        /// Fills the combo of the field being edited. Field 0 lists Schedule, Weekly games and
        /// Standings, plus Polls for college sports, so each position equals the category index
        /// used elsewhere. Preselection uses SelCategory, or rfView.IntFieldValue when SelCategory
        /// is -1 and that index exists in the list.
        /// </summary>
        private void rcSelectors_CustomFormActivateItem(object sender, PEXShared.Controls.CustomFormEventArgs e) {
            ExpressComboBox cb                            = null;

            switch( e.Item.Index ) {
                case 0:
                    cb                                    = e.EditableControl as ExpressComboBox;
                    cb.Items.Clear();
                    cb.Items.Add(Sports.Data.Strings.Schedule);
                    cb.Items.Add(Sports.Data.Strings.WeeklyGames);
                    cb.Items.Add(Sports.Data.Strings.Standings);
                    if( _SportMode == SportsConstants.Sport.NCAAB || 
                        _SportMode == SportsConstants.Sport.NCAAF || 
                        _SportMode == SportsConstants.Sport.NCAAW )
                        cb.Items.Add(Sports.Data.Strings.Polls);
                    if( SelCategory != -1 )
                        cb.SelectedIndex                  = SelCategory;
                    else if( rfView.IntFieldValue < cb.Items.Count )
                        cb.SelectedIndex                  = rfView.IntFieldValue;
                    // The handler is attached after the preset index is assigned, so that
                    // assignment does not reach HandleCategorySelect.
                    cb.SelectedIndexChanged              += new System.EventHandler(this.Category_SelectedIndexChanged);
                    break;

                case 1:
                    // Field 1 lists teams on the schedule view, and conferences on weekly games
                    // for college sports; every other case leaves it empty. An empty team list
                    // while the schedule is visible clears the schedule team.
                    cb                                    = e.EditableControl as ExpressComboBox;
                    cb.Items.Clear();
                    if( SelCategory == 0 ) {
                        LoadTeamList(cb);
                        if( cb.Items.Count == 0 && _ScheduleControl.Visible )
                            _ScheduleControl.SelectedTeam     = string.Empty;
                    }
                    else if( SelCategory == 1 ) {
                        if( _SportMode == SportsConstants.Sport.NCAAB || 
                            _SportMode == SportsConstants.Sport.NCAAF || 
                            _SportMode == SportsConstants.Sport.NCAAW ) {
                            LoadConferenceList(cb);
                        }
                    }
                    // Preselects the stored index only when it exists in the new list; the handler
                    // is attached afterwards, as in field 0.
                    if( rfTeamConf.IntFieldValue < cb.Items.Count )
                        cb.SelectedIndex                  = rfTeamConf.IntFieldValue;
                    cb.SelectedIndexChanged              += new System.EventHandler(this.TeamConf_SelectedIndexChanged);
                    break;
            }
        }

        /// <summary>
        /// Items are cleared whenever editing ends and rebuilt on the next activation.
        /// </summary>
        private void rcSelectors_CustomFormDeactivateItem(object sender, PEXShared.Controls.CustomFormEventArgs e) {
            ExpressComboBox cb                            = e.EditableControl as ExpressComboBox;
            cb.Items.Clear();
        }

        /// <summary>
        /// Child controls report where focus should go; a null item leaves focus unchanged.
        /// </summary>
        private void OnCustomFormChangeFocus(object sender, PEXShared.Controls.CustomFormChangeFocusArgs e) {
            if( e.Item != null )
                ActiveControl                             = e.Item;
        }

        private void Category_SelectedIndexChanged(object sender, EventArgs e) {
            HandleCategorySelect( sender as ExpressComboBox );
        }

        /// <summary>
        /// Closes any open edit in the strip before hiding.
        /// </summary>
        public void SafeHide() {
            if( ActiveControl == rcSelectors )
                rcSelectors.EndEditMode();
            Visible                                       = false;
        }
        
        public void Reload() {
            // PEX system may have changed sport teams/confernce selection
            if( rcSelectors.Visible )
                rcSelectors.Invalidate();

            // For the poll, standings and weekly games controls, switching the sport to NONE and
            // back makes the visible control take the current sport again. The schedule does the
            // same with its team ID.
            if( _PollControl.Visible ) {
                _PollControl.SportMode                    = SportsConstants.Sport.NONE;
                _PollControl.SportMode                    = _SportMode;
                _PollControl.Invalidate();
            }

            if( _ScheduleControl.Visible ) {
                string strTeamID                          = _ScheduleControl.SelectedTeam;
                _ScheduleControl.SelectedTeam             = "";
                _ScheduleControl.SelectedTeam             = strTeamID;
                _ScheduleControl.Invalidate();
            }

            if( _StandingsControl.Visible ) {
                _StandingsControl.SportMode               = SportsConstants.Sport.NONE;
                _StandingsControl.SportMode               = _SportMode;
                _StandingsControl.Invalidate();
            }

            if( _WeeklyGamesControl.Visible ) {
                _WeeklyGamesControl.SportMode             = SportsConstants.Sport.NONE;
                _WeeklyGamesControl.SportMode             = _SportMode;
                _WeeklyGamesControl.Invalidate();
            }
        }

        #region ISupportTabbing Members
        /// <summary>
        /// Returns true in every case: when no child is active, and whether or not the active child
        /// handled the action.
        /// </summary>
        public bool Action() {
            if( ActiveControl == null )
                return true;

            bool handled                                  = ActiveControl.Action();
            if( !handled )
                return true;            
         
            return handled;
        }

        public bool HandleKey(KeyEventArgs e) {
            return ActiveControl.HandleKey(e);
        }

        public bool LoseFocus() {
            if( ActiveControl == null )
                return true;

            if( ActiveControl == rcSelectors )
                rcSelectors.EndEditMode();
                    
            return ActiveControl.LoseFocus();
        }

        /// <summary>
        /// Moves focus to the first visible content control, checked in the order schedule, poll,
        /// standings, weekly games. It returns false when none is visible, which leaves the
        /// caller's move unhandled.
        /// </summary>
        private bool SetActiveControl() {
            if( _ScheduleControl.Visible ) {
                ActiveControl                             = _ScheduleControl;
                return true;
            }
            else if( _PollControl.Visible ) {
                ActiveControl                             = _PollControl;
                return true;
            }
            else if( _StandingsControl.Visible ) {
                ActiveControl                             = _StandingsControl;
                return true;
            }
            else if( _WeeklyGamesControl.Visible ) {
                ActiveControl                             = _WeeklyGamesControl;
                return true;
            }

            return false;
        }

        /// <summary>
        /// An Up move the child does not use sends focus from the content back to the strip. If the
        /// strip itself does not use it, the method returns false so the container can handle it.
        /// </summary>
        public bool MoveUp() {
            if( ActiveControl == null)
                return true;

            bool handled                                  = ActiveControl.MoveUp();
            if( !handled ) {                
                if( ActiveControl == rcSelectors )
                    return false;

                ActiveControl                             = rcSelectors;
                return true;
            }
            
            return handled;
        }
        
        /// <summary>
        /// A Down move the strip does not use moves focus into the visible content control. An
        /// unhandled Down inside the content returns false.
        /// </summary>
        public bool MoveDown() {
            if( ActiveControl == null )
                return true;

            bool handled                                  = ActiveControl.MoveDown();
            if( !handled && ActiveControl == rcSelectors )
                return SetActiveControl();
        
            return handled;
        }

        /// <summary>
        /// A Left move the child does not use always ends at the strip and counts as handled, so
        /// this method returns true in every case.
        /// </summary>
        public bool MoveLeft(bool bRocker) {
            if( ActiveControl == null )
                return true;

            bool handled                                  = ActiveControl.MoveLeft(bRocker);
            if( !handled ){
                if( ActiveControl != rcSelectors )
                    ActiveControl                         = rcSelectors;

                handled                                   = true;
            }
            
            return handled;
        }
        
        /// <summary>
        /// Mirrors MoveDown: a Right move the strip does not use moves focus into the visible
        /// content control.
        /// </summary>
        public bool MoveRight(bool bRocker) {
            if( ActiveControl == null )
                return true;

            bool handled                                  = ActiveControl.MoveRight(bRocker);
            if( !handled && ActiveControl == rcSelectors )
                return SetActiveControl();

            return handled;
        }

        public bool SetFocus() {
            if( ActiveControl == null )
                return true;

            return ActiveControl.SetFocus();
        }
        #endregion
    }

}
