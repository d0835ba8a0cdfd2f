using System;
using System.Windows.Forms;

namespace PEXShared.Controls.DataEntry
{
    /// <summary>
    /// The drop-down list a RenderedControl opens over a field while it is edited. While the list
    /// is open the arrows only move through it: the choice is reported once, when it closes.
    /// </summary>
    public class ExpressComboBox : ComboBox
    {
        private bool _ChangedWhileOpen;

        public ExpressComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (DroppedDown)
                _ChangedWhileOpen = true;
            else
                base.OnSelectedIndexChanged(e);
        }

        protected override void OnDropDownClosed(EventArgs e)
        {
            if (_ChangedWhileOpen)
            {
                _ChangedWhileOpen = false;
                base.OnSelectedIndexChanged(e);
            }
            base.OnDropDownClosed(e);
        }
    }
}
