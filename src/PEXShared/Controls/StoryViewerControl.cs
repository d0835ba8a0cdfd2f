using System.Windows.Forms;

namespace PEXShared.Controls
{
    // STUB (issue 4)
    public class StoryViewerControl : UserControl
    {
        public bool CloseStory() { return false; }
    }
}
