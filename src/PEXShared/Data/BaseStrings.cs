using System.Collections.Generic;
using System.IO;
using System.Text;

namespace PEXShared.Data
{
    /// <summary>
    /// The texts of one project in one language, read from the table named
    /// "&lt;resourceProject&gt;.&lt;language&gt;" (for example "Sports.en", from src/Resources) that
    /// is embedded in this program, which holds the shared library too.
    /// A table is UTF-8 text with one "key=text" entry a line. The text is everything after the
    /// first '=', spaces included, since some texts are joined to others ("Standings on ").
    /// There are no escapes: no text needs a line break.
    /// </summary>
    public class BaseStrings
    {
        protected string resourceProject;

        private readonly Dictionary<string, string> _Texts = new Dictionary<string, string>();

        /// <summary>
        /// Reads the table of resourceProject in that language. Without such a table every key
        /// stays its own text.
        /// </summary>
        protected void LoadResources(string language)
        {
            Stream stream = typeof(BaseStrings).Assembly.GetManifestResourceStream(resourceProject + "." + language);
            if (stream == null)
                return;
            using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    int split = line.IndexOf('=');
                    if (split > 0)
                        _Texts[line.Substring(0, split)] = line.Substring(split + 1);
                }
            }
        }

        /// <summary>
        /// The text of the key, or the key itself when the table lacks it.
        /// </summary>
        protected string GetString(string key)
        {
            string text;
            return _Texts.TryGetValue(key, out text) ? text : key;
        }
    }
}
