/*
 * Checks how the shared Utility parsers treat feed text: well-formed dates and integers parse,
 * while malformed, mismatched or null input falls back to DateTime.MinValue or zero.
 */
using System;
using PEXShared.Miscellaneous;
using Xunit;

namespace Sports.Tests
{
    public class UtilityTests
    {
        [Fact]
        public void ParseDateTimeReadsFeedDatesAndGivesMinValueForBadText()
        {
            Assert.Equal(new DateTime(2026, 3, 7), Utility.ParseDateTime("3/7/2026"));
            Assert.Equal(new DateTime(2026, 3, 7), Utility.ParseDateTime("3/7/2026", "M/d/yyyy"));
            // With an explicit format, a dash date does not fit M/d/yyyy, so it falls back.
            Assert.Equal(DateTime.MinValue, Utility.ParseDateTime("2026-07-03", "M/d/yyyy"));
            Assert.Equal(DateTime.MinValue, Utility.ParseDateTime("no date"));
            Assert.Equal(DateTime.MinValue, Utility.ParseDateTime(null));
        }

        [Fact]
        public void ParseIntegerGivesZeroForBadText()
        {
            // Leading spaces are accepted, but a trailing non-digit gives zero rather than a
            // partial 4.
            Assert.Equal(42, Utility.ParseInteger(" 42"));
            Assert.Equal(0, Utility.ParseInteger("4x"));
            Assert.Equal(0, Utility.ParseInteger(null));
        }

        [Fact]
        public void LongDateTakesTheYearFromWhetherTheDateIsPast()
        {
            // Dates are taken relative to today so each side of the past/future cutoff is tested;
            // on March 7 the texts are 3/8 and 3/6.
            DateTime tomorrow = DateTime.Today.AddDays(1);
            DateTime yesterday = DateTime.Today.AddDays(-1);
            string tomorrowText = tomorrow.Month + "/" + tomorrow.Day;
            string yesterdayText = yesterday.Month + "/" + yesterday.Day;

            // A past game on tomorrow's day and month was played a year ago.
            Assert.Equal(Long(tomorrow.AddYears(-1)), Utility.ConvertMMDDDateToLongDateString(tomorrowText, true));
            Assert.Equal(Long(tomorrow), Utility.ConvertMMDDDateToLongDateString(tomorrowText, false));
            // A coming game on yesterday's day and month is a year ahead.
            Assert.Equal(Long(yesterday.AddYears(1)), Utility.ConvertMMDDDateToLongDateString(yesterdayText, false));
            Assert.Equal(Long(yesterday), Utility.ConvertMMDDDateToLongDateString(yesterdayText, true));
            // A month and day that form no real date come back unchanged.
            Assert.Equal("13/45", Utility.ConvertMMDDDateToLongDateString("13/45", true));
        }

        /// <summary>
        /// Gives the expected en-US long form, such as Saturday, March 7, 2026.
        /// </summary>
        private static string Long(DateTime date)
        {
            return date.ToString("dddd, MMMM d, yyyy", System.Globalization.CultureInfo.GetCultureInfo("en-US"));
        }
    }
}
