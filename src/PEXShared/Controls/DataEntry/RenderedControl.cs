using System.Windows.Forms;
using PEXShared.Interfaces;

namespace PEXShared.Controls.DataEntry
{
    // STUB (issue 4)
    public class RenderedControl : UserControl, ISupportTabbing
    {
        public bool ShowScrollbars { get; set; }
        public int SelectedNdx { get; set; }
        public event CustomFormActivateItem CustomFormActivateItem;
        public event CustomFormDeactivateItem CustomFormDeactivateItem;
        public event CustomFormChangeFocus CustomFormChangeFocus;

        public void AddField(RenderedField field) { }
        public void EndEditMode()
        {
            if (CustomFormActivateItem != null) CustomFormActivateItem(this, null);
            if (CustomFormDeactivateItem != null) CustomFormDeactivateItem(this, null);
            if (CustomFormChangeFocus != null) CustomFormChangeFocus(this, null);
        }

        public bool MoveUp() { return false; }
        public bool MoveDown() { return false; }
        public bool MoveLeft(bool bRocker) { return false; }
        public bool MoveRight(bool bRocker) { return false; }
        public bool Action() { return false; }
        public bool HandleKey(KeyEventArgs e) { return false; }
        public bool SetFocus() { return false; }
        public bool LoseFocus() { return false; }
    }
}
