// Race schedules of the racing feeds.
using System.Collections.Generic;

namespace PEXShared.Data
{
    /// <summary>
    /// The calendar read from a series' events feed. SportsCache.UpdateRacing walks Events and
    /// fetches a result for each race whose Status is not "Pre-Race", comparing without regard to
    /// case.
    /// </summary>
    public class NASCAREvents
    {
        public List<NASCAREvent> Events = new List<NASCAREvent>();
    }

    public class FormulaEvents
    {
        public List<FormulaEvent> Events = new List<FormulaEvent>();
    }

    public class NASCAREvent
    {
        public string Date;
        public string RaceName;
        /// <summary>
        /// The race code alone names the race's result feed, "results/&lt;code&gt;.xml" under the
        /// series folder.
        /// </summary>
        public string RaceCode;
        public string TrackName;
        public string Status;
        public string StartTime;
        public string Laps;
        public string PrevWinnerFirstName;
        public string PrevWinnerLastName;
    }

    public class FormulaEvent
    {
        public string Date;
        public string RaceName;
        public string RaceCode;
        public string TrackName;
        public string Status;
        public string StartTime;
        public string Laps;
        public string PrevWinnerFirstName;
        public string PrevWinnerLastName;
    }
}
