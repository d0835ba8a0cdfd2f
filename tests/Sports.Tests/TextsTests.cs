/*
 * Checks the English string table: Strings properties return stored text with spaces intact,
 * format texts accept their callers' arguments, and an absent key or project falls back to the key
 * itself.
 */
using PEXShared.Data;
using Sports.Data;
using Xunit;

namespace Sports.Tests
{
    public class TextsTests
    {
        /// <summary>
        /// Test-only subclass that exposes the protected GetString, so a lookup can be made against
        /// any project name.
        /// </summary>
        private class Table : BaseStrings
        {
            public Table(string project)
            {
                resourceProject = project;
                LoadResources("en");
            }

            public string Get(string key)
            {
                return GetString(key);
            }
        }

        [Fact]
        public void StringsReadTheEnglishTableKeepingSpaces()
        {
            Assert.Equal("Auto Racing News", Strings.AutoRacingNews);
            // Joined to the time stamp by StandingsControl, so its trailing space must survive.
            Assert.Equal("Standings on ", Strings.StandingsOn);
        }

        [Fact]
        public void FormatTextsTakeTheirCallersArguments()
        {
            Assert.Equal("Daytona 500 at Daytona", string.Format(Strings.ScheduleFormat, "Daytona 500", "Daytona"));
            Assert.Equal("Boston Player Stats", string.Format(Strings.PlayerStatsFormat, "Boston"));
        }

        [Fact]
        public void MissingKeyOrTableGivesTheKey()
        {
            Assert.Equal("S157", new Table("Sports").Get("S157"));
            // An unknown project name still gives the key back rather than failing.
            Assert.Equal("S1", new Table("NoSuchProject").Get("S1"));
        }
    }
}
