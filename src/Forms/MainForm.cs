using System.Windows.Forms;
using PEXShared.Data;

namespace Sports.Forms
{
    // STUB (issue 6)
    public class MainForm : Form
    {
        public enum ViewTypes { SPORT }

        public static MainForm Instance;

        public MainForm()
        {
            Instance = this;
            Text = Sports.Data.Strings.ExpressSports;
        }

        public void HandleUpdate(ViewTypes view) { }
        public void CheckGameViewDetails() { }
        public void CheckGameViewStory() { }
        public void LoadGameView(Team awayTeam, Team homeTeam, string date, bool previousGame) { }
        public void LoadNascarRaceDetails(NASCAREvent raceEvent) { }
        public void LoadFormulaRaceDetails(FormulaEvent raceEvent) { }
        public void LoadNascarDriverDetails(int driverIndex) { }
        public void LoadFormulaDriverDetails(int driverIndex) { }
    }
}
