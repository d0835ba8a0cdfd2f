using System.Drawing;
using PEXShared.Miscellaneous;

namespace PEXShared.Data
{
    /// <summary>
    /// One category of the scoreboard list.
    /// </summary>
    public class ScoreboardCategory
    {
        public SportsConstants.Sport Category;
        public string SportDesc;

        /// <summary>
        /// The category's logo, embedded as ExpressResources.Sports.&lt;category&gt;.png; null when
        /// the program has none.
        /// </summary>
        public static Image GetImage(SportsConstants.Sport sport)
        {
            return Utility.LoadImage("ExpressResources.Sports." + sport + ".png");
        }
    }
}
