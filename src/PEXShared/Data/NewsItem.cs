// One story of a news category feed.

namespace PEXShared.Data
{
    public class NewsItem
    {
        public bool ReadStory;
        public string Category;
    }
}
