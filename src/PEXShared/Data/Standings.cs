// Standings rows, grouped by division and conference.
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PEXShared.Data
{
    public class ConferenceStandings
    {
        public string Name;
        public List<DivisionStandings> DivisionStandingList = new List<DivisionStandings>();
        /// <summary>
        /// This is typed as StandingBase so that it can hold NHLWildCardStanding or
        /// NFLWildCardStanding rows.
        /// </summary>
        public List<StandingBase> WildCardStandingList = new List<StandingBase>();
    }

    public class DivisionStandings
    {
        public string Name;
        public List<StandingBase> StandingList = new List<StandingBase>();
    }

    /// <summary>
    /// These attributes let XmlSerializer read and write the derived row types through StandingBase
    /// fields and lists. A new subclass that is not listed here makes serialization throw.
    /// </summary>
    [XmlInclude(typeof(NHLDivisionStanding))]
    [XmlInclude(typeof(NHLWildCardStanding))]
    [XmlInclude(typeof(NFLDivisionStanding))]
    [XmlInclude(typeof(NFLWildCardStanding))]
    [XmlInclude(typeof(NCAABDivisionStanding))]
    [XmlInclude(typeof(NCAAWDivisionStanding))]
    [XmlInclude(typeof(NCAAFDivisionStanding))]
    public class StandingBase
    {
        public Team _Team;
        public int Wins;
        public int Losses;
        /// <summary>
        /// Percentage and GamesBehind are kept as text, so nothing here parses or computes them.
        /// </summary>
        public string Percentage;
        public string GamesBehind;
    }

    public class NHLDivisionStanding : StandingBase
    {
        public int StandingPoints;
        public int OverTimeLosses;
    }

    public class NHLWildCardStanding : StandingBase
    {
        public int StandingPoints;
    }

    public class NFLDivisionStanding : StandingBase
    {
        public int Ties;
        public int PointsFor;
        public int PointsAgainst;
    }

    public class NFLWildCardStanding : StandingBase
    {
    }

    /// <summary>
    /// The three college row classes have the same fields but are separate types. The serializer
    /// writes the class name as xsi:type, so renaming one changes the XML it reads and writes.
    /// </summary>
    public class NCAABDivisionStanding : StandingBase
    {
        public int ConferenceWins;
        public int ConferenceLosses;
    }

    public class NCAAWDivisionStanding : StandingBase
    {
        public int ConferenceWins;
        public int ConferenceLosses;
    }

    public class NCAAFDivisionStanding : StandingBase
    {
        public int ConferenceWins;
        public int ConferenceLosses;
    }
}
