using System.Windows.Forms;

namespace PEXShared.Controls
{
    // STUB (issue 4)
    public class ExpressCheckBox : UserControl
    {
        public string Message { get; set; }
        public bool Checked { get; set; }
        public void KillFocus() { }
    }
}
