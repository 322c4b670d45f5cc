using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace SmartSet.Common
{
    /// <summary>
    /// Translates the program's English texts into Language. The translations come from
    /// Language_&lt;Language&gt;.xml beside the program, laid out as LanguageClass reads its files
    /// (nodes of items with name and value attributes), an item's name being the English text.
    /// Without a file, or for a text it lacks, the English text is kept.
    /// </summary>
    public static class Lang
    {
        private static string language;
        private static Dictionary<string, string> texts;

        public static string Language
        {
            get { return language; }
            set
            {
                language = value;
                texts = null;
            }
        }

        public static string Get(string text)
        {
            if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(language) || language == "English")
                return text;
            if (texts == null)
                texts = Load(AppDomain.CurrentDomain.BaseDirectory + "Language_" + language + ".xml");
            string translated;
            return texts.TryGetValue(text.Trim(), out translated) ? translated : text;
        }

        private static Dictionary<string, string> Load(string filename)
        {
            Dictionary<string, string> result = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (!File.Exists(filename))
                return result;
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(filename);
            foreach (XmlNode node in doc.DocumentElement.ChildNodes)
            {
                foreach (XmlNode item in node.ChildNodes)
                {
                    if (item.Attributes != null && item.Attributes["name"] != null && item.Attributes["value"] != null)
                        result[item.Attributes["name"].Value] = item.Attributes["value"].Value;
                }
            }
            return result;
        }
    }

    /// <summary>
    /// Puts a form or control, with everything on it, into Lang.Language.
    /// </summary>
    public static class LanguageHelper
    {
        public static void LoadLanguage(Control ctr)
        {
            ctr.Text = Lang.Get(ctr.Text);
            foreach (Control child in ctr.Controls)
            {
                LoadLanguage(child);
            }
        }
    }
}
