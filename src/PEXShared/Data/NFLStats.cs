// Pro football box-score statistics.
using System.Collections.Generic;

namespace PEXShared.Data
{
    /// <summary>
    /// One side of an NFLGame box score, held in _AwayStats or _HomeStats. It holds team totals,
    /// four averages and five player lists by role, and each list starts empty rather than null.
    /// </summary>
    public class NFLGameTeamStats
    {
        /// <summary>
        /// FirstDowns is its own field beside the pass, run and penalty counts. Nothing here ties
        /// it to their sum.
        /// </summary>
        public int FirstDowns;
        public int FirstDownsByPass;
        public int FirstDownsByRun;
        public int FirstDownsByPenalty;
        public int Penalties;
        public int ThirdDownConversions;
        public int ThirdDownAttempts;
        public int FourthDownConversions;
        public int FourthDownAttempts;
        public int OffensiveYards;
        public int NumberOffensivePlays;
        public int RushYards;
        public int RushAttempts;
        public int GrossPassingYards;
        public int PassCompletions;
        public int PassAttempts;
        public int SacksAgainst;
        public int SacksAgainstYards;
        public int Interceptions;
        public int Punts;
        public int ReturnYards;
        public int PuntReturns;
        public int PuntReturnYards;
        public int KickoffReturns;
        public int KickoffReturnYards;
        public int InterceptionYards;
        public int PenaltyYards;
        public int FumblesCommitted;
        public int FumblesLost;
        /// <summary>
        /// The averages are stored as they are read, not worked out from the counts above. For
        /// example, nothing sets AvgYardsPerRush to RushYards divided by RushAttempts.
        /// </summary>
        public double AvgYardsPerOffensivePlay;
        public double AvgYardsPerRush;
        public double AvgYardsPerPass;
        public double PuntAverage;
        public List<NFLRusherStats> RusherStats = new List<NFLRusherStats>();
        public List<NFLQuarterbackStats> QuarterbackStats = new List<NFLQuarterbackStats>();
        public List<NFLReceiverStats> ReceiverStats = new List<NFLReceiverStats>();
        public List<NFLPunterStats> PunterStats = new List<NFLPunterStats>();
        public List<NFLReturnerStats> ReturnerStats = new List<NFLReturnerStats>();
    }

    public class NFLRusherStats
    {
        public string FirstName;
        public string LastName;
        /// <summary>
        /// A rusher's average is kept as text, while the team's AvgYardsPerRush is a double.
        /// </summary>
        public string AvgYardsPerRush;
        public int RushAttempts;
        public int RushYards;
        public int FumblesLost;
    }

    public class NFLQuarterbackStats
    {
        public string FirstName;
        public string LastName;
        public int PassCompletions;
        public int PassAttempts;
        public int GrossPassingYards;
        /// <summary>
        /// Named PassInterceptions here, while the NFL team total is Interceptions.
        /// NCAAFGameTeamStats names its team total PassInterceptions.
        /// </summary>
        public int PassInterceptions;
        public int FumblesLost;
    }

    public class NFLReceiverStats
    {
        public string FirstName;
        public string LastName;
        public int Receptions;
        public int RecYards;
        public int FumblesLost;
    }

    public class NFLPunterStats
    {
        public string FirstName;
        public string LastName;
        public int Punts;
        public int GrossPuntYards;
        public int PuntsInside20;
    }

    /// <summary>
    /// One returner's punt returns and kickoff returns together, using the same field names as the
    /// NFL team totals.
    /// </summary>
    public class NFLReturnerStats
    {
        public string FirstName;
        public string LastName;
        public int PuntReturns;
        public int PuntReturnYards;
        public int KickoffReturns;
        public int KickoffReturnYards;
    }
}
