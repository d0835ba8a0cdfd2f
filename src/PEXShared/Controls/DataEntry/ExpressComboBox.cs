using System.Windows.Forms;

namespace PEXShared.Controls.DataEntry
{
    // STUB (issue 4)
    public class ExpressComboBox : ComboBox
    {
    }
}
