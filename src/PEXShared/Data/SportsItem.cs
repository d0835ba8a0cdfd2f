// One category of the channels feed.

namespace PEXShared.Data
{
    public class SportsItem
    {
        public string CategoryID;
        public bool Visible;
    }
}
