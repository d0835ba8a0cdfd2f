using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;

namespace PEXShared.Miscellaneous
{
    public static class Utility
    {
        private static readonly CultureInfo English = CultureInfo.GetCultureInfo("en-US");

        /// <summary>
        /// The feeds' dates and times ("12/13/2026", "12/13", "7:30 PM"); DateTime.MinValue when
        /// the text is no date.
        /// </summary>
        public static DateTime ParseDateTime(string text)
        {
            DateTime date;
            if (text != null && DateTime.TryParse(text.Trim(), English, DateTimeStyles.None, out date))
                return date;
            return DateTime.MinValue;
        }

        public static DateTime ParseDateTime(string text, string format)
        {
            DateTime date;
            if (text != null && DateTime.TryParseExact(text.Trim(), format, English, DateTimeStyles.None, out date))
                return date;
            return DateTime.MinValue;
        }

        public static int ParseInteger(string text)
        {
            int value;
            if (text != null && int.TryParse(text.Trim(), NumberStyles.Integer, English, out value))
                return value;
            return 0;
        }

        /// <summary>
        /// Turns a feed's "MM/DD" date into "Sunday, December 13, 2026". The feed gives no year:
        /// a date in the past (previous is true) is the latest such day up to today, any other the
        /// first such day from today on. A text that is no date is returned as it is.
        /// </summary>
        public static string ConvertMMDDDateToLongDateString(string date, bool previous)
        {
            string[] parts = (date ?? string.Empty).Split('/');
            int month, day;
            if (parts.Length < 2 || !int.TryParse(parts[0], out month) || !int.TryParse(parts[1], out day)
                || month < 1 || month > 12 || day < 1 || day > 31)
                return date;
            DateTime today = DateTime.Today;
            int year = today.Year;
            if (parts.Length > 2 && int.TryParse(parts[2], out year))
            {
                if (year < 100)
                    year += 2000;
            }
            else
            {
                year = today.Year;
                if (previous && new DateTime(year, month, Math.Min(day, DateTime.DaysInMonth(year, month))) > today)
                    year--;
                else if (!previous && new DateTime(year, month, Math.Min(day, DateTime.DaysInMonth(year, month))) < today)
                    year++;
            }
            if (day > DateTime.DaysInMonth(year, month))
                return date;
            return new DateTime(year, month, day).ToString("dddd, MMMM d, yyyy", English);
        }

        /// <summary>
        /// An image embedded in the program under its manifest name, or null.
        /// </summary>
        public static Image LoadImage(string resourceName)
        {
            Stream stream = typeof(Utility).Assembly.GetManifestResourceStream(resourceName);
            if (stream == null)
                return null;
            using (stream)
            using (Image image = Image.FromStream(stream))
                return new Bitmap(image);
        }

        /// <summary>
        /// Draws the image with the colour of its top left pixel left out.
        /// </summary>
        public static void DrawImageTransparent(Graphics g, Image image, int x, int y)
        {
            Bitmap bitmap = image as Bitmap;
            Color key = bitmap != null ? bitmap.GetPixel(0, 0) : Color.White;
            DrawImageTransparent(g, image, x, y, key);
        }

        public static void DrawImageTransparent(Graphics g, Image image, int x, int y, Color transparentColor)
        {
            if (image == null)
                return;
            using (ImageAttributes attributes = new ImageAttributes())
            {
                attributes.SetColorKey(transparentColor, transparentColor);
                g.DrawImage(image, new Rectangle(x, y, image.Width, image.Height), 0, 0, image.Width, image.Height,
                    GraphicsUnit.Pixel, attributes);
            }
        }
    }
}
