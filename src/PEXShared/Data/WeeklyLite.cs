// Weekly game lists: pro sports by day, college sports by conference and day.
using System.Collections.Generic;

namespace PEXShared.Data
{
    /// <summary>
    /// Pro games are held as two lists of days: finished games, and current and coming games.
    /// </summary>
    public class WeeklyLitePro
    {
        public List<WeeklyLiteDayPrevious> WeeklyPreviousList = new List<WeeklyLiteDayPrevious>();
        public List<WeeklyLiteDayCurrentFuture> WeeklyCurrentFutureList = new List<WeeklyLiteDayCurrentFuture>();
    }

    public class WeeklyLiteCollege
    {
        public List<WeeklyLiteCollegeConference> WeeklyConferenceList = new List<WeeklyLiteCollegeConference>();
    }

    /// <summary>
    /// College games split the same two lists of days for each conference. Conference holds the
    /// conference text.
    /// </summary>
    public class WeeklyLiteCollegeConference
    {
        public string Conference;
        public List<WeeklyLiteDayPrevious> WeeklyPreviousList = new List<WeeklyLiteDayPrevious>();
        public List<WeeklyLiteDayCurrentFuture> WeeklyCurrentFutureList = new List<WeeklyLiteDayCurrentFuture>();
    }

    /// <summary>
    /// Each day groups its items under one Date. The items still carry their own Date from
    /// WeeklyLiteItemBase.
    /// </summary>
    public class WeeklyLiteDayPrevious
    {
        public string Date;
        public List<WeeklyLitePreviousItem> WeeklyLitePreviousItems = new List<WeeklyLitePreviousItem>();
    }

    public class WeeklyLiteDayCurrentFuture
    {
        public string Date;
        public List<WeeklyLiteCurrentFutureItem> WeeklyLiteCurrentFutureItems = new List<WeeklyLiteCurrentFutureItem>();
    }

    /// <summary>
    /// Both item types share this base. Date and Time stay strings.
    /// </summary>
    public class WeeklyLiteItemBase
    {
        public string Date;
        public string Time;
        public Team AwayTeam;
        public Team HomeTeam;
    }

    public class WeeklyLitePreviousItem : WeeklyLiteItemBase
    {
        /// <summary>
        /// Only finished games have a score, kept as text.
        /// </summary>
        public string Score;
    }

    /// <summary>
    /// This adds no fields. It exists so that current and coming games have a type of their own in
    /// the lists.
    /// </summary>
    public class WeeklyLiteCurrentFutureItem : WeeklyLiteItemBase
    {
    }
}
