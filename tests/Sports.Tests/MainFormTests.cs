/*
 * Drives the whole program end to end. The constructor starts stubs/content-server.sh with bash on
 * a free loopback port and waits for it to accept connections. It then shows a MainForm and clicks
 * Update, so every test starts with the stub feeds fetched into a fresh cache folder. Tests act
 * only through the form's menus, key presses sent through PreProcessMessage and the selector combo
 * boxes, then check which view Shown returns and what it holds. Dispose disposes the form, stops
 * the script and deletes the folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PEXShared;
using PEXShared.Controls;
using PEXShared.Controls.DataEntry;
using PEXShared.Data;
using PEXShared.Handler_Support;
using PEXShared.Miscellaneous;
using Sports.Forms;
using Sports.UserControls;
using Xunit;

// The tests share the program's settings and singletons, and the views their message loop.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Sports.Tests
{
    /// <summary>
    /// The program as a user drives it: the main form as Program starts it, a cache folder of its
    /// own, and the content-server stand-in serving the example feeds of stubs/feeds.
    /// </summary>
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// The stub server's process; a test may stop it early through StopServer.
        /// </summary>
        private readonly Process _Server;
        private readonly MainForm _Form;

        public MainFormTests()
        {
            // The repository root, five folders above the test assembly's folder; the script and
            // its feeds are named relative to it.
            string root = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(MainFormTests).Assembly.Location), "../../../../.."));
            ExpressSettings.CacheFolder = Path.Combine(Path.GetTempPath(), "sports-form-" + Guid.NewGuid().ToString("N"));
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            // A port the OS reported free; the probe lets it go so the script can listen there.
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            ExpressSettings.ServerUrl = "http://127.0.0.1:" + port + "/";
            // bash runs the script with the feed folder and the port as its two arguments.
            ProcessStartInfo start = new ProcessStartInfo("bash", "stubs/content-server.sh stubs/feeds " + port);
            start.WorkingDirectory = root;
            // Redirecting the output streams requires UseShellExecute to be false.
            start.UseShellExecute = false;
            start.RedirectStandardOutput = start.RedirectStandardError = true;
            _Server = Process.Start(start);
            // Its log is read and dropped, so that a full pipe never stops it.
            _Server.BeginOutputReadLine();
            _Server.BeginErrorReadLine();
            // Up to 100 tries 100 ms apart, about ten seconds in all; the loop ends after the last
            // try whether or not the port answers.
            for (int i = 0; i < 100 && !Listening(port); i++)
                Thread.Sleep(100);

            _Form = new MainForm();
            _Form.Show();
            // The first Update fetches the stub feeds; the first test checks that the status bar
            // reports it.
            Menu(SharedStrings.Update).PerformClick();
        }

        public void Dispose()
        {
            _Form.Dispose();
            StopServer();
            Directory.Delete(ExpressSettings.CacheFolder, true);
        }

        private void StopServer()
        {
            // A second call, as from Dispose after a test stopped the server, skips Kill because
            // the process has exited, and WaitForExit returns at once.
            if (!_Server.HasExited)
                _Server.Kill();
            _Server.WaitForExit();
        }

        private static bool Listening(int port)
        {
            try
            {
                // A connection that opens means the script is listening; the using block closes it
                // at once.
                using (new TcpClient("127.0.0.1", port))
                    return true;
            }
            catch (SocketException)
            {
                // Refused: the script is not listening yet.
                return false;
            }
        }

        private MenuItem Menu(string text)
        {
            // Searches the top-level items and their direct subitems only, by exact text; First
            // throws if nothing matches.
            return _Form.Menu.MenuItems.Cast<MenuItem>()
                .SelectMany(item => new[] { item }.Concat(item.MenuItems.Cast<MenuItem>()))
                .First(item => item.Text == text);
        }

        private T View<T>() where T : Control
        {
            // The first control of that type placed directly on the form.
            return _Form.Controls.OfType<T>().First();
        }

        /// <summary>
        /// The one view the form shows.
        /// </summary>
        private Control Shown
        {
            // Single fails the test if no view, or more than one, is visible.
            get { return _Form.Controls.Cast<Control>().Single(c => c.Visible && !(c is StatusBar)); }
        }

        private string Status
        {
            // The text of the form's one status bar.
            get { return _Form.Controls.OfType<StatusBar>().Single().Text; }
        }

        private void Press(params Keys[] keys)
        {
            foreach (Keys key in keys)
            {
                // 0x100 is WM_KEYDOWN with the key code as wParam. PreProcessMessage runs the
                // form's key handling, and DoEvents lets queued messages run before the next key.
                Message msg = Message.Create(_Form.Handle, 0x100, (IntPtr)(int)key, IntPtr.Zero);
                _Form.PreProcessMessage(ref msg);
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Picks an item in the list a selector row of the view has open, which closes it.
        /// </summary>
        private static void Choose(Control view, int item)
        {
            // Single: exactly one selector row of the view must have its combo box open; otherwise
            // this throws.
            ExpressComboBox combo = view.Controls.OfType<RenderedControl>().SelectMany(r => r.Controls.OfType<ExpressComboBox>()).Single();
            combo.SelectedIndex = item;
            combo.DroppedDown = false;
            // Lets the view switch to the chosen page before the next step.
            Application.DoEvents();
        }

        [Fact]
        public void UpdateWithTheServerStoppedKeepsTheCachedCategories()
        {
            // The constructor's update succeeded: the status shows the current short time.
            Assert.Equal(string.Format(Sports.Data.Strings.SportsUpdatedFormat, DateTime.Now.ToShortTimeString()), Status);
            int categories = SportsCache.Instance.GetScoreboardCategories().Count;
            // With the script killed, every fetch fails.
            StopServer();

            Menu(SharedStrings.Update).PerformClick();

            Assert.Equal(SharedStrings.UpdateFailed, Status);
            // The failed update left the first update's categories in place, and there are some.
            Assert.Equal(categories, SportsCache.Instance.GetScoreboardCategories().Count);
            Assert.True(categories > 0);
        }

        [Fact]
        public void ScoreboardCategoryOpensItsScoresAndAGameOpensGameView()
        {
            ScoreboardItem chosen = null;
            // Records the game the scoreboard reports as chosen, to compare with the game view's
            // teams and date.
            View<ScoreboardControl>().GameItemSelected += (s, e) => chosen = (ScoreboardItem)e.Item;
            // The category list is the view shown first.
            Assert.Same(View<RenderedListControl>(), Shown);

            // Two Downs and Enter open the category at index 1, as the next assertions check.
            Press(Keys.Down, Keys.Down, Keys.Enter);

            ScoreboardControl scoreboard = View<ScoreboardControl>();
            Assert.Same(scoreboard, Shown);
            Assert.Equal(SportsCache.Instance.GetScoreboardCategories()[1].Category, scoreboard.SportMode);
            Assert.Equal(Sports.Data.Strings.ExpressScoreboard, _Form.Text);

            // Enter opens the scoreboard's selected game; with the stub feeds it is an NBA game.
            Press(Keys.Enter);

            GameView game = View<GameView>();
            Assert.Same(game, Shown);
            Assert.Equal(SportsConstants.Sport.NBA, game.SportMode);
            Assert.Equal(chosen.AwayTeamCode, game.AwayTeam.TeamID);
            Assert.Equal(chosen.HomeTeamCode, game.HomeTeam.TeamID);
            Assert.Equal(chosen.Date, game.Date);
        }

        [Fact]
        public void AScoreboardOpenedOfflineSelectsItsFirstGameOnceAnUpdateFillsIt()
        {
            // A path prefix the stub has no feeds under, so the update below fails, as asserted.
            string server = ExpressSettings.ServerUrl;
            ExpressSettings.ServerUrl = server + "offline/";
            // The scoreboard is opened before any of its feeds were fetched.
            Press(Keys.Down, Keys.Down, Keys.Enter);
            Menu(SharedStrings.Update).PerformClick();
            Assert.Equal(SharedStrings.UpdateFailed, Status);
            ExpressSettings.ServerUrl = server;
            // With the real URL restored, this update fills the scoreboard that is already open.
            Menu(SharedStrings.Update).PerformClick();
            ScoreboardControl scoreboard = View<ScoreboardControl>();
            ScoreboardItem chosen = null, changed = null;
            scoreboard.GameItemSelected += (s, e) => chosen = (ScoreboardItem)e.Item;
            scoreboard.GameItemChanged += (s, e) => changed = (ScoreboardItem)e.Item;

            Press(Keys.Enter);
            // Enter chose the first cached game, so the refill selected it.
            Assert.Same(SportsCache.Instance.GetScoreboardScores(scoreboard.SportMode)[0], chosen);

            // A click on the first game's date header picks that game.
            Menu(SharedStrings.Back).PerformClick();
            Press(Keys.Down);
            // OnMouseDown is protected, so reflection calls it with a left click at x 5, y 2.
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(scoreboard, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 2, 0) });
            // The click raised GameItemChanged for the same game Enter had chosen.
            Assert.Same(chosen, changed);
        }

        [Fact]
        public void SportOpensStandingsThenATeamsScheduleWhoseGameOpensWithDetailsAndItsStory()
        {
            // Selected before the sport opens, so the schedule page offers BOS.
            SportsSettings.Instance.SelectNHLTeam("BOS");
            Menu(Sports.Data.Strings.HockeyNHL).PerformClick();
            SportView sport = View<SportView>();
            Assert.Same(sport, Shown);
            Assert.Equal(SportsConstants.Sport.NHL, sport.SportMode);
            Assert.True(sport.Controls.OfType<StandingsControl>().Single().Visible);
            // A fetch with BOS selected, which brings the team's schedule.
            Menu(SharedStrings.Update).PerformClick();

            // Enter opens the selector list; choice 0 is the schedule page.
            Press(Keys.Enter);
            Choose(sport, 0);
            ScheduleControl schedule = sport.Controls.OfType<ScheduleControl>().Single();
            Assert.True(schedule.Visible);
            Assert.Equal("BOS", schedule.SelectedTeam);

            // Down to the team row, down into the schedule (the game nearest today is selected).
            Press(Keys.Down, Keys.Down, Keys.Enter);

            GameView game = View<GameView>();
            Assert.Same(game, Shown);
            Assert.Equal(SportsConstants.Sport.NHL, game.SportMode);
            TeamSchedule bruins = SportsCache.Instance.NHLTeamSchedules.GetTeamSchedule("BOS");
            // The game's date is looked up among both played and coming games. One of the two
            // holds it, and that one decides home and away.
            ScheduleItemPast past = bruins.ScheduleItemsPast.SingleOrDefault(i => i.Date == game.Date);
            ScheduleItemFuture future = bruins.ScheduleItemsFuture.SingleOrDefault(i => i.Date == game.Date);
            bool home = past != null ? past.HomeGame : future.HomeGame;
            string opponent = (past != null ? past.Opponent : future.Opponent).TeamID;
            // At home, BOS is the home team and the opponent the away team; otherwise it is the
            // reverse.
            Assert.Equal(home ? opponent : "BOS", game.AwayTeam.TeamID);
            Assert.Equal(home ? "BOS" : opponent, game.HomeTeam.TeamID);
            // A game opens on its details.
            Assert.True(Menu(Sports.Data.Strings.Details).Checked);

            // A played game offers its recap, a coming one its preview.
            MenuItem story = Menu(past != null ? Sports.Data.Strings.Recap : Sports.Data.Strings.Preview);
            // Picking the story checks its menu item and clears Details.
            story.PerformClick();
            Assert.True(story.Checked);
            Assert.False(Menu(Sports.Data.Strings.Details).Checked);
            // The story, wrapped to the view's width, runs past its foot: the scroll range holds it.
            game.Refresh();
            Assert.True(game.DisplayRectangle.Height > game.ClientSize.Height);
        }

        [Fact]
        public void WeeklyGamesListTheWeekByDayIntoTheNewYearScrollRowByRowAndAGameOpensGameView()
        {
            // The cached week of two conferences: four games played on 12/28, five coming on 01/02.
            Func<string, string, int, string> games = (item, day, count) => string.Concat(Enumerable.Range(0, count).Select(i =>
                "<" + item + "><Time>6:00 PM</Time><AwayTeam><TeamID>T" + i + "</TeamID><City>T" + i + "</City></AwayTeam>"
                + "<HomeTeam><TeamID>" + day + "</TeamID><City>" + day + "</City></HomeTeam><Score>70-60</Score></" + item + ">"));
            // games builds count items of the given element, with away teams T0, T1, … all playing
            // at the day's home team. For example, games(…, "DUKE", 4) gives T0 to T3 at DUKE.
            string week = "<WeeklyLiteCollege><WeeklyConferenceList><WeeklyLiteCollegeConference><WeeklyPreviousList><WeeklyLiteDayPrevious>"
                + "<Date>12/28</Date><WeeklyLitePreviousItems>" + games("WeeklyLitePreviousItem", "DUKE", 4) + "</WeeklyLitePreviousItems>"
                + "</WeeklyLiteDayPrevious></WeeklyPreviousList></WeeklyLiteCollegeConference><WeeklyLiteCollegeConference>"
                + "<WeeklyCurrentFutureList><WeeklyLiteDayCurrentFuture><Date>01/02</Date><WeeklyLiteCurrentFutureItems>"
                + games("WeeklyLiteCurrentFutureItem", "PUR", 5) + "</WeeklyLiteCurrentFutureItems></WeeklyLiteDayCurrentFuture>"
                + "</WeeklyCurrentFutureList></WeeklyLiteCollegeConference></WeeklyConferenceList></WeeklyLiteCollege>";
            // The same file GetFeed would write for weekly/ncaab.xml, so the view reads this week
            // as the cached one.
            string file = Path.Combine(ExpressSettings.CacheFolder, "weekly", "ncaab.xml");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, week);

            Menu(Sports.Data.Strings.BasketballNCAAM).PerformClick();
            SportView sport = View<SportView>();
            Press(Keys.Enter);
            // Choice 1 of the selectors is the weekly games page.
            Choose(sport, 1);
            WeeklyGamesControl weekly = sport.Controls.OfType<WeeklyGamesControl>().Single();
            Assert.True(weekly.Visible);

            // Ten rows fit: down into the list to its tenth row, which is shown without a scroll;
            // the eleventh scrolls the list by one row.
            int row = Constants.FontNormalHeight + Configuration.ScaleY(5);
            // Changes the form's height by the difference, so the list's client area becomes ten
            // rows high; e.g. rows of 21 and a 180-pixel client area add 30.
            _Form.Height += 10 * row - weekly.ClientSize.Height;
            Press(Keys.Down, Keys.Down);
            Press(Enumerable.Repeat(Keys.Down, 9).ToArray());
            // The tenth row is reached with no scroll.
            Assert.Equal(0, weekly.AutoScrollPosition.Y);
            Press(Keys.Down);
            // AutoScrollPosition is negative once scrolled, so one row down reads as -row.
            Assert.Equal(-row, weekly.AutoScrollPosition.Y);

            // The first game under the first heading is the one of December.
            Press(Enumerable.Repeat(Keys.Up, 9).ToArray());
            // Nine rows back up, then Enter opens the selected game.
            Press(Keys.Enter);
            GameView game = View<GameView>();
            Assert.Same(game, Shown);
            // The December game played at DUKE.
            Assert.Equal("12/28", game.Date);
            Assert.Equal("DUKE", game.HomeTeam.TeamID);

            // A conference chosen for NCAAB's week leaves NCAAW's week whole: its first game opens.
            SportsSettings.Instance.SelectNCAABConference("ACC");
            Menu(SharedStrings.Back).PerformClick();
            // Up twice and Enter reopen the selector list, which Choose needs open.
            Press(Keys.Up, Keys.Up, Keys.Enter);
            Choose(sport, 1);
            // The NCAAB weekly page now filters on ACC.
            Assert.Equal("ACC", weekly.SelectedCollegeConference);
            Menu(Sports.Data.Strings.BasketballNCAAW).PerformClick();
            Press(Keys.Enter);
            Choose(sport, 1);
            Press(Keys.Down, Keys.Down, Keys.Down, Keys.Enter);
            // The same GameView instance shows the game, now set to NCAAW.
            Assert.Same(game, Shown);
            Assert.Equal(SportsConstants.Sport.NCAAW, game.SportMode);
        }

        [Fact]
        public void RacingOpensDriversRacesAndNewsWhoseReadStoryLowersTheUnreadCount()
        {
            Menu(Sports.Data.Strings.AutoRacing).PerformClick();
            // The racing entries are the one visible list.
            RenderedListControl entries = _Form.Controls.OfType<RenderedListControl>().Single(l => l.Visible);

            // NASCAR is the third entry: its driver standings, then the first driver's profile.
            Press(Keys.Down, Keys.Down, Keys.Enter);
            RacingCupView cup = View<RacingCupView>();
            Assert.Same(cup, Shown);
            Assert.True(cup.NASCAR);
            // Enter opens the first driver's profile, index 0.
            Press(Keys.Enter);
            DriverProfileDetails driver = View<DriverProfileDetails>();
            Assert.Same(driver, Shown);
            Assert.True(driver.NASCAR);
            Assert.Equal(0, driver.DriverIndex);
            // In a taller window the profile fits: Down has nothing to scroll and says so.
            _Form.Height += 400;
            // Lets the resize lay the profile out before MoveDown checks it.
            Application.DoEvents();
            Assert.False(driver.MoveDown());
            // Height restored for the rest of the test.
            _Form.Height -= 400;

            // Back, up to the picker, the schedule, and its first race.
            Menu(SharedStrings.Back).PerformClick();
            // Up to the picker and Enter open its list; choice 1 is the schedule.
            Press(Keys.Up, Keys.Enter);
            Choose(cup, 1);
            // Enter opens the first of the cached NASCAR events.
            Press(Keys.Enter);
            RaceDetailsView race = View<RaceDetailsView>();
            Assert.Same(race, Shown);
            Assert.Same(SportsCache.Instance.NASCAREvents.Events[0], race.NascarEvent);
            // The third race is still to come; its short summary has nothing to scroll.
            Menu(SharedStrings.Back).PerformClick();
            Press(Keys.Down, Keys.Down, Keys.Enter);
            // Two Downs from the first race reach the third; the same RaceDetailsView now holds
            // Events[2].
            Assert.Same(SportsCache.Instance.NASCAREvents.Events[2], race.NascarEvent);
            Assert.False(race.MoveDown());

            Menu(SharedStrings.Back).PerformClick();
            // The second Back returns from the cup view to the racing entries.
            Menu(SharedStrings.Back).PerformClick();
            Assert.Same(entries, Shown);
            // Up twice and Enter open the racing news list, with three stories unread.
            Press(Keys.Up, Keys.Up, Keys.Enter);
            Assert.Equal(3, NewsItemsCache.Instance.UnreadItems("AUTORACING"));
            // Enter opens the first story, which marks it read.
            Press(Keys.Enter);

            StoryViewerControl viewer = View<StoryViewerControl>();
            Assert.Same(viewer, Shown);
            Assert.Same(NewsItemsCache.Instance.GetItems("AUTORACING")[0], viewer.Story);
            Assert.True(viewer.Story.ReadStory);
            Assert.Equal(2, NewsItemsCache.Instance.UnreadItems("AUTORACING"));
        }

        [Fact]
        public void NewsCategoryListsItsStoriesAndOpensTheChosenOne()
        {
            Menu(Sports.Data.Strings.SportsNews).PerformClick();
            RenderedListControl list = _Form.Controls.OfType<RenderedListControl>().Single(l => l.Visible);
            // The list's handler is set to the SPORTS category.
            Assert.Equal("SPORTS", ((StoryListHandler)list.SupportRenderedListHandler).CategoryItem);

            // Down and Enter open the story at index 1.
            Press(Keys.Down, Keys.Enter);

            StoryViewerControl viewer = View<StoryViewerControl>();
            Assert.Same(viewer, Shown);
            Assert.Same(NewsItemsCache.Instance.GetItems("SPORTS")[1], viewer.Story);
            Menu(SharedStrings.Back).PerformClick();
            // Back returns to the same list instance.
            Assert.Same(list, Shown);
        }

        [Fact]
        public void SettingsChoicesAreSavedAndTheMenuAndTheSportFollowThem()
        {
            // From the category list: the categories to show; Sports News is the first.
            Menu(Sports.Data.Strings.SportsSettings).PerformClick();
            SettingsView settings = View<SettingsView>();
            Assert.Same(settings, Shown);
            Assert.True(settings.SportsSettingsView);
            // Enter unchecks the first category, Sports News; after Back, no submenu lists it.
            Press(Keys.Enter);
            Menu(SharedStrings.Back).PerformClick();
            Assert.DoesNotContain(Sports.Data.Strings.SportsNews, _Form.Menu.MenuItems.Cast<MenuItem>().SelectMany(m => m.MenuItems.Cast<MenuItem>()).Select(m => m.Text));

            // From a sport: its teams; the second NBA team is chosen.
            Menu(Sports.Data.Strings.BasketballNBA).PerformClick();
            Menu(Sports.Data.Strings.SportsSettings).PerformClick();
            // Settings opened from a sport show that sport's teams.
            Assert.False(settings.SportsSettingsView);
            Assert.Equal(SportsConstants.Sport.NBA, settings.SportMode);
            // Down and Enter check the second team.
            Press(Keys.Down, Keys.Enter);
            Menu(SharedStrings.Back).PerformClick();
            Assert.Same(View<SportView>(), Shown);

            string team = SportsCache.Instance.GetTeamList(SportsConstants.Sport.NBA)[1].TeamID;
            Assert.Equal(new[] { team }, SportsSettings.Instance.GetSelectedTeamList(SportsConstants.Sport.NBA));
            string saved = File.ReadAllText(Path.Combine(ExpressSettings.CacheFolder, "settings.xml"));
            // The saved settings file lists the team's ID as a string element.
            Assert.Contains("<string>" + team + "</string>", saved);
        }

        [Fact]
        public void CollegeSettingsKeepTheChecksOfEachPageAndFilterAndStartTheNextSportUnfiltered()
        {
            Menu(Sports.Data.Strings.BasketballNCAAM).PerformClick();
            Menu(Sports.Data.Strings.SportsSettings).PerformClick();
            SettingsView settings = View<SettingsView>();
            SportsSettings chosen = SportsSettings.Instance;
            // The first conference is checked on its page, then the teams page is picked.
            Press(Keys.Down, Keys.Enter, Keys.Up, Keys.Enter);
            Choose(settings, 1);
            // The first conference is ACC with the stub feeds, and no team is checked yet.
            Assert.Equal(new[] { "ACC" }, chosen.GetSelectedConferenceList(SportsConstants.Sport.NCAAB));
            Assert.Empty(chosen.GetSelectedTeamList(SportsConstants.Sport.NCAAB));

            // The first team is checked, then the list is narrowed to the Big Ten.
            Press(Keys.Down, Keys.Down, Keys.Enter, Keys.Up, Keys.Enter);
            // Choice 2 applies the conference filter to the teams page.
            Choose(settings, 2);
            // The check made before the filter stays: DUKE is the first team.
            Assert.Equal(new[] { "DUKE" }, chosen.GetSelectedTeamList(SportsConstants.Sport.NCAAB));

            Menu(SharedStrings.Back).PerformClick();
            // NCAAW's settings are shown in the same view instance.
            Menu(Sports.Data.Strings.BasketballNCAAW).PerformClick();
            Menu(Sports.Data.Strings.SportsSettings).PerformClick();
            Press(Keys.Enter);
            Choose(settings, 1);
            CheckBoxControlHandler teams = (CheckBoxControlHandler)settings.Controls.OfType<RenderedListControl>().Single().SupportRenderedListHandler;
            // NCAAW's teams page lists every NCAAW team, so NCAAB's filter did not carry over.
            Assert.Equal(SportsCache.Instance.GetTeamList(SportsConstants.Sport.NCAAW).Count, teams.GetNumItems());
        }

        [Fact]
        public void TheCategoryPageShowsNoSelectorRowAfterACollegeSportsSettings()
        {
            Menu(Sports.Data.Strings.BasketballNCAAM).PerformClick();
            Menu(Sports.Data.Strings.SportsSettings).PerformClick();
            SettingsView settings = View<SettingsView>();
            // A college sport's settings show a selector row.
            Assert.Contains(settings.Controls.OfType<RenderedControl>(), c => c.Visible);
            Menu(SharedStrings.Back).PerformClick();
            Menu(Sports.Data.Strings.Scoreboard).PerformClick();
            Menu(Sports.Data.Strings.SportsSettings).PerformClick();
            Assert.True(settings.SportsSettingsView);
            // Opened again for the categories, the same view shows no selector row.
            Assert.DoesNotContain(settings.Controls.OfType<RenderedControl>(), c => c.Visible);
        }
    }
}
