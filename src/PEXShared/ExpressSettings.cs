namespace PEXShared
{
    // STUB (issue 3): reads the config file.
    public static class ExpressSettings
    {
        public static string Language = "en";
    }
}
