using System;
using System.IO;

namespace PEXShared.Miscellaneous
{
    /// <summary>
    /// Usage tracking. The tracking service is not rebuilt: actions go to usage.log in the cache
    /// folder, one tab-separated line each (time, channel, action).
    /// </summary>
    public static class ChannelManagement
    {
        public static void TrackAction(string channel, string action)
        {
            Directory.CreateDirectory(ExpressSettings.CacheFolder);
            File.AppendAllText(Path.Combine(ExpressSettings.CacheFolder, "usage.log"),
                DateTime.Now.ToString("s") + "\t" + channel + "\t" + action + Environment.NewLine);
        }
    }
}
