using System.Collections.Generic;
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

        private static readonly Dictionary<SportsConstants.Sport, Image> _Images = new Dictionary<SportsConstants.Sport, Image>();

        /// <summary>
        /// The category's logo, embedded as ExpressResources.Sports.&lt;category&gt;.png; null when
        /// the program has none. It is loaded once and shared by every row that draws it.
        /// </summary>
        public static Image GetImage(SportsConstants.Sport sport)
        {
            Image image;
            if (!_Images.TryGetValue(sport, out image))
                _Images[sport] = image = Utility.LoadImage("ExpressResources.Sports." + sport + ".png");
            return image;
        }
    }
}
