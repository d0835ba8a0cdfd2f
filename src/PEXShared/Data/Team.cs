// Team and conference records of the team-list feeds.

namespace PEXShared.Data
{
    public class Team
    {
        public string TeamID;
        public string City;
        public string Name;
        public bool IsCollegeTeam;
        public string Conference;
    }

    public class Conference
    {
        public string ConferenceID;
        public string ConferenceName;

        // The views put conferences straight into combo boxes, which show this text.
        public override string ToString()
        {
            return ConferenceName;
        }
    }
}
