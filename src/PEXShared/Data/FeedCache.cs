using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using PEXShared.Server.Supercall;

namespace PEXShared.Data
{
    /// <summary>
    /// The feed documents of the cache folder. A document is read from its file on first use and
    /// kept in memory until its feed is fetched again, so the views show what was last fetched even
    /// with the server down. Documents are kept by file, so another cache folder starts afresh.
    /// </summary>
    internal static class FeedCache
    {
        private static readonly Dictionary<string, object> _Loaded = new Dictionary<string, object>();

        /// <summary>
        /// The cached document of a feed, or null when the cache holds none that reads as the type.
        /// </summary>
        public static object Get(Type type, string feed)
        {
            string file = SupercallProxyServer.CacheFile(feed);
            lock (_Loaded)
            {
                object document;
                if (!_Loaded.TryGetValue(file, out document))
                {
                    document = Read(type, file);
                    _Loaded[file] = document;
                }
                return document;
            }
        }

        /// <summary>
        /// The cached document of a feed, or an empty one, which is then kept in its place.
        /// </summary>
        public static T Get<T>(string feed) where T : class, new()
        {
            T document = (T)Get(typeof(T), feed);
            if (document == null)
            {
                lock (_Loaded)
                    _Loaded[SupercallProxyServer.CacheFile(feed)] = document = new T();
            }
            return document;
        }

        /// <summary>
        /// Asks the server for a feed (query, such as "?teams=A,B", included); the next Get reads
        /// the cache file again. True when the feed came.
        /// </summary>
        public static bool Fetch(SupercallProxyServer ps, string feed, string query = "")
        {
            bool fetched = ps.GetFeed(feed + query);
            Forget(feed);
            return fetched;
        }

        public static void Forget(string feed)
        {
            lock (_Loaded)
                _Loaded.Remove(SupercallProxyServer.CacheFile(feed));
        }

        /// <summary>
        /// Writes a document (the settings, a news list with its read marks) to a feed's cache file.
        /// </summary>
        public static void Save(string feed, object document)
        {
            string file = SupercallProxyServer.CacheFile(feed);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            using (FileStream stream = File.Create(file))
                new XmlSerializer(document.GetType()).Serialize(stream, document);
        }

        private static object Read(Type type, string file)
        {
            if (!File.Exists(file))
                return null;
            try
            {
                using (FileStream stream = File.OpenRead(file))
                    return new XmlSerializer(type).Deserialize(stream);
            }
            catch (InvalidOperationException)
            {
                // Not a document of this type (a server error page, say): as good as none.
                return null;
            }
        }
    }
}
