/*
 * Stand-in for the CWGenericBase library of the DTM framework: the language texts of a DTM.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace CWGenericBase
{
    /// <summary>
    /// Language texts read from one file of lines "name=text" in [scope] sections. The texts
    /// of an enum variable's items are lines "name#value=text". Empty lines and lines starting
    /// with ';' are skipped.
    /// </summary>
    public class DtmResource
    {
        public const string CGLOBALSCOPE = "GLOBAL";

        private readonly Dictionary<string, string> m_Texts = new Dictionary<string, string>();
        private readonly Dictionary<string, SortedDictionary<int, string>> m_EnumTexts = new Dictionary<string, SortedDictionary<int, string>>();

        public DtmResource(string file)
        {
            LanguageId = "EN";
            if (File.Exists(file))
            {
                string scope = CGLOBALSCOPE;
                foreach (string rawline in File.ReadAllLines(file, Encoding.UTF8))
                {
                    string line = rawline.Trim();
                    if (line.Length == 0 || line.StartsWith(";"))
                    {
                        continue;
                    }
                    if (line.StartsWith("[") && line.EndsWith("]"))
                    {
                        scope = line.Substring(1, line.Length - 2);
                        continue;
                    }
                    int pos = line.IndexOf('=');
                    if (pos <= 0)
                    {
                        continue;
                    }
                    string name = line.Substring(0, pos).Trim();
                    string text = line.Substring(pos + 1).Trim().Replace("\\n", "\n");
                    int hash = name.IndexOf('#');
                    int value;
                    if (hash > 0 && int.TryParse(name.Substring(hash + 1), out value))
                    {
                        string key = scope + "|" + name.Substring(0, hash);
                        if (!m_EnumTexts.ContainsKey(key))
                        {
                            m_EnumTexts[key] = new SortedDictionary<int, string>();
                        }
                        m_EnumTexts[key][value] = text;
                    }
                    else
                    {
                        m_Texts[scope + "|" + name] = text;
                    }
                }
            }
        }

        public string LanguageId { get; private set; }

        /// <summary>
        /// The text of a name in a scope, or null.
        /// </summary>
        public string GetText(string scope, string name)
        {
            string text;
            return m_Texts.TryGetValue((scope ?? CGLOBALSCOPE) + "|" + name, out text) ? text : null;
        }

        /// <summary>
        /// The item texts of an enum variable by value, or null when it is no enum.
        /// </summary>
        public IDictionary<int, string> GetEnumTexts(string name)
        {
            SortedDictionary<int, string> texts;
            return m_EnumTexts.TryGetValue(CGLOBALSCOPE + "|" + name, out texts) ? texts : null;
        }
    }
}
