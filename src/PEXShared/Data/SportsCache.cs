using System.Collections.Generic;
using PEXShared.Server.Supercall;

namespace PEXShared.Data
{
    // STUB (issue 3)
    public class SportsCache
    {
        private static SportsCache _Instance = new SportsCache();
        public static SportsCache Instance { get { return _Instance; } }

        public bool UpdateSport(SportsConstants.Sport sport, SupercallProxyServer ps) { return false; }
        public bool UpdateScoreboard(SportsConstants.Sport category, SupercallProxyServer ps) { return false; }
        public bool UpdateRacing(bool nascar, SupercallProxyServer ps) { return false; }
        public void LoadFromCache(SportsConstants.Sport sport) { }
        public List<ScoreboardItem> GetScoreboardScores(SportsConstants.Sport sport) { return new List<ScoreboardItem>(); }
        public List<ScoreboardCategory> GetScoreboardCategories() { return new List<ScoreboardCategory>(); }
        public Team GetTeamFromID(SportsConstants.Sport sport, string teamID) { return null; }
        public Team GetTeam(SportsConstants.Sport sport, string cityAndName) { return null; }
        public Team GetTeamByName(SportsConstants.Sport sport, string name) { return null; }
        public List<Team> GetTeamList(SportsConstants.Sport sport) { return new List<Team>(); }
        public Conference GetConferenceFromID(SportsConstants.Sport sport, string conferenceID) { return null; }
        public List<Conference> GetConferenceList(SportsConstants.Sport sport) { return new List<Conference>(); }
        public NASCARDriversRank NASCARDriversRank { get { return new NASCARDriversRank(); } }
        public FormulaDriversRank FormulaDriversRank { get { return new FormulaDriversRank(); } }
        public NASCAREvents NASCAREvents { get { return new NASCAREvents(); } }
        public FormulaEvents FormulaEvents { get { return new FormulaEvents(); } }
        public NASCARRaceResult GetRaceResult(string raceName, string raceCode) { return null; }
        public FormulaRaceResult GetFormulaRaceResult(string raceName, string raceCode) { return null; }
        public WeeklyLitePro MLBWeeklyLite { get { return new WeeklyLitePro(); } }
        public WeeklyLitePro NBAWeeklyLite { get { return new WeeklyLitePro(); } }
        public WeeklyLitePro NHLWeeklyLite { get { return new WeeklyLitePro(); } }
        public WeeklyLitePro NFLWeeklyLite { get { return new WeeklyLitePro(); } }
        public WeeklyLiteCollege NCAABWeeklyLite { get { return new WeeklyLiteCollege(); } }
        public WeeklyLiteCollege NCAAWWeeklyLite { get { return new WeeklyLiteCollege(); } }
        public WeeklyLiteCollege NCAAFWeeklyLite { get { return new WeeklyLiteCollege(); } }
        public NCAABPolls NCAABPolls { get { return new NCAABPolls(); } }
        public NCAABPolls NCAAWPolls { get { return new NCAABPolls(); } }
        public NCAAFPolls NCAAFPolls { get { return new NCAAFPolls(); } }
        public TeamSchedules MLBTeamSchedules { get { return new TeamSchedules(); } }
        public TeamSchedules NBATeamSchedules { get { return new TeamSchedules(); } }
        public TeamSchedules NHLTeamSchedules { get { return new TeamSchedules(); } }
        public TeamSchedules NFLTeamSchedules { get { return new TeamSchedules(); } }
        public TeamSchedules NCAABTeamSchedules { get { return new TeamSchedules(); } }
        public TeamSchedules NCAAWTeamSchedules { get { return new TeamSchedules(); } }
        public TeamSchedules NCAAFTeamSchedules { get { return new TeamSchedules(); } }
    }
}
