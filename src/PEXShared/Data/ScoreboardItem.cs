// One row of a scoreboard feed.

namespace PEXShared.Data
{
    /// <summary>
    /// SportsCache.GetScoreboardScores returns a list of these for one scoreboard. Every field
    /// except DayType and SportCategory is kept as text.
    /// </summary>
    public class ScoreboardItem
    {
        public string Date;
        public ScoreboardItem.DayTypes DayType;
        public SportsConstants.Sport SportCategory;
        public string TimeRemaining;
        public string Period;
        public string RaceName;
        public string Track;
        public string StartTime;
        public string Winner;
        public string Score;
        public string AwayTeamCode;
        public string HomeTeamCode;

        /// <summary>
        /// Tells whether the row's game is running, still to come or finished.
        /// </summary>
        public enum DayTypes { ActiveGame, FutureGame, CompletedGame }
    }
}
