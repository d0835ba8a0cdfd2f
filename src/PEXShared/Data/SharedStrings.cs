namespace PEXShared.Data
{
    // STUB (issue 5)
    public static class SharedStrings
    {
        public static string All { get { return "All"; } }
        public static string Back { get { return "Back"; } }
    }
}
