using System;
using System.Collections.Generic;
using System.IO;

namespace BLL
{
    /// <summary>
    /// Reads and writes one ini file ([Section] lines, key=value lines, ';' comments). Section and
    /// key names match without regard to case; a missing file, section or key gives the default.
    /// </summary>
    public class IniFile
    {
        private readonly string _path;

        public IniFile(string path)
        {
            _path = path;
        }

        private List<string> Lines()
        {
            return File.Exists(_path) ? new List<string>(File.ReadAllLines(_path)) : new List<string>();
        }

        private static string SectionOf(string line)
        {
            string t = line.Trim();
            return t.StartsWith("[") && t.EndsWith("]") ? t.Substring(1, t.Length - 2).Trim() : null;
        }

        // Index of the key's line in the section, or -1; sectionEnd is where a new key would go,
        // or -1 when the section is missing.
        private static int Find(List<string> lines, string section, string key, out int sectionEnd)
        {
            sectionEnd = -1;
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string name = SectionOf(lines[i]);
                if (name != null)
                {
                    if (inSection) return -1;
                    inSection = string.Equals(name, section, StringComparison.OrdinalIgnoreCase);
                    if (inSection) sectionEnd = i + 1;
                    continue;
                }
                if (!inSection) continue;
                string t = lines[i].Trim();
                if (t.Length == 0 || t.StartsWith(";")) continue;
                sectionEnd = i + 1;
                int eq = t.IndexOf('=');
                if (eq >= 0 && string.Equals(t.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }

        public bool IsExistsSection(string section)
        {
            return Lines().Exists(l => string.Equals(SectionOf(l), section, StringComparison.OrdinalIgnoreCase));
        }

        public bool ValueExists(string section, string key)
        {
            int end;
            return Find(Lines(), section, key, out end) >= 0;
        }

        public string ReadString(string section, string key, string defaultValue)
        {
            List<string> lines = Lines();
            int end;
            int i = Find(lines, section, key, out end);
            if (i < 0) return defaultValue;
            string line = lines[i];
            return line.Substring(line.IndexOf('=') + 1).Trim();
        }

        public int ReadInteger(string section, string key, int defaultValue)
        {
            int value;
            return int.TryParse(ReadString(section, key, ""), out value) ? value : defaultValue;
        }

        public bool ReadBool(string section, string key, bool defaultValue)
        {
            string s = ReadString(section, key, "");
            bool value;
            int number;
            if (bool.TryParse(s, out value)) return value;
            if (int.TryParse(s, out number)) return number != 0;
            return defaultValue;
        }

        public void WriteString(string section, string key, string value)
        {
            List<string> lines = Lines();
            int end;
            int i = Find(lines, section, key, out end);
            string line = key + "=" + value;
            if (i >= 0)
                lines[i] = line;
            else if (end >= 0)
                lines.Insert(end, line);
            else
            {
                lines.Add("[" + section + "]");
                lines.Add(line);
            }
            File.WriteAllLines(_path, lines);
        }

        public void WriteInteger(string section, string key, int value)
        {
            WriteString(section, key, value.ToString());
        }

        public void WriteBool(string section, string key, bool value)
        {
            WriteString(section, key, value.ToString());
        }
    }
}
