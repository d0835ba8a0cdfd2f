namespace PEXShared.Data
{
    // STUB (issue 5)
    public static class SharedStrings
    {
        public static string All { get { return "All"; } }
        public static string Back { get { return "Back"; } }
        public static string Update { get { return "Update"; } }
        public static string UpdateFailed { get { return "Update failed"; } }
    }
}
