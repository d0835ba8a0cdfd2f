/*
 * Standings feed documents, one class per sport, each reached through FeedCache from the cache
 * file of that sport's standings feed. Instance calls FeedCache.Get on every read, so it returns
 * the document held in memory until the feed is fetched again or forgotten, and then the file is
 * read anew. When the file is absent or does not read as the class, a new empty document is stored
 * in its place and returned. MLB, NBA, NHL and NFL carry both conference and wild-card lists, each
 * with its own time stamp; the three college sports carry only conference lists.
 */
using System.Collections.Generic;

namespace PEXShared.Data
{
    /// <summary>
    /// The standings feeds ("standings/mlb.xml" ...), one document class per sport. Instance is the
    /// cached document, so it changes when the sport is updated. Without standings the views show
    /// ErrorString, which asks the user to update.
    /// </summary>
    public class MLBConferenceStandings
    {
        /// <summary>
        /// A reference kept from an earlier read goes on showing the old document after a fetch, so
        /// views read the property again rather than holding on to it.
        /// </summary>
        public static MLBConferenceStandings Instance { get { return FeedCache.Get<MLBConferenceStandings>(SportsCache.Feed("standings", SportsConstants.Sport.MLB)); } }
        public string MLBConferenceStandingsTimeStamp;
        public string MLBWildCardStandingsTimeStamp;
        /// <summary>
        /// The initializer runs both for an empty document made by FeedCache and for one built by
        /// XmlSerializer, which replaces the value only when the file has an element for it.
        /// </summary>
        public string ErrorString = Sports.Data.Strings.PleaseUpdate;
        /// <summary>
        /// Both lists start empty rather than null, so a view can loop over them even when the
        /// document is empty.
        /// </summary>
        public List<ConferenceStandings> ConferenceStandings = new List<ConferenceStandings>();
        public List<ConferenceStandings> WildCardStandings = new List<ConferenceStandings>();
    }

    public class NBAConferenceStandings
    {
        public static NBAConferenceStandings Instance { get { return FeedCache.Get<NBAConferenceStandings>(SportsCache.Feed("standings", SportsConstants.Sport.NBA)); } }
        public string NBAConferenceStandingsTimeStamp;
        public string NBAWildCardStandingsTimeStamp;
        public string ErrorString = Sports.Data.Strings.PleaseUpdate;
        public List<ConferenceStandings> ConferenceStandings = new List<ConferenceStandings>();
        public List<ConferenceStandings> WildCardStandings = new List<ConferenceStandings>();
    }

    public class NHLConferenceStandings
    {
        public static NHLConferenceStandings Instance { get { return FeedCache.Get<NHLConferenceStandings>(SportsCache.Feed("standings", SportsConstants.Sport.NHL)); } }
        public string NHLConferenceStandingsTimeStamp;
        public string NHLWildCardStandingsTimeStamp;
        public string ErrorString = Sports.Data.Strings.PleaseUpdate;
        public List<ConferenceStandings> ConferenceStandings = new List<ConferenceStandings>();
        public List<ConferenceStandings> WildCardStandings = new List<ConferenceStandings>();
    }

    public class NFLConferenceStandings
    {
        public static NFLConferenceStandings Instance { get { return FeedCache.Get<NFLConferenceStandings>(SportsCache.Feed("standings", SportsConstants.Sport.NFL)); } }
        public string NFLConferenceStandingsTimeStamp;
        public string NFLWildCardStandingsTimeStamp;
        public string ErrorString = Sports.Data.Strings.PleaseUpdate;
        public List<ConferenceStandings> ConferenceStandings = new List<ConferenceStandings>();
        public List<ConferenceStandings> WildCardStandings = new List<ConferenceStandings>();
    }

    public class NCAABConferenceStandings
    {
        public static NCAABConferenceStandings Instance { get { return FeedCache.Get<NCAABConferenceStandings>(SportsCache.Feed("standings", SportsConstants.Sport.NCAAB)); } }
        public string NCAABConferenceStandingsTimeStamp;
        /// <summary>
        /// The college documents have no wild-card list, so a view shared with the other sports
        /// must not look for one here.
        /// </summary>
        public string ErrorString = Sports.Data.Strings.PleaseUpdate;
        public List<ConferenceStandings> ConferenceStandings = new List<ConferenceStandings>();
    }

    public class NCAAWConferenceStandings
    {
        public static NCAAWConferenceStandings Instance { get { return FeedCache.Get<NCAAWConferenceStandings>(SportsCache.Feed("standings", SportsConstants.Sport.NCAAW)); } }
        public string NCAAWConferenceStandingsTimeStamp;
        public string ErrorString = Sports.Data.Strings.PleaseUpdate;
        public List<ConferenceStandings> ConferenceStandings = new List<ConferenceStandings>();
    }

    public class NCAAFConferenceStandings
    {
        public static NCAAFConferenceStandings Instance { get { return FeedCache.Get<NCAAFConferenceStandings>(SportsCache.Feed("standings", SportsConstants.Sport.NCAAF)); } }
        public string NCAAFConferenceStandingsTimeStamp;
        public string ErrorString = Sports.Data.Strings.PleaseUpdate;
        public List<ConferenceStandings> ConferenceStandings = new List<ConferenceStandings>();
    }
}
