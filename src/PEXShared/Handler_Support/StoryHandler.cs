using System.Windows.Forms;
using PEXShared.Controls;
using PEXShared.Data;

namespace PEXShared.Handler_Support
{
    /// <summary>
    /// Opens a story chosen in a story list: it is marked read and shown, with its category, in
    /// the StoryViewerControl beside that list.
    /// </summary>
    public class StoryHandler
    {
        private NewsItem _Story;

        public object Category { get; set; }

        public NewsItem Story
        {
            get { return _Story; }
            set
            {
                _Story = value;
                NewsItemsCache.Instance.MarkRead(value);
                foreach (Form form in Application.OpenForms)
                {
                    StoryViewerControl viewer = FindViewer(form);
                    if (viewer != null)
                    {
                        viewer.ShowStory(value, Category);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// The handler is made knowing no viewer, so it takes the one whose story list shows: the
        /// list the story was chosen in.
        /// </summary>
        private static StoryViewerControl FindViewer(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                StoryViewerControl viewer = control as StoryViewerControl;
                if (viewer != null && viewer.VisibleStoryList() != null)
                    return viewer;
                viewer = FindViewer(control);
                if (viewer != null)
                    return viewer;
            }
            return null;
        }
    }
}
