// Team schedules: played and coming games of each team.
using System.Collections.Generic;

namespace PEXShared.Data
{
    public class TeamSchedules
    {
        public List<TeamSchedule> TeamSchedulesList = new List<TeamSchedule>();

        /// <summary>
        /// Find returns the first schedule whose TeamID matches, or null when none does. A later
        /// entry with a duplicate TeamID is never returned.
        /// </summary>
        public TeamSchedule GetTeamSchedule(string teamID)
        {
            return TeamSchedulesList.Find(delegate(TeamSchedule schedule) { return schedule.TeamID == teamID; });
        }
    }

    public class TeamSchedule
    {
        public string TeamID;
        public List<ScheduleItemPast> ScheduleItemsPast = new List<ScheduleItemPast>();
        public List<ScheduleItemFuture> ScheduleItemsFuture = new List<ScheduleItemFuture>();
    }

    public class ScheduleItemPast
    {
        /// <summary>
        /// The date is kept as text and is not parsed here.
        /// </summary>
        public string Date;
        public string Score;
        public bool HomeGame;
        /// <summary>
        /// The opponent is a full Team record rather than an ID.
        /// </summary>
        public Team Opponent;
    }

    public class ScheduleItemFuture
    {
        public string Date;
        public string Time;
        public bool HomeGame;
        public Team Opponent;
    }
}
