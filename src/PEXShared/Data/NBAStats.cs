// Pro basketball box-score statistics.
using System.Collections.Generic;

namespace PEXShared.Data
{
    /// <summary>
    /// One side of an NBAGame box score, held in _AwayStats or _HomeStats.
    /// </summary>
    public class NBAGameTeamStats
    {
        public int FGM;
        public int FGA;
        public int FTM;
        public int FTA;
        public int ThreePtMade;
        public int ThreePtAttempts;
        public int OffRebounds;
        public int TotRebounds;
        public int Assists;
        public int PersonalFouls;
        public int Steals;
        public int Turnovers;
        public List<NBAPlayerStats> PlayerStats = new List<NBAPlayerStats>();
    }

    /// <summary>
    /// One entry of PlayerStats, a list that starts empty. Only rebounds, assists and points are
    /// kept for each player.
    /// </summary>
    public class NBAPlayerStats
    {
        public string FirstName;
        public string LastName;
        public int TotalRebounds;
        public int Assists;
        public int PointsScored;
    }
}
