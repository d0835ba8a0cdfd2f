// College polls.
using System.Collections.Generic;

namespace PEXShared.Data
{
    /// <summary>
    /// PollItems is a list of whole polls, each with its own PollID, Date and items. SportsCache
    /// reads both the NCAAB and the NCAAW polls feeds into this one class.
    /// </summary>
    public class NCAABPolls
    {
        public List<NCAABWAPPoll> PollItems = new List<NCAABWAPPoll>();
    }

    /// <summary>
    /// Football keeps two poll lists, AP and BCS, and both are read from the single NCAAF polls
    /// feed.
    /// </summary>
    public class NCAAFPolls
    {
        public List<NCAAFAPUSPoll> APPollItems = new List<NCAAFAPUSPoll>();
        public List<NCAAFBCSPoll> BCSPollItems = new List<NCAAFBCSPoll>();
    }

    public class NCAABWAPPoll
    {
        public string PollID;
        public string Date;
        public List<NCAABWAPUSPollItem> PollItems = new List<NCAABWAPUSPollItem>();
    }

    public class NCAABWAPUSPollItem
    {
        /// <summary>
        /// Rank and Record are kept as text.
        /// </summary>
        public string Rank;
        public string Record;
        public Team _Team;
    }

    public class NCAAFAPUSPoll
    {
        public string PollID;
        public string Date;
        public List<NCAAFAPUSPollItem> PollItems = new List<NCAAFAPUSPollItem>();
    }

    public class NCAAFAPUSPollItem
    {
        public string Rank;
        public string Record;
        public Team _Team;
    }

    public class NCAAFBCSPoll
    {
        public string PollID;
        public string Date;
        public List<NCAAFBCSPollItem> PollItems = new List<NCAAFBCSPollItem>();
    }

    /// <summary>
    /// A BCS entry holds only the team, with no rank or record field.
    /// </summary>
    public class NCAAFBCSPollItem
    {
        public Team _Team;
    }
}
