using System.Collections.Generic;

namespace PEXShared.Data
{
    // STUB (issue 3)
    public class MLBConferenceStandings
    {
        private static MLBConferenceStandings _Instance = new MLBConferenceStandings();
        public static MLBConferenceStandings Instance { get { return _Instance; } }
        public string MLBConferenceStandingsTimeStamp;
        public string MLBWildCardStandingsTimeStamp;
        public string ErrorString;
        public List<ConferenceStandings> ConferenceStandings = new List<ConferenceStandings>();
        public List<ConferenceStandings> WildCardStandings = new List<ConferenceStandings>();
    }

    public class NBAConferenceStandings
    {
        private static NBAConferenceStandings _Instance = new NBAConferenceStandings();
        public static NBAConferenceStandings Instance { get { return _Instance; } }
        public string NBAConferenceStandingsTimeStamp;
        public string NBAWildCardStandingsTimeStamp;
        public string ErrorString;
        public List<ConferenceStandings> ConferenceStandings = new List<ConferenceStandings>();
        public List<ConferenceStandings> WildCardStandings = new List<ConferenceStandings>();
    }

    public class NHLConferenceStandings
    {
        private static NHLConferenceStandings _Instance = new NHLConferenceStandings();
        public static NHLConferenceStandings Instance { get { return _Instance; } }
        public string NHLConferenceStandingsTimeStamp;
        public string NHLWildCardStandingsTimeStamp;
        public string ErrorString;
        public List<ConferenceStandings> ConferenceStandings = new List<ConferenceStandings>();
        public List<ConferenceStandings> WildCardStandings = new List<ConferenceStandings>();
    }

    public class NFLConferenceStandings
    {
        private static NFLConferenceStandings _Instance = new NFLConferenceStandings();
        public static NFLConferenceStandings Instance { get { return _Instance; } }
        public string NFLConferenceStandingsTimeStamp;
        public string NFLWildCardStandingsTimeStamp;
        public string ErrorString;
        public List<ConferenceStandings> ConferenceStandings = new List<ConferenceStandings>();
        public List<ConferenceStandings> WildCardStandings = new List<ConferenceStandings>();
    }

    public class NCAABConferenceStandings
    {
        private static NCAABConferenceStandings _Instance = new NCAABConferenceStandings();
        public static NCAABConferenceStandings Instance { get { return _Instance; } }
        public string NCAABConferenceStandingsTimeStamp;
        public string ErrorString;
        public List<ConferenceStandings> ConferenceStandings = new List<ConferenceStandings>();
    }

    public class NCAAWConferenceStandings
    {
        private static NCAAWConferenceStandings _Instance = new NCAAWConferenceStandings();
        public static NCAAWConferenceStandings Instance { get { return _Instance; } }
        public string NCAAWConferenceStandingsTimeStamp;
        public string ErrorString;
        public List<ConferenceStandings> ConferenceStandings = new List<ConferenceStandings>();
    }

    public class NCAAFConferenceStandings
    {
        private static NCAAFConferenceStandings _Instance = new NCAAFConferenceStandings();
        public static NCAAFConferenceStandings Instance { get { return _Instance; } }
        public string NCAAFConferenceStandingsTimeStamp;
        public string ErrorString;
        public List<ConferenceStandings> ConferenceStandings = new List<ConferenceStandings>();
    }
}
