/*
 * Holds the fonts, their pixel heights, the shading colours, brushes and pens that the list
 * handlers and views share. Each one is a static readonly object created once and never disposed
 * here. A caller that disposed one would break every later drawing that uses it.
 */
using System.Drawing;

namespace PEXShared.Miscellaneous
{
    /// <summary>
    /// The fonts, brushes and pens that every hand-drawn view and list shares.
    /// </summary>
    public static class Constants
    {
        public static readonly Font FontNormal   = new Font(FontFamily.GenericSansSerif, 8f, FontStyle.Regular);
        public static readonly Font FontBold     = new Font(FontFamily.GenericSansSerif, 8f, FontStyle.Bold);
        public static readonly Font FontTallBold = new Font(FontFamily.GenericSansSerif, 10f, FontStyle.Bold);

        /// <summary>
        /// Heights are read once from the fonts. Row sizes add them up: the story rows use bold
        /// plus normal, and the check rows use normal.
        /// </summary>
        public static readonly int FontNormalHeight = FontNormal.Height;
        public static readonly int FontBoldHeight   = FontBold.Height;
        public static readonly int FontTallHeight   = FontTallBold.Height;

        /// <summary>
        /// These two colours are the ones ShadingBrush and InactiveShadingBrush below are built
        /// from.
        /// </summary>
        public static readonly Color ColorShading         = Color.FromArgb(198, 214, 239);
        public static readonly Color ColorInactiveShading = Color.FromArgb(222, 222, 222);

        public static readonly Brush BlackBrush           = new SolidBrush(Color.Black);
        public static readonly Brush WhiteBrush           = new SolidBrush(Color.White);
        public static readonly Brush ShadingBrush         = new SolidBrush(ColorShading);
        public static readonly Brush InactiveShadingBrush = new SolidBrush(ColorInactiveShading);

        public static readonly Pen SeparatorLinePen = new Pen(Color.Silver);
        public static readonly Pen DkBluePen        = new Pen(Color.DarkBlue);
    }
}
