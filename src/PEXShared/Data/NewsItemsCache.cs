using System.Collections.Generic;
using PEXShared.Server.Supercall;

namespace PEXShared.Data
{
    /// <summary>
    /// The stories of the news categories, one feed each: "news/&lt;category&gt;.xml". The cache file
    /// also keeps which stories the user has read.
    /// </summary>
    public class NewsItemsCache
    {
        private static NewsItemsCache _Instance = new NewsItemsCache();
        public static NewsItemsCache Instance { get { return _Instance; } }

        private static string Feed(string category)
        {
            return "news/" + category + ".xml";
        }

        /// <summary>
        /// Fetches a category's stories; each gets the category, and a story read before stays read.
        /// </summary>
        public bool UpdateCategory(string category, SupercallProxyServer ps)
        {
            List<NewsItem> before = GetItems(category);
            if (!FeedCache.Fetch(ps, Feed(category)))
                return false;
            List<NewsItem> stories = GetItems(category);
            foreach (NewsItem story in stories)
            {
                story.Category = category;
                story.ReadStory |= before.Exists(delegate(NewsItem old) { return old.ReadStory && old.StoryID == story.StoryID; });
            }
            FeedCache.Save(Feed(category), stories);
            return true;
        }

        public List<NewsItem> GetItems(string category)
        {
            return FeedCache.Get<List<NewsItem>>(Feed(category));
        }

        public void MarkRead(NewsItem story)
        {
            story.ReadStory = true;
            FeedCache.Save(Feed(story.Category), GetItems(story.Category));
        }

        public int TotalItems(string category) { return GetItems(category).Count; }

        public int UnreadItems(string category)
        {
            return GetItems(category).FindAll(delegate(NewsItem story) { return !story.ReadStory; }).Count;
        }
    }
}
