using System;
using System.Collections.Generic;
using PEXShared.Server.Supercall;

namespace PEXShared.Data
{
    /// <summary>
    /// The sports feeds: scoreboards, team lists, weekly games, polls, team schedules and racing.
    /// Every member reads the cache folder through FeedCache; the Update methods fetch the feeds
    /// anew through the proxy and return true when all of them came.
    /// </summary>
    public class SportsCache
    {
        private const string CategoriesFeed = "scoreboard/categories.xml";
        private const string NASCARFeeds = "racing/nascar/";
        private const string FormulaFeeds = "racing/f1/";

        /// <summary>
        /// Feed names of the sports that have views; ToString could give NCAAB's and NCAAF's
        /// scoreboard names. Every other value has one name.
        /// </summary>
        private static readonly string[] SportNames = { "mlb", "nba", "nhl", "nfl", "ncaab", "ncaaf", "ncaaw" };

        private static SportsCache _Instance = new SportsCache();
        public static SportsCache Instance { get { return _Instance; } }

        internal static string SportName(SportsConstants.Sport sport)
        {
            return (int)sport < SportNames.Length ? SportNames[(int)sport] : sport.ToString().ToLowerInvariant();
        }

        /// <summary>
        /// The feed of one kind ("weekly", "standings", ...) for a sport, e.g. "weekly/mlb.xml".
        /// </summary>
        internal static string Feed(string kind, SportsConstants.Sport sport)
        {
            return kind + "/" + SportName(sport) + ".xml";
        }

        /// <summary>
        /// The sport whose teams and games a category has: the three MLB scoreboards are MLB's.
        /// </summary>
        internal static SportsConstants.Sport TeamSport(SportsConstants.Sport sport)
        {
            if (sport == SportsConstants.Sport.MLB_AL || sport == SportsConstants.Sport.MLB_NL || sport == SportsConstants.Sport.MLB_ML)
                return SportsConstants.Sport.MLB;
            return sport;
        }

        internal static string TeamListFeed(SportsConstants.Sport sport)
        {
            return Feed("teams", TeamSport(sport));
        }

        internal static bool IsCollege(SportsConstants.Sport sport)
        {
            return sport == SportsConstants.Sport.NCAAB || sport == SportsConstants.Sport.NCAAF || sport == SportsConstants.Sport.NCAAW;
        }

        private static T Get<T>(string kind, SportsConstants.Sport sport) where T : class, new()
        {
            return FeedCache.Get<T>(Feed(kind, sport));
        }

        /// <summary>
        /// Fetches what a sport's views show: its team list when missing, the weekly games, the
        /// standings (for college sports of the selected conferences, all when none is), the
        /// schedules of the selected teams (none when no team is) and the college polls.
        /// </summary>
        public bool UpdateSport(SportsConstants.Sport sport, SupercallProxyServer ps)
        {
            SportsSettings settings = SportsSettings.Instance;
            if (settings.TeamListNeeded(sport))
                settings.UpdateTeamList(sport, ps);
            bool updated = FeedCache.Fetch(ps, Feed("weekly", sport));
            updated &= FeedCache.Fetch(ps, Feed("standings", sport),
                IsCollege(sport) ? Query("conferences", settings.GetSelectedConferenceList(sport)) : string.Empty);
            List<string> teams = settings.GetSelectedTeamList(sport);
            if (teams.Count > 0)
                updated &= FeedCache.Fetch(ps, Feed("schedules", sport), Query("teams", teams));
            if (IsCollege(sport))
                updated &= FeedCache.Fetch(ps, Feed("polls", sport));
            return updated;
        }

        private static string Query(string name, List<string> values)
        {
            return values.Count == 0 ? string.Empty : "?" + name + "=" + Uri.EscapeDataString(string.Join(",", values.ToArray()));
        }

        /// <summary>
        /// Fetches the list of scoreboards when category is NONE, else that scoreboard's scores.
        /// </summary>
        public bool UpdateScoreboard(SportsConstants.Sport category, SupercallProxyServer ps)
        {
            return FeedCache.Fetch(ps, category == SportsConstants.Sport.NONE ? CategoriesFeed : Feed("scoreboard", category));
        }

        /// <summary>
        /// Fetches one series' driver standings and calendar, then the results of its races that
        /// are run or running.
        /// </summary>
        public bool UpdateRacing(bool nascar, SupercallProxyServer ps)
        {
            string series = nascar ? NASCARFeeds : FormulaFeeds;
            bool updated = FeedCache.Fetch(ps, series + "drivers.xml") & FeedCache.Fetch(ps, series + "events.xml");
            List<string> raced = new List<string>();
            if (nascar)
            {
                foreach (NASCAREvent race in NASCAREvents.Events)
                {
                    if (String.Compare(race.Status, "Pre-Race", true) != 0)
                        raced.Add(race.RaceCode);
                }
            }
            else
            {
                foreach (FormulaEvent race in FormulaEvents.Events)
                {
                    if (String.Compare(race.Status, "Pre-Race", true) != 0)
                        raced.Add(race.RaceCode);
                }
            }
            foreach (string raceCode in raced)
                updated &= FeedCache.Fetch(ps, ResultFeed(series, raceCode));
            return updated;
        }

        private static string ResultFeed(string series, string raceCode)
        {
            return series + "results/" + raceCode + ".xml";
        }

        /// <summary>
        /// Reads the scoreboard's scores from the cache folder again.
        /// </summary>
        public void LoadFromCache(SportsConstants.Sport sport)
        {
            FeedCache.Forget(Feed("scoreboard", sport));
        }

        public List<ScoreboardItem> GetScoreboardScores(SportsConstants.Sport sport) { return Get<List<ScoreboardItem>>("scoreboard", sport); }
        public List<ScoreboardCategory> GetScoreboardCategories() { return FeedCache.Get<List<ScoreboardCategory>>(CategoriesFeed); }

        private static TeamList Teams(SportsConstants.Sport sport)
        {
            return FeedCache.Get<TeamList>(TeamListFeed(sport));
        }

        public Team GetTeamFromID(SportsConstants.Sport sport, string teamID)
        {
            return Teams(sport).Teams.Find(delegate(Team team) { return team.TeamID == teamID; });
        }

        /// <summary>
        /// A team by "City Name", as the college sports list their teams.
        /// </summary>
        public Team GetTeam(SportsConstants.Sport sport, string cityAndName)
        {
            return Teams(sport).Teams.Find(delegate(Team team) { return team.City + " " + team.Name == cityAndName; });
        }

        public Team GetTeamByName(SportsConstants.Sport sport, string name)
        {
            return Teams(sport).Teams.Find(delegate(Team team) { return team.Name == name; });
        }

        public List<Team> GetTeamList(SportsConstants.Sport sport) { return Teams(sport).Teams; }

        public Conference GetConferenceFromID(SportsConstants.Sport sport, string conferenceID)
        {
            return Teams(sport).Conferences.Find(delegate(Conference conference) { return conference.ConferenceID == conferenceID; });
        }

        public List<Conference> GetConferenceList(SportsConstants.Sport sport) { return Teams(sport).Conferences; }

        public NASCARDriversRank NASCARDriversRank { get { return FeedCache.Get<NASCARDriversRank>(NASCARFeeds + "drivers.xml"); } }
        public FormulaDriversRank FormulaDriversRank { get { return FeedCache.Get<FormulaDriversRank>(FormulaFeeds + "drivers.xml"); } }
        public NASCAREvents NASCAREvents { get { return FeedCache.Get<NASCAREvents>(NASCARFeeds + "events.xml"); } }
        public FormulaEvents FormulaEvents { get { return FeedCache.Get<FormulaEvents>(FormulaFeeds + "events.xml"); } }

        /// <summary>
        /// A race's result, or null when none is cached. The race code alone names the feed.
        /// </summary>
        public NASCARRaceResult GetRaceResult(string raceName, string raceCode)
        {
            return (NASCARRaceResult)FeedCache.Get(typeof(NASCARRaceResult), ResultFeed(NASCARFeeds, raceCode));
        }

        public FormulaRaceResult GetFormulaRaceResult(string raceName, string raceCode)
        {
            return (FormulaRaceResult)FeedCache.Get(typeof(FormulaRaceResult), ResultFeed(FormulaFeeds, raceCode));
        }

        public WeeklyLitePro MLBWeeklyLite { get { return Get<WeeklyLitePro>("weekly", SportsConstants.Sport.MLB); } }
        public WeeklyLitePro NBAWeeklyLite { get { return Get<WeeklyLitePro>("weekly", SportsConstants.Sport.NBA); } }
        public WeeklyLitePro NHLWeeklyLite { get { return Get<WeeklyLitePro>("weekly", SportsConstants.Sport.NHL); } }
        public WeeklyLitePro NFLWeeklyLite { get { return Get<WeeklyLitePro>("weekly", SportsConstants.Sport.NFL); } }
        public WeeklyLiteCollege NCAABWeeklyLite { get { return Get<WeeklyLiteCollege>("weekly", SportsConstants.Sport.NCAAB); } }
        public WeeklyLiteCollege NCAAWWeeklyLite { get { return Get<WeeklyLiteCollege>("weekly", SportsConstants.Sport.NCAAW); } }
        public WeeklyLiteCollege NCAAFWeeklyLite { get { return Get<WeeklyLiteCollege>("weekly", SportsConstants.Sport.NCAAF); } }
        public NCAABPolls NCAABPolls { get { return Get<NCAABPolls>("polls", SportsConstants.Sport.NCAAB); } }
        public NCAABPolls NCAAWPolls { get { return Get<NCAABPolls>("polls", SportsConstants.Sport.NCAAW); } }
        public NCAAFPolls NCAAFPolls { get { return Get<NCAAFPolls>("polls", SportsConstants.Sport.NCAAF); } }
        public TeamSchedules MLBTeamSchedules { get { return Get<TeamSchedules>("schedules", SportsConstants.Sport.MLB); } }
        public TeamSchedules NBATeamSchedules { get { return Get<TeamSchedules>("schedules", SportsConstants.Sport.NBA); } }
        public TeamSchedules NHLTeamSchedules { get { return Get<TeamSchedules>("schedules", SportsConstants.Sport.NHL); } }
        public TeamSchedules NFLTeamSchedules { get { return Get<TeamSchedules>("schedules", SportsConstants.Sport.NFL); } }
        public TeamSchedules NCAABTeamSchedules { get { return Get<TeamSchedules>("schedules", SportsConstants.Sport.NCAAB); } }
        public TeamSchedules NCAAWTeamSchedules { get { return Get<TeamSchedules>("schedules", SportsConstants.Sport.NCAAW); } }
        public TeamSchedules NCAAFTeamSchedules { get { return Get<TeamSchedules>("schedules", SportsConstants.Sport.NCAAF); } }
    }

    /// <summary>
    /// A team-list feed: a sport's teams and, for college sports, its conferences.
    /// </summary>
    public class TeamList
    {
        public List<Team> Teams = new List<Team>();
        public List<Conference> Conferences = new List<Conference>();
    }
}
