// Driver standings of the racing feeds.
using System.Collections.Generic;

namespace PEXShared.Data
{
    /// <summary>
    /// The list starts empty, so a document without drivers still gives a view a list to loop over.
    /// </summary>
    public class NASCARDriversRank
    {
        public List<Driver> Drivers = new List<Driver>();
    }

    public class FormulaDriversRank
    {
        public List<FormulaDriver> Drivers = new List<FormulaDriver>();
    }

    public class Driver
    {
        /// <summary>
        /// Every value, ranks and counts included, is kept as the feed's text, so sorting or
        /// comparing them as numbers needs parsing first.
        /// </summary>
        public string Rank;
        public string PrevRank;
        public string FirstName;
        public string LastName;
        public string Number;
        public string PointsBack;
        public string CupPoints;
        public string Dollars;
        public string Starts;
        public string Wins;
        public string Poles;
        public string Top5;
        public string Top10;
        public string Top15;
        public string Top20;
        public string DidNotFinish;
        public string LapsLed;
        public string LapsCompleted;
        public string Bonus;
        public string PointsPenalized;
    }

    /// <summary>
    /// Differs from Driver in having GrandPrixPoints where Driver has CupPoints, and in lacking
    /// Dollars and PointsPenalized; the two are separate types, so each needs its own handling in a
    /// view.
    /// </summary>
    public class FormulaDriver
    {
        public string Rank;
        public string PrevRank;
        public string FirstName;
        public string LastName;
        public string Number;
        public string PointsBack;
        public string GrandPrixPoints;
        public string Starts;
        public string Wins;
        public string Poles;
        public string Top5;
        public string Top10;
        public string Top15;
        public string Top20;
        public string DidNotFinish;
        public string LapsLed;
        public string LapsCompleted;
        public string Bonus;
    }
}
