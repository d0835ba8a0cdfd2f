namespace PEXShared.Data
{
    /// <summary>
    /// Texts shared by the modules, read from the "Shared" table in ExpressSettings.Language the
    /// first time one is asked for.
    /// </summary>
    public static class SharedStrings
    {
        private class Table : BaseStrings
        {
            public Table()
            {
                resourceProject = "Shared";
                LoadResources(ExpressSettings.Language);
            }

            public string Get(string key)
            {
                return GetString(key);
            }
        }

        private static Table _Instance;

        private static Table Instance
        {
            get
            {
                if (_Instance == null)
                    _Instance = new Table();
                return _Instance;
            }
        }

        public static string All { get { return Instance.Get("All"); } }
        public static string Back { get { return Instance.Get("Back"); } }
        public static string Update { get { return Instance.Get("Update"); } }
        public static string UpdateFailed { get { return Instance.Get("UpdateFailed"); } }
    }
}
