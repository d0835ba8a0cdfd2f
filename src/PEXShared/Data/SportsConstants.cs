namespace PEXShared.Data
{
    public class SportsConstants
    {
        /// <summary>
        /// The sports and scoreboard categories. The scoreboard feed names the college basketball
        /// and football categories NCAABASKETBALL and NCAAFOOTBALL, the same values as NCAAB and
        /// NCAAF. Every member has its value written out: a member after an alias would otherwise
        /// take the alias's value plus one.
        /// </summary>
        public enum Sport
        {
            MLB                  = 0,
            NBA                  = 1,
            NHL                  = 2,
            NFL                  = 3,
            NCAAB                = 4,
            NCAABASKETBALL       = 4,
            NCAAF                = 5,
            NCAAFOOTBALL         = 5,
            NCAAW                = 6,
            MLB_AL               = 7,
            MLB_NL               = 8,
            MLB_ML               = 9,
            NCAABASEBALL         = 10,
            NCAAHOCKEY           = 11,
            CFB                  = 12,
            CFB1A                = 13,
            NONE                 = 14,
            CBK                  = 15,
            MENS_COLL_BASKETBALL = 16,
            MENS_COLL_HOCKEY     = 17,
            MENS_COLL_SOCCER     = 18,
            MotorSports          = 19,
            Horse                = 20,
            USFedState           = 21,
        }
    }
}
