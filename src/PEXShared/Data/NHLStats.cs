// Hockey box-score statistics.
using System.Collections.Generic;

namespace PEXShared.Data
{
    /// <summary>
    /// One side of an NHLGame box score. Shots are three fixed fields for the first to third
    /// periods, so shots in any later period have no field.
    /// </summary>
    public class NHLGameTeamStats
    {
        public int FirstPeriodShots;
        public int SecondPeriodShots;
        public int ThirdPeriodShots;
        public int PowerPlays;
        public List<NHLPenalty> Penalties = new List<NHLPenalty>();
        public List<NHLPlayerStats> PlayerStats = new List<NHLPlayerStats>();
        public List<NHLGoalTenderStats> GoalTenderStats = new List<NHLGoalTenderStats>();
    }

    public class NHLPenalty
    {
        public string FirstName;
        public string LastName;
        /// <summary>
        /// Period and elapsed time are kept as text, not numbers.
        /// </summary>
        public string Period;
        public string TimeElapsed;
        public string PenaltyName;
    }

    /// <summary>
    /// Only goals are kept for each player, while saves go to GoalTenderStats.
    /// </summary>
    public class NHLPlayerStats
    {
        public string FirstName;
        public string LastName;
        public int Goals;
    }

    public class NHLGoalTenderStats
    {
        public string FirstName;
        public string LastName;
        public int Saves;
    }
}
