using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PEXShared.Controls;
using PEXShared.Controls.DataEntry;
using PEXShared.Data;
using PEXShared.Handler_Support;
using PEXShared.Miscellaneous;
using Sports.Handler_Support;
using Sports.UserControls;
using Xunit;

namespace Sports.Tests
{
    /// <summary>
    /// The lists, the selector rows and their combo boxes as the views use them. The views sit on a
    /// shown form: a control of a hidden form is never Visible.
    /// </summary>
    public class ControlsTests
    {
        private static Form Show(Control view)
        {
            Form form = new Form();
            view.Dock = DockStyle.Fill;
            form.Controls.Add(view);
            form.Show();
            return form;
        }

        private static T Child<T>(Control parent) where T : Control
        {
            return parent.Controls.OfType<T>().First();
        }

        private static RenderedListControl ListOf<T>(Control parent)
        {
            return parent.Controls.OfType<RenderedListControl>().First(l => l.SupportRenderedListHandler is T);
        }

        private static void Click(Control control, int y)
        {
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, y, 0) });
        }

        /// <summary>
        /// Picks an item in the list the selector row has open, which closes it.
        /// </summary>
        private static void Choose(RenderedControl selectors, int item)
        {
            ExpressComboBox combo = Child<ExpressComboBox>(selectors);
            combo.SelectedIndex = item;
            combo.DroppedDown = false;
        }

        [Fact]
        public void RacingPickerSwitchesStandingsAndScheduleAndEndsItsEditOnce()
        {
            RacingCupView view = new RacingCupView();
            using (Show(view))
            {
                view.NASCAR = true;
                RenderedControl picker = Child<RenderedControl>(view);
                RenderedListControl drivers = ListOf<DriverListHandler>(view);
                RenderedListControl schedule = ListOf<RacingScheduleListHandler>(view);
                List<CustomFormEventArgs> closed = new List<CustomFormEventArgs>();
                picker.CustomFormDeactivateItem += (s, e) => closed.Add(e);
                Assert.True(drivers.Visible);

                // A click on the unfocused picker gets it the focus and opens its list.
                Click(picker, 5);
                Choose(picker, 1);
                Assert.True(schedule.Visible);
                Assert.False(drivers.Visible);
                // The view's handler ended the edit (the picker lost the focus): it closes once.
                Assert.Equal(Sports.Data.Strings.Schedule, closed.Single().Item.StrFieldValue);
                Assert.Equal(1, closed[0].Item.IntFieldValue);
                Assert.Empty(picker.Controls);

                // The arrows: up from the list's first row to the picker, Enter opens it.
                view.MoveUp();
                view.Action();
                Choose(picker, 0);
                Assert.True(drivers.Visible);
                Assert.False(schedule.Visible);
            }
        }

        [Fact]
        public void SportSelectorShowsTheTeamRowOnlyWithTheSchedule()
        {
            SportView view = new SportView();
            using (Show(view))
            {
                view.SportMode = SportsConstants.Sport.NBA;
                RenderedControl selectors = Child<RenderedControl>(view);
                List<int> opened = new List<int>();
                selectors.CustomFormActivateItem += (s, e) => opened.Add(e.Item.Index);
                Assert.True(Child<StandingsControl>(view).Visible);
                // The hidden team row is passed over: down leaves the selectors for the standings.
                view.MoveDown();
                Assert.Equal(0, selectors.SelectedNdx);
                view.MoveUp();

                view.Action();
                Choose(selectors, 0);
                Assert.Empty(selectors.Controls);
                Assert.True(Child<ScheduleControl>(view).Visible);
                Assert.Equal(Configuration.ScaleY(48), selectors.Height);
                // Down now reaches the team row, whose list opens.
                view.MoveDown();
                view.Action();
                Assert.Equal(new[] { 0, 1 }, opened);

                view.Action();
                view.MoveUp();
                view.Action();
                Choose(selectors, 2);
                Assert.True(Child<StandingsControl>(view).Visible);
                Assert.Equal(Configuration.ScaleY(24), selectors.Height);
            }
        }

        [Fact]
        public void CheckListRowsAreMovedToggledAndChosenByKeysAndClicks()
        {
            CheckBoxControlHandler handler = new CheckBoxControlHandler();
            handler.AddString("Boston");
            handler.SetItemChecked(handler.AddString("Chicago"), true);
            RenderedListControl list = new RenderedListControl();
            list.SupportRenderedListHandler = handler;
            List<RenderedListEventArgs> chosen = new List<RenderedListEventArgs>();
            int focusAsked = 0;
            list.ListItemSelected += (s, e) => chosen.Add(e);
            list.CustomFormChangeFocus += (s, e) => { focusAsked++; Assert.Same(list, e.Item); };

            // False at both ends, so that the view moves the focus on.
            Assert.False(list.MoveUp());
            Assert.True(list.MoveDown());
            Assert.False(list.MoveDown());
            Assert.True(list.Action());
            Assert.False(handler.IsChecked(1));
            Assert.Equal("Chicago", chosen.Single().Item);
            Assert.Equal(1, chosen[0].SelectedIndex);

            // A click selects a row and asks for the focus; a click on the selected row chooses it.
            int row = handler.GetItemSize(0);
            Click(list, row / 2);
            Assert.Single(chosen);
            Assert.Equal(1, focusAsked);
            list.SetFocus();
            Click(list, row / 2);
            Assert.True(handler.IsChecked(0));
            Assert.Equal(0, chosen[1].SelectedIndex);
            Assert.Equal(1, focusAsked);
            // Below the last row there is nothing to choose.
            Click(list, 3 * row);
            Assert.Equal(2, chosen.Count);
        }

        [Fact]
        public void ConferenceCheckBoxTogglesOnceOnAClick()
        {
            SettingsView view = new SettingsView();
            using (Show(view))
            {
                ExpressCheckBox box = view.Controls.OfType<ExpressCheckBox>().First(c => c.Name == "cb_ConfAllTeams");
                Click(box, 5);
                Assert.True(box.Checked);
            }
        }

        [Fact]
        public void ChosenStoryIsMarkedReadAndShownBesideTheListItWasChosenIn()
        {
            // Like the main form: a story list with its viewer, and a RacingCupView whose own
            // story list is hidden.
            Panel panel = new Panel();
            RenderedListControl list = new RenderedListControl();
            list.SupportRenderedListHandler = new StoryListHandler(list);
            StoryViewerControl viewer = new StoryViewerControl();
            viewer.Visible = false;
            panel.Controls.Add(new RacingCupView());
            panel.Controls.Add(list);
            panel.Controls.Add(viewer);
            using (Show(panel))
            {
                NewsItem story = new NewsItem { Title = "Pole", Category = "AUTORACING" };
                new StoryHandler { Category = "AUTORACING", Story = story };
                Assert.True(story.ReadStory);
                Assert.Same(story, viewer.Story);
                Assert.True(viewer.Visible);
                Assert.False(list.Visible);

                Assert.True(viewer.CloseStory());
                Assert.True(list.Visible);
                Assert.False(viewer.Visible);
                Assert.False(viewer.CloseStory());
            }
        }
    }
}
