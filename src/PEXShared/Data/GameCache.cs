namespace PEXShared.Data
{
    // STUB (issue 3)
    public static class GameCache
    {
        public static Game GetGame(SportsConstants.Sport sport, string date, string awayTeamID, string homeTeamID) { return null; }
    }
}
