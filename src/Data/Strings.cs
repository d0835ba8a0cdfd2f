/*
 * Exposes localized display text for the sports feature as static read-only properties. Each
 * property fetches one entry by key from a single lazily created instance. The first property read
 * anywhere builds that instance. Its constructor names the resource project and loads resources
 * for the language held in ExpressSettings.Language at that moment. Every later read goes through
 * the same instance and calls the inherited GetString with a fixed key of the form S followed by a
 * number, so the mapping from property to key is the only contract this class adds. Callers need
 * no setup call, because reading any property is enough to trigger loading.
 */
using System.Text;
using System.Windows.Forms;
using PEXShared;
using PEXShared.Data;

namespace Sports.Data
{
  /// <summary>
  /// Derives from BaseStrings, which supplies resourceProject, LoadResources and GetString; this
  /// subclass only fixes the project name and maps each property to a key. The class is public, but
  /// outside code can't create it because its only constructor is private.
  /// </summary>
  public class Strings:BaseStrings
  {
    /// <summary>
    /// Holds the one instance once it is built. It stays null until the first property read, and
    /// nothing in this class resets it.
    /// </summary>
    private static Strings _Instance;
    /// <summary>
    /// Private, so outside code reaches the strings only through the static properties below and
    /// never through the instance itself.
    /// </summary>
    private static Strings Instance
    {
      get{
        // Creates the instance on the first call and returns the cached one after that, so the
        // constructor and its resource load run once in the ordinary single-threaded path.
        if(_Instance == null)
          _Instance=new Strings();
        return _Instance;
      }
    }
    /// <summary>
    /// Private so that construction happens only through Instance.
    /// </summary>
    private Strings()
    {
      // Set before LoadResources runs, so anything the base class reads from resourceProject
      // during loading already sees "Sports". Swapping these two lines would call LoadResources
      // before this class has set the project name.
      resourceProject="Sports";
      // The language is read once, here. Instance is cached and this class calls LoadResources
      // nowhere else, so a later change to ExpressSettings.Language does not change what these
      // properties return through this instance.
      LoadResources(ExpressSettings.Language);
    }
/// <summary>
/// Each property calls GetString with a literal key on every read, and nothing is cached in this
/// class, so the result is whatever the base class returns for that key at that moment. For
/// example, Scoreboard passes "S1" and PointsBack passes "S21". To add a string, add a resource
/// entry and a property here whose key matches it.
/// </summary>
public static string Scoreboard{get{return Instance.GetString("S1");}}
public static string SportsNews{get{return Instance.GetString("S2");}}
public static string FootballNFL{get{return Instance.GetString("S3");}}
public static string BaseballMLB{get{return Instance.GetString("S4");}}
public static string BasketballNBA{get{return Instance.GetString("S5");}}
public static string HockeyNHL{get{return Instance.GetString("S6");}}
public static string GolfPGA{get{return Instance.GetString("S7");}}
public static string AutoRacing{get{return Instance.GetString("S8");}}
public static string FootballNCAA{get{return Instance.GetString("S9");}}
public static string BasketballNCAAM{get{return Instance.GetString("S10");}}
public static string BasketballNCAAW{get{return Instance.GetString("S11");}}
public static string AutoRacingNews{get{return Instance.GetString("S12");}}
public static string NASCARInsider{get{return Instance.GetString("S13");}}
public static string NASCARNextelCup{get{return Instance.GetString("S14");}}
public static string FormulaOne{get{return Instance.GetString("S15");}}
/// <summary>
/// The name marks this as a format string, but the property does no formatting itself and returns
/// the raw resource text for S16. Any placeholder substitution is left to the code that reads it,
/// and the same holds for PlayerStatsFormat and SportsUpdatedFormat.
/// </summary>
public static string ScheduleFormat{get{return Instance.GetString("S16");}}
public static string InProgress{get{return Instance.GetString("S17");}}
public static string Rank{get{return Instance.GetString("S18");}}
public static string PreviousRank{get{return Instance.GetString("S19");}}
public static string Points{get{return Instance.GetString("S20");}}
public static string PointsBack{get{return Instance.GetString("S21");}}
public static string Winnings{get{return Instance.GetString("S22");}}
public static string Starts{get{return Instance.GetString("S23");}}
public static string Wins{get{return Instance.GetString("S24");}}
public static string Poles{get{return Instance.GetString("S25");}}
public static string Top5{get{return Instance.GetString("S26");}}
public static string Top10{get{return Instance.GetString("S27");}}
public static string Top15{get{return Instance.GetString("S28");}}
public static string Top20{get{return Instance.GetString("S29");}}
public static string DidNotFinish{get{return Instance.GetString("S30");}}
public static string LapsLed{get{return Instance.GetString("S31");}}
public static string LapsCompleted{get{return Instance.GetString("S32");}}
public static string Bonus{get{return Instance.GetString("S33");}}
public static string PointsPenalized{get{return Instance.GetString("S34");}}
/// <summary>
/// The property name is lowercase and is the member name callers must use, as Strings.at. Renaming
/// it changes every such reference.
/// </summary>
public static string at{get{return Instance.GetString("S35");}}
public static string NoStoryAvailable{get{return Instance.GetString("S36");}}
public static string Batter{get{return Instance.GetString("S37");}}
public static string Totals{get{return Instance.GetString("S38");}}
public static string Pitchers{get{return Instance.GetString("S39");}}
public static string Total{get{return Instance.GetString("S40");}}
public static string TeamStatistics{get{return Instance.GetString("S41");}}
public static string FieldGoals{get{return Instance.GetString("S42");}}
public static string FreeThrows{get{return Instance.GetString("S43");}}
public static string OffRebounds{get{return Instance.GetString("S44");}}
public static string TotRebounds{get{return Instance.GetString("S45");}}
public static string Assists{get{return Instance.GetString("S46");}}
public static string Fouls{get{return Instance.GetString("S47");}}
public static string Steals{get{return Instance.GetString("S48");}}
public static string Turnovers{get{return Instance.GetString("S49");}}
public static string Player{get{return Instance.GetString("S50");}}
/// <summary>
/// Like every other property, this returns the text for its key unchanged. Here the key is S51.
/// </summary>
public static string PlayerStatsFormat{get{return Instance.GetString("S51");}}
public static string Period1Shots{get{return Instance.GetString("S52");}}
public static string Period2Shots{get{return Instance.GetString("S53");}}
public static string Period3Shots{get{return Instance.GetString("S54");}}
public static string PowerPlays{get{return Instance.GetString("S55");}}
public static string Penalties{get{return Instance.GetString("S56");}}
public static string Per{get{return Instance.GetString("S57");}}
public static string Time{get{return Instance.GetString("S58");}}
public static string Reason{get{return Instance.GetString("S59");}}
public static string Scoring{get{return Instance.GetString("S60");}}
public static string Goals{get{return Instance.GetString("S61");}}
public static string Goaltending{get{return Instance.GetString("S62");}}
public static string Saves{get{return Instance.GetString("S63");}}
public static string FirstDowns{get{return Instance.GetString("S64");}}
public static string Passing{get{return Instance.GetString("S65");}}
public static string Rushing{get{return Instance.GetString("S66");}}
public static string Penalty{get{return Instance.GetString("S67");}}
public static string DownEff3{get{return Instance.GetString("S68");}}
public static string DownEff4{get{return Instance.GetString("S69");}}
public static string TotalYards{get{return Instance.GetString("S70");}}
public static string Plays{get{return Instance.GetString("S71");}}
public static string AvgGain{get{return Instance.GetString("S72");}}
public static string YardsRushing{get{return Instance.GetString("S73");}}
public static string Rushes{get{return Instance.GetString("S74");}}
public static string AvgRush{get{return Instance.GetString("S75");}}
public static string YardsPassing{get{return Instance.GetString("S76");}}
public static string CompAtt{get{return Instance.GetString("S77");}}
public static string AvgPass{get{return Instance.GetString("S78");}}
public static string SacksYdsLost{get{return Instance.GetString("S79");}}
/// <summary>
/// Short names such as Int, FL, No and I20 are keys to resource text like any other property. Their
/// displayed text comes only from the resource entries S80, S93, S97 and S98 respectively.
/// </summary>
public static string Int{get{return Instance.GetString("S80");}}
public static string PuntsAvg{get{return Instance.GetString("S81");}}
public static string ReturnYards{get{return Instance.GetString("S82");}}
public static string PuntRtrnYds{get{return Instance.GetString("S83");}}
public static string KickoffRtrnYds{get{return Instance.GetString("S84");}}
public static string IntRtrnYds{get{return Instance.GetString("S85");}}
public static string PenaltiesYdsLost{get{return Instance.GetString("S86");}}
public static string FumblesLost{get{return Instance.GetString("S87");}}
public static string Att{get{return Instance.GetString("S88");}}
public static string Yds{get{return Instance.GetString("S89");}}
public static string Avg{get{return Instance.GetString("S90");}}
public static string FumL{get{return Instance.GetString("S91");}}
public static string Cmp{get{return Instance.GetString("S92");}}
public static string FL{get{return Instance.GetString("S93");}}
public static string Receiving{get{return Instance.GetString("S94");}}
public static string Rec{get{return Instance.GetString("S95");}}
public static string Punting{get{return Instance.GetString("S96");}}
public static string No{get{return Instance.GetString("S97");}}
public static string I20{get{return Instance.GetString("S98");}}
public static string PuntReturns{get{return Instance.GetString("S99");}}
/// <summary>
/// Keys reach three digits from here on. GetString receives them as strings, so "S100" is simply
/// another key and is not compared numerically with "S99".
/// </summary>
public static string KickReturns{get{return Instance.GetString("S100");}}
public static string ThreePTFGs{get{return Instance.GetString("S101");}}
public static string Rebounds{get{return Instance.GetString("S102");}}
public static string REB{get{return Instance.GetString("S103");}}
public static string AST{get{return Instance.GetString("S104");}}
public static string PTS{get{return Instance.GetString("S105");}}
public static string PuntsYds{get{return Instance.GetString("S106");}}
public static string PenaltiesYds{get{return Instance.GetString("S107");}}
public static string PreRace{get{return Instance.GetString("S108");}}
public static string Driver{get{return Instance.GetString("S109");}}
public static string Start{get{return Instance.GetString("S110");}}
public static string Money{get{return Instance.GetString("S111");}}
public static string Led{get{return Instance.GetString("S112");}}
public static string Laps{get{return Instance.GetString("S113");}}
public static string Lap{get{return Instance.GetString("S114");}}
public static string Category{get{return Instance.GetString("S115");}}
public static string Standings{get{return Instance.GetString("S116");}}
public static string Winner{get{return Instance.GetString("S117");}}
public static string Race{get{return Instance.GetString("S118");}}
public static string Date{get{return Instance.GetString("S119");}}
public static string Schedule{get{return Instance.GetString("S120");}}
public static string Top{get{return Instance.GetString("S121");}}
public static string Bottom{get{return Instance.GetString("S122");}}
public static string Middle{get{return Instance.GetString("S123");}}
/// <summary>
/// FirstPeriod through Shootout, and then FirstHalf through FourthQuarter, use consecutive keys
/// S124 to S134 in the same order as the properties.
/// </summary>
public static string FirstPeriod{get{return Instance.GetString("S124");}}
public static string SecondPeriod{get{return Instance.GetString("S125");}}
public static string ThirdPeriod{get{return Instance.GetString("S126");}}
public static string Overtime{get{return Instance.GetString("S127");}}
public static string Shootout{get{return Instance.GetString("S128");}}
public static string FirstHalf{get{return Instance.GetString("S129");}}
public static string SecondHalf{get{return Instance.GetString("S130");}}
public static string FirstQuarter{get{return Instance.GetString("S131");}}
public static string SecondQuarter{get{return Instance.GetString("S132");}}
public static string ThirdQuarter{get{return Instance.GetString("S133");}}
public static string FourthQuarter{get{return Instance.GetString("S134");}}
public static string Select{get{return Instance.GetString("S135");}}
public static string SelectConference{get{return Instance.GetString("S136");}}
public static string ConferenceStandingsAllTeams{get{return Instance.GetString("S137");}}
public static string ManageConferences{get{return Instance.GetString("S138");}}
public static string ManageTeams{get{return Instance.GetString("S139");}}
public static string DisplayFollowingCategories{get{return Instance.GetString("S140");}}
public static string UpdateStandingsFor{get{return Instance.GetString("S141");}}
public static string UpdateFullSchedulesFor{get{return Instance.GetString("S142");}}
public static string DivisionStandingsFor{get{return Instance.GetString("S143");}}
public static string ConferenceStandingsFor{get{return Instance.GetString("S144");}}
public static string Polls{get{return Instance.GetString("S145");}}
public static string WeeklyGames{get{return Instance.GetString("S146");}}
public static string Conference{get{return Instance.GetString("S147");}}
public static string Team{get{return Instance.GetString("S148");}}
public static string StandingsOn{get{return Instance.GetString("S149");}}
public static string LeagueWildcard{get{return Instance.GetString("S150");}}
public static string DivisionStandings{get{return Instance.GetString("S151");}}
public static string LeagueDash{get{return Instance.GetString("S152");}}
public static string Division{get{return Instance.GetString("S153");}}
public static string ConferenceStandings{get{return Instance.GetString("S154");}}
public static string ConfDash{get{return Instance.GetString("S155");}}
public static string ConfWildcard{get{return Instance.GetString("S156");}}
/// <summary>
/// The key jumps from S156 to S158 here and from S158 to S160 on the next line. No property in this
/// class reads S157 or S159, so the key numbers are not a count of properties.
/// </summary>
public static string ExpressSports{get{return Instance.GetString("S158");}}
public static string ExpressScoreboard{get{return Instance.GetString("S160");}}
public static string NoStoriesExist{get{return Instance.GetString("S161");}}
public static string NASCARInsiderNews{get{return Instance.GetString("S162");}}
public static string NoDetailsAvailable{get{return Instance.GetString("S163");}}
public static string Recap{get{return Instance.GetString("S164");}}
public static string Preview{get{return Instance.GetString("S165");}}
public static string PleaseUpdate{get{return Instance.GetString("S166");}}
/// <summary>
/// Another format-style entry, with key S167. Whatever placeholders the resource text contains are
/// filled in by the caller and not by this property.
/// </summary>
public static string SportsUpdatedFormat{get{return Instance.GetString("S167");}}
public static string ContinueScoreboardMsg{get{return Instance.GetString("S168");}}
public static string SportsSettings{get{return Instance.GetString("S169");}}
/// <summary>
/// Details is the last mapping, and its key S170 is the highest one in this class. A new property
/// should take a key that no property above already uses.
/// </summary>
public static string Details{get{return Instance.GetString("S170");}}
  }
}
