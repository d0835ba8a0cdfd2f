using System;
using System.IO;
using System.Xml;

namespace PEXShared
{
    /// <summary>
    /// The program's settings, read once from the appSettings of its config file (Sports.exe.config):
    /// the keys Language, ServerUrl (the content server, ending in "/") and CacheFolder (relative
    /// to the program's folder). A key that is not there keeps its default.
    /// </summary>
    public static class ExpressSettings
    {
        private static readonly XmlDocument Config = LoadConfig();

        public static string Language = Setting("Language", "en");
        public static string ServerUrl = Setting("ServerUrl", "http://127.0.0.1:8080/");
        public static string CacheFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Setting("CacheFolder", "cache"));

        private static XmlDocument LoadConfig()
        {
            XmlDocument config = new XmlDocument();
            string file = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            if (File.Exists(file))
                config.Load(file);
            return config;
        }

        private static string Setting(string key, string fallback)
        {
            foreach (XmlElement add in Config.SelectNodes("/configuration/appSettings/add"))
            {
                if (add.GetAttribute("key") == key)
                    return add.GetAttribute("value");
            }
            return fallback;
        }
    }
}
