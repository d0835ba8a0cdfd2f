// College box-score statistics.
using System.Collections.Generic;

namespace PEXShared.Data
{
    /// <summary>
    /// One side of an NCAABGame box score. Unlike NBAGameTeamStats, it has a single Rebounds count
    /// with no OffRebounds field.
    /// </summary>
    public class NCAABGameTeamStats
    {
        public int FGM;
        public int FGA;
        public int FTM;
        public int FTA;
        public int ThreePtMade;
        public int ThreePtAttempts;
        public int Rebounds;
        public int Assists;
        public int TeamPlayerPersonalFouls;
        public int Steals;
        public int Turnovers;
        public List<NCAABPlayerStats> PlayerStats = new List<NCAABPlayerStats>();
    }

    /// <summary>
    /// Has the same fields as NBAPlayerStats but is a separate type, so the two can't be used in
    /// place of each other.
    /// </summary>
    public class NCAABPlayerStats
    {
        public string FirstName;
        public string LastName;
        public int TotalRebounds;
        public int Assists;
        public int PointsScored;
    }

    /// <summary>
    /// One side of an NCAAFGame box score. It holds team totals only, with no player lists, unlike
    /// NFLGameTeamStats.
    /// </summary>
    public class NCAAFGameTeamStats
    {
        public int FirstDowns;
        public int RushYards;
        public int RushAttempts;
        public int GrossPassingYards;
        public int PassCompletions;
        public int PassAttempts;
        public int PassInterceptions;
        public int Punts;
        public int GrossPuntYards;
        public int ReturnYards;
        public int TotalPenalties;
        public int PenaltyYards;
        public int FumblesCommitted;
        public int FumblesLost;
    }
}
