namespace PEXShared
{
    // STUB (issue 3): reads the config file.
    public static class ExpressSettings
    {
        public static string Language = "en";
        public static string ServerUrl = "http://127.0.0.1:8080/";
        public static string CacheFolder = "cache";
    }
}
