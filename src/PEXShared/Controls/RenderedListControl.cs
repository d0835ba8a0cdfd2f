using System.Windows.Forms;
using PEXShared.Handler_Support;
using PEXShared.Interfaces;

namespace PEXShared.Controls
{
    // STUB (issue 4)
    public class RenderedListControl : UserControl, ISupportTabbing
    {
        public BaseListHandler SupportRenderedListHandler { get; set; }
        public event CustomFormChangeFocus CustomFormChangeFocus;
        public event ListItemSelected ListItemSelected;

        public bool MoveUp() { return false; }
        public bool MoveDown() { return false; }
        public bool MoveLeft(bool bRocker) { return false; }
        public bool MoveRight(bool bRocker) { return false; }
        public bool Action()
        {
            if (ListItemSelected != null) ListItemSelected(this, null);
            if (CustomFormChangeFocus != null) CustomFormChangeFocus(this, null);
            return false;
        }
        public bool HandleKey(KeyEventArgs e) { return false; }
        public bool SetFocus() { return false; }
        public bool LoseFocus() { return false; }
    }
}
