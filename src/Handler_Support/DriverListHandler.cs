/*
 * Provides a list handler for driver standings that reads either the NASCAR or the Formula driver
 * ranking from SportsCache, depending on the NASCAR flag. GetNumItems and GetItem report the count
 * and entries of whichever ranking is active. OnDrawItem paints one row per driver: the rank, a
 * divider, the full name, then the points-back and points columns placed leftward from the right,
 * with dividers between them. Changing the flag resets the inherited index so the list starts
 * again on the other series.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PEXShared.Handler_Support;
using PEXShared.Data;
using PEXShared.Miscellaneous;

namespace Sports.Handler_Support
{
    public class DriverListHandler : BaseListHandler
    {
        public DriverListHandler()
        {

        }

        // Properties
        private bool _NASCAR;
        /// <summary>
        /// Only a real change resets the inherited _Index to 0. Assigning the current value keeps
        /// the list position.
        /// </summary>
        public bool NASCAR 
        { 
            get { return _NASCAR; } 
            set 
            {
                if (_NASCAR != value)
                {
                    _NASCAR = value;
                    _Index = 0;
                }
            } 
        }

        public override string ToString()
        {
            return "DriverListHandler";
        }

        /// <summary>
        /// Both counts are read fresh from the cache on each call, so the count follows whichever
        /// ranking is currently selected.
        /// </summary>
        public override int GetNumItems()
        {
            if (NASCAR)
                return SportsCache.Instance.NASCARDriversRank.Drivers.Count;
            else
                return SportsCache.Instance.FormulaDriversRank.Drivers.Count;
        }

        /// <summary>
        /// The index is checked against the active ranking, so a negative or too-large index
        /// returns null instead of throwing.
        /// </summary>
        public override Object GetItem(int ndx)
        {
            if (NASCAR)
            {
                if (ndx >= 0 && ndx < SportsCache.Instance.NASCARDriversRank.Drivers.Count)
                    return SportsCache.Instance.NASCARDriversRank.Drivers[ndx];

                return null;
            }

            if (ndx >= 0 && ndx < SportsCache.Instance.FormulaDriversRank.Drivers.Count)
                return SportsCache.Instance.FormulaDriversRank.Drivers[ndx];

            return null;
        }

        /// <summary>
        /// Each step moves rc.X and draws from there. The assignments at 22 and at the right edge
        /// minus 70 reset the position, while the other steps are relative to the previous one.
        /// </summary>
        protected override void OnDrawItem(Graphics g, Rectangle rc, int ndx, int OrigNdx)
        {
            Pen pen = new Pen(_HeaderColor);
            StringFormat format = new StringFormat();

            if (NASCAR)
            {
                Driver driver = SportsCache.Instance.NASCARDriversRank.Drivers[ndx];
                if (driver == null) { pen.Dispose(); format.Dispose(); return; }

                rc.X += Configuration.ScaleX(7);
                g.DrawString(driver.Rank, Constants.FontNormal, Constants.BlackBrush, rc);

                rc.X = Configuration.ScaleX(22);
                g.DrawLine(pen, rc.X, rc.Y, rc.X, rc.Bottom - 1);

                rc.X += Configuration.ScaleX(10);                
                g.DrawString(driver.FirstName + " " + driver.LastName, Constants.FontNormal, Constants.BlackBrush, rc);

                // rc.Right is read after rc.X has already moved, so it shifts with X. For example,
                // with rc at X 0 and width 240, and ScaleX leaving values unchanged, X goes 7, 22,
                // 32, then 272 minus 70 gives 202 for points back, a divider at 192, and the
                // points value at 157.
                rc.X = rc.Right - Configuration.ScaleX(70);
                g.DrawString(driver.PointsBack, Constants.FontNormal, Constants.BlackBrush, rc);

                rc.X -= Configuration.ScaleX(10);
                g.DrawLine(pen, rc.X, rc.Y, rc.X, rc.Bottom - 1);

                rc.X -= Configuration.ScaleX(35);
                g.DrawString(driver.CupPoints, Constants.FontNormal, Constants.BlackBrush, rc);

                rc.X -= Configuration.ScaleX(10);
                g.DrawLine(pen, rc.X, rc.Y, rc.X, rc.Bottom - 1);
            }
            else
            {
                // An index past the end of the Formula ranking draws nothing, and the pen and
                // format are still released.
                if (ndx >= SportsCache.Instance.FormulaDriversRank.Drivers.Count)
                {
                    pen.Dispose();
                    format.Dispose();
                    return;
                }

                FormulaDriver driver = SportsCache.Instance.FormulaDriversRank.Drivers[ndx];
                if (driver == null) { pen.Dispose(); format.Dispose(); return; }

                rc.X += Configuration.ScaleX(7);
                g.DrawString(driver.Rank, Constants.FontNormal, Constants.BlackBrush, rc);

                rc.X = Configuration.ScaleX(22);
                g.DrawLine(pen, rc.X, rc.Y, rc.X, rc.Bottom - 1);

                rc.X += Configuration.ScaleX(10);                
                g.DrawString(driver.FirstName + " " + driver.LastName, Constants.FontNormal, Constants.BlackBrush, rc);

                rc.X = rc.Right - Configuration.ScaleX(70);
                g.DrawString(driver.PointsBack, Constants.FontNormal, Constants.BlackBrush, rc);

                rc.X -= Configuration.ScaleX(10);
                g.DrawLine(pen, rc.X, rc.Y, rc.X, rc.Bottom - 1);

                rc.X -= Configuration.ScaleX(35);
                g.DrawString(driver.GrandPrixPoints, Constants.FontNormal, Constants.BlackBrush, rc);

                rc.X -= Configuration.ScaleX(10);
                g.DrawLine(pen, rc.X, rc.Y, rc.X, rc.Bottom - 1);
            }

            //separation lines
            g.DrawLine(Constants.SeparatorLinePen, 0, rc.Bottom - 1, rc.Right, rc.Bottom - 1);


            // This handles the normal path; each early return above disposes both objects itself.
            pen.Dispose();
            format.Dispose();
        }

        /// <summary>
        /// Light grey used for the vertical column dividers. OnDrawItem builds a new Pen from it
        /// for every row it draws.
        /// </summary>
        private Color _HeaderColor = Color.FromArgb(198, 195, 198);
    }
}
