using System.Windows.Forms;

namespace PEXShared.Controls.DataEntry
{
    /// <summary>
    /// The drop-down list a RenderedControl opens over a field while it is edited.
    /// </summary>
    public class ExpressComboBox : ComboBox
    {
        public ExpressComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }
    }
}
