/*
 * Draws a racing schedule list for a BaseListHandler. The NASCAR property decides whether the
 * counts, items and drawing read SportsCache's NASCAR events or its Formula events, and changing
 * it resets the inherited _Index to 0. Each row is laid out in fixed horizontal bands: a two-line
 * date at the left, a gray divider, the race and track text wrapped to at most two lines, a second
 * divider, and a right column. The right column shows the previous winner for final events or an
 * in-progress label. The row height set in the constructor fits two text lines drawn 20 units
 * apart.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;

using PEXShared.Handler_Support;
using PEXShared.Miscellaneous;
using PEXShared.Data;

namespace Sports.Handler_Support {
    public class RacingScheduleListHandler : BaseListHandler {
        #region Variables
        /// <summary>
        /// Gray used for the vertical dividers inside each row; OnDrawItem builds a new Pen from it
        /// on each call and disposes it at every exit.
        /// </summary>
        private Color _HeaderColor                          = Color.FromArgb(198, 195, 198);
        /// <summary>
        /// Chooses the event source for every method here; false means Formula events. Change it
        /// through the NASCAR property so that the index reset happens.
        /// </summary>
        private bool _NASCAR                                = false;
        #endregion

        #region Constructor
        public RacingScheduleListHandler() {
            // Rows are 40 scaled units tall, room for two text lines drawn 20 units apart.
            _ItemSize                                       = Configuration.ScaleY(40);
        }
        #endregion

        #region Overwrites
        public override string ToString()
        {
            return "RacingScheduleListHandler";
        }
        #endregion

        #region Overridden functions
        public override int GetNumItems() {
            if( NASCAR )
                return SportsCache.Instance.NASCAREvents.Events.Count;
  
            return SportsCache.Instance.FormulaEvents.Events.Count;
        }

        /// <summary>
        /// Returns null for an index outside the selected list, such as -1 or Count, instead of
        /// throwing.
        /// </summary>
        public override object GetItem(int ndx) {
            if( NASCAR ) {
                if( ndx >= 0 && ndx < SportsCache.Instance.NASCAREvents.Events.Count )
                    return SportsCache.Instance.NASCAREvents.Events[ndx];
            }
            else {
                if( ndx >= 0 && ndx < SportsCache.Instance.FormulaEvents.Events.Count )
                    return SportsCache.Instance.FormulaEvents.Events[ndx];
            }

            return null;
        }

        /// <summary>
        /// rc is a Rectangle struct, so moving rc.X below only changes this local copy. Because
        /// Rectangle.Right is X plus Width, each shift of rc.X also moves rc.Right by the same
        /// amount.
        /// </summary>
        protected override void OnDrawItem(Graphics g, Rectangle rc, int ndx, int OrigNdx) {
            Pen headerPen                                   = new Pen(_HeaderColor);
            if( NASCAR ) {
                NASCAREvent details                           = SportsCache.Instance.NASCAREvents.Events[ndx];
                // This early return must dispose the pen itself, because the shared disposal at
                // the end of the method is skipped.
                if( details == null ) {
                    headerPen.Dispose();
                    return;
                }

                rc.X                                         += Configuration.ScaleX(5);
                char[] splitter                               = new char[] {' '};
                // The cached date text is read as M/d/yyyy. Formatting it as "MMM dd" and
                // splitting on the single space puts the month abbreviation in dateParts[0] and
                // the day in dateParts[1], which are drawn as two stacked lines.
                DateTime date                                 = Utility.ParseDateTime(details.Date, "M/d/yyyy");
                string[] dateParts                            = date.ToString("MMM dd").Split(splitter);
                g.DrawString(dateParts[0], Constants.FontNormal, Constants.BlackBrush, rc);
                g.DrawString(dateParts[1], Constants.FontNormal, Constants.BlackBrush, rc.X, rc.Y + Configuration.ScaleY(20));

                // This is an absolute assignment, not an offset, so the first divider sits at the
                // same x in every row.
                rc.X                                          = Configuration.ScaleX(40);
                g.DrawLine(headerPen, rc.X, rc.Y, rc.X, rc.Bottom - 1);

                rc.X                                         += Configuration.ScaleX(5);
                string sched                                  = string.Format(Data.Strings.ScheduleFormat, details.RaceName, details.TrackName);
                string[] parts                                = new Regex(" ").Split(sched);
                int x                                         = rc.X;
                int y                                         = rc.Y;
                int drawn                                     = 0;
                int height                                    = 0;
                foreach( string part in parts) {
                    SizeF partSize                            = g.MeasureString(part + " ", Constants.FontNormal);
                    if( partSize.Width + drawn > Configuration.ScaleX(110) ) {
                        if( height > 0 )
                            break;

                        height                               += Configuration.ScaleY(20);
                        drawn                                 = 0;
                    }

                    g.DrawString(part + " ", Constants.FontNormal, Constants.BlackBrush, x + drawn, y + height);
                    drawn                                    += (int)partSize.Width;
                }

                // The right column starts 110 units left of rc.Right. A status of "Final", in any
                // case, shows the previous winner's first and last names on two lines. A status
                // containing "progress" shows the in-progress text, and any other status leaves
                // the column blank.
                rc.X                                          = rc.Right - Configuration.ScaleX(110);
                if( String.Compare(details.Status, "Final", true) == 0 ) {
                    g.DrawString(details.PrevWinnerFirstName, Constants.FontNormal, Constants.BlackBrush, rc);
                    g.DrawString(details.PrevWinnerLastName, Constants.FontNormal, Constants.BlackBrush, rc.X, rc.Y + Configuration.ScaleY(20));
                }
                else if( details.Status.ToLower().IndexOf("progress") >= 0 ) {
                    g.DrawString(Data.Strings.InProgress, Constants.FontNormal, Constants.BlackBrush, rc);
                }

                // The second divider sits 10 units left of the right column.
                rc.X                                         -= Configuration.ScaleX(10);
                g.DrawLine(headerPen, rc.X, rc.Y, rc.X, rc.Bottom - 1);
            }
            else {
                // Uses the same layout as the NASCAR branch, with two differences: the first
                // divider stops 10 units above the row bottom, and the text wraps at 100 units
                // instead of 110.
                FormulaEvent details                          = SportsCache.Instance.FormulaEvents.Events[ndx];
                if( details == null ) {
                    headerPen.Dispose();
                    return;
                }

                rc.X                                         += Configuration.ScaleX(5);
                char[] splitter                               = new char[] {' '};
                DateTime date                                 = Utility.ParseDateTime(details.Date, "M/d/yyyy");
                string[] dateParts                            = date.ToString("MMM dd").Split(splitter);
                g.DrawString(dateParts[0], Constants.FontNormal, Constants.BlackBrush, rc);
                g.DrawString(dateParts[1], Constants.FontNormal, Constants.BlackBrush, rc.X, rc.Y + Configuration.ScaleY(20));

                rc.X                                          = Configuration.ScaleX(40);
                g.DrawLine(headerPen, rc.X, rc.Y, rc.X, rc.Bottom - Configuration.ScaleY(10));
                
                rc.X                                         += Configuration.ScaleX(5);
                string sched                                  = string.Format(Data.Strings.ScheduleFormat, details.RaceName, details.TrackName);
                string[] parts                                = new Regex(" ").Split(sched);
                int x                                         = rc.X;
                int y                                         = rc.Y;
                int drawn                                     = 0;
                int height                                    = 0;
                foreach( string part in parts) {
                    SizeF partSize                            = g.MeasureString(part + " ", Constants.FontNormal);
                    if( partSize.Width + drawn > Configuration.ScaleX(100) ) {
                        if( height > 0 )
                            break;

                        height                               += Configuration.ScaleY(20);
                        drawn                                 = 0;
                    }

                    g.DrawString(part + " ", Constants.FontNormal, Constants.BlackBrush, x + drawn, y + height);
                    drawn                                    += (int)partSize.Width;
                }

                rc.X                                          = rc.Right - Configuration.ScaleX(110);
                if( String.Compare(details.Status, "Final", true) == 0 ) {
                    g.DrawString(details.PrevWinnerFirstName, Constants.FontNormal, Constants.BlackBrush, rc);
                    g.DrawString(details.PrevWinnerLastName, Constants.FontNormal, Constants.BlackBrush, rc.X, rc.Y + Configuration.ScaleY(20));
                }
                else if( details.Status.ToLower().IndexOf("progress") >= 0 ) {
                    g.DrawString(Data.Strings.InProgress, Constants.FontNormal, Constants.BlackBrush, rc);
                }

                rc.X                                         -= Configuration.ScaleX(10);
                g.DrawLine(headerPen, rc.X, rc.Y, rc.X, rc.Bottom - 1);
            }
            // Horizontal separator along the row's bottom pixel, drawn in both modes.
            g.DrawLine(Constants.SeparatorLinePen, 0, rc.Bottom - 1, rc.Right, rc.Bottom - 1);
            headerPen.Dispose();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Switching modes resets the inherited _Index to 0. Assigning the current value again
        /// changes nothing.
        /// </summary>
        public bool NASCAR {
            get { return _NASCAR; }
            set { 
                if( _NASCAR != value ) {
                    _NASCAR                                     = value;
                    _Index                                      = 0;
                }
            }
        }
        #endregion
    }
}
