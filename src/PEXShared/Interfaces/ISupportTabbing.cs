using System.Windows.Forms;

namespace PEXShared.Interfaces
{
    /// <summary>
    /// What a view or control offers to the arrow keys, Enter and the other keys the main form
    /// hands on. Each method returns true when it used the key.
    /// </summary>
    public interface ISupportTabbing
    {
        bool MoveUp();
        bool MoveDown();
        bool MoveLeft(bool bRocker);
        bool MoveRight(bool bRocker);
        bool Action();
        bool HandleKey(KeyEventArgs e);
        bool SetFocus();
        bool LoseFocus();
    }
}
