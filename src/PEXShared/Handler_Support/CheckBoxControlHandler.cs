namespace PEXShared.Handler_Support
{
    // STUB (issue 4)
    public class CheckBoxControlHandler : BaseListHandler
    {
        public void Clear() { _Items.Clear(); }
        public int AddString(string text) { _Items.Add(text); return _Items.Count - 1; }
        public void SetItemChecked(int ndx, bool value) { }
        public bool IsChecked(int ndx) { return false; }
    }
}
