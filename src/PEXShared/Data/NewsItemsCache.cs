using System.Collections.Generic;
using PEXShared.Server.Supercall;

namespace PEXShared.Data
{
    // STUB (issue 3)
    public class NewsItemsCache
    {
        private static NewsItemsCache _Instance = new NewsItemsCache();
        public static NewsItemsCache Instance { get { return _Instance; } }

        public bool UpdateCategory(string category, SupercallProxyServer ps) { return false; }
        public List<NewsItem> GetItems(string category) { return new List<NewsItem>(); }
        public void MarkRead(NewsItem story) { story.ReadStory = true; }
        public int TotalItems(string category) { return 0; }
        public int UnreadItems(string category) { return 0; }
    }
}
