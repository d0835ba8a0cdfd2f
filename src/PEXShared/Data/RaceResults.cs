// Race results of the racing feeds.
using System.Collections.Generic;

namespace PEXShared.Data
{
    /// <summary>
    /// The result feed of one race, found by race code alone, so the race name given to
    /// GetRaceResult plays no part.
    /// </summary>
    public class NASCARRaceResult
    {
        public List<NASCARResult> Results = new List<NASCARResult>();
    }

    public class FormulaRaceResult
    {
        public List<FormulaResult> Results = new List<FormulaResult>();
    }

    public class NASCARResult
    {
        /// <summary>
        /// All fields are text. The two series differ only in their last two fields: MoneyWon and
        /// Led here, GrandPrixPoints and Completed for Formula.
        /// </summary>
        public string Place;
        public string FirstName;
        public string LastName;
        public string StartPos;
        public string MoneyWon;
        public string Led;
    }

    public class FormulaResult
    {
        public string Place;
        public string FirstName;
        public string LastName;
        public string StartPos;
        public string GrandPrixPoints;
        public string Completed;
    }
}
