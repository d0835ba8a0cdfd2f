using System.Collections.Generic;
using PEXShared.Server.Supercall;

namespace PEXShared.Data
{
    /// <summary>
    /// The user's sports choices, kept in the settings file of the cache folder: the selected teams
    /// and conferences per sport, ConfAllTeams and WeeklyIncDetails per sport, and the channels
    /// with the ones the user shows.
    /// </summary>
    public class SportsSettings
    {
        private const string SettingsFile = "settings.xml";
        private const string ChannelsFeed = "channels.xml";

        public static SportsSettings Instance { get { return FeedCache.Get<SportsSettings>(SettingsFile); } }

        public bool[] ConfAllTeams = new bool[(int)SportsConstants.Sport.USFedState + 1];
        public bool[] WeeklyIncDetails = new bool[(int)SportsConstants.Sport.USFedState + 1];
        public List<SportSelection> Selections = new List<SportSelection>();
        public SportsChannels Channels = new SportsChannels();

        public string FeaturedRedsTitle { get { return Channels.FeaturedRedsTitle; } }
        public string FeaturedNewsTitle { get { return Channels.FeaturedNewsTitle; } }

        public void Save()
        {
            FeedCache.Save(SettingsFile, this);
        }

        /// <summary>
        /// Fetches the channels; a channel the user already had keeps its Visible choice, a new one
        /// takes the server's. Saves the settings when the channels came.
        /// </summary>
        public bool UpdateChannels(SupercallProxyServer ps)
        {
            if (!FeedCache.Fetch(ps, ChannelsFeed))
                return false;
            SportsChannels channels = FeedCache.Get<SportsChannels>(ChannelsFeed);
            foreach (SportsItem item in channels.Items)
            {
                SportsItem known = Channels.Items.Find(delegate(SportsItem old) { return old.CategoryID == item.CategoryID; });
                if (known != null)
                    item.Visible = known.Visible;
            }
            Channels = channels;
            Save();
            return true;
        }

        public List<SportsItem> GetAllItems() { return Channels.Items; }

        /// <summary>
        /// True while the cache holds no team of the sport's team list.
        /// </summary>
        public bool TeamListNeeded(SportsConstants.Sport sport)
        {
            return SportsCache.Instance.GetTeamList(sport).Count == 0;
        }

        public void UpdateTeamList(SportsConstants.Sport sport, SupercallProxyServer ps)
        {
            FeedCache.Fetch(ps, SportsCache.TeamListFeed(sport));
        }

        private SportSelection Selection(SportsConstants.Sport sport)
        {
            SportSelection selection = Selections.Find(delegate(SportSelection s) { return s.Sport == sport; });
            if (selection == null)
            {
                selection = new SportSelection();
                selection.Sport = sport;
                Selections.Add(selection);
            }
            return selection;
        }

        /// <summary>
        /// The selected team IDs; the list itself, so changes to it are kept.
        /// </summary>
        public List<string> GetSelectedTeamList(SportsConstants.Sport sport) { return Selection(sport).Teams; }

        /// <summary>
        /// The selected conference IDs; the list itself (SettingsView clears it before selecting).
        /// </summary>
        public List<string> GetSelectedConferenceList(SportsConstants.Sport sport) { return Selection(sport).Conferences; }

        public bool IsConferenceSelected(Conference conference, SportsConstants.Sport sport) { return GetSelectedConferenceList(sport).Contains(conference.ConferenceID); }
        public bool IsTeamSelected(Team team, SportsConstants.Sport sport) { return GetSelectedTeamList(sport).Contains(team.TeamID); }

        private static void Add(List<string> selected, string id)
        {
            if (!selected.Contains(id))
                selected.Add(id);
        }

        public void SelectNCAABConference(string conferenceID) { Add(GetSelectedConferenceList(SportsConstants.Sport.NCAAB), conferenceID); }
        public void SelectNCAAFConference(string conferenceID) { Add(GetSelectedConferenceList(SportsConstants.Sport.NCAAF), conferenceID); }
        public void SelectNCAAWConference(string conferenceID) { Add(GetSelectedConferenceList(SportsConstants.Sport.NCAAW), conferenceID); }
        public void SelectMLBTeam(string teamID) { Add(GetSelectedTeamList(SportsConstants.Sport.MLB), teamID); }
        public void SelectNBATeam(string teamID) { Add(GetSelectedTeamList(SportsConstants.Sport.NBA), teamID); }
        public void SelectNHLTeam(string teamID) { Add(GetSelectedTeamList(SportsConstants.Sport.NHL), teamID); }
        public void SelectNFLTeam(string teamID) { Add(GetSelectedTeamList(SportsConstants.Sport.NFL), teamID); }
        public void SelectNCAABTeam(string teamID) { Add(GetSelectedTeamList(SportsConstants.Sport.NCAAB), teamID); }
        public void SelectNCAAWTeam(string teamID) { Add(GetSelectedTeamList(SportsConstants.Sport.NCAAW), teamID); }
        public void SelectNCAAFTeam(string teamID) { Add(GetSelectedTeamList(SportsConstants.Sport.NCAAF), teamID); }
        public void UnSelectMLBTeam(string teamID) { GetSelectedTeamList(SportsConstants.Sport.MLB).Remove(teamID); }
        public void UnSelectNBATeam(string teamID) { GetSelectedTeamList(SportsConstants.Sport.NBA).Remove(teamID); }
        public void UnSelectNHLTeam(string teamID) { GetSelectedTeamList(SportsConstants.Sport.NHL).Remove(teamID); }
        public void UnSelectNFLTeam(string teamID) { GetSelectedTeamList(SportsConstants.Sport.NFL).Remove(teamID); }
        public void UnSelectNCAABTeam(string teamID) { GetSelectedTeamList(SportsConstants.Sport.NCAAB).Remove(teamID); }
        public void UnSelectNCAAWTeam(string teamID) { GetSelectedTeamList(SportsConstants.Sport.NCAAW).Remove(teamID); }
        public void UnSelectNCAAFTeam(string teamID) { GetSelectedTeamList(SportsConstants.Sport.NCAAF).Remove(teamID); }
    }

    /// <summary>
    /// The teams and conferences selected for one sport.
    /// </summary>
    public class SportSelection
    {
        public SportsConstants.Sport Sport;
        public List<string> Teams = new List<string>();
        public List<string> Conferences = new List<string>();
    }

    /// <summary>
    /// The channels feed: the news and sports categories and the titles of the featured ones.
    /// </summary>
    public class SportsChannels
    {
        public string FeaturedRedsTitle = string.Empty;
        public string FeaturedNewsTitle = string.Empty;
        public List<SportsItem> Items = new List<SportsItem>();
    }
}
