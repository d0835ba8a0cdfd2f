using System;
using PEXShared.Server.Supercall;

namespace PEXShared.Data
{
    /// <summary>
    /// Box scores, one feed per game: "games/&lt;sport&gt;/&lt;date&gt;_&lt;away&gt;_&lt;home&gt;.xml", the date's
    /// "/" written as "-". The document is the sport's Game class (MLBGame, NBAGame ...).
    /// </summary>
    public static class GameCache
    {
        /// <summary>
        /// The game class of each sport, in the order of the sports' values.
        /// </summary>
        private static readonly Type[] GameTypes = { typeof(MLBGame), typeof(NBAGame), typeof(NHLGame), typeof(NFLGame), typeof(NCAABGame), typeof(NCAAFGame), typeof(NCAAWGame) };

        private static string Feed(SportsConstants.Sport sport, string date, string awayTeamID, string homeTeamID)
        {
            return "games/" + SportsCache.SportName(SportsCache.TeamSport(sport)) + "/" + date.Replace('/', '-') + "_" + awayTeamID + "_" + homeTeamID + ".xml";
        }

        public static bool UpdateGame(SportsConstants.Sport sport, string date, string awayTeamID, string homeTeamID, SupercallProxyServer ps)
        {
            return FeedCache.Fetch(ps, Feed(sport, date, awayTeamID, homeTeamID));
        }

        /// <summary>
        /// The cached game, or null when there is none (or the sport has no box scores).
        /// </summary>
        public static Game GetGame(SportsConstants.Sport sport, string date, string awayTeamID, string homeTeamID)
        {
            int index = (int)SportsCache.TeamSport(sport);
            if (index >= GameTypes.Length)
                return null;
            return (Game)FeedCache.Get(GameTypes[index], Feed(sport, date, awayTeamID, homeTeamID));
        }
    }
}
