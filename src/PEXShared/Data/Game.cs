// Box-score games, one subclass per sport.
using System.Collections.Generic;

namespace PEXShared.Data
{
    /// <summary>
    /// Base of the box-score games. GameCache.GetGame picks the subclass from the sport's value,
    /// and the three MLB scoreboards share MLBGame. It returns null for any sport whose value lies
    /// past the end of its type table.
    /// </summary>
    public class Game
    {
        public Team AwayTeam;
        public Team HomeTeam;
        public string GameText;
        /// <summary>
        /// Scores by period, one short per entry, kept separately for away and home. Both lists
        /// start empty rather than null.
        /// </summary>
        public List<short> AwayScoreByPeriod = new List<short>();
        public List<short> HomeScoreByPeriod = new List<short>();
        public short NumberofPeriods;
    }

    public class MLBGame : Game
    {
        public MLBGameTeamStats _AwayStats;
        public MLBGameTeamStats _HomeStats;
    }

    public class NBAGame : Game
    {
        public NBAGameTeamStats _AwayStats;
        public NBAGameTeamStats _HomeStats;
    }

    public class NHLGame : Game
    {
        public NHLGameTeamStats _AwayStats;
        public NHLGameTeamStats _HomeStats;
    }

    public class NFLGame : Game
    {
        public NFLGameTeamStats _AwayStats;
        public NFLGameTeamStats _HomeStats;
    }

    public class NCAABGame : Game
    {
        public NCAABGameTeamStats _AwayStats;
        public NCAABGameTeamStats _HomeStats;
    }

    /// <summary>
    /// Holds no team stats, so an NCAAW box score has only the fields it gets from Game.
    /// </summary>
    public class NCAAWGame : Game
    {
    }

    public class NCAAFGame : Game
    {
        public NCAAFGameTeamStats _AwayStats;
        public NCAAFGameTeamStats _HomeStats;
    }
}
