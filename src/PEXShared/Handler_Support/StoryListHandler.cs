using PEXShared.Controls;

namespace PEXShared.Handler_Support
{
    // STUB (issue 4)
    public class StoryListHandler : BaseListHandler
    {
        public StoryListHandler(RenderedListControl list) { }
        public object CategoryItem { get; set; }
    }
}
