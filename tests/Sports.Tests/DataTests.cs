/*
 * Checks the cache, settings and usage-log code against a live HttpListener. The constructor
 * points ExpressSettings.CacheFolder at a fresh temp folder and ServerUrl at a free loopback port.
 * Each test then fills _Feeds, calls an update method with _Proxy, and asserts on the parsed
 * singletons, the cache files and _Asked. Serve answers one request at a time, on a pool thread,
 * while the test blocks in its download call. xUnit builds and disposes the class for every test,
 * so the static settings are set afresh each time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using PEXShared;
using PEXShared.Data;
using PEXShared.Miscellaneous;
using PEXShared.Server.Supercall;
using Sports.Handler_Support;
using Xunit;

namespace Sports.Tests
{
    /// <summary>
    /// Each test has a cache folder of its own and a content server on 127.0.0.1 that serves
    /// _Feeds and notes each path asked for.
    /// </summary>
    public class DataTests : IDisposable
    {
        /// <summary>
        /// Feed bodies keyed by path without the leading slash or query, e.g. "teams/nhl.xml"; any
        /// other path is answered 404.
        /// </summary>
        private readonly Dictionary<string, string> _Feeds = new Dictionary<string, string>();
        /// <summary>
        /// The path and query of every request in arrival order, e.g.
        /// "schedules/ncaab.xml?teams=DUKE"; some tests compare it exactly, so one extra fetch
        /// fails them.
        /// </summary>
        private readonly List<string> _Asked = new List<string>();
        private readonly HttpListener _Server = new HttpListener();
        /// <summary>
        /// GetFeed reads ServerUrl and CacheFolder at each call, so the values the constructor sets
        /// apply to this proxy.
        /// </summary>
        private readonly SupercallProxyServer _Proxy = new SupercallProxyServer();

        public DataTests()
        {
            // A GUID-named folder per test, so no cache file or saved setting from another test is
            // found.
            ExpressSettings.CacheFolder = Path.Combine(Path.GetTempPath(), "sports-tests-" + Guid.NewGuid().ToString("N"));
            // Binding port 0 lets the OS pick a free port; the probe is stopped again so the
            // HttpListener can take that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            ExpressSettings.ServerUrl = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            // GetFeed appends the feed path directly after ServerUrl, which ends in "/" as an
            // HttpListener prefix must.
            _Server.Prefixes.Add(ExpressSettings.ServerUrl);
            _Server.Start();
            // Only one request is awaited at a time; Serve arms the next.
            _Server.BeginGetContext(Serve, null);
        }

        private void Serve(IAsyncResult request)
        {
            HttpListenerContext context;
            try
            {
                // EndGetContext throws once Stop or Close has run, which ends the chain. The next
                // wait is armed before this request is answered, so a following fetch is taken
                // while this one is written.
                context = _Server.EndGetContext(request);
                _Server.BeginGetContext(Serve, null);
            }
            catch (Exception)
            {
                return; // the server was stopped
            }
            // Kept with its query, to show what an update asked for; the lock guards the list
            // against overlapping callbacks.
            lock (_Asked)
                _Asked.Add(context.Request.Url.PathAndQuery.Substring(1));
            string feed;
            // Looked up by AbsolutePath, so "standings/ncaab.xml?conferences=ACC" gets the body
            // stored under "standings/ncaab.xml"; a miss gives 404, which makes GetFeed return
            // false.
            if (_Feeds.TryGetValue(context.Request.Url.AbsolutePath.Substring(1), out feed))
            {
                byte[] body = Encoding.UTF8.GetBytes(feed);
                context.Response.OutputStream.Write(body, 0, body.Length);
            }
            else
                context.Response.StatusCode = 404;
            // Closing the response lets DownloadData return.
            context.Response.Close();
        }

        public void Dispose()
        {
            // Closing makes the pending EndGetContext throw, so Serve returns; then the test's
            // folder is deleted with all it holds.
            _Server.Close();
            if (Directory.Exists(ExpressSettings.CacheFolder))
                Directory.Delete(ExpressSettings.CacheFolder, true);
        }

        private static string Teams(string teamID)
        {
            // A list with one team, e.g. Teams("BOS"), enough for a lookup by team ID.
            return "<TeamList><Teams><Team><TeamID>" + teamID + "</TeamID></Team></Teams></TeamList>";
        }

        /// <summary>
        /// One element per value, with format filled by that value: Items("R", "I",
        /// "&lt;A&gt;{0}&lt;/A&gt;", "x", "y") gives
        /// "&lt;R&gt;&lt;I&gt;&lt;A&gt;x&lt;/A&gt;&lt;/I&gt;&lt;I&gt;&lt;A&gt;y&lt;/A&gt;&lt;/I&gt;&lt;/R&gt;".
        /// </summary>
        private static string Items(string root, string item, string format, params string[] values)
        {
            StringBuilder xml = new StringBuilder("<" + root + ">");
            foreach (string value in values)
                xml.Append("<" + item + ">").AppendFormat(format, value).Append("</" + item + ">");
            return xml + "</" + root + ">";
        }

        [Fact]
        public void RacingUpdateFillsTheCalendarAndAFailedUpdateKeepsIt()
        {
            // The drivers feed is empty; the events feed has races RFinal and RPre-Race, and only
            // RFinal has a results feed.
            _Feeds["racing/nascar/drivers.xml"] = "<NASCARDriversRank/>";
            _Feeds["racing/nascar/events.xml"] = "<NASCAREvents>" + Items("Events", "NASCAREvent", "<RaceCode>R{0}</RaceCode><Status>{0}</Status>", "Final", "Pre-Race") + "</NASCAREvents>";
            _Feeds["racing/nascar/results/RFinal.xml"] = "<NASCARRaceResult>" + Items("Results", "NASCARResult", "<Place>{0}</Place>", "1") + "</NASCARRaceResult>";
            RacingScheduleListHandler calendar = new RacingScheduleListHandler();
            calendar.NASCAR = true;

            // The calendar was built before the update and counts both events after it, so it
            // reads the updated cache.
            Assert.True(SportsCache.Instance.UpdateRacing(true, _Proxy));
            Assert.Equal(2, calendar.GetNumItems());
            Assert.Equal("1", SportsCache.Instance.GetRaceResult("", "RFinal").Results[0].Place);
            // No result is asked for a race not yet run.
            Assert.DoesNotContain("racing/nascar/results/RPre-Race.xml", _Asked);

            // With the listener stopped every fetch fails: UpdateRacing returns false and the
            // calendar keeps the two earlier events.
            _Server.Stop();
            Assert.False(SportsCache.Instance.UpdateRacing(true, _Proxy));
            Assert.Equal(2, calendar.GetNumItems());
        }

        [Fact]
        public void ScoreboardsGetEachTeamListOnceAndTheMLBScoreboardsShareMLBs()
        {
            // Three categories, two of them MLB; the assertions below expect teams/mlb.xml to be
            // fetched once for both.
            _Feeds["scoreboard/categories.xml"] = Items("ArrayOfScoreboardCategory", "ScoreboardCategory", "<Category>{0}</Category>", "MLB_AL", "MLB_NL", "NHL");
            _Feeds["teams/mlb.xml"] = Teams("NYY");
            _Feeds["teams/nhl.xml"] = Teams("BOS");
            ScoreboardListHandler scoreboards = new ScoreboardListHandler();

            Assert.True(SportsCache.Instance.UpdateScoreboard(SportsConstants.Sport.NONE, _Proxy));
            // CheckRequiredTeamLists fetches the team lists the categories need; Reload then
            // rebuilds the rows from the cache.
            scoreboards.CheckRequiredTeamLists(_Proxy);
            scoreboards.Reload();

            Assert.Equal(3, scoreboards.GetNumItems());
            // Exact order and count: the categories first, then each team list once.
            Assert.Equal(new[] { "scoreboard/categories.xml", "teams/mlb.xml", "teams/nhl.xml" }, _Asked);
            // NYY came only from teams/mlb.xml yet is found under MLB_NL, so that scoreboard looks
            // up MLB's team list.
            Assert.NotNull(SportsCache.Instance.GetTeamFromID(SportsConstants.Sport.MLB_NL, "NYY"));
        }

        [Fact]
        public void SportUpdateAsksForTheSelectionAndTheStandingsShowTheNewFeed()
        {
            _Feeds["teams/ncaab.xml"] = Teams("DUKE");
            _Feeds["weekly/ncaab.xml"] = "<WeeklyLiteCollege/>";
            _Feeds["standings/ncaab.xml"] = "<NCAABConferenceStandings><NCAABConferenceStandingsTimeStamp>12/13</NCAABConferenceStandingsTimeStamp></NCAABConferenceStandings>";
            _Feeds["schedules/ncaab.xml"] = "<TeamSchedules/>";
            _Feeds["polls/ncaab.xml"] = "<NCAABPolls/>";
            SportsSettings settings = SportsSettings.Instance;
            // The selected team and conference show up as the query strings of the schedule and
            // standings fetches.
            settings.SelectNCAABTeam("DUKE");
            settings.SelectNCAABConference("ACC");
            // Null before the update, so the value checked after it can only come from the new
            // feed.
            Assert.Null(NCAABConferenceStandings.Instance.NCAABConferenceStandingsTimeStamp);

            Assert.True(SportsCache.Instance.UpdateSport(SportsConstants.Sport.NCAAB, _Proxy));
            Assert.Contains("schedules/ncaab.xml?teams=DUKE", _Asked);
            Assert.Contains("standings/ncaab.xml?conferences=ACC", _Asked);
            Assert.Equal("12/13", NCAABConferenceStandings.Instance.NCAABConferenceStandingsTimeStamp);

            // Nothing selected: all standings, no schedules.
            _Asked.Clear();
            settings.UnSelectNCAABTeam("DUKE");
            // Clearing the list the getter returns empties the conference selection, as the next
            // request list shows.
            settings.GetSelectedConferenceList(SportsConstants.Sport.NCAAB).Clear();
            Assert.True(SportsCache.Instance.UpdateSport(SportsConstants.Sport.NCAAB, _Proxy));
            // The exact list: no team list, no schedules, and standings asked for without a query.
            Assert.Equal(new[] { "weekly/ncaab.xml", "standings/ncaab.xml", "polls/ncaab.xml" }, _Asked);
        }

        [Fact]
        public void SavedSettingsAreReadAfterARestart()
        {
            SportsSettings.Instance.SelectNFLTeam("DAL");
            SportsSettings.Instance.ConfAllTeams[(int)SportsConstants.Sport.NFL] = true;
            // Save writes the NFL team and the NFL ConfAllTeams flag into the current cache
            // folder.
            SportsSettings.Instance.Save();

            // Another folder is another cache: its settings are read from the file.
            string moved = ExpressSettings.CacheFolder + "-moved";
            // Moving the folder takes the saved file along; SportsSettings.Instance is then read
            // from the new path.
            Directory.Move(ExpressSettings.CacheFolder, moved);
            ExpressSettings.CacheFolder = moved;

            Assert.Equal(new[] { "DAL" }, SportsSettings.Instance.GetSelectedTeamList(SportsConstants.Sport.NFL));
            Assert.True(SportsSettings.Instance.ConfAllTeams[(int)SportsConstants.Sport.NFL]);
        }

        [Fact]
        public void ChannelUpdateKeepsTheUsersChoices()
        {
            // Each channel item is marked visible in the feed.
            const string channel = "<CategoryID>{0}</CategoryID><Visible>true</Visible>";
            _Feeds["channels.xml"] = "<SportsChannels>" + Items("Items", "SportsItem", channel, "NFL") + "</SportsChannels>";
            SportsSettings settings = SportsSettings.Instance;
            Assert.True(settings.UpdateChannels(_Proxy));
            // The user hides NFL.
            settings.GetAllItems()[0].Visible = false;

            _Feeds["channels.xml"] = "<SportsChannels>" + Items("Items", "SportsItem", channel, "NFL", "NBA") + "</SportsChannels>";
            Assert.True(settings.UpdateChannels(_Proxy));
            // NFL stays hidden though the feed marks it visible, while NBA, new in this feed,
            // takes the feed's value.
            Assert.False(settings.GetAllItems()[0].Visible);
            Assert.True(settings.GetAllItems()[1].Visible);
        }

        [Fact]
        public void NewsUpdateKeepsTheReadMarks()
        {
            const string story = "<StoryID>{0}</StoryID>";
            NewsItemsCache news = NewsItemsCache.Instance;
            _Feeds["news/AUTORACING.xml"] = Items("ArrayOfNewsItem", "NewsItem", story, "A", "B");
            Assert.True(news.UpdateCategory("AUTORACING", _Proxy));
            // Story A is marked read.
            news.MarkRead(news.GetItems("AUTORACING")[0]);

            // The same stories with a new C put first.
            _Feeds["news/AUTORACING.xml"] = Items("ArrayOfNewsItem", "NewsItem", story, "C", "A", "B");
            Assert.True(news.UpdateCategory("AUTORACING", _Proxy));
            Assert.Equal(3, news.TotalItems("AUTORACING"));
            // Three stories, two unread: the one read mark survived the refresh.
            Assert.Equal(2, news.UnreadItems("AUTORACING"));
        }

        [Fact]
        public void GameUpdateBringsTheBoxScoreOfTheSport()
        {
            // The path joins the sport folder, the date with its slash as a dash, and the two team
            // codes in the order they are passed.
            _Feeds["games/mlb/4-1_NYY_BOS.xml"] = "<MLBGame><GameText>no-text</GameText></MLBGame>";
            Assert.Null(GameCache.GetGame(SportsConstants.Sport.MLB, "4/1", "NYY", "BOS"));

            // Fetched with MLB_AL but read back with MLB, as an MLBGame.
            Assert.True(GameCache.UpdateGame(SportsConstants.Sport.MLB_AL, "4/1", "NYY", "BOS", _Proxy));
            Assert.IsType<MLBGame>(GameCache.GetGame(SportsConstants.Sport.MLB, "4/1", "NYY", "BOS"));
        }

        [Fact]
        public void TrackActionAppendsToTheUsageLog()
        {
            // Two distinct actions so the log lines can be told apart.
            ChannelManagement.TrackAction("SPORTS", "OPEN_UNIQUE_A");
            ChannelManagement.TrackAction("SPORTS", "OPEN_UNIQUE_B");

            // The log starts in the fresh folder, so exactly the two calls' lines are there; each
            // ends with a tab, the category, a tab and the action.
            string[] lines = File.ReadAllLines(Path.Combine(ExpressSettings.CacheFolder, "usage.log"));
            Assert.Equal(2, lines.Length);
            Assert.EndsWith("\tSPORTS\tOPEN_UNIQUE_B", lines[1]);
        }
    }
}
