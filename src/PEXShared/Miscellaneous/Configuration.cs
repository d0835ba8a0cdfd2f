/*
 * Converts design coordinates, laid out for a 96 DPI screen, into pixels at the screen's real DPI.
 * ReadDpi reads the DPI once from a screen Graphics and keeps it in two static fields. The class
 * also reports whether the primary screen is wider than tall, or square.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PEXShared.Miscellaneous
{
    /// <summary>
    /// Scales the views' design coordinates (a 96 DPI screen) to the screen's DPI, and tells the
    /// screen's shape.
    /// </summary>
    public static class Configuration
    {
        private static float _DpiX;
        private static float _DpiY;

        private static void ReadDpi()
        {
            // A DPI of zero means it has not been read yet, so the Graphics is created only on the
            // first call.
            if (_DpiX > 0)
                return;
            using (Graphics g = Graphics.FromHwnd(System.IntPtr.Zero))
            {
                _DpiX = g.DpiX;
                _DpiY = g.DpiY;
            }
        }

        public static int ScaleX(int x)
        {
            ReadDpi();
            // For example, 37 at 144 DPI gives 37 × 144 / 96 = 55.5, and the cast truncates it to
            // 55.
            return (int)(x * _DpiX / 96f);
        }

        public static int ScaleY(int y)
        {
            ReadDpi();
            return (int)(y * _DpiY / 96f);
        }

        public static bool IsLandscapeScreen
        {
            get { return Screen.PrimaryScreen.Bounds.Width > Screen.PrimaryScreen.Bounds.Height; }
        }

        public static bool IsSquareScreen
        {
            get { return Screen.PrimaryScreen.Bounds.Width == Screen.PrimaryScreen.Bounds.Height; }
        }
    }
}
