// One story of a news category feed.

namespace PEXShared.Data
{
    public class NewsItem
    {
        public string StoryID;
        public string Title;
        public string Date;
        public string Text;
        public bool ReadStory;
        public string Category;
    }
}
