namespace PEXShared.Controls.DataEntry
{
    // STUB (issue 4)
    public class RenderedField
    {
        public string StrFieldValue { get; set; }
        public int IntFieldValue { get; set; }
        public string StrFieldLabel { get; set; }
        public bool Hidden { get; set; }
        public int Index { get; internal set; }
    }

    public class RenderedComboBox : RenderedField
    {
        public RenderedComboBox(string name, string strValue, int intValue, string label)
        {
            StrFieldValue = strValue;
            IntFieldValue = intValue;
            StrFieldLabel = label;
        }
    }
}
