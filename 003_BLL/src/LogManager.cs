using System;
using System.Collections.Generic;
using System.IO;

namespace BLL
{
    /// <summary>
    /// One log writer per file path: GetInstance hands back the same instance for the same path,
    /// and WriteLog appends a line to that file.
    /// </summary>
    public class LogManager
    {
        private static readonly Dictionary<string, LogManager> instances = new Dictionary<string, LogManager>();
        private readonly string _path;

        private LogManager(string path)
        {
            _path = path;
        }

        public static LogManager GetInstance(string path)
        {
            lock (instances)
            {
                LogManager log;
                if (!instances.TryGetValue(path, out log))
                {
                    log = new LogManager(path);
                    instances[path] = log;
                }
                return log;
            }
        }

        public void WriteLog(string text)
        {
            lock (this)
            {
                string dir = Path.GetDirectoryName(_path);
                if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
                File.AppendAllText(_path, text + Environment.NewLine);
            }
        }
    }
}
