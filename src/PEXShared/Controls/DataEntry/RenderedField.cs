namespace PEXShared.Controls.DataEntry
{
    /// <summary>
    /// One row of a RenderedControl: its label and the value it shows; hidden rows are left out.
    /// </summary>
    public class RenderedField
    {
        public string StrFieldValue { get; set; }
        /// <summary>
        /// The index of the value among the choices its combo box offered, -1 for none.
        /// </summary>
        public int IntFieldValue { get; set; }
        public string StrFieldLabel { get; set; }
        public bool Hidden { get; set; }
        /// <summary>
        /// The field's position in its RenderedControl, set by AddField.
        /// </summary>
        public int Index { get; internal set; }
    }

    /// <summary>
    /// A field whose value is chosen from a drop-down list (an ExpressComboBox the view fills).
    /// </summary>
    public class RenderedComboBox : RenderedField
    {
        /// <summary>
        /// The name is the caller's own tag for the field; nothing reads it.
        /// </summary>
        public RenderedComboBox(string name, string strValue, int intValue, string label)
        {
            StrFieldValue = strValue;
            IntFieldValue = intValue;
            StrFieldLabel = label;
        }
    }
}
