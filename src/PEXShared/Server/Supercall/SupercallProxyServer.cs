using System.IO;
using System.Net;

namespace PEXShared.Server.Supercall
{
    /// <summary>
    /// Fetches feeds from the content server (ExpressSettings.ServerUrl) into the cache folder.
    /// </summary>
    public class SupercallProxyServer
    {
        /// <summary>
        /// Gets ServerUrl + feedPath and stores it as the feed's cache file; a query after "?"
        /// goes to the server but is no part of the file name. On any failure the cache file is
        /// left as it was and false is returned.
        /// </summary>
        public bool GetFeed(string feedPath)
        {
            try
            {
                byte[] feed;
                using (WebClient client = new WebClient())
                    feed = client.DownloadData(ExpressSettings.ServerUrl + feedPath);
                string file = CacheFile(feedPath);
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.WriteAllBytes(file, feed);
                return true;
            }
            catch (WebException)
            {
                return false;
            }
            catch (IOException)
            {
                return false;
            }
        }

        /// <summary>
        /// The file in the cache folder that holds a feed.
        /// </summary>
        internal static string CacheFile(string feedPath)
        {
            int query = feedPath.IndexOf('?');
            return Path.Combine(ExpressSettings.CacheFolder, query < 0 ? feedPath : feedPath.Substring(0, query));
        }
    }
}
