using System.Collections.Generic;
using PEXShared.Server.Supercall;

namespace PEXShared.Data
{
    // STUB (issue 3)
    public class SportsSettings
    {
        private static SportsSettings _Instance = new SportsSettings();
        public static SportsSettings Instance { get { return _Instance; } }

        public bool[] ConfAllTeams = new bool[(int)SportsConstants.Sport.USFedState + 1];
        public bool[] WeeklyIncDetails = new bool[(int)SportsConstants.Sport.USFedState + 1];
        public string FeaturedRedsTitle { get { return string.Empty; } }
        public string FeaturedNewsTitle { get { return string.Empty; } }

        public bool UpdateChannels(SupercallProxyServer ps) { return false; }
        public void Save() { }
        public bool TeamListNeeded(SportsConstants.Sport sport) { return false; }
        public void UpdateTeamList(SportsConstants.Sport sport, SupercallProxyServer ps) { }
        public List<string> GetSelectedTeamList(SportsConstants.Sport sport) { return new List<string>(); }
        public List<string> GetSelectedConferenceList(SportsConstants.Sport sport) { return new List<string>(); }
        public List<SportsItem> GetAllItems() { return new List<SportsItem>(); }
        public bool IsConferenceSelected(Conference conference, SportsConstants.Sport sport) { return false; }
        public bool IsTeamSelected(Team team, SportsConstants.Sport sport) { return false; }
        public void SelectNCAABConference(string conferenceID) { }
        public void SelectNCAAFConference(string conferenceID) { }
        public void SelectNCAAWConference(string conferenceID) { }
        public void SelectMLBTeam(string teamID) { }
        public void SelectNBATeam(string teamID) { }
        public void SelectNHLTeam(string teamID) { }
        public void SelectNFLTeam(string teamID) { }
        public void SelectNCAABTeam(string teamID) { }
        public void SelectNCAAWTeam(string teamID) { }
        public void SelectNCAAFTeam(string teamID) { }
        public void UnSelectMLBTeam(string teamID) { }
        public void UnSelectNBATeam(string teamID) { }
        public void UnSelectNHLTeam(string teamID) { }
        public void UnSelectNFLTeam(string teamID) { }
        public void UnSelectNCAABTeam(string teamID) { }
        public void UnSelectNCAAWTeam(string teamID) { }
        public void UnSelectNCAAFTeam(string teamID) { }
    }
}
