/*
 * Shows a checklist of sports settings and writes the checked rows back into SportsSettings. The
 * list has three modes: when SportsSettingsView is true it lists news categories; otherwise
 * _PageNumber selects conferences (0) or teams (1) for the current SportMode. Two one-field combo
 * rows, rcSelectors and rcConfs, switch the page and the conference filter. Each combo change
 * first calls SaveAndNavigate, while the rows still match the old lists, and then rebuilds through
 * Reload and LoadSelector. Keyboard navigation runs through the ActiveControl property, which
 * moves focus among the combo rows, the checklist and the all-teams checkbox.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Sports.Data;
using PEXShared.Controls;
using PEXShared.Controls.DataEntry;
using PEXShared.Data;
using PEXShared.Handler_Support;
using PEXShared.Interfaces;
using PEXShared.Miscellaneous;

namespace Sports.UserControls
{
	/// <summary>
	/// Implements ISupportTabbing by forwarding each key or move to the active child first, and
	/// handling moves between children only when that child does not consume them.
	/// </summary>
	public class SettingsView : UserControl, ISupportTabbing
	{
		private System.ComponentModel.IContainer components = null;
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lbl_Header = new System.Windows.Forms.Label();
			this.cb_ConfAllTeams = new ExpressCheckBox();
			this.CheckList = new RenderedListControl();
			this.cb_WeeklyIncDetails = new ExpressCheckBox();
			this.SuspendLayout();
			// 
			// lbl_Header
			// 
			this.lbl_Header.Dock = System.Windows.Forms.DockStyle.Top;
			this.lbl_Header.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.lbl_Header.Location = new System.Drawing.Point(0, 0);
			this.lbl_Header.Name = "lbl_Header";
			this.lbl_Header.Size = new System.Drawing.Size(256, 15);
			this.lbl_Header.Text = "Update Full Schedules For";
			this.lbl_Header.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//
			//cb_ConfAllTeams
			// 
			this.cb_ConfAllTeams.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.cb_ConfAllTeams.Location = new System.Drawing.Point(0, 195);
			this.cb_ConfAllTeams.Name = "cb_ConfAllTeams";
			this.cb_ConfAllTeams.Size = new System.Drawing.Size(256, 20);
			this.cb_ConfAllTeams.TabIndex = 2;
			// 
			// CheckList
			// 
			this.CheckList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.CheckList.Name = "CheckList";
			this.CheckList.TabIndex = 1;
			// 
			// cb_WeeklyIncDetails
			// 
			this.cb_WeeklyIncDetails.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.cb_WeeklyIncDetails.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.cb_WeeklyIncDetails.Location = new System.Drawing.Point(0, 215);
			this.cb_WeeklyIncDetails.Name = "cb_WeeklyIncDetails";
			this.cb_WeeklyIncDetails.Size = new System.Drawing.Size(256, 21);
			this.cb_WeeklyIncDetails.TabIndex = 3;
			// 
			// SettingsView
			// 
			this.AutoScaleMode = AutoScaleMode.Inherit;
			this.BackColor = Color.White;
			this.Controls.Add(this.CheckList);
			this.Controls.Add(this.cb_ConfAllTeams);
			this.Controls.Add(this.cb_WeeklyIncDetails);
			this.Controls.Add(this.lbl_Header);
			this.Name = "SettingsView";
			this.Size = new System.Drawing.Size(256, 236);
			this.ResumeLayout(false);
		}
		#endregion
		private System.Windows.Forms.Label lbl_Header;
		private ExpressCheckBox cb_ConfAllTeams;
		private ExpressCheckBox cb_WeeklyIncDetails;
		private RenderedListControl CheckList;
		/// <summary>
		/// Backing field for ActiveControl. Null means either cb_ConfAllTeams holds focus or the
		/// whole view has lost focus.
		/// </summary>
		protected ISupportTabbing activeControl = null;
		/// <summary>
		/// Holds the checklist rows and their checked flags. Row i must correspond to element i of
		/// items, Conferences or VisibleTeams, because SaveAndNavigate maps checks back by index.
		/// </summary>
		CheckBoxControlHandler handler = new CheckBoxControlHandler();
		List<SportsItem> items = null;
		List<Conference> Conferences = null;
		List<Team> Teams = null;
		RenderedControl rcSelectors = new RenderedControl();
		RenderedControl rcConfs = new RenderedControl();
		RenderedField rfView = new RenderedComboBox (String.Empty, String.Empty, -1, Sports.Data.Strings.Select + ": ");
		RenderedField rfConf = new RenderedComboBox (String.Empty, String.Empty, -1, Sports.Data.Strings.SelectConference + ": ");
		/// <summary>
		/// Either SharedStrings.All or a ConferenceID; LoadTeams uses it to filter the team list.
		/// </summary>
		string SelectedConference = SharedStrings.All;
		/// <summary>
		/// Teams actually added as rows, in row order, after conference filtering and duplicate
		/// skipping, so index i matches checklist row i.
		/// </summary>
		List<Team> VisibleTeams = new List<Team>();
		private SportsConstants.Sport _SportMode;
		private bool _SportsSettingsView;
		/// <summary>
		/// 0 is the conferences page and 1 the teams page. At -1 LoadSelector loads nothing, and
		/// the SportMode setter leaves the value unchanged for USFedState.
		/// </summary>
		private int _PageNumber = -1;
		/// <summary>
		/// Builds the two combo rows, both hidden until SportMode shows them. They are added after
		/// the designer controls, so rcSelectors docks topmost and rcConfs below it, both above
		/// lbl_Header.
		/// </summary>
		public SettingsView()
		{
			InitializeComponent();
			lbl_Header.Height = Constants.FontTallHeight;
			CheckList.SupportRenderedListHandler = handler;
			CheckList.CustomFormChangeFocus += new CustomFormChangeFocus(OnCustomFormChangeFocus);
			rcConfs.ShowScrollbars = false;
			rcConfs.Dock = DockStyle.Top;
			rcConfs.Height = Configuration.ScaleY(25);
			rcConfs.CustomFormActivateItem += new CustomFormActivateItem(rcConfs_CustomFormActivateItem);
			rcConfs.CustomFormChangeFocus += new CustomFormChangeFocus(OnCustomFormChangeFocus);
			rcConfs.AddField(rfConf);
			rcConfs.Visible = false;
			Controls.Add(rcConfs);
			rcSelectors.ShowScrollbars = false;
			rcSelectors.Dock = DockStyle.Top;
			rcSelectors.Height = Configuration.ScaleY(25);
			rcSelectors.CustomFormActivateItem += new CustomFormActivateItem(rcSelectors_CustomFormActivateItem);
			rcSelectors.CustomFormChangeFocus += new CustomFormChangeFocus(OnCustomFormChangeFocus);
			rcSelectors.AddField(rfView);
			rcSelectors.Visible = false;
			Controls.Add(rcSelectors);
			cb_ConfAllTeams.Message = Sports.Data.Strings.ConferenceStandingsAllTeams;
			cb_ConfAllTeams.MouseDown += new MouseEventHandler(cb_ConfAllTeams_MouseDown);
		}
		/// <summary>
		/// Clears ActiveControl so the focused child gives up focus, then toggles and focuses the
		/// checkbox. This is the same null-ActiveControl state that keyboard navigation uses for
		/// the checkbox.
		/// </summary>
		private void cb_ConfAllTeams_MouseDown (object sender, MouseEventArgs e)
		{
			ActiveControl = null;
			cb_ConfAllTeams.Checked = !cb_ConfAllTeams.Checked;
			cb_ConfAllTeams.Focus();
		}
		/// <summary>
		/// When field 0 is activated, refills the combo with "All" followed by each conference of
		/// the sport. Index 0 is therefore "All", and index n is the conference at list position
		/// n-1. If the list is null, only "All" is offered and no change handler is attached.
		/// </summary>
		private void rcConfs_CustomFormActivateItem(object sender, CustomFormEventArgs e)
		{
			ExpressComboBox cb = null;
			List<Conference> conferences = null;
			switch (e.Item.Index)
			{
				case 0:
					cb = e.EditableControl as ExpressComboBox;
					cb.Items.Clear();
					cb.Items.Add(SharedStrings.All);
					conferences = SportsCache.Instance.GetConferenceList(_SportMode);
					if (conferences != null)
					{
						foreach (Conference item in conferences)
							cb.Items.Add(item);
						cb.SelectedIndexChanged += new EventHandler(Conference_SelectedIndexChanged);
					}
					break;
				default:
					break;
			}
		}
		/// <summary>
		/// Saves before changing SelectedConference because VisibleTeams still describes the rows
		/// currently shown. For example, choosing index 2 selects the second conference's ID, and
		/// Reload then lists only that conference's teams.
		/// </summary>
		private void Conference_SelectedIndexChanged(object sender, EventArgs e)
		{
			ExpressComboBox cb = sender as ExpressComboBox;
			SaveAndNavigate();
			if (cb.SelectedIndex == 0)
				SelectedConference = SharedStrings.All;
			else
				SelectedConference = ((Conference)cb.SelectedItem).ConferenceID;
			Reload();
		}
		/// <summary>
		/// A rendered child reporting focus becomes the active control. If the checkbox had focus
		/// (ActiveControl null), its focus is killed first. Every child is invalidated so the focus
		/// highlight is redrawn.
		/// </summary>
		private void OnCustomFormChangeFocus(object sender, CustomFormChangeFocusArgs e)
		{
			if (e.Item != null)
			{
				if (ActiveControl == null)
					cb_ConfAllTeams.KillFocus();
				ActiveControl = e.Item;
				cb_ConfAllTeams.Invalidate();
				CheckList.Invalidate();
				rcSelectors.Invalidate();
				rcConfs.Invalidate();
			}
		}
		/// <summary>
		/// The option order matters: index 0 means conferences and index 1 means teams, matching
		/// the _PageNumber values set in rcSelectors_SelectedIndexChanged.
		/// </summary>
		private void rcSelectors_CustomFormActivateItem(object sender, CustomFormEventArgs e)
		{
			ExpressComboBox cb = null;
			switch (e.Item.Index)
			{
				case 0:
					cb = e.EditableControl as ExpressComboBox;
					cb.Items.Clear();
					cb.Items.Add(Sports.Data.Strings.ManageConferences);
					cb.Items.Add(Sports.Data.Strings.ManageTeams);
					cb.SelectedIndexChanged += new EventHandler(rcSelectors_SelectedIndexChanged);
					break;
				default:
					break;
			}
		}
		/// <summary>
		/// Saves the old page before _PageNumber changes, since SaveAndNavigate dispatches on it.
		/// Any other index keeps the page but still reloads.
		/// </summary>
		private void rcSelectors_SelectedIndexChanged(object sender, EventArgs e)
		{
			ExpressComboBox cb = sender as ExpressComboBox;
			SaveAndNavigate();
			if (cb.SelectedIndex == 0)
			{
				_PageNumber = 0;
				cb_ConfAllTeams.Visible = cb_WeeklyIncDetails.Visible = rcConfs.Visible = false;
				lbl_Header.Visible = CheckList.Visible = true;
			}
			else if (cb.SelectedIndex == 1)
			{
				_PageNumber = 1;
				lbl_Header.Visible = rcConfs.Visible = CheckList.Visible = cb_ConfAllTeams.Visible = true;
				cb_WeeklyIncDetails.Visible = false;
			}
			Reload();
		}
		/// <summary>
		/// Category mode takes precedence over the page number.
		/// </summary>
		private void LoadSelector()
		{
			if (_SportsSettingsView)
			{
				LoadChannels();
				return;
			}
			if (_PageNumber == 0)
				LoadConferences();
			else if (_PageNumber == 1)
				LoadTeams();
		}
		/// <summary>
		/// Rebuilds the rows from SportsSettings items, mapping each CategoryID to a label. An
		/// unknown ID gets an empty-label row, which keeps rows aligned with items. For REDSPORTS,
		/// a title of "Red" stays "Red"; any other title T becomes "Red (T)".
		/// </summary>
		private void LoadChannels()
		{
			handler.Clear();
			items = SportsSettings.Instance.GetAllItems();
			foreach (SportsItem item in items)
			{
				String category = String.Empty;
				switch (item.CategoryID)
				{
					case "SPORTS":
						category = "Sports News";
						break;
					case "SPORTS-CA-FR":
						category = "Nouvelles sportives";
						break;
					case "REDSPORTS":
						String redSport = SportsSettings.Instance.FeaturedRedsTitle;
						if (!redSport.Equals("Red"))
							redSport = String.Format("Red ({0})", redSport);
						category = redSport;
						break;
					case "FEATURESSPORTS":
						category = "Featured (" + SportsSettings.Instance.FeaturedNewsTitle + ")";
						break;
					case "SOCCER":
						category = "Football";
						break;
					case "F1":
						category = "Formula One";
						break;
					case "NFL":
						category = Sports.Data.Strings.FootballNFL;
						break;
					case "MLB":
						category = Sports.Data.Strings.BaseballMLB;
						break;
					case "NBA":
						category = Sports.Data.Strings.BasketballNBA;
						break;
					case "NHL":
						category = Sports.Data.Strings.HockeyNHL;
						break;
					case "PGA":
						category = Sports.Data.Strings.GolfPGA;
						break;
					case "RACING":
						category = Sports.Data.Strings.AutoRacing;
						break;
					case "NCAAF":
						category = Sports.Data.Strings.FootballNCAA;
						break;
					case "NCAAB":
						category = Sports.Data.Strings.BasketballNCAAM;
						break;
					case "NCAAW":
						category = Sports.Data.Strings.BasketballNCAAW;
						break;
					default:
						break;
				}
				// AddString returns the new row's index, which is used to set its checked state.
				int controlIndex = handler.AddString(category);
				handler.SetItemChecked(controlIndex, item.Visible);
			}
			cb_ConfAllTeams.Visible = cb_WeeklyIncDetails.Visible = false;
			CheckList.Height = ClientRectangle.Height - Configuration.ScaleY(40);
			CheckList.Invalidate();
			lbl_Header.Text = Sports.Data.Strings.DisplayFollowingCategories;
		}
		/// <summary>
		/// Each conference row is checked according to the stored selection for the current sport.
		/// Conferences keeps the same order for SaveAndNavigate.
		/// </summary>
		private void LoadConferences()
		{
			handler.Clear();
			Conferences = SportsCache.Instance.GetConferenceList(_SportMode);
			foreach (Conference conference in Conferences)
			{
				int controlIndex = handler.AddString(conference.ConferenceName);
				handler.SetItemChecked (controlIndex, SportsSettings.Instance.IsConferenceSelected(conference, _SportMode));
			}
			CheckList.Height = ClientRectangle.Height - Configuration.ScaleY(40);
			CheckList.Invalidate();
			cb_ConfAllTeams.Visible = cb_WeeklyIncDetails.Visible = false;
			lbl_Header.Text = Sports.Data.Strings.UpdateStandingsFor;
		}
		/// <summary>
		/// Lists the sport's teams that pass the conference filter, skipping a team whose TeamID
		/// equals the immediately preceding passing team's ID. IDs A, A, B give rows A and B, but
		/// A, B, A give three rows.
		/// </summary>
		private void LoadTeams()
		{
			handler.Clear();
			VisibleTeams.Clear();
			Teams = SportsCache.Instance.GetTeamList(_SportMode);
			string previousTeamID = String.Empty;
			foreach (Team team in Teams)
			{
				if (SelectedConference == SharedStrings.All || SelectedConference == team.Conference)
				{
					if (!previousTeamID.Equals(team.TeamID))
					{
						int controlIndex = handler.AddString(team.City + "  " + team.Name);
						handler.SetItemChecked(controlIndex, SportsSettings.Instance.IsTeamSelected(team, _SportMode));
						VisibleTeams.Add(team);
					}
					previousTeamID = team.TeamID;
				}
			}
			// Reserves 60 scaled pixels rather than 40 because the all-teams checkbox is shown on
			// this page.
			CheckList.Height = ClientRectangle.Height - Configuration.ScaleY(60);
			CheckList.Invalidate();
			// The per-sport flags are arrays indexed by the enum's integer value.
			cb_ConfAllTeams.Checked = SportsSettings.Instance.ConfAllTeams[(int)_SportMode];
			cb_WeeklyIncDetails.Checked = SportsSettings.Instance.WeeklyIncDetails[(int)_SportMode];
			cb_ConfAllTeams.Visible = true;
			cb_WeeklyIncDetails.Visible = false;
			lbl_Header.Text = Sports.Data.Strings.UpdateFullSchedulesFor;
			// Only the listed sports change the checkbox caption; other sports keep whatever text
			// it already had.
			switch (_SportMode)
			{
				case SportsConstants.Sport.MLB:
				case SportsConstants.Sport.NBA:
				case SportsConstants.Sport.NFL:
				case SportsConstants.Sport.NHL:
					cb_ConfAllTeams.Text = Sports.Data.Strings.DivisionStandingsFor;
					break;
				case SportsConstants.Sport.NCAAB:
				case SportsConstants.Sport.NCAAF:
				case SportsConstants.Sport.NCAAW:
					cb_ConfAllTeams.Text = Sports.Data.Strings.ConferenceStandingsFor;
					break;
				default:
					break;
			}
		}
		/// <summary>
		/// Writes the checklist back by row index and always returns true. Category mode needs
		/// items to have been loaded. On the conferences page the stored list is cleared and only
		/// checked rows are re-added. On the teams page each visible team is explicitly selected or
		/// unselected, so teams hidden by the filter keep their state. Both loops stop at the
		/// shorter of the row count and the list count.
		/// </summary>
		public bool SaveAndNavigate()
		{
			if (_SportsSettingsView)
			{
				for (int i = 0; i < items.Count; ++i)
				{
					items[i].Visible = handler.IsChecked(i);
				}
			}
			else if (_PageNumber == 0)
			{
				SportsSettings.Instance.GetSelectedConferenceList(_SportMode).Clear();
				for (int i = 0; i < handler.GetNumItems() && i < Conferences.Count; ++i)
				{
					if (handler.IsChecked(i))
						SetConferenceSelected(Conferences[i]);
				}
			}
			else if (_PageNumber == 1)
			{
				for (int i = 0; i < handler.GetNumItems() && i < VisibleTeams.Count; ++i)
				{
					if (handler.IsChecked(i))
						SelectTeam(VisibleTeams[i]);
					else
						UnselectTeam(VisibleTeams[i]);
				}
				// Stores the checkbox flags for the current sport only.
				SportsSettings.Instance.WeeklyIncDetails[(int)_SportMode] = cb_WeeklyIncDetails.Checked;
				SportsSettings.Instance.ConfAllTeams[(int)_SportMode] = cb_ConfAllTeams.Checked;
			}
			return true;
		}
		/// <summary>
		/// Rebuilds the rows for the current mode and repaints the list at once.
		/// </summary>
		public void Reload()
		{
			LoadSelector();
			CheckList.Refresh();
		}
		/// <summary>
		/// Only the three NCAA sports store a conference selection; every other sport ignores the
		/// call.
		/// </summary>
		private void SetConferenceSelected(Conference c)
		{
			switch (_SportMode)
			{
				case SportsConstants.Sport.MLB:
					break;
				case SportsConstants.Sport.NBA:
					break;
				case SportsConstants.Sport.NCAAB:
					SportsSettings.Instance.SelectNCAABConference(c.ConferenceID);
					break;
				case SportsConstants.Sport.NCAAF:
					SportsSettings.Instance.SelectNCAAFConference(c.ConferenceID);
					break;
				case SportsConstants.Sport.NCAAW:
					SportsSettings.Instance.SelectNCAAWConference(c.ConferenceID);
					break;
				case SportsConstants.Sport.NFL:
					break;
				case SportsConstants.Sport.NHL:
					break;
				default:
					break;
			}
		}
		/// <summary>
		/// Dispatches to the sport-specific store; sports not listed are ignored.
		/// </summary>
		private void SelectTeam(Team t)
		{
			switch (_SportMode)
			{
				case SportsConstants.Sport.MLB:
					SportsSettings.Instance.SelectMLBTeam(t.TeamID);
					break;
				case SportsConstants.Sport.NBA:
					SportsSettings.Instance.SelectNBATeam(t.TeamID);
					break;
				case SportsConstants.Sport.NCAAB:
					SportsSettings.Instance.SelectNCAABTeam(t.TeamID);
					break;
				case SportsConstants.Sport.NCAAF:
					SportsSettings.Instance.SelectNCAAFTeam(t.TeamID);
					break;
				case SportsConstants.Sport.NCAAW:
					SportsSettings.Instance.SelectNCAAWTeam(t.TeamID);
					break;
				case SportsConstants.Sport.NFL:
					SportsSettings.Instance.SelectNFLTeam(t.TeamID);
					break;
				case SportsConstants.Sport.NHL:
					SportsSettings.Instance.SelectNHLTeam(t.TeamID);
					break;
				default:
					break;
			}
		}
		/// <summary>
		/// Mirror of SelectTeam, so a team unchecked on the teams page is removed from the stored
		/// selection.
		/// </summary>
		private void UnselectTeam(Team t)
		{
			switch (_SportMode)
			{
				case SportsConstants.Sport.MLB:
					SportsSettings.Instance.UnSelectMLBTeam(t.TeamID);
					break;
				case SportsConstants.Sport.NBA:
					SportsSettings.Instance.UnSelectNBATeam(t.TeamID);
					break;
				case SportsConstants.Sport.NCAAB:
					SportsSettings.Instance.UnSelectNCAABTeam(t.TeamID);
					break;
				case SportsConstants.Sport.NCAAF:
					SportsSettings.Instance.UnSelectNCAAFTeam(t.TeamID);
					break;
				case SportsConstants.Sport.NCAAW:
					SportsSettings.Instance.UnSelectNCAAWTeam(t.TeamID);
					break;
				case SportsConstants.Sport.NFL:
					SportsSettings.Instance.UnSelectNFLTeam(t.TeamID);
					break;
				case SportsConstants.Sport.NHL:
					SportsSettings.Instance.UnSelectNHLTeam(t.TeamID);
					break;
				default:
					break;
			}
		}
		/// <summary>
		/// Setting the sport resets the filter to All and rearranges the visible rows. NCAA sports
		/// show the selector on "Manage Conferences" (page 0), hide the conference row and focus
		/// the selector. Other sports hide both rows, use page 1 (except USFedState) and focus the
		/// checklist. The setter does not rebuild the list; Reload or the SportsSettingsView setter
		/// does.
		/// </summary>
		public SportsConstants.Sport SportMode
		{
			get { return _SportMode; }
			set
			{
				_SportMode = value;
				SelectedConference = SharedStrings.All;
				if (_SportMode == SportsConstants.Sport.NCAAB ||
					_SportMode == SportsConstants.Sport.NCAAW ||
					_SportMode == SportsConstants.Sport.NCAAF)
				{
					_PageNumber = 0;
					rcSelectors.EndEditMode();
					rfView.StrFieldValue = Sports.Data.Strings.ManageConferences;
					rcSelectors.Visible = true;
					rcConfs.EndEditMode();
					rcConfs.Visible = false;
					rfConf.StrFieldValue = SharedStrings.All;
					ActiveControl = rcSelectors;
				}
				else
				{
					if (_SportMode != SportsConstants.Sport.USFedState)
						_PageNumber = 1;
					rcSelectors.Visible = rcConfs.Visible = false;
					lbl_Header.Visible = CheckList.Visible = true;
					ActiveControl = CheckList;
				}
			}
		}
		/// <summary>
		/// Unlike SportMode, setting this reloads the rows immediately and repaints.
		/// </summary>
		public bool SportsSettingsView
		{
			get { return _SportsSettingsView; }
			set
			{
				_SportsSettingsView = value;
				LoadSelector();
				Refresh();
			}
		}
		#region ISupportTabbing
		/// <summary>
		/// With no active child, Enter toggles the all-teams checkbox, since null means the
		/// checkbox holds focus.
		/// </summary>
		public bool Action()
		{
			if (ActiveControl != null)
				return ActiveControl.Action();
			cb_ConfAllTeams.Checked = !cb_ConfAllTeams.Checked;
			return true;
		}
		public bool HandleKey(KeyEventArgs e)
		{
			if (ActiveControl != null)
				return ActiveControl.HandleKey(e);
			return false;
		}
		/// <summary>
		/// Moves down the chain selector, then conference row (page 1 only), then checklist, then
		/// the checkbox when visible. Returns false when the checkbox already has focus or nothing
		/// is below.
		/// </summary>
		public bool MoveDown()
		{
			bool bHandled = false;
			if (ActiveControl != null)
			{
				bHandled = ActiveControl.MoveDown();
				if (!bHandled)
				{
					if (ActiveControl == rcSelectors)
					{
						if (_PageNumber == 1)
						{
							ActiveControl = rcConfs;
							bHandled = true;
						}
						else
						{
							ActiveControl = CheckList;
							bHandled = true;
						}
					}
					else if (ActiveControl == rcConfs)
					{
						ActiveControl = CheckList;
						bHandled = true;
					}
					else if (ActiveControl == CheckList && (cb_ConfAllTeams.Visible == true))
					{
						ActiveControl = null;
						cb_ConfAllTeams.Focus();
						bHandled = true;
					}
				}
			}
			return bHandled;
		}
		/// <summary>
		/// From the checkbox (null), returns to the checklist. From the checklist, only NCAA sports
		/// have a row above, and that row depends on the page.
		/// </summary>
		public bool MoveLeft (bool bRocker)
		{
			bool bHandled = false;
			if (ActiveControl != null)
			{
				bHandled = ActiveControl.MoveLeft(bRocker);
				if (!bHandled)
				{
					if (ActiveControl == rcConfs)
					{
						ActiveControl = rcSelectors;
						bHandled = true;
					}
					else if (ActiveControl == CheckList &&
						(_SportMode == SportsConstants.Sport.NCAAB ||
						_SportMode == SportsConstants.Sport.NCAAF ||
						_SportMode == SportsConstants.Sport.NCAAW))
					{
						if (_PageNumber == 1)
							ActiveControl = rcConfs;
						else
							ActiveControl = rcSelectors;
						bHandled = true;
					}
				}
			}
			else
			{
				cb_ConfAllTeams.KillFocus();
				ActiveControl = CheckList;
				bHandled = true;
			}
			return bHandled;
		}
		/// <summary>
		/// Like MoveDown, but chooses the conference row by its visibility instead of by page
		/// number. Returns false from the checkbox.
		/// </summary>
		public bool MoveRight(bool bRocker)
		{
			bool bHandled = false;
			if (ActiveControl != null)
			{
				bHandled = ActiveControl.MoveRight(bRocker);
				if (!bHandled)
				{
					if (ActiveControl == rcSelectors)
					{
						if (rcConfs.Visible)
							ActiveControl = rcConfs;
						else
							ActiveControl = CheckList;
						bHandled = true;
					}
					else if (ActiveControl == rcConfs)
					{
						ActiveControl = CheckList;
						bHandled = true;
					}
					else if (ActiveControl == CheckList && (cb_ConfAllTeams.Visible == true))
					{
						ActiveControl = null;
						cb_ConfAllTeams.Focus();
						bHandled = true;
					}
				}
			}
			return bHandled;
		}
		/// <summary>
		/// Same routing as MoveLeft, so up and left behave alike.
		/// </summary>
		public bool MoveUp()
		{
			bool bHandled = false;
			if (ActiveControl != null)
			{
				bHandled = ActiveControl.MoveUp();
				if (!bHandled)
				{
					if (ActiveControl == rcConfs)
					{
						ActiveControl = rcSelectors;
						bHandled = true;
					}
					else if (ActiveControl == CheckList &&
						(_SportMode == SportsConstants.Sport.NCAAB ||
						_SportMode == SportsConstants.Sport.NCAAF ||
						_SportMode == SportsConstants.Sport.NCAAW))
					{
						if (_PageNumber == 1)
						{
							ActiveControl = rcConfs;
							bHandled = true;
						}
						else
						{
							ActiveControl = rcSelectors;
							bHandled = true;
						}
					}
				}
			}
			else
			{
				cb_ConfAllTeams.KillFocus();
				ActiveControl = CheckList;
				bHandled = true;
			}
			return bHandled;
		}
		/// <summary>
		/// Keeps an existing active child; otherwise focuses the first control for the sport: the
		/// selector for NCAA, else the checklist.
		/// </summary>
		public bool SetFocus()
		{
			if (ActiveControl == null)
			{
				if (_SportMode == SportsConstants.Sport.NCAAB ||
					_SportMode == SportsConstants.Sport.NCAAW ||
					_SportMode == SportsConstants.Sport.NCAAF)
				{
					ActiveControl = rcSelectors;
				}
				else
				{
					ActiveControl = CheckList;
				}
			}
			return true;
		}
		/// <summary>
		/// Drops focus from every child, including the checkbox. Returns false.
		/// </summary>
		public bool LoseFocus()
		{
			ActiveControl = null;
			cb_ConfAllTeams.KillFocus();
			return false;
		}
		/// <summary>
		/// The setter always calls LoseFocus on the previous child before calling SetFocus on the
		/// new one. Assigning the same child again therefore blurs and refocuses it, and assigning
		/// null only blurs.
		/// </summary>
		protected ISupportTabbing ActiveControl
		{
			get { return activeControl; }
			set
			{
				if (activeControl != null)
				{
					activeControl.LoseFocus();
					activeControl = null;
				}
				if (value != null)
				{
					activeControl = value;
					activeControl.SetFocus();
				}
			}
		}
		#endregion
	}
}
