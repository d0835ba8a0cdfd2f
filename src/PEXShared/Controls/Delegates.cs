/*
 * Event delegates and the argument classes they carry, by which a control tells its view about a
 * focus request, a field's edit mode or a chosen list row. RenderedListControl raises
 * CustomFormChangeFocus with itself as the item when it is clicked without the focus, and raises
 * ListItemSelected after the row's own action has run. Each argument class takes its values in its
 * constructor and exposes them read-only.
 */
using System;
using System.Windows.Forms;
using PEXShared.Controls.DataEntry;
using PEXShared.Interfaces;

namespace PEXShared.Controls
{
    /// <summary>A control asks its view for the keyboard focus.</summary>
    public delegate void CustomFormChangeFocus(object sender, CustomFormChangeFocusArgs e);
    /// <summary>A field of a RenderedControl starts or ends its edit mode.</summary>
    public delegate void CustomFormActivateItem(object sender, CustomFormEventArgs e);
    public delegate void CustomFormDeactivateItem(object sender, CustomFormEventArgs e);
    /// <summary>A row of a RenderedListControl is chosen.</summary>
    public delegate void ListItemSelected(object sender, RenderedListEventArgs e);

    public class CustomFormChangeFocusArgs : EventArgs
    {
        private ISupportTabbing _Item;

        public CustomFormChangeFocusArgs(ISupportTabbing item)
        {
            _Item = item;
        }

        public ISupportTabbing Item { get { return _Item; } }
    }

    public class CustomFormEventArgs : EventArgs
    {
        private RenderedField _Item;
        private Control _EditableControl;

        /// <summary>
        /// Neither argument is checked, so a null field or control reaches the handler as it is.
        /// </summary>
        public CustomFormEventArgs(RenderedField item, Control editableControl)
        {
            _Item = item;
            _EditableControl = editableControl;
        }

        public RenderedField Item { get { return _Item; } }
        public Control EditableControl { get { return _EditableControl; } }
    }

    public class RenderedListEventArgs : EventArgs
    {
        private object _Item;
        private int _SelectedIndex;

        /// <summary>
        /// The item is whatever the list handler's GetItem returns for the row, so a receiver casts
        /// it to that handler's own item type.
        /// </summary>
        public RenderedListEventArgs(object item, int selectedIndex)
        {
            _Item = item;
            _SelectedIndex = selectedIndex;
        }

        public object Item { get { return _Item; } }
        public int SelectedIndex { get { return _SelectedIndex; } }
    }
}
