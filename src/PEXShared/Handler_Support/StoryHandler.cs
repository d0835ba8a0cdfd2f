using PEXShared.Data;

namespace PEXShared.Handler_Support
{
    // STUB (issue 4)
    public class StoryHandler
    {
        public object Category { get; set; }
        public NewsItem Story { get; set; }
    }
}
