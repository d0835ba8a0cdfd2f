// Baseball box-score statistics.
using System.Collections.Generic;

namespace PEXShared.Data
{
    /// <summary>
    /// One side of an MLBGame box score, held in _AwayStats or _HomeStats. Batters and pitchers are
    /// kept in separate lists, and each list starts empty rather than null.
    /// </summary>
    public class MLBGameTeamStats
    {
        public int RunsScored;
        public int Hits;
        public int Errors;
        public int AtBats;
        public int RBI;
        public int LeftOnBase;
        public List<MLBPlayerStats> PlayerStats = new List<MLBPlayerStats>();
        public List<MLBPitcherStats> PitcherStats = new List<MLBPitcherStats>();
    }

    public class MLBPlayerStats
    {
        public string FirstName;
        public string LastName;
        public string Position;
        public int AtBats;
        public int RunsScored;
        public int Hits;
        public int RBI;
    }

    /// <summary>
    /// One pitcher's line, an entry of MLBGameTeamStats.PitcherStats.
    /// </summary>
    public class MLBPitcherStats
    {
        public string FirstName;
        public string LastName;
        /// <summary>
        /// Kept as text rather than a number, unlike every other count in these classes.
        /// </summary>
        public string InningsPitched;
        public int Hits;
        public int RunsAllowed;
        public int EarnedRuns;
        public int Walks;
        public int StikeOuts;
    }
}
