using PEXShared.Server.Supercall;

namespace PEXShared.Data
{
    // STUB (issue 3)
    public static class GameCache
    {
        public static bool UpdateGame(SportsConstants.Sport sport, string date, string awayTeamID, string homeTeamID, SupercallProxyServer ps) { return false; }
        public static Game GetGame(SportsConstants.Sport sport, string date, string awayTeamID, string homeTeamID) { return null; }
    }
}
