using System;
using System.IO;

namespace BLL
{
    /// <summary>
    /// The program's ini reader and writer: Melsazo's Inifile plus the calls it lacks.
    /// </summary>
    public class IniFile : Melsazo.Inifile
    {
        private readonly string _path;

        public IniFile(string path)
            : base(path)
        {
            _path = path;
        }

        public bool ValueExists(string section, string key)
        {
            return ReadString(section, key, null) != null;
        }

        public bool IsExistsSection(string section)
        {
            return File.Exists(_path) && Array.Exists(File.ReadAllLines(_path),
                l => string.Equals(l.Trim(), "[" + section + "]", StringComparison.OrdinalIgnoreCase));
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
