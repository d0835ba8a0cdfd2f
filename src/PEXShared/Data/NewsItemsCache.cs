namespace PEXShared.Data
{
    // STUB (issue 3)
    public class NewsItemsCache
    {
        private static NewsItemsCache _Instance = new NewsItemsCache();
        public static NewsItemsCache Instance { get { return _Instance; } }

        public int TotalItems(string category) { return 0; }
        public int UnreadItems(string category) { return 0; }
    }
}
